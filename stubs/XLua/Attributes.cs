// Stand-in for the XLua runtime's code-generation attributes: markers with no effect at run time.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
    public partial class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute() { }
        public LuaCallCSharpAttribute(object flag) { }
    }
}

namespace XLua.CSObjectWrap
{
    /// <summary>The callback mark the generated wraps put on each C function (they reach it through
    /// their own namespace; other code uses the engine's AOT one).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed partial class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
