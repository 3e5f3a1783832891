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

    [AttributeUsage(AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public partial class CSharpCallLuaAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
    public partial class HotfixAttribute : Attribute
    {
        public HotfixAttribute() { }
        public HotfixAttribute(object flag) { }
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
