/*
 * Each method calls the Lua function held by luaReference with the C# arguments it receives and
 * returns the Lua result as a typed C# value. All of them follow one order of steps on the shared
 * state luaEnv.rawL. First the error handler is loaded and the function pushed. Then the arguments
 * are pushed in declaration order and lua_pcall runs. A nonzero status becomes an exception;
 * otherwise the results are read and the stack is reset. Arguments travel through
 * translator.PushAny, typed translator pushes or raw LuaAPI pushes, depending on their C# type.
 * Results come back through GetObject plus a cast, translator.Get, or direct LuaAPI reads, and
 * they must be read before lua_settop discards them.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one argument and returns its single result as a CanvasGroup.
        /// The other methods in this class vary this same sequence only in what they push and what
        /// they read back.
        /// </summary>
        public UnityEngine.CanvasGroup __Gen_Delegate_Imp1886(object p0)
        {
		    var L = luaEnv.rawL;
            // The returned index is where the error handler sits. The function and its arguments
            // are pushed above it, so errFunc - 1 is the stack height this call started from, and
            // errFunc is the handler slot handed to lua_pcall.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            // The function has to be pushed before its arguments, because lua_pcall expects the
            // callee directly below the nargs values it is told about.
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            // With 1 argument and 1 result, lua_pcall pops the function and its argument and
            // leaves exactly one value. Lua pads with nil if the function returned nothing and
            // drops any extras. For example, with the handler at index 5, the result lands at 6.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			// The result sits just above the handler, at errFunc + 1. The explicit cast throws
			// InvalidCastException if GetObject yields an object of some other type.
			UnityEngine.CanvasGroup __gen_ret = (UnityEngine.CanvasGroup)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.CanvasGroup));
            // Resetting to errFunc - 1 removes the result and the handler together, so it must
            // come after the read. Without it, each call would leave two slots on the shared stack
            // and shift the indices for later calls.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes five mixed arguments and returns a TweenUIAlpha. Lua receives them in the order
        /// they are pushed below.
        /// </summary>
        public global::TweenUIAlpha __Gen_Delegate_Imp1887(object p0, float p1, float p2, bool p3, object p4)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            // The float values are widened to double for lua_pushnumber, and p3 is pushed as a Lua
            // boolean rather than boxed through PushAny.
            LuaAPI.lua_pushnumber(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.lua_pushboolean(L, p3);
			translator.PushAny(L, p4);
            
            // The argument count 5 must equal the number of pushes above. If it were off,
            // lua_pcall would treat the wrong stack slot as the function.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			global::TweenUIAlpha __gen_ret = (global::TweenUIAlpha)translator.GetObject(L, errFunc + 1, typeof(global::TweenUIAlpha));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object, a float and a Vector2, and returns the result cast to TweenUIPosition.
        /// </summary>
        public global::TweenUIPosition __Gen_Delegate_Imp1888(object p0, float p1, UnityEngine.Vector2 p2)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            // Vector2 goes through its own translator push instead of PushAny, so the struct takes
            // the typed path rather than being boxed as object.
            translator.PushUnityEngineVector2(L, p2);
            
            // The three pushes above give nargs 3. The one result then sits at errFunc + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			global::TweenUIPosition __gen_ret = (global::TweenUIPosition)translator.GetObject(L, errFunc + 1, typeof(global::TweenUIPosition));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same argument shape as Imp1888 (object, float, Vector2); it differs only in casting the
        /// result to TweenUIWidthHeight.
        /// </summary>
        public global::TweenUIWidthHeight __Gen_Delegate_Imp1889(object p0, float p1, UnityEngine.Vector2 p2)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			global::TweenUIWidthHeight __gen_ret = (global::TweenUIWidthHeight)translator.GetObject(L, errFunc + 1, typeof(global::TweenUIWidthHeight));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one argument and returns the single Lua result cast to AudioSource.
        /// </summary>
        public UnityEngine.AudioSource __Gen_Delegate_Imp1890(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			UnityEngine.AudioSource __gen_ret = (UnityEngine.AudioSource)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AudioSource));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and two floats, and returns the result cast to TweenVolume.
        /// </summary>
        public global::TweenVolume __Gen_Delegate_Imp1891(object p0, float p1, float p2)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            // Both floats are widened to Lua numbers. Their order here fixes which one the Lua
            // side sees as its second and third parameter.
            LuaAPI.lua_pushnumber(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			global::TweenVolume __gen_ret = (global::TweenVolume)translator.GetObject(L, errFunc + 1, typeof(global::TweenVolume));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns an AnimationOrTween.Direction from the single Lua result.
        /// </summary>
        public AnimationOrTween.Direction __Gen_Delegate_Imp1892(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			// This value is read through translator.Get into an out variable instead of GetObject
			// plus a cast. The methods here use that path for Direction, ServerTestState and Rect
			// results.
			AnimationOrTween.Direction __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns a Tweener. Only the function sits above the handler
        /// before the call.
        /// </summary>
        public global::DG.Tweening.Tweener __Gen_Delegate_Imp1893()
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            // With nargs 0, lua_pcall pops just the function, and the single result still lands at
            // errFunc + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			global::DG.Tweening.Tweener __gen_ret = (global::DG.Tweening.Tweener)translator.GetObject(L, errFunc + 1, typeof(global::DG.Tweening.Tweener));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns a ServerTestState.
        /// </summary>
        public global::ServerTestState __Gen_Delegate_Imp1894()
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			// This value is read with translator.Get, like Direction in Imp1892, rather than
			// through GetObject.
			global::ServerTestState __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an SDKEnum and an object and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp1895(global::SDKEnum p0, object p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			// p0 goes through the typed translator.Push overload rather than PushAny, so the enum
			// takes its own conversion path.
			translator.Push(L, p0);
			translator.PushAny(L, p1);
            
            // Requesting 0 results leaves nothing above the handler after a successful call, so
            // the reset below only removes the handler.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes p0 followed by each element of p1 as separate Lua arguments, and returns the
        /// result as a float.
        /// </summary>
        public float __Gen_Delegate_Imp1896(object p0, object[] p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            // A null array adds no arguments at all, so Lua then receives only p0.
            if (p1 != null) {
            for (int __gen_i = 0; __gen_i < p1.Length; ++__gen_i)
            {
                // Each element is pushed as its own argument, in array order, so the Lua function
                // sees them as extra parameters rather than as one table.
                translator.PushAny(L, p1[__gen_i]);
            }
            }
            
            // The argument count is computed from the same null check as the loop above. For
            // example, p1 with 3 elements gives 1 + 3 = 4 arguments, and a null p1 gives 1.
            int __gen_error = LuaAPI.lua_pcall(L, 1 + (p1 == null ? 0 : p1.Length), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			// lua_tonumber yields a double, which is narrowed to float here. This read happens
			// before the reset below.
			float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes twelve arguments and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp1897(object p0, object p1, object p2, object p3, int p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
            // p4 is the only argument pushed as a Lua integer; the rest go through PushAny in
            // declaration order.
            LuaAPI.xlua_pushinteger(L, p4);
			translator.PushAny(L, p5);
			translator.PushAny(L, p6);
			translator.PushAny(L, p7);
			translator.PushAny(L, p8);
			translator.PushAny(L, p9);
			translator.PushAny(L, p10);
			translator.PushAny(L, p11);
            
            // The count of 12 must match the twelve pushes above, and 0 results means nothing is
            // read afterwards.
            int __gen_error = LuaAPI.lua_pcall(L, 12, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes seven objects, all through PushAny, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp1898(object p0, object p1, object p2, object p3, object p4, object p5, object p6)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
			translator.PushAny(L, p4);
			translator.PushAny(L, p5);
			translator.PushAny(L, p6);
            
            // The count of 7 matches the seven pushes above.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes no arguments and returns the single Lua result cast to SDKListenerIos.
        /// </summary>
        public global::SDKListenerIos __Gen_Delegate_Imp1899()
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			global::SDKListenerIos __gen_ret = (global::SDKListenerIos)translator.GetObject(L, errFunc + 1, typeof(global::SDKListenerIos));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns the single Lua result cast to SDKListenerWeb.
        /// </summary>
        public global::SDKListenerWeb __Gen_Delegate_Imp1900()
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			global::SDKListenerWeb __gen_ret = (global::SDKListenerWeb)translator.GetObject(L, errFunc + 1, typeof(global::SDKListenerWeb));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one argument and returns the single Lua result cast to ConfigSale.
        /// </summary>
        public ConfigSale __Gen_Delegate_Imp1901(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			ConfigSale __gen_ret = (ConfigSale)translator.GetObject(L, errFunc + 1, typeof(ConfigSale));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and an int, and returns the result cast to List&lt;ConfigPaytask&gt;.
        /// </summary>
        public System.Collections.Generic.List<ConfigPaytask> __Gen_Delegate_Imp1902(object p0, int p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            // The int goes out as a Lua integer through xlua_pushinteger, not as a float number.
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			// The cast must name the exact generic type. GetObject is asked for
			// List<ConfigPaytask>, and any other object type would fail the cast.
			System.Collections.Generic.List<ConfigPaytask> __gen_ret = (System.Collections.Generic.List<ConfigPaytask>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigPaytask>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same (object, int) argument shape as Imp1902, with the result cast to TotalPayData.
        /// </summary>
        public game_common.net_msg.TotalPayData __Gen_Delegate_Imp1903(object p0, int p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			game_common.net_msg.TotalPayData __gen_ret = (game_common.net_msg.TotalPayData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.TotalPayData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same (object, int) argument shape, with the result cast to DailyGiftData.
        /// </summary>
        public game_common.net_msg.DailyGiftData __Gen_Delegate_Imp1904(object p0, int p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			game_common.net_msg.DailyGiftData __gen_ret = (game_common.net_msg.DailyGiftData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.DailyGiftData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same (object, int) argument shape, with the result cast to CardData.
        /// </summary>
        public game_common.net_msg.CardData __Gen_Delegate_Imp1905(object p0, int p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			game_common.net_msg.CardData __gen_ret = (game_common.net_msg.CardData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.CardData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes only the object argument and returns the result cast to GrowthFundData.
        /// </summary>
        public game_common.net_msg.GrowthFundData __Gen_Delegate_Imp1906(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			game_common.net_msg.GrowthFundData __gen_ret = (game_common.net_msg.GrowthFundData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.GrowthFundData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same (object, int) argument shape, with the result cast to GrowthFundReceiveData.
        /// </summary>
        public game_common.net_msg.GrowthFundReceiveData __Gen_Delegate_Imp1907(object p0, int p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			game_common.net_msg.GrowthFundReceiveData __gen_ret = (game_common.net_msg.GrowthFundReceiveData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.GrowthFundReceiveData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns the single Lua result cast to MergerServerModel.
        /// </summary>
        public MergerServerModel __Gen_Delegate_Imp1908()
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			MergerServerModel __gen_ret = (MergerServerModel)translator.GetObject(L, errFunc + 1, typeof(MergerServerModel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes a uint and two ints and expects no result. Every push is a raw LuaAPI call, so
        /// this method never fetches the translator.
        /// </summary>
        public void __Gen_Delegate_Imp1909(uint p0, int p1, int p2)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            // xlua_pushuint is used for p0 so that the unsigned value goes through an unsigned
            // push instead of an int push.
            LuaAPI.xlua_pushuint(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            // The three arguments and 0 results mean the stack above the handler is empty after a
            // successful call.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes three ints and an object and expects no result. The ints are pushed directly, and
        /// only p3 needs the translator.
        /// </summary>
        public void __Gen_Delegate_Imp1910(int p0, int p1, int p2, object p3)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
			translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes one argument and returns the single Lua result cast to SimulativeRectTransform.
        /// </summary>
        public SimulativeRectTransform __Gen_Delegate_Imp1911(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			SimulativeRectTransform __gen_ret = (SimulativeRectTransform)translator.GetObject(L, errFunc + 1, typeof(SimulativeRectTransform));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes two arguments and returns the single Lua result cast to SimulativeRectTransform.
        /// </summary>
        public SimulativeRectTransform __Gen_Delegate_Imp1912(object p0, object p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			SimulativeRectTransform __gen_ret = (SimulativeRectTransform)translator.GetObject(L, errFunc + 1, typeof(SimulativeRectTransform));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p2, p3 and p4 are out parameters, so they are never pushed. Lua receives only p0 and p1,
        /// and its three return values fill the outs.
        /// </summary>
        public void __Gen_Delegate_Imp1913(object p0, object p1, out System.Collections.Generic.IList<string> p2, out System.Collections.Generic.IList<int> p3, out System.Collections.Generic.IList<string> p4)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            
            // Asking for 3 results makes lua_pcall leave exactly three values starting at errFunc
            // + 1, padded with nil if the Lua function returned fewer. For example, with the
            // handler at 4, the results sit at 5, 6 and 7.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The Lua return values map to the out parameters by position: the first result to p2,
            // the second to p3, the third to p4.
            p2 = (System.Collections.Generic.IList<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.IList<string>));
            p3 = (System.Collections.Generic.IList<int>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.IList<int>));
            p4 = (System.Collections.Generic.IList<string>)translator.GetObject(L, errFunc + 3, typeof(System.Collections.Generic.IList<string>));
            
            // A single reset to errFunc - 1 drops all three results and the handler at once. All
            // out parameters have to be assigned before this line.
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes four objects; Lua's two return values fill the out parameters p4 and p5.
        /// </summary>
        public void __Gen_Delegate_Imp1914(object p0, object p1, object p2, object p3, out string p4, out System.Collections.Generic.IList<UnityEngine.Vector2> p5)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The first result is read as a string through LuaAPI directly, without the
            // translator; the second is converted below.
            p4 = LuaAPI.lua_tostring(L, errFunc + 1);
            p5 = (System.Collections.Generic.IList<UnityEngine.Vector2>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.IList<UnityEngine.Vector2>));
            
            // Both reads above have to finish before this reset, because it discards both results.
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes one argument and returns the result cast to a Dictionary of string to
        /// Action&lt;string&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Action<string>> __Gen_Delegate_Imp1915(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			System.Collections.Generic.Dictionary<string, System.Action<string>> __gen_ret = (System.Collections.Generic.Dictionary<string, System.Action<string>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, System.Action<string>>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes seven mixed arguments and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp1916(object p0, object p1, object p2, float p3, object p4, UnityEngine.Color p5, int p6)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
			translator.PushAny(L, p4);
            // Color has its own typed translator push, like Vector2 in Imp1888, rather than going
            // through PushAny.
            translator.PushUnityEngineColor(L, p5);
            // p6 is pushed last, as a Lua integer, making seven arguments in total to match the
            // count of 7 below.
            LuaAPI.xlua_pushinteger(L, p6);
            
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes no arguments and returns a Rect struct.
        /// </summary>
        public UnityEngine.Rect __Gen_Delegate_Imp1917()
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			// Rect is filled through translator.Get with an out variable, the same path used for
			// the value-type results above.
			UnityEngine.Rect __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes a Rect and two objects and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp1918(UnityEngine.Rect p0, object p1, object p2)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			// The Rect goes through the typed translator.Push overload, while the two objects use
			// PushAny.
			translator.Push(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes a Rect and an object, and returns the Lua result cast to IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1919(UnityEngine.Rect p0, object p1)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Only p0 and p2 are pushed, because the out parameter p1 carries no value in. Lua
        /// therefore receives two arguments, and its single return value fills p1.
        /// </summary>
        public void __Gen_Delegate_Imp1920(object p0, out int p1, bool p2)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            // p2 is pushed second even though it is declared third, since p1 sits between them as
            // an out parameter.
            LuaAPI.lua_pushboolean(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result is read as an integer and cast to int. It has to be assigned
            // before the reset below discards it.
            p1 = (int)LuaAPI.xlua_tointeger(L, errFunc + 1);
            
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes one argument and returns the single Lua result cast to UIButton.
        /// </summary>
        public UIButton __Gen_Delegate_Imp1921(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			UIButton __gen_ret = (UIButton)translator.GetObject(L, errFunc + 1, typeof(UIButton));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one argument and returns the single Lua result cast to UIComModel.
        /// </summary>
        public UIComModel __Gen_Delegate_Imp1922(object p0)
        {
		    var L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			UIComModel __gen_ret = (UIComModel)translator.GetObject(L, errFunc + 1, typeof(UIComModel));
            LuaAPI.lua_settop(L, errFunc - 1);
            // As in every method here, the value is returned only after lua_settop has restored
            // the stack to its pre-call height.
            return __gen_ret;
        }
        

    }
}
