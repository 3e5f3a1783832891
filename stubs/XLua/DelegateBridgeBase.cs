// Stand-in for the XLua runtime's DelegateBridgeBase: the base of the program's generated
// DelegateBridge, which holds a Lua function and the error handler its calls use.
using System;

namespace XLua
{
    public abstract partial class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;

        public DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        /// <summary>A delegate of the given type that calls the held function, or null when the bridge has none.</summary>
        public virtual Delegate GetDelegateByType(Type type)
        {
            return null;
        }
    }
}
