/*
 * Lets C# code call one Lua function through a fixed, typed C# signature, with each method
 * wrapping the function held by luaReference in the Lua state luaEnv.rawL. Every method runs the
 * same steps in the same order. It pushes the error handler found through errorFuncRef, then the
 * referenced function, then the arguments in parameter order. It then runs lua_pcall with the
 * exact argument count and zero or one result, and turns a nonzero status into a C# exception.
 * Finally it reads any result from the slot just above the handler and resets the stack top. The
 * methods never call one another; they share only the Lua state, its translator and the two
 * references.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public void __Gen_Delegate_Imp161(float p0)
        {
            // The handler is pushed before anything else so lua_pcall can be given its stack
            // index. The code treats errFunc as the handler's slot, so errFunc - 1 is the stack
            // top from before this call and everything pushed later sits above it.
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            // The function has to be pushed before its arguments because lua_pcall expects the
            // callee directly below them; it lands at slot errFunc + 1.
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            // A float widens to double without loss when it becomes a Lua number.
            LuaAPI.lua_pushnumber(luaEnv.rawL, p0);
            // One argument and zero results are requested. On success lua_pcall removes the
            // function and its argument and leaves nothing, so only the handler remains above the
            // old top.
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 0, errFunc);
            // A nonzero status means the Lua side raised an error. The exception is built from the
            // Lua error state and given the top from before the call, and the settop below is then
            // not reached in this method.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Setting the top to errFunc - 1 also removes the handler, so the stack ends at the
            // height it had on entry; without this each call would leave a slot behind.
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// The object goes through PushAny, which chooses its Lua form from the runtime type. The
        /// CustomProfiler.SampleType value goes through the translator's typed Push, so it reaches
        /// Lua in whatever form the translator uses for that type.
        /// </summary>
        public void __Gen_Delegate_Imp162(object p0, CustomProfiler.SampleType p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.Push(luaEnv.rawL, p1);
            
            // The count 2 must equal the number of values pushed above the function, or lua_pcall
            // would take the wrong slot as the callee.
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// The Int32 goes through xlua_pushinteger so it arrives as a Lua integer, and the float
        /// goes through lua_pushnumber. On the Lua side the arguments appear in parameter order p0,
        /// p1, p2, and three arguments are declared to lua_pcall with no result.
        /// </summary>
        public void __Gen_Delegate_Imp163(object p0, Int32 p1, float p2)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaAPI.xlua_pushinteger(luaEnv.rawL, p1);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p2);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// Spreads the array into separate Lua arguments after p0, rather than handing Lua one
        /// table.
        /// </summary>
        public void __Gen_Delegate_Imp164(object p0, object[] p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            // A null array adds no arguments, and an empty array adds none either, since the loop
            // body never runs.
            if(p1 != null)
            {
                foreach(var _p in p1)
                {
                    translator.PushAny(luaEnv.rawL, _p);
                }
            }
            
            // The count is 1 for p0 plus one per element. With p1 holding three elements the Lua
            // function receives four arguments, and with p1 null it receives only p0. The count is
            // computed from the same null check as the loop, so it stays equal to the pushes.
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1 + (p1 == null ? 0 : p1.Length), 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// Four objects are each sent through PushAny, so each reaches Lua in the form the
        /// translator chooses for its runtime type. The count 4 below matches these four pushes.
        /// </summary>
        public void __Gen_Delegate_Imp165(object p0, object p1, object p2, object p3)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            translator.PushAny(luaEnv.rawL, p2);
            translator.PushAny(luaEnv.rawL, p3);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// Takes no arguments and asks lua_pcall for exactly one result. Lua pads a missing return
        /// value with nil and drops any extra ones, so slot errFunc + 1 always holds one value
        /// after a successful call.
        /// </summary>
        public Int64 __Gen_Delegate_Imp166()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result now occupies the callee's old slot, errFunc + 1. It has to be read
            // before the settop below, which discards it.
            Int64 __gen_ret = LuaAPI.lua_toint64(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// One result is converted with lua_tostring into a C# string. That conversion must happen
        /// before the stack is reset, because the settop removes the Lua value.
        /// </summary>
        public String __Gen_Delegate_Imp167()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            String __gen_ret = LuaAPI.lua_tostring(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The int argument is pushed as a Lua integer. The Color result is filled in by
        /// translator.Get through an out variable, so turning the Lua value into a Color is left to
        /// the translator's handling of that type.
        /// </summary>
        public global::UnityEngine.Color __Gen_Delegate_Imp168(Int32 p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            LuaAPI.xlua_pushinteger(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Color __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The single result is read with lua_tonumber, which gives 0 when the Lua value is neither
        /// a number nor a string convertible to one.
        /// </summary>
        public double __Gen_Delegate_Imp169(object p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            double __gen_ret = LuaAPI.lua_tonumber(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The Quaternion uses the translator's dedicated PushUnityEngineQuaternion, and the two
        /// floats follow as Lua numbers, giving three arguments. The Vector3 result is read back at
        /// errFunc + 1 with translator.Get.
        /// </summary>
        public global::UnityEngine.Vector3 __Gen_Delegate_Imp170(UnityEngine.Quaternion p0, float p1, float p2)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushUnityEngineQuaternion(luaEnv.rawL, p0);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p1);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p2);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The Quaternion and the Vector3 each go through their own typed push on the translator,
        /// in that order, matching the count 2. The Vector3 result comes back through
        /// translator.Get.
        /// </summary>
        public global::UnityEngine.Vector3 __Gen_Delegate_Imp171(UnityEngine.Quaternion p0, UnityEngine.Vector3 p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushUnityEngineQuaternion(luaEnv.rawL, p0);
            translator.PushUnityEngineVector3(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// A single float goes in as a Lua number, and the Quaternion result is filled in by
        /// translator.Get from slot errFunc + 1.
        /// </summary>
        public UnityEngine.Quaternion __Gen_Delegate_Imp172(float p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Quaternion __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The result arrives as a double from lua_tonumber and is narrowed to float. A Lua value
        /// such as 0.1 therefore loses precision, a value beyond float range becomes infinity, and
        /// a non-numeric result becomes 0.
        /// </summary>
        public Single __Gen_Delegate_Imp173(float p0, float p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p0);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaAPI.lua_tonumber(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Both Vector3 arguments use PushUnityEngineVector3 in parameter order. The numeric result
        /// is narrowed from double to float in the same way as in the two-float variant above.
        /// </summary>
        public Single __Gen_Delegate_Imp174(global::UnityEngine.Vector3 p0, UnityEngine.Vector3 p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushUnityEngineVector3(luaEnv.rawL, p0);
            translator.PushUnityEngineVector3(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaAPI.lua_tonumber(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Four floats are pushed as Lua numbers in parameter order, and lua_pcall is told 4
        /// arguments and 1 result; the result is narrowed to float.
        /// </summary>
        public Single __Gen_Delegate_Imp175(float p0, float p1, float p2, float p3)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p0);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p1);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p2);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p3);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaAPI.lua_tonumber(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// One Vector3 goes in through the translator's typed push, and one Lua number comes back,
        /// narrowed to float after lua_tonumber.
        /// </summary>
        public Single __Gen_Delegate_Imp176(global::UnityEngine.Vector3 p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushUnityEngineVector3(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaAPI.lua_tonumber(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// A Vector3 goes in through PushUnityEngineVector3, and the Vector3 result is read back
        /// through translator.Get from the callee's slot before the stack is reset.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp177(UnityEngine.Vector3 p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushUnityEngineVector3(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The result is fetched with translator.GetObject for the GameConfig type and then cast.
        /// The explicit cast is checked at run time, so an object of another type would raise
        /// InvalidCastException, while a null reference passes through unchanged.
        /// </summary>
        public global::GameConfig __Gen_Delegate_Imp178(object p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::GameConfig __gen_ret = (global::GameConfig)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(global::GameConfig));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Takes no arguments. The one result is converted by translator.GetObject against the
        /// closed type List&lt;object&gt; and cast to it.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp179()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(System.Collections.Generic.List<object>));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Same no-argument shape as the List&lt;object&gt; variant, but the result is requested as
        /// List&lt;LoginServerInfo&gt;, so the translator is asked for that specific element type.
        /// </summary>
        public System.Collections.Generic.List<global::LoginServerInfo> __Gen_Delegate_Imp180()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<global::LoginServerInfo> __gen_ret = (System.Collections.Generic.List<global::LoginServerInfo>)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(System.Collections.Generic.List<global::LoginServerInfo>));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The object argument goes through PushAny, and the result is obtained from
        /// translator.GetObject as LoginServerInfo and cast.
        /// </summary>
        public global::LoginServerInfo __Gen_Delegate_Imp181(object p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::LoginServerInfo __gen_ret = (global::LoginServerInfo)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(global::LoginServerInfo));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The object is pushed through PushAny and the Int32 through xlua_pushinteger. The result
        /// is read back with xlua_tointeger, so it stays an integer rather than passing through
        /// double.
        /// </summary>
        public Int32 __Gen_Delegate_Imp182(object p0, Int32 p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaAPI.xlua_pushinteger(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Int32 __gen_ret = LuaAPI.xlua_tointeger(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The ServerTestType result is an enum read with translator.Get into an out variable, so
        /// it is decoded by the translator rather than by a raw integer read.
        /// </summary>
        public global::ServerTestType __Gen_Delegate_Imp183(object p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ServerTestType __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Has the same shape as the ServerTestType variant: one object in, and the ServerOsType
        /// enum result decoded by translator.Get.
        /// </summary>
        public global::ServerOsType __Gen_Delegate_Imp184(object p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ServerOsType __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Takes no result. The ServerOsType value is pushed with the translator's typed Push after
        /// the object, matching the count 2.
        /// </summary>
        public void __Gen_Delegate_Imp185(object p0, global::ServerOsType p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.Push(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// The integer is pushed first and the object second, because pushes follow parameter order
        /// rather than grouping by kind.
        /// </summary>
        public void __Gen_Delegate_Imp186(Int32 p0, object p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            LuaAPI.xlua_pushinteger(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// The result is read with lua_toboolean, which is false only for Lua nil and false. Any
        /// other value, including the number 0, becomes true, and a function that returns nothing
        /// yields false.
        /// </summary>
        public bool __Gen_Delegate_Imp187(Int32 p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            LuaAPI.xlua_pushinteger(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The object goes through PushAny and the Int32 goes in as a Lua integer. The ActivityInfo
        /// result comes from translator.GetObject with that type and is cast.
        /// </summary>
        public game_common.net_msg.ActivityInfo __Gen_Delegate_Imp188(object p0, Int32 p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaAPI.xlua_pushinteger(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ActivityInfo __gen_ret = (game_common.net_msg.ActivityInfo)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(game_common.net_msg.ActivityInfo));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The BanOperator argument goes through the translator's typed Push, and the BanType
        /// result is decoded with translator.Get. No object argument is involved, so PushAny is not
        /// used.
        /// </summary>
        public global::BanType __Gen_Delegate_Imp189(global::BanOperator p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.Push(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::BanType __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// The object and the BanOperator are pushed in that order. The result is read with
        /// lua_toboolean, so only nil or false give false.
        /// </summary>
        public bool __Gen_Delegate_Imp190(object p0, global::BanOperator p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.Push(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(luaEnv.rawL, errFunc + 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// One object goes in through PushAny, and the BanType enum comes back through
        /// translator.Get.
        /// </summary>
        public global::BanType __Gen_Delegate_Imp191(object p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::BanType __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Takes no arguments. The Camera result is obtained through translator.GetObject against
        /// the Camera type and cast.
        /// </summary>
        public global::UnityEngine.Camera __Gen_Delegate_Imp192()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::UnityEngine.Camera __gen_ret = (global::UnityEngine.Camera)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(global::UnityEngine.Camera));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Takes no arguments and returns a Vector3 filled in by translator.Get from the single
        /// requested result.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp193()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
        /// <summary>
        /// Takes no result. The CameraType value goes through the translator's typed Push after the
        /// object argument.
        /// </summary>
        public void __Gen_Delegate_Imp194(object p0, global::CameraType p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.Push(luaEnv.rawL, p1);
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }
        /// <summary>
        /// Takes no arguments. The CameraControl result is fetched through translator.GetObject for
        /// that type and cast.
        /// </summary>
        public global::CameraControl __Gen_Delegate_Imp195()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            
            
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::CameraControl __gen_ret = (global::CameraControl)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(global::CameraControl));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// The object comes first and the three floats follow as Lua numbers, giving four
        /// arguments. The Vector3 result is then read with translator.Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp196(object p0, float p1, float p2, float p3)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p1);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p2);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p3);

            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret; translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Ten values are pushed in exact parameter order, mixing PushAny, lua_pushnumber and
        /// PushUnityEngineVector3. Reordering any push would change which Lua parameter receives
        /// which value.
        /// </summary>
        public void __Gen_Delegate_Imp197(object p0, float p1, float p2, float p3, UnityEngine.Vector3 p4, UnityEngine.Vector3 p5, UnityEngine.Vector3 p6, float p7, UnityEngine.Vector3 p8, float p9)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p1);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p2);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p3);
            translator.PushUnityEngineVector3(luaEnv.rawL, p4);
            translator.PushUnityEngineVector3(luaEnv.rawL, p5);
            translator.PushUnityEngineVector3(luaEnv.rawL, p6);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p7);
            translator.PushUnityEngineVector3(luaEnv.rawL, p8);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p9);

            // The count 10 equals one object, five floats and four Vector3 pushes; no result is
            // requested.
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 10, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }

        /// <summary>
        /// The object and one float go in, and the Vector3 result is read back through
        /// translator.Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp198(object p0, float p1)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p1);

            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret; translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Seven values are pushed: the object, two Vector3 values, a float, the bool through
        /// lua_pushboolean so it arrives as a Lua boolean, and two more floats.
        /// </summary>
        public void __Gen_Delegate_Imp199(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float p3, bool p4, float p5, float p6)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushUnityEngineVector3(luaEnv.rawL, p1);
            translator.PushUnityEngineVector3(luaEnv.rawL, p2);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p3);
            LuaAPI.lua_pushboolean(luaEnv.rawL, p4);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p5);
            LuaAPI.lua_pushnumber(luaEnv.rawL, p6);

            // The count 7 must equal the seven pushes above the function; no result is requested.
            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
        }

        /// <summary>
        /// The GameObject result is obtained through translator.GetObject against the GameObject
        /// type and cast before the stack is reset.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp200(object p0)
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);

            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes no arguments. The CameraTweenManager result comes from translator.GetObject for
        /// that type and is cast.
        /// </summary>
        public CameraTweenManager __Gen_Delegate_Imp201()
        {
            int errFunc = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(luaEnv.rawL, luaReference);


            int __gen_error = LuaAPI.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CameraTweenManager __gen_ret = (CameraTweenManager)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(CameraTweenManager));
            LuaAPI.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        }
    }
}
