/*
 * Calls a Lua function held by this DelegateBridge from C#, with one method per parameter and
 * return-type shape. Each method pushes the error handler referenced by errorFuncRef, then the
 * function referenced by luaReference, then its arguments, and runs lua_pcall. The index returned
 * by load_error_func anchors every call: results are read from errFunc + 1 upward, and
 * lua_settop(errFunc - 1) puts the stack back to its height on entry. A Lua error becomes a C#
 * exception through luaEnv.ThrowExceptionFromError. Values cross between C# and Lua through the
 * environment's ObjectTranslator or through direct LuaAPI pushes and reads, and ref parameters
 * come back as extra Lua return values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with p0 and casts its single return value to UILayer; because the
        /// cast is direct, an object of another type throws InvalidCastException.
        /// </summary>
        public UILayer __Gen_Delegate_Imp1810(object p0)
        {
            // The Lua state, the two registry references and the translator come from the owning
            // bridge and its luaEnv, and every method here shares them; on success each call
            // leaves the stack at the height it found.
            IntPtr L = luaEnv.rawL;
            // The handler sits at index errFunc. On an empty stack errFunc is 1, the function
            // lands at 2 and p0 at 3, and after the call the result sits at 2, which is errFunc +
            // 1.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function must be pushed after the handler and before the arguments, because
            // lua_pcall expects it directly below its nargs arguments.
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // lua_pcall pops the function and one argument and leaves exactly one result: Lua pads
            // a missing return with nil and drops any extras. Passing errFunc makes the handler
            // run when the Lua code raises an error.
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            // A nonzero status means the call failed. errFunc - 1 is the stack height before the
            // handler was pushed, and it is passed along because the lua_settop below is skipped
            // once the exception is thrown.
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result has taken the function's old slot at errFunc + 1, and it must be read
            // before lua_settop discards it.
            UILayer result = (UILayer)translator.GetObject(L, errFunc + 1, typeof(UILayer));
            // Dropping to errFunc - 1 removes both the result and the handler.
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Pushes the five arguments in parameter order. The Vector2 goes through the translator's
        /// Vector2-specific push instead of PushAny, and with nresults 0 there is nothing to read
        /// back.
        /// </summary>
        public void __Gen_Delegate_Imp1811(object p0, object p1, object p2, UnityEngine.Vector2 p3, object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            translator.PushAny(L, p4);
            int error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes p0 and p1, then every element of p2 as a separate Lua string argument, so the Lua
        /// side receives a flat argument list rather than an array.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1812(object p0, object p1, String[] p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // A null p2 adds no arguments, and neither does an empty one.
            if (p2 != null)
            {
                for (int i = 0; i < p2.Length; i++)
                    LuaAPI.lua_pushstring(L, p2[i]);
            }
            // The count must match what was pushed. With p2 holding two strings it is 2 + 2 = 4;
            // with p2 null it is 2.
            int error = LuaAPI.lua_pcall(L, 2 + (p2 == null ? 0 : p2.Length), 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject result = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Uses the same flat string expansion as the GameObject variant above, but casts the
        /// single result to Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp1813(object p0, object p1, String[] p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            if (p2 != null)
            {
                for (int i = 0; i < p2.Length; i++)
                    LuaAPI.lua_pushstring(L, p2[i]);
            }
            int error = LuaAPI.lua_pcall(L, 2 + (p2 == null ? 0 : p2.Length), 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform result = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// p1 goes through the translator's EventEnum-specific push, while p0 and p2 go through
        /// PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1814(object p0, EventEnum p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushEventEnum(L, p1);
            translator.PushAny(L, p2);
            int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// This is a zero-argument call: only the function sits above the handler, and its one
        /// result is cast to Main.
        /// </summary>
        public Main __Gen_Delegate_Imp1815()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Main result = (Main)translator.GetObject(L, errFunc + 1, typeof(Main));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Uses the one-argument pattern, and its result is cast to Camera.
        /// </summary>
        public UnityEngine.Camera __Gen_Delegate_Imp1816(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Camera result = (UnityEngine.Camera)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Camera));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Uses the one-argument pattern, and its result is cast to CameraControl.
        /// </summary>
        public CameraControl __Gen_Delegate_Imp1817(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CameraControl result = (CameraControl)translator.GetObject(L, errFunc + 1, typeof(CameraControl));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// For this enum result the method reads with the generic Get&lt;T&gt; into an out variable
        /// instead of casting a GetObject result.
        /// </summary>
        public AssetInfo.AssetType __Gen_Delegate_Imp1818(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            AssetInfo.AssetType result;
            translator.Get<AssetInfo.AssetType>(L, errFunc + 1, out result);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        public AssetInfo __Gen_Delegate_Imp1819(object p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The bool is pushed as a native Lua boolean through LuaAPI, not through the
            // translator.
            LuaAPI.lua_pushboolean(L, p1);
            int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            AssetInfo result = (AssetInfo)translator.GetObject(L, errFunc + 1, typeof(AssetInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// The object GetObject yields for the single result is cast directly to
        /// List&lt;FilelistItemInfo&gt;, so a value of any other type throws InvalidCastException.
        /// </summary>
        public System.Collections.Generic.List<FilelistItemInfo> __Gen_Delegate_Imp1820(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<FilelistItemInfo> result = (System.Collections.Generic.List<FilelistItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FilelistItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the list variant above, but the result is cast to a
        /// Dictionary keyed by string.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, FilelistItemInfo> __Gen_Delegate_Imp1821(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<string, FilelistItemInfo> result = (System.Collections.Generic.Dictionary<string, FilelistItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, FilelistItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Pushes three arguments and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp1822(object p0, int p1, long p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The int goes through xlua_pushinteger and the long through lua_pushint64, so each
            // width has its own push call.
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.lua_pushint64(L, p2);
            int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Pushes two PushAny arguments and casts the single result to List&lt;ConfigBase&gt;.
        /// </summary>
        public System.Collections.Generic.List<ConfigBase> __Gen_Delegate_Imp1823(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigBase> result = (System.Collections.Generic.List<ConfigBase>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigBase>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        public ConfigItemBase __Gen_Delegate_Imp1824(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            // The int key is pushed directly through LuaAPI, so this call needs no translator for
            // the argument; the translator is used only to read the result.
            LuaAPI.xlua_pushinteger(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigItemBase result = (ConfigItemBase)translator.GetObject(L, errFunc + 1, typeof(ConfigItemBase));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// This is the same shape as the ConfigItemBase call above, with the result cast to
        /// ConfigConstconfig.
        /// </summary>
        public ConfigConstconfig __Gen_Delegate_Imp1825(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigConstconfig result = (ConfigConstconfig)translator.GetObject(L, errFunc + 1, typeof(ConfigConstconfig));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// No ObjectTranslator is fetched here, because both arguments and the result are
        /// primitives handled by LuaAPI directly.
        /// </summary>
        public float __Gen_Delegate_Imp1826(int p0, float p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            // The float widens to a double when it becomes a Lua number.
            LuaAPI.lua_pushnumber(L, p1);
            int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tonumber returns a double that the cast narrows to float. A result that is not a
            // number or a numeric string reads as 0, as in the standard Lua API.
            float result = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// The ref list is passed to Lua as an object, and Lua's single return value becomes the
        /// caller's new list.
        /// </summary>
        public void __Gen_Delegate_Imp1827(int p0, ref System.Collections.Generic.List<float> p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            // Casting to object routes the list through the general Push.
            translator.Push(L, (object)p1);
            int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // p1 is overwritten with the returned value, so the caller's variable ends up holding
            // whatever list Lua handed back, whether or not it is the same instance.
            p1 = (System.Collections.Generic.List<float>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<float>));
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// This is a zero-argument call whose result is cast to EffectManager.
        /// </summary>
        public EffectManager __Gen_Delegate_Imp1828()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            EffectManager result = (EffectManager)translator.GetObject(L, errFunc + 1, typeof(EffectManager));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Pushes an object, an int and a Vector3, each with a push that matches its type.
        /// </summary>
        public bool __Gen_Delegate_Imp1829(object p0, int p1, UnityEngine.Vector3 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            // The Vector3 has its own translator push, in the same way the Vector2 does in the
            // earlier method.
            translator.PushUnityEngineVector3(L, p2);
            int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truthiness, so only nil and false give false. A returned 0
            // or an empty string counts as true.
            bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Pushes an object and an int, and reads back an EffectType enum.
        /// </summary>
        public EffectManager.EffectType __Gen_Delegate_Imp1830(object p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            EffectManager.EffectType result;
            // The enum result is read with Get<T> into the out variable, the same way as the other
            // enum results in this class.
            translator.Get<EffectManager.EffectType>(L, errFunc + 1, out result);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// This is the same pair of pushes as in the three-argument EventEnum call above, but the
        /// enum comes first and there is no leading object.
        /// </summary>
        public void __Gen_Delegate_Imp1831(EventEnum p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushEventEnum(L, p0);
            translator.PushAny(L, p1);
            int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Nine arguments are pushed in order, each with the push matching its type: the bool
        /// natively, the uints through xlua_pushuint and the ints through xlua_pushinteger. The 9
        /// in lua_pcall must equal that count.
        /// </summary>
        public void __Gen_Delegate_Imp1832(object p0, bool p1, uint p2, uint p3, int p4, int p5, int p6, object p7, object p8)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            LuaAPI.xlua_pushuint(L, p2);
            LuaAPI.xlua_pushuint(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.xlua_pushinteger(L, p5);
            LuaAPI.xlua_pushinteger(L, p6);
            translator.PushAny(L, p7);
            translator.PushAny(L, p8);
            int error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// This is a zero-argument call whose result is cast to HttpManager.
        /// </summary>
        public HttpManager __Gen_Delegate_Imp1833()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            HttpManager result = (HttpManager)translator.GetObject(L, errFunc + 1, typeof(HttpManager));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// The single result is cast to IEnumerator, so the Lua function must return something the
        /// translator hands back as that interface.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1834(object p0, object p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Follows the same IEnumerator pattern as the method above, with five PushAny arguments.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1835(object p0, object p1, object p2, object p3, object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            int error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator result = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Each element of p1 goes through PushAny, spreading the array into 1 + p1.Length
        /// arguments. For a two-element p1 the call passes three, and for a null p1 it passes one.
        /// </summary>
        public String __Gen_Delegate_Imp1836(object p0, object[] p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            if (p1 != null)
            {
                for (int i = 0; i < p1.Length; i++)
                    translator.PushAny(L, p1[i]);
            }
            int error = LuaAPI.lua_pcall(L, 1 + (p1 == null ? 0 : p1.Length), 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The returned value is read as a string through lua_tostring before the stack is
            // reset.
            String result = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Spreads p1 the same way as the method above, but the leading argument is an int pushed
        /// through xlua_pushinteger.
        /// </summary>
        public String __Gen_Delegate_Imp1837(int p0, object[] p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            if (p1 != null)
            {
                for (int i = 0; i < p1.Length; i++)
                    translator.PushAny(L, p1[i]);
            }
            int error = LuaAPI.lua_pcall(L, 1 + (p1 == null ? 0 : p1.Length), 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            String result = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// This is a zero-argument call whose result is cast to TcpConnector.
        /// </summary>
        public TcpConnector __Gen_Delegate_Imp1838()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            int error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            TcpConnector result = (TcpConnector)translator.GetObject(L, errFunc + 1, typeof(TcpConnector));
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Pushes one argument and reads back an OperandType enum.
        /// </summary>
        public OperandType __Gen_Delegate_Imp1839(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            OperandType result;
            // The enum result is read through Get<T> rather than a cast.
            translator.Get<OperandType>(L, errFunc + 1, out result);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Pushes two arguments and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp1840(object p0, OperandType p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The enum is boxed and pushed through the general Push, unlike EventEnum, which has a
            // push method of its own.
            translator.Push(L, (object)p1);
            int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// This is the two-argument OperandType call above with a trailing PushAny argument added.
        /// </summary>
        public void __Gen_Delegate_Imp1841(object p0, OperandType p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, (object)p1);
            translator.PushAny(L, p2);
            int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Pushes one argument and reads back an OperatorType enum.
        /// </summary>
        public OperatorType __Gen_Delegate_Imp1842(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            OperatorType result;
            // The enum result is read through Get<T> rather than a cast.
            translator.Get<OperatorType>(L, errFunc + 1, out result);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// The boxed enum is pushed through the general Push, and nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1843(object p0, OperatorType p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, (object)p1);
            int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// The ref int travels both ways: its current value is the third argument, and its updated
        /// value is the Lua function's second return value. That is why two results are requested.
        /// </summary>
        public String __Gen_Delegate_Imp1844(object p0, object p1, ref int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            int error = LuaAPI.lua_pcall(L, 3, 2, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Results are laid out from errFunc + 1. With errFunc = 1, the string is at 2 and the
            // new p2 is at 3. Both must be read before lua_settop removes them.
            p2 = LuaAPI.xlua_tointeger(L, errFunc + 2);
            String result = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// The object and the native boolean go in, and an OperatorType enum comes back through
        /// Get&lt;T&gt;.
        /// </summary>
        public OperatorType __Gen_Delegate_Imp1845(object p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            OperatorType result;
            translator.Get<OperatorType>(L, errFunc + 1, out result);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Both ref stacks are passed in and come back as the second and third Lua results after
        /// the bool, so three results are requested for three arguments.
        /// </summary>
        public bool __Gen_Delegate_Imp1846(ref System.Collections.Generic.Stack<object> p0, ref System.Collections.Generic.Stack<Operator> p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.Push(L, (object)p0);
            translator.Push(L, (object)p1);
            translator.PushAny(L, p2);
            // If the function returns fewer than three values, Lua fills the missing slots with
            // nil.
            int error = LuaAPI.lua_pcall(L, 3, 3, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With errFunc = 1, the bool is at 2, p0's new value at 3 and p1's new value at 4. The
            // caller's references are replaced by these returned objects.
            p0 = (System.Collections.Generic.Stack<object>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.Stack<object>));
            p1 = (System.Collections.Generic.Stack<Operator>)translator.GetObject(L, errFunc + 3, typeof(System.Collections.Generic.Stack<Operator>));
            // The bool comes from the first result slot and follows Lua truthiness, so only nil
            // and false give false.
            bool result = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Both OperatorType values are boxed and pushed through the general Push.
        /// </summary>
        public int __Gen_Delegate_Imp1847(OperatorType p0, OperatorType p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.Push(L, (object)p0);
            translator.Push(L, (object)p1);
            int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result is read as an int through xlua_tointeger.
            int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// This is the same shape as the three-argument OperandType call above, with an
        /// OperatorType in the middle; it pushes three arguments and reads no result.
        /// </summary>
        public void __Gen_Delegate_Imp1848(object p0, OperatorType p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, (object)p1);
            translator.PushAny(L, p2);
            int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
    }
}
