/*
 * Lets C# code call a Lua function as if it were a strongly typed delegate. Each method moves its
 * C# arguments onto the Lua stack of luaEnv.rawL, calls the function held by luaReference in
 * protected mode, and converts any result back to C#. Every method follows the same order: load
 * the error handler registered under errorFuncRef, push the function, push the arguments left to
 * right, call lua_pcall, read the results, then cut the stack back. The handler's stack index
 * anchors everything after it: results start one slot above it, and the stack is restored to one
 * slot below it. The methods keep no state of their own apart from the bridge's luaEnv,
 * errorFuncRef and luaReference fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua {
    public partial class DelegateBridge : DelegateBridgeBase {
        /// <summary>
        /// Calls the referenced Lua function with thirteen arguments and drops any return values.
        /// Every other method here repeats this sequence with different argument and result shapes.
        /// </summary>
        public void __Gen_Delegate_Imp1923(object p0, object p1, int p2, int p3, UnityEngine.Vector3 p4, bool p5, float p6, bool p7, float p8, float p9, object p10, object p11, object p12) {
            RealStatePtr L = luaEnv.rawL;
            // Pushes the error handler first and keeps its stack index. lua_pcall needs the
            // handler below the function, and this index later locates the results and the
            // original stack height. Example: with 3 values already on the stack, the handler
            // lands at 4, so __gen_error is 4, the function goes to 5 and the first argument to 6.
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            // Pushes the target function. It must come before the arguments so that lua_pcall
            // finds it directly beneath them.
            LuaAPI.lua_getref(L, luaReference);
            // Parameters typed as object go through PushAny, which chooses a Lua representation
            // from the runtime type. Ints, bools and floats use the direct Lua push calls, and
            // floats are widened to Lua numbers.
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            // Vector3 has its own push helper on the translator instead of going through PushAny.
            translator.PushUnityEngineVector3(L, p4);
            LuaAPI.lua_pushboolean(L, p5);
            LuaAPI.lua_pushnumber(L, p6);
            LuaAPI.lua_pushboolean(L, p7);
            LuaAPI.lua_pushnumber(L, p8);
            LuaAPI.lua_pushnumber(L, p9);
            translator.PushAny(L, p10);
            translator.PushAny(L, p11);
            translator.PushAny(L, p12);
            
            // The argument count 13 must equal the number of pushes above, or Lua would take the
            // wrong slot as the function. Zero results are requested, so whatever the Lua function
            // returns is discarded.
            int __gen_ret = LuaAPI.lua_pcall(L, 13, 0, __gen_error);
            // A nonzero status means the Lua call raised an error. The helper receives the stack
            // height from before the handler was pushed, which is the same level the success path
            // restores to.
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // lua_pcall has already removed the function and its arguments, so only the handler
            // sits above the old height. Setting the top to __gen_error - 1 removes it; without
            // this, each call would leave one extra slot on the stack.
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Same calling sequence with sixteen arguments. The enum p10 goes through the translator's
        /// typed Push overload instead of PushAny, and the count 16 passed to lua_pcall matches the
        /// pushes.
        /// </summary>
        public void __Gen_Delegate_Imp1924(object p0, int p1, int p2, object p3, int p4, int p5, UnityEngine.Vector3 p6, bool p7, float p8, int p9, UIComModel.AnimationType p10, bool p11, bool p12, float p13, float p14, object p15) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.xlua_pushinteger(L, p5);
            translator.PushUnityEngineVector3(L, p6);
            LuaAPI.lua_pushboolean(L, p7);
            LuaAPI.lua_pushnumber(L, p8);
            LuaAPI.xlua_pushinteger(L, p9);
            translator.Push(L, p10);
            LuaAPI.lua_pushboolean(L, p11);
            LuaAPI.lua_pushboolean(L, p12);
            LuaAPI.lua_pushnumber(L, p13);
            LuaAPI.lua_pushnumber(L, p14);
            translator.PushAny(L, p15);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 16, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Asks Lua for one result and converts it to a List of Material. The result replaces the
        /// function at __gen_error + 1; in the earlier example that is slot 5.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Material> __Gen_Delegate_Imp1925(object p0, DyeType p1) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // GetObject converts the Lua value in the first result slot to the requested List
            // type, and the cast gives it that static type. This must run before lua_settop, which
            // removes that slot.
            System.Collections.Generic.List<UnityEngine.Material> __gen_result = (System.Collections.Generic.List<UnityEngine.Material>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<UnityEngine.Material>));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Ten-argument call with no result: one object, five integers, three floats and a trailing
        /// object, in the order the Lua function receives them.
        /// </summary>
        public void __Gen_Delegate_Imp1926(object p0, int p1, int p2, int p3, int p4, int p5, float p6, float p7, float p8, object p9) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.xlua_pushinteger(L, p5);
            LuaAPI.lua_pushnumber(L, p6);
            LuaAPI.lua_pushnumber(L, p7);
            LuaAPI.lua_pushnumber(L, p8);
            translator.PushAny(L, p9);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 10, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Nine-argument version of the previous method with one fewer integer. The count 9 passed
        /// to lua_pcall equals the number of pushes.
        /// </summary>
        public void __Gen_Delegate_Imp1927(object p0, int p1, int p2, int p3, int p4, float p5, float p6, float p7, object p8) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.lua_pushnumber(L, p5);
            LuaAPI.lua_pushnumber(L, p6);
            LuaAPI.lua_pushnumber(L, p7);
            translator.PushAny(L, p8);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 9, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Twelve arguments mixing objects, ints, bools, floats and an enum. Only p9, the enum,
        /// uses the typed Push overload.
        /// </summary>
        public void __Gen_Delegate_Imp1928(object p0, object p1, int p2, bool p3, float p4, bool p5, object p6, float p7, float p8, UIComModel.AnimationType p9, bool p10, object p11) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.lua_pushboolean(L, p3);
            LuaAPI.lua_pushnumber(L, p4);
            LuaAPI.lua_pushboolean(L, p5);
            translator.PushAny(L, p6);
            LuaAPI.lua_pushnumber(L, p7);
            LuaAPI.lua_pushnumber(L, p8);
            translator.Push(L, p9);
            LuaAPI.lua_pushboolean(L, p10);
            translator.PushAny(L, p11);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 12, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Five-argument call that alternates objects and integers. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1929(object p0, int p1, object p2, int p3, object p4) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 5, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Calls the Lua function with one object and converts its single result to
        /// UIDragEventListener through GetObject before the stack is trimmed.
        /// </summary>
        public UIDragEventListener __Gen_Delegate_Imp1930(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            UIDragEventListener __gen_result = (UIDragEventListener)translator.GetObject(L, __gen_error + 1, typeof(UIDragEventListener));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Same single-argument shape as the previous method. Only the type passed to GetObject and
        /// the cast differ.
        /// </summary>
        public UIDrogEventListener __Gen_Delegate_Imp1931(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            UIDrogEventListener __gen_result = (UIDrogEventListener)translator.GetObject(L, __gen_error + 1, typeof(UIDrogEventListener));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Six arguments, objects and floats. The single result is converted to UIMesh from slot
        /// __gen_error + 1.
        /// </summary>
        public UIMesh __Gen_Delegate_Imp1932(object p0, object p1, float p2, object p3, float p4, object p5) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            translator.PushAny(L, p3);
            LuaAPI.lua_pushnumber(L, p4);
            translator.PushAny(L, p5);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 6, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            UIMesh __gen_result = (UIMesh)translator.GetObject(L, __gen_error + 1, typeof(UIMesh));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Seven arguments, with floats in positions 3 and 5. Nothing is returned to C#.
        /// </summary>
        public void __Gen_Delegate_Imp1933(object p0, object p1, object p2, float p3, object p4, float p5, object p6) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            translator.PushAny(L, p4);
            LuaAPI.lua_pushnumber(L, p5);
            translator.PushAny(L, p6);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 7, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Four arguments ending in a Vector3 pushed by the dedicated helper. Results are
        /// discarded.
        /// </summary>
        public void __Gen_Delegate_Imp1934(object p0, int p1, int p2, UnityEngine.Vector3 p3) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 4, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Nine arguments, including three Vector3 values in a row, each pushed through the
        /// dedicated helper in the order p2, p3, p4.
        /// </summary>
        public void __Gen_Delegate_Imp1935(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, UnityEngine.Vector3 p4, bool p5, int p6, bool p7, float p8) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            translator.PushUnityEngineVector3(L, p4);
            LuaAPI.lua_pushboolean(L, p5);
            LuaAPI.xlua_pushinteger(L, p6);
            LuaAPI.lua_pushboolean(L, p7);
            LuaAPI.lua_pushnumber(L, p8);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 9, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// One object in; the one result is converted to a List of UIPageItem.
        /// </summary>
        public System.Collections.Generic.List<UIPageItem> __Gen_Delegate_Imp1936(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            System.Collections.Generic.List<UIPageItem> __gen_result = (System.Collections.Generic.List<UIPageItem>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<UIPageItem>));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// GetObject is asked for List&lt;object&gt;, so the returned value is converted with
        /// object as its element type.
        /// </summary>
        public System.Collections.Generic.List<object> __Gen_Delegate_Imp1937(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            System.Collections.Generic.List<object> __gen_result = (System.Collections.Generic.List<object>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<object>));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Result converted to a List of UIPage, using the same single-argument shape as the two
        /// methods before it.
        /// </summary>
        public System.Collections.Generic.List<UIPage> __Gen_Delegate_Imp1938(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            System.Collections.Generic.List<UIPage> __gen_result = (System.Collections.Generic.List<UIPage>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<UIPage>));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// GetDelegate, not GetObject, converts the returned Lua value into an
        /// Action&lt;object&gt;. It reads slot __gen_error + 1 before the stack is trimmed.
        /// </summary>
        public System.Action<object> __Gen_Delegate_Imp1939(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            System.Action<object> __gen_result = translator.GetDelegate<System.Action<object>>(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Like the previous method, except the returned value becomes an Action that takes an int
        /// and a GameObject.
        /// </summary>
        public System.Action<int, UnityEngine.GameObject> __Gen_Delegate_Imp1940(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            System.Action<int, UnityEngine.GameObject> __gen_result = translator.GetDelegate<System.Action<int, UnityEngine.GameObject>>(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Two arguments: an object, and a UIScrollViewScrollType enum pushed through the typed
        /// Push overload. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1941(object p0, UIScrollViewScrollType p1) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 2, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// The single result is converted to a Dictionary keyed by Transform with UIScrollItem
        /// values.
        /// </summary>
        public System.Collections.Generic.Dictionary<UnityEngine.Transform, UIScrollItem> __Gen_Delegate_Imp1942(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            System.Collections.Generic.Dictionary<UnityEngine.Transform, UIScrollItem> __gen_result = (System.Collections.Generic.Dictionary<UnityEngine.Transform, UIScrollItem>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<UnityEngine.Transform, UIScrollItem>));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// The single result is converted to a List of UIScrollItem.
        /// </summary>
        public System.Collections.Generic.List<UIScrollItem> __Gen_Delegate_Imp1943(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            System.Collections.Generic.List<UIScrollItem> __gen_result = (System.Collections.Generic.List<UIScrollItem>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<UIScrollItem>));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// The single result is converted to UISwapToggle.
        /// </summary>
        public UISwapToggle __Gen_Delegate_Imp1944(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            UISwapToggle __gen_result = (UISwapToggle)translator.GetObject(L, __gen_error + 1, typeof(UISwapToggle));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Four objects in. The one result is read as an integer directly with xlua_tointeger
        /// instead of through the translator.
        /// </summary>
        public int __Gen_Delegate_Imp1945(object p0, object p1, object p2, object p3) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 4, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            int __gen_result = LuaAPI.xlua_tointeger(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Handles ref parameters by round trip. The five ref values are pushed as ordinary
        /// arguments, and six results are read back: the bool return value first, then the new
        /// values for p1 to p5 in order.
        /// </summary>
        public bool __Gen_Delegate_Imp1946(object p0, ref int p1, ref bool p2, ref bool p3, ref bool p4, ref bool p5) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.lua_pushboolean(L, p2);
            LuaAPI.lua_pushboolean(L, p3);
            LuaAPI.lua_pushboolean(L, p4);
            LuaAPI.lua_pushboolean(L, p5);
            
            // Six results are requested. Lua pads missing results with nil, so the results always
            // fill __gen_error + 1 through __gen_error + 6.
            int __gen_ret = LuaAPI.lua_pcall(L, 6, 6, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // Negative indices count down from the top, so -5 to -1 are the last five results,
            // __gen_error + 2 to __gen_error + 6. Example: with __gen_error at 4, the ref values
            // come from slots 6 to 10 and the bool return sits in slot 5.
            p1 = LuaAPI.xlua_tointeger(L, -5);
            p2 = LuaAPI.lua_toboolean(L, -4);
            p3 = LuaAPI.lua_toboolean(L, -3);
            p4 = LuaAPI.lua_toboolean(L, -2);
            p5 = LuaAPI.lua_toboolean(L, -1);
            // The declared bool return value is the first result, read after the ref values. The
            // reading order does not matter, because nothing is popped until lua_settop.
            bool __gen_ret_out = LuaAPI.lua_toboolean(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret_out;
        }
        
        /// <summary>
        /// Pushes a Color through its dedicated helper and reads the single result as a C# string
        /// with lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp1947(UnityEngine.Color p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushUnityEngineColor(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            string __gen_ret_out = LuaAPI.lua_tostring(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret_out;
        }
        
        /// <summary>
        /// Same Color argument as the previous method, but the result is read as an integer.
        /// </summary>
        public int __Gen_Delegate_Imp1948(UnityEngine.Color p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushUnityEngineColor(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            int __gen_ret_out = LuaAPI.xlua_tointeger(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret_out;
        }
        
        /// <summary>
        /// Only primitives are involved, so the translator is never fetched. The char is pushed as
        /// its UTF-16 code value; for example, 'A' arrives in Lua as the number 65, not as a
        /// one-character string.
        /// </summary>
        public int __Gen_Delegate_Imp1949(char p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            int __gen_ret_out = LuaAPI.xlua_tointeger(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret_out;
        }
        
        /// <summary>
        /// The single result is converted to UIToggleButton.
        /// </summary>
        public UIToggleButton __Gen_Delegate_Imp1950(object p0) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            UIToggleButton __gen_result = (UIToggleButton)translator.GetObject(L, __gen_error + 1, typeof(UIToggleButton));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Takes no arguments, so lua_pcall gets 0 and the function sits alone above the handler.
        /// The result is converted to AndroidJavaObject.
        /// </summary>
        public UnityEngine.AndroidJavaObject __Gen_Delegate_Imp1951() {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 0, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            UnityEngine.AndroidJavaObject __gen_result = (UnityEngine.AndroidJavaObject)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.AndroidJavaObject));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Zero-argument version whose result is converted to AndroidJavaClass.
        /// </summary>
        public UnityEngine.AndroidJavaClass __Gen_Delegate_Imp1952() {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 0, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            UnityEngine.AndroidJavaClass __gen_result = (UnityEngine.AndroidJavaClass)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.AndroidJavaClass));
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_result;
        }
        
        /// <summary>
        /// Eleven floats, each widened to a Lua number. No translator is needed because no argument
        /// or result is an object.
        /// </summary>
        public bool __Gen_Delegate_Imp1953(float p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8, float p9, float p10) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            LuaAPI.lua_pushnumber(L, p4);
            LuaAPI.lua_pushnumber(L, p5);
            LuaAPI.lua_pushnumber(L, p6);
            LuaAPI.lua_pushnumber(L, p7);
            LuaAPI.lua_pushnumber(L, p8);
            LuaAPI.lua_pushnumber(L, p9);
            LuaAPI.lua_pushnumber(L, p10);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 11, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // lua_toboolean follows Lua truthiness: only nil and false give false, so a returned 0
            // counts as true.
            bool __gen_ret_out = LuaAPI.lua_toboolean(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret_out;
        }
        
        /// <summary>
        /// Six-float version of the previous method, which also reads the Lua result as a bool by
        /// Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp1954(float p0, float p1, float p2, float p3, float p4, float p5) {
            RealStatePtr L = luaEnv.rawL;
            int __gen_error = LuaAPI.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            LuaAPI.lua_pushnumber(L, p4);
            LuaAPI.lua_pushnumber(L, p5);
            
            int __gen_ret = LuaAPI.lua_pcall(L, 6, 1, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            bool __gen_ret_out = LuaAPI.lua_toboolean(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret_out;
        }
        
    }
}
