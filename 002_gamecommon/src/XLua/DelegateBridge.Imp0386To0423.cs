/*
 * Each method lets C# call one Lua function through a fixed, typed signature. It pushes the
 * function held by luaReference, converts the C# arguments onto the Lua stack, runs the function
 * with lua_pcall under the error handler from errorFuncRef, and converts the results back to C#
 * values. Every method uses the same stack discipline. load_error_func returns the handler's
 * index, results start just above it at errFunc + 1, and lua_settop(L, errFunc - 1) removes the
 * handler and all results together. The methods share luaEnv's raw state pointer and its
 * translator. Out parameters are filled from extra Lua return values, in the order the Lua
 * function returns them.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Takes one argument of any runtime type. PushAny picks the Lua representation from the
        /// value itself, so a boxed value needs no typed overload. Exactly one result is expected
        /// back and converted to HuntePlayerState.
        /// </summary>
        public HuntePlayerState __Gen_Delegate_Imp386(object p0)
        {
            IntPtr L = luaEnv.rawL;
            // The handler must be on the stack before the function and its arguments, because
            // lua_pcall receives its position as errFunc. Every later index in this method is
            // counted from that position.
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function is pushed before p0 because lua_pcall expects the callee directly
            // beneath its arguments.
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // One argument is passed and exactly one result is requested. Lua pads a missing
            // result with nil and drops any extras, so the slot at errFunc + 1 is filled whatever
            // the Lua function returns.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                // A nonzero status means the Lua function raised an error. errFunc - 1 is passed
                // on because it is the stack height from before the handler was pushed.
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            HuntePlayerState __gen_ret;
            // Worked example: suppose 3 slots are in use before the call. The handler lands at 4,
            // so errFunc is 4, the function is at 5 and p0 at 6. After lua_pcall replaces the
            // function and p0 with one result, that result sits at 5, which is errFunc + 1.
            translator.Get(L, errFunc + 1, out __gen_ret);
            // Continuing the example, lua_settop(L, 3) drops both the handler and the result.
            // Without this step, every call would leave two slots behind on the caller's stack.
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-argument, one-result shape as the method above. The result is read through a
        /// typed translator.Get overload into an out local, whereas the results fetched with
        /// GetObject come back as object and need a cast.
        /// </summary>
        public PlayerLockState __Gen_Delegate_Imp387(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            PlayerLockState __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The result is requested from GetObject with the FashionData type, and the explicit cast
        /// turns the returned object into the typed result.
        /// </summary>
        public game_common.net_msg.FashionData __Gen_Delegate_Imp388(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // The result is read before lua_settop runs, because its slot at errFunc + 1 is
            // discarded once the stack is reset.
            game_common.net_msg.FashionData __gen_ret = (game_common.net_msg.FashionData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.FashionData));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same pattern as the FashionData method: one argument, and one result fetched with
        /// GetObject and cast to UsingFashionData.
        /// </summary>
        public game_common.net_msg.UsingFashionData __Gen_Delegate_Imp389(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            game_common.net_msg.UsingFashionData __gen_ret = (game_common.net_msg.UsingFashionData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.UsingFashionData));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Reads a PlayerState from the Lua function for p0. The method after it sends a
        /// PlayerState in and takes nothing back.
        /// </summary>
        public PlayerState __Gen_Delegate_Imp390(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            PlayerState __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two arguments and discards any results, so the only thing left above the old
        /// height after the call is the handler.
        /// </summary>
        public void __Gen_Delegate_Imp391(object p0, PlayerState p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // p1 is boxed to object and pushed through the general Push rather than PushAny. Each
            // push still adds exactly one stack slot, which gives the argument count of 2 below.
            translator.Push(L, (object)p1);
            // Zero results are requested, so Lua discards whatever the function returns and no
            // read from errFunc + 1 is needed.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Three arguments of different kinds are pushed in parameter order, and that is the order
        /// the Lua function receives them in.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp392(ShaderData.ColorChannel p0, UnityEngine.Color p1, float p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            // The channel value is boxed to object for the general Push. The colour that follows
            // has a dedicated push method instead.
            translator.Push(L, (object)p0);
            translator.PushUnityEngineColor(L, p1);
            // lua_pushnumber takes a double, so the float widens exactly and Lua sees the same
            // numeric value.
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            UnityEngine.Color __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes a Vector4 and a number but reads the single Lua result as a Color. The output type
        /// does not depend on the vector type passed in.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp393(ShaderData.VectorType p0, UnityEngine.Vector4 p1, float p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, (object)p0);
            translator.PushUnityEngineVector4(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            UnityEngine.Color __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Reads a Color for p0 from the Lua function. The next method is the mirror image: it
        /// sends p0 with a Color and asks for no result.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp394(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            UnityEngine.Color __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two arguments and no results. The colour goes through PushUnityEngineColor, so it keeps
        /// its own typed conversion.
        /// </summary>
        public void __Gen_Delegate_Imp395(object p0, UnityEngine.Color p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineColor(L, p1);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Reads a Vector4 for p0. The following method sends p0 with a Vector4 and expects nothing
        /// back.
        /// </summary>
        public UnityEngine.Vector4 __Gen_Delegate_Imp396(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            UnityEngine.Vector4 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The vector goes through the typed PushUnityEngineVector4, and zero results are requested
        /// from lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp397(object p0, UnityEngine.Vector4 p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector4(L, p1);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The only argument is an int, pushed directly as a Lua integer. The translator is fetched
        /// anyway, because converting the SceneBase result needs it.
        /// </summary>
        public SceneBase __Gen_Delegate_Imp398(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // The single result is fetched with GetObject for SceneBase and cast, and it is read
            // before the stack is reset.
            SceneBase __gen_ret = (SceneBase)translator.GetObject(L, errFunc + 1, typeof(SceneBase));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One argument of any type; the single result is converted to SceneType with a typed Get.
        /// </summary>
        public SceneType __Gen_Delegate_Imp399(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            SceneType __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the SceneType method, with the result read as SceneSubType.
        /// </summary>
        public SceneSubType __Gen_Delegate_Imp400(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            SceneSubType __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The single result is fetched with GetObject as ConfigMap and cast before lua_settop
        /// discards its slot.
        /// </summary>
        public ConfigMap __Gen_Delegate_Imp401(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            ConfigMap __gen_ret = (ConfigMap)translator.GetObject(L, errFunc + 1, typeof(ConfigMap));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends an object, two booleans and a float, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp402(object p0, bool p1, bool p2, float p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The booleans go through lua_pushboolean and the float through lua_pushnumber. That
            // makes four values after the function, matching the 4 given to lua_pcall.
            XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Sends p0 and two Vector3 values through the typed Vector3 push, and reads one Vector3
        /// back.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp403(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            UnityEngine.Vector3 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same arguments as the method above, but the single result is read as a boolean.
        /// </summary>
        public bool __Gen_Delegate_Imp404(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // lua_toboolean follows Lua truth rules: only nil and false give false, so a Lua 0 or
            // an empty string yields true. A function that returns nothing also yields false,
            // because the missing result is padded with nil.
            bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends p0 and two Vector2 values, and requests one result typed as a list of Vector3.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Vector3> __Gen_Delegate_Imp405(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // The result is requested from GetObject as List<Vector3> and cast to that type.
            System.Collections.Generic.List<UnityEngine.Vector3> __gen_ret = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two int arguments are pushed as Lua integers, and the single result is read back with
        /// xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp406(object p0, int p1, int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The floats go through lua_pushnumber, but the result is read back as an integer.
        /// </summary>
        public int __Gen_Delegate_Imp407(object p0, float p1, float p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a Vector2 and also fills a bool out parameter from a second Lua return value.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp408(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, out bool p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            // Two results are requested. The Lua function's first return value becomes the Vector2
            // at errFunc + 1, and its second becomes p3 at errFunc + 2.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 2, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // If the Lua function returns only the vector, Lua pads the second slot with nil and
            // p3 becomes false. C# requires p3 to be assigned before the method returns normally.
            p3 = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 2);
            UnityEngine.Vector2 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Like the method above, with an extra float argument between the vectors and the out
        /// flag.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp409(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, float p3, out bool p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            // Four arguments and two results. With the handler at index 4, the vector would be
            // read from 5 and the flag from 6.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 4, 2, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            p4 = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 2);
            UnityEngine.Vector2 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends p0, two ints and a byte as Lua integers, and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp410(object p0, int p1, int p2, byte p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
            // p3 is a byte and widens to the integer parameter, so Lua receives an integer from 0
            // to 255.
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Mixes numbers and integers in parameter order: floats are pushed as numbers, while the
        /// byte and the int are pushed as integers.
        /// </summary>
        public void __Gen_Delegate_Imp411(object p0, float p1, float p2, byte p3, float p4, int p5)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p3);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p5);
            // Six arguments, p0 plus five numeric values, matching the count given to lua_pcall.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Sends p0, a Vector3 and two floats, and reads one Vector3 back.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp412(object p0, UnityEngine.Vector3 p1, float p2, float p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            UnityEngine.Vector3 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The Vector2 counterpart of the method above: one Vector2 plus two floats in, one Vector2
        /// out.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp413(object p0, UnityEngine.Vector2 p1, float p2, float p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            UnityEngine.Vector2 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends p0, a boolean and two floats, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp414(object p0, bool p1, float p2, float p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes no arguments and returns a SceneBase fetched with GetObject and cast.
        /// </summary>
        public SceneBase __Gen_Delegate_Imp415()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            // No arguments follow the function, so nargs is 0. The function itself sits at errFunc
            // + 1 until lua_pcall replaces it with its single result.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            SceneBase __gen_ret = (SceneBase)translator.GetObject(L, errFunc + 1, typeof(SceneBase));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Argument-free like the method above, with the result converted to SceneSubType through a
        /// typed Get.
        /// </summary>
        public SceneSubType __Gen_Delegate_Imp416()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            SceneSubType __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The only argument is a Vector3; there is no object argument. The boolean result follows
        /// Lua truth rules.
        /// </summary>
        public bool __Gen_Delegate_Imp417(UnityEngine.Vector3 p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends p0, an int and two booleans, and asks for no result.
        /// </summary>
        public void __Gen_Delegate_Imp418(object p0, int p1, bool p2, bool p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p2);
            XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Void method whose three out parameters come from three Lua return values.
        /// </summary>
        public void __Gen_Delegate_Imp419(object p0, int p1, int p2, out bool p3, out bool p4, out float p5)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p2);
            // Three results are requested and none is a return value: the first Lua result fills
            // p3, the second p4 and the third p5.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 3, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            p3 = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            p4 = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 2);
            // lua_tonumber returns a double, which the cast narrows to float. A nil or non-numeric
            // result reads as 0.
            p5 = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 3);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Sends p0 and two floats, and reads the single result as a boolean.
        /// </summary>
        public bool __Gen_Delegate_Imp420(object p0, float p1, float p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Only numbers go in and only a boolean comes out, so this method never fetches the
        /// translator. The stack handling is otherwise the same as everywhere else.
        /// </summary>
        public bool __Gen_Delegate_Imp421(float p0, float p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p0);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Five arguments, p0 and four floats, and one boolean result.
        /// </summary>
        public bool __Gen_Delegate_Imp422(object p0, float p1, float p2, float p3, float p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p2);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p3);
            XLua.LuaDLL.Lua.lua_pushnumber(L, p4);
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a boolean and fills a Vector3 out parameter from a second Lua result.
        /// </summary>
        public bool __Gen_Delegate_Imp423(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, out UnityEngine.Vector3 p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            // Two results are requested: the boolean return value comes first at errFunc + 1, and
            // the vector for p3 comes second at errFunc + 2.
            int __n = XLua.LuaDLL.Lua.lua_pcall(L, 3, 2, errFunc);
            if (__n != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // p3 is converted before the boolean is read. Both reads use absolute indices from
            // errFunc, and the final lua_settop removes both results together with the handler.
            translator.Get(L, errFunc + 2, out p3);
            bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
}
