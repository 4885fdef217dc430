/*
 * Defines attributes that mark code with a Lua access kind and mark methods with a network run
 * mode, plus two ways to read that mode back. GetAttributeValue resolves a "Type.Method" string
 * through reflection on every call. GetCustom caches the result for each method in a static
 * dictionary shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace AgentAttributeInCSharp
{
    /// <summary>
    /// 更大的类 子类之类 可定义一些跨类的公共域
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class AgentAttribute : Attribute
    {
        public LUAACCESSTYPE LuaAccess;
    }
    /// <summary>
    /// 方法特性 定义委托方法的特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Delegate, AllowMultiple = true, Inherited = true)]
    public class AgentAttriInFunction : AgentAttribute
    {
        /// <summary>
        /// An unset field holds Normal, the enum's zero value.
        /// </summary>
        public FUNCNETPRO FuncNetPro;
        private static Dictionary<MethodBase, AgentAttriInFunction> method2Attri = new Dictionary<MethodBase, AgentAttriInFunction>();
        /// <summary>
        /// Returns null if the name has no dot, the type or method is not found, or the method
        /// lacks this attribute. For example, "Net.Player.Jump" looks up Jump on type Net.Player.
        /// </summary>
        public static FUNCNETPRO? GetAttributeValue(string name)
        {
            FUNCNETPRO? result = null;
            // The part after the last dot is taken as the method name and all before it as the
            // type name, so the type may have a namespace or be assembly-qualified.
            int dot = name.LastIndexOf('.');
            if (dot >= 0)
            {
                Type t = Type.GetType(name.Substring(0, dot));
                if (t == null)
                    return result;
                MethodInfo value = t.GetMethod(name.Substring(dot + 1));
                if (value == null)
                    return result;
                AgentAttriInFunction delegateAttriValue = Attribute.GetCustomAttribute(value, typeof(AgentAttriInFunction)) as AgentAttriInFunction;
                if (delegateAttriValue == null)
                    return result;
                return delegateAttriValue.FuncNetPro;
            }
            return result;
        }
        public static AgentAttriInFunction GetCustom(MethodBase method)
        {
            AgentAttriInFunction attri;
            // Misses are cached too: a method without the attribute is stored with null, so it is
            // looked up only once.
            if (method2Attri.TryGetValue(method, out attri))
            {
                return attri;
            }
            // Because AllowMultiple is true, a method may carry several of these attributes. Only
            // the first one returned is kept.
            AgentAttriInFunction attriValue = Attribute.GetCustomAttributes(method, typeof(AgentAttriInFunction)).FirstOrDefault() as AgentAttriInFunction;
            method2Attri.Add(method, attriValue);
            return attriValue;
        }
    }
    public enum FUNCNETPRO
    {
        Normal,
        RunOnServer,
        RunOnClient,
        Broadcast,

        ReliableRunOnServer,
        ReliableRunOnClient,
        ReliableBroadcast
    }
    public enum LUAACCESSTYPE
    {
        NormalInCSharp,
        LuaCanAccess,
    }
}
