/*
 * Turns a Lua function held by registry reference into typed .NET delegates and runs the call into
 * Lua for each signature. GetDelegateByType picks an instance method whose parameters match the
 * requested delegate type and wraps it, so all delegates it returns share this bridge's luaEnv and
 * luaReference. Each __Gen_Delegate_Imp method follows the same stack protocol: push the error
 * handler, push the referenced function, push arguments, call with lua_pcall, read results above
 * the handler, then trim the stack back. An error from pcall becomes a .NET exception through
 * luaEnv before any result is read, so callers see either a converted return value or a throw.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;

    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Starts as an empty array rather than null, so code that indexes or iterates it before
        /// anything is stored sees zero entries instead of a null reference.
        /// </summary>
        internal static DelegateBridge[] DelegateBridgeList = new DelegateBridge[0];
        
        public static bool Gen_Flag = false;
        /// <summary>
        /// Reading Gen_Flag runs this static constructor first, so the field reads true unless it
        /// is reset later; the false initializer is overwritten before any access.
        /// </summary>
        static DelegateBridge()
        {
            Gen_Flag = true;
        }
        /// <summary>
        /// Only forwards the registry reference of the Lua function and its owning environment to
        /// the base, which holds them as luaReference and luaEnv for the invoke methods below.
        /// </summary>
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv) {}
        /// <summary>
        /// Matches by exact Type equality, checked top to bottom, with no inheritance or variance
        /// lookup; an unlisted type, even one with a matching signature, falls through to null.
        /// Some types reuse one method: Action and UnityAction both bind __Gen_Delegate_Imp0, and
        /// GridScroller.OnNewItemBecomeVisible reuses __Gen_Delegate_Imp21, so that delegate must
        /// keep a (Transform, int) signature with no return value to compile.
        /// </summary>
        public override Delegate GetDelegateByType(System.Type type)
        {
            if (type == typeof(System.Action))
            {
                return new System.Action(__Gen_Delegate_Imp0);
            }

            if (type == typeof(UnityEngine.Events.UnityAction))
            {
                return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp0);
            }

            if (type == typeof(System.Func<double, double, double>))
            {
                return new System.Func<double, double, double>(__Gen_Delegate_Imp1);
            }

            if (type == typeof(System.Action<string>))
            {
                return new System.Action<string>(__Gen_Delegate_Imp2);
            }

            if (type == typeof(System.Action<double>))
            {
                return new System.Action<double>(__Gen_Delegate_Imp3);
            }

            if (type == typeof(System.Func<string, int, LuaTable>))
            {
                return new System.Func<string, int, LuaTable>(__Gen_Delegate_Imp4);
            }

            if (type == typeof(System.Func<string, Dictionary<int, LuaTable>>))
            {
                return new System.Func<string, Dictionary<int, LuaTable>>(__Gen_Delegate_Imp5);
            }

            if (type == typeof(System.Func<int, string>))
            {
                return new System.Func<int, string>(__Gen_Delegate_Imp6);
            }

            if (type == typeof(System.Func<string, bool, int>))
            {
                return new System.Func<string, bool, int>(__Gen_Delegate_Imp7);
            }

            if (type == typeof(System.Func<string, int>))
            {
                return new System.Func<string, int>(__Gen_Delegate_Imp8);
            }

            if (type == typeof(System.Func<string, string, object, int>))
            {
                return new System.Func<string, string, object, int>(__Gen_Delegate_Imp9);
            }

            if (type == typeof(System.Func<int, CommonActivityVo>))
            {
                return new System.Func<int, CommonActivityVo>(__Gen_Delegate_Imp10);
            }

            if (type == typeof(System.Action<object>))
            {
                return new System.Action<object>(__Gen_Delegate_Imp11);
            }

            if (type == typeof(System.Action<ProtoBuf.Net.Msg>))
            {
                return new System.Action<ProtoBuf.Net.Msg>(__Gen_Delegate_Imp12);
            }

            if (type == typeof(System.Action<UnityEngine.Object, string>))
            {
                return new System.Action<UnityEngine.Object, string>(__Gen_Delegate_Imp13);
            }

            if (type == typeof(System.Action<Dictionary<string, UnityEngine.Object>>))
            {
                return new System.Action<Dictionary<string, UnityEngine.Object>>(__Gen_Delegate_Imp14);
            }

            if (type == typeof(System.Action<string, string>))
            {
                return new System.Action<string, string>(__Gen_Delegate_Imp15);
            }

            if (type == typeof(System.Action<string, int, ItemDeploy>))
            {
                return new System.Action<string, int, ItemDeploy>(__Gen_Delegate_Imp16);
            }

            if (type == typeof(System.Action<int>))
            {
                return new System.Action<int>(__Gen_Delegate_Imp17);
            }

            if (type == typeof(System.Action<UnityEngine.GameObject>))
            {
                return new System.Action<UnityEngine.GameObject>(__Gen_Delegate_Imp18);
            }

            if (type == typeof(System.Action<int, UnityEngine.GameObject>))
            {
                return new System.Action<int, UnityEngine.GameObject>(__Gen_Delegate_Imp19);
            }

            if (type == typeof(System.Action<int, int>))
            {
                return new System.Action<int, int>(__Gen_Delegate_Imp20);
            }

            if (type == typeof(System.Action<UnityEngine.Transform, int>))
            {
                return new System.Action<UnityEngine.Transform, int>(__Gen_Delegate_Imp21);
            }

            if (type == typeof(GridScroller.OnNewItemBecomeVisible))
            {
                return new GridScroller.OnNewItemBecomeVisible(__Gen_Delegate_Imp21);
            }

            if (type == typeof(System.Action<CellBase>))
            {
                return new System.Action<CellBase>(__Gen_Delegate_Imp22);
            }

            if (type == typeof(MsgHandler))
            {
                return new MsgHandler(__Gen_Delegate_Imp23);
            }

            if (type == typeof(System.Action<UnityEngine.GameObject, UnityEngine.Vector2>))
            {
                return new System.Action<UnityEngine.GameObject, UnityEngine.Vector2>(__Gen_Delegate_Imp24);
            }

            // Null tells the caller this bridge has no invoke method for the type; nothing is
            // thrown here.
            return null;
        }
        
        
        /// <summary>
        /// Calls the Lua function with two values of any type and expects one result, converted to
        /// IEnumerator&lt;int&gt;. Worked trace with stack top 5: load_error_func pushes the
        /// handler at 6 (errFunc = 6), the function goes to 7, arguments to 8 and 9. After pcall
        /// the single result sits at 7, which is errFunc + 1. settop(5) then removes both handler
        /// and result.
        /// </summary>
        public System.Collections.Generic.IEnumerator<int> __Gen_Delegate_Imp2027(object p0, object p1)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	translator.PushAny(rawL, p0);
        	translator.PushAny(rawL, p1);
        	
            // The handler index is passed so a Lua error is routed through it. The check must come
            // before GetObject, or an error value would be read as the result.
            int __gen_error = LuaAPI.lua_pcall(rawL, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the Lua value at errFunc + 1; the explicit cast throws if the
            // converted object has a different type.
            System.Collections.Generic.IEnumerator<int> __gen_ret = (System.Collections.Generic.IEnumerator<int>)translator.GetObject(rawL, errFunc + 1, typeof(System.Collections.Generic.IEnumerator<int>));
            // Trimming to errFunc - 1 drops the handler and result together, leaving the stack as
            // it was before the call, so repeated calls do not grow it.
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Seven floats go to Lua as plain numbers, and the Color goes through the translator's own
        /// pusher, so the argument count given to pcall is 8. No results are requested, so the
        /// stack is only trimmed after the call.
        /// </summary>
        public void __Gen_Delegate_Imp2028(float p0, float p1, float p2, float p3, float p4, float p5, float p6, UnityEngine.Color p7)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
            LuaAPI.lua_getref(rawL, luaReference);
        	LuaAPI.lua_pushnumber(rawL, p0);
        	LuaAPI.lua_pushnumber(rawL, p1);
        	LuaAPI.lua_pushnumber(rawL, p2);
        	LuaAPI.lua_pushnumber(rawL, p3);
        	LuaAPI.lua_pushnumber(rawL, p4);
        	LuaAPI.lua_pushnumber(rawL, p5);
        	LuaAPI.lua_pushnumber(rawL, p6);
        	luaEnv.translator.PushUnityEngineColor(rawL, p7);
        	
            // The count 8 must equal the number of pushes above; if a push is added or removed
            // without changing it, the wrong slot is called as the function.
            int __gen_error = LuaAPI.lua_pcall(rawL, 8, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(rawL, errFunc - 1);
        }
        /// <summary>
        /// Same pattern with four numbers plus a Color, five arguments in all and no return value.
        /// </summary>
        public void __Gen_Delegate_Imp2029(float p0, float p1, float p2, float p3, UnityEngine.Color p4)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
            LuaAPI.lua_getref(rawL, luaReference);
        	LuaAPI.lua_pushnumber(rawL, p0);
        	LuaAPI.lua_pushnumber(rawL, p1);
        	LuaAPI.lua_pushnumber(rawL, p2);
        	LuaAPI.lua_pushnumber(rawL, p3);
        	luaEnv.translator.PushUnityEngineColor(rawL, p4);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 5, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(rawL, errFunc - 1);
        }
        /// <summary>
        /// Mixes the three push paths: PushAny for the object, the Color pusher, then a number. The
        /// order of pushes fixes the Lua parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp2030(object p0, UnityEngine.Color p1, float p2)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
            LuaAPI.lua_getref(rawL, luaReference);
        	luaEnv.translator.PushAny(rawL, p0);
        	luaEnv.translator.PushUnityEngineColor(rawL, p1);
        	LuaAPI.lua_pushnumber(rawL, p2);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(rawL, errFunc - 1);
        }
        /// <summary>
        /// One argument in and one result out, converted to LuaTable through the translator.
        /// </summary>
        public XLua.LuaTable __Gen_Delegate_Imp2031(object p0)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	translator.PushAny(rawL, p0);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaTable __gen_ret = (XLua.LuaTable)translator.GetObject(rawL, errFunc + 1, typeof(XLua.LuaTable));
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The enum goes through its dedicated translator pusher; the result is read with
        /// xlua_tointeger, so it arrives in .NET as an int.
        /// </summary>
        public int __Gen_Delegate_Imp2032(EventEnum p0)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	translator.PushEventEnum(rawL, p0);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaAPI.xlua_tointeger(rawL, errFunc + 1);
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The long is pushed with lua_pushint64, which keeps the full 64-bit value rather than
        /// passing through a double; the single result is read as a string.
        /// </summary>
        public string __Gen_Delegate_Imp2033(long p0)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
            LuaAPI.lua_getref(rawL, luaReference);
        	LuaAPI.lua_pushint64(rawL, p0);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaAPI.lua_tostring(rawL, errFunc + 1);
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Calls the Lua function with no arguments (pcall argument count 0) and converts its one
        /// result to LuaFileManager.
        /// </summary>
        public LuaFileManager __Gen_Delegate_Imp2034()
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaFileManager __gen_ret = (LuaFileManager)translator.GetObject(rawL, errFunc + 1, typeof(LuaFileManager));
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Asks pcall for two results. The first result, at errFunc + 1, becomes the byte array
        /// return value. The second, at errFunc + 2, is written back into the ref string. Both must
        /// be read before settop clears them.
        /// </summary>
        public byte[] __Gen_Delegate_Imp2035(object p0, ref string p1)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	translator.PushAny(rawL, p0);
        	LuaAPI.lua_pushstring(rawL, p1);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 2, 2, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // p1 is overwritten only after a successful call; if pcall fails, the exception leaves
            // the caller's string unchanged.
            p1 = LuaAPI.lua_tostring(rawL, errFunc + 2);
            byte[] __gen_ret = LuaAPI.lua_tobytes(rawL, errFunc + 1);
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Same zero-argument shape as the LuaFileManager method, with the result converted to
        /// LuaManager.
        /// </summary>
        public LuaManager __Gen_Delegate_Imp2036()
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaManager __gen_ret = (LuaManager)translator.GetObject(rawL, errFunc + 1, typeof(LuaManager));
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Passes one argument of any type and converts the single result to LuaEnv.
        /// </summary>
        public LuaEnv __Gen_Delegate_Imp2037(object p0)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	translator.PushAny(rawL, p0);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaEnv __gen_ret = (LuaEnv)translator.GetObject(rawL, errFunc + 1, typeof(LuaEnv));
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Two arguments of any type in, one LuaTable out. The stack layout matches the IEnumerator
        /// method above, so the result is again read at errFunc + 1.
        /// </summary>
        public XLua.LuaTable __Gen_Delegate_Imp2038(object p0, object p1)
        {
        	IntPtr rawL = luaEnv.rawL;
        	int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
        	var translator = luaEnv.translator;
            LuaAPI.lua_getref(rawL, luaReference);
        	translator.PushAny(rawL, p0);
        	translator.PushAny(rawL, p1);
        	
            int __gen_error = LuaAPI.lua_pcall(rawL, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaTable __gen_ret = (XLua.LuaTable)translator.GetObject(rawL, errFunc + 1, typeof(XLua.LuaTable));
            LuaAPI.lua_settop(rawL, errFunc - 1);
            return __gen_ret;
        }
        
    }
}
