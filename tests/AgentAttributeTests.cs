/*
 * Tests both lookups against Marked, whose methods carry a set attribute, a default attribute or
 * none, and against Derived, which overrides Send without an attribute of its own.
 */
using Xunit;
namespace AgentAttributeInCSharp.Tests
{
    public class Marked
    {
        [AgentAttriInFunction(FuncNetPro = FUNCNETPRO.ReliableBroadcast, LuaAccess = LUAACCESSTYPE.LuaCanAccess)]
        public virtual void Send() { }
        [AgentAttriInFunction]
        public void Plain() { }
        public void Unmarked() { }
    }
    public class Derived : Marked
    {
        public override void Send() { }
    }
    public class AgentAttributeTests
    {
        /// <summary>
        /// A name is the namespace-qualified type, a comma, the assembly name, a dot, then the
        /// method name appended here.
        /// </summary>
        private const string MarkedName = "AgentAttributeInCSharp.Tests.Marked, Tests.";
        [Fact]
        public void GetAttributeValueGivesFuncNetProByName()
        {
            Assert.Equal(FUNCNETPRO.ReliableBroadcast, AgentAttriInFunction.GetAttributeValue(MarkedName + "Send"));
            // Plain has the attribute with no arguments, so this checks that Normal is the default
            // FuncNetPro.
            Assert.Equal(FUNCNETPRO.Normal, AgentAttriInFunction.GetAttributeValue(MarkedName + "Plain"));
        }
        /// <summary>
        /// Each case breaks one part of a name: no comma, an unknown type, an unknown method, or a
        /// method without the attribute.
        /// </summary>
        [Theory]
        [InlineData("MarkedSend")]
        [InlineData("AgentAttributeInCSharp.Tests.Missing, Tests.Send")]
        [InlineData(MarkedName + "Missing")]
        [InlineData(MarkedName + "Unmarked")]
        public void GetAttributeValueGivesNullForWhatItCannotFind(string name)
        {
            Assert.Null(AgentAttriInFunction.GetAttributeValue(name));
        }
        [Fact]
        public void GetCustomGivesTheAttributeAsSet()
        {
            AgentAttriInFunction attri = AgentAttriInFunction.GetCustom(typeof(Marked).GetMethod("Send"));
            Assert.Equal(FUNCNETPRO.ReliableBroadcast, attri.FuncNetPro);
            Assert.Equal(LUAACCESSTYPE.LuaCanAccess, attri.LuaAccess);
        }
        [Fact]
        public void GetCustomGivesNullForAnUnmarkedMethodTwice()
        {
            Assert.Null(AgentAttriInFunction.GetCustom(typeof(Marked).GetMethod("Unmarked")));
            // The repeated call checks that a second lookup of the same unmarked method still
            // gives null.
            Assert.Null(AgentAttriInFunction.GetCustom(typeof(Marked).GetMethod("Unmarked")));
        }
        [Fact]
        public void GetCustomGivesAnOverrideTheBaseAttribute()
        {
            // Derived.Send has no attribute of its own, so this value must come from Marked.Send.
            Assert.Equal(FUNCNETPRO.ReliableBroadcast, AgentAttriInFunction.GetCustom(typeof(Derived).GetMethod("Send")).FuncNetPro);
        }
    }
}
