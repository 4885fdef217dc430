/*
 * Prints what the attribute lookups give for Player's methods, both by name string through Show
 * and by MethodInfo through GetCustom; Move carries the attribute and Idle does not, so both
 * outcomes appear.
 */
using System;
using AgentAttributeInCSharp;
namespace Demo
{
    public class Player
    {
        [AgentAttriInFunction(FuncNetPro = FUNCNETPRO.RunOnServer, LuaAccess = LUAACCESSTYPE.LuaCanAccess)]
        public void Move() { }
        public void Idle() { }
    }
    public static class Program
    {
        private static void Show(string name)
        {
            Console.WriteLine(name + ": " + (AgentAttriInFunction.GetAttributeValue(name)?.ToString() ?? "null"));
        }
        public static void Main()
        {
            Show("Demo.Player, Example.Move");
            Show("Demo.Player, Example.Idle");
            // This name has no comma, unlike the two names above, and the tests expect such a name
            // to give null.
            Show("PlayerMove");
            AgentAttriInFunction attri = AgentAttriInFunction.GetCustom(typeof(Player).GetMethod("Move"));
            Console.WriteLine("GetCustom(Player.Move): " + attri.FuncNetPro + ", " + attri.LuaAccess);
        }
    }
}
