/*
 * Turns calls to a Lua function held by this bridge into typed C# methods, one per delegate
 * signature, and every method runs the same protected-call sequence. Each method pushes the error
 * handler through load_error_func, then the referenced Lua function, then its arguments converted
 * by their static types, and runs lua_pcall with the handler's slot as the error function. A
 * non-zero status is handed to luaEnv.ThrowExceptionFromError. Otherwise results are read from the
 * slots just above the handler, and lua_settop drops everything back to the stack height on entry.
 * The methods share luaEnv's raw state and translator and the bridge's errorFuncRef and
 * luaReference, and none of them writes any field.
 */
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with one argument and returns its single result as
        /// GuildAssginBtn. The later one-object methods differ from this one only in the types they
        /// push and read, so the stack arithmetic traced here applies to all of them.
        /// </summary>
        public GuildAssginBtn __Gen_Delegate_Imp1019(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    // load_error_func pushes the handler stored under errorFuncRef and returns the stack
		    // index it landed on, and every later offset is taken from that index. Example: with 3
		    // values already on the stack, the handler sits at 4, so __gen_error is 4, the
		    // function goes to 5 and p0 to 6.
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            // The function must be pushed after the handler and before the arguments. lua_pcall
            // expects the callee directly below its arguments, and the result offsets assume it
            // sits at __gen_error + 1.
            LuaAPI.lua_getref(L, luaReference);
            
            // p0 is typed object, so the translator chooses the Lua representation from the
            // runtime value rather than from a compile-time overload.
            __gen_translator.PushAny(L, p0);
            
            
            
			// Passes one argument, asks for one result and gives the handler's index as the error
			// function. In the example the call consumes slots 5 and 6 and leaves the result at 5.
			// Lua pads with nil or drops extras, so on success exactly one result slot exists.
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			// Status zero means success. Any other status passes __gen_error - 1 to
			// luaEnv.ThrowExceptionFromError; that is the stack height before the handler was
			// pushed, 3 in the example.
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // The result is read at __gen_error + 1 (slot 5 in the example), converted by the
            // translator and then cast. It must be read before the lua_settop below discards that
            // slot.
            GuildAssginBtn __gen_ret_value = (GuildAssginBtn)__gen_translator.GetObject(L, __gen_error + 1, typeof(GuildAssginBtn));
            // Resetting to __gen_error - 1 removes the handler and the result together and returns
            // the stack to its entry height, 3 in the example. Without this, each call would leave
            // two extra slots behind.
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Same one-argument, one-result sequence as Imp1019, returning the translator's conversion
        /// of the result as GuildSeekHelpItem.
        /// </summary>
        public GuildSeekHelpItem __Gen_Delegate_Imp1020(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // The cast applies to whatever GetObject produces for the slot at __gen_error + 1, and
            // that slot is read before the stack is reset.
            GuildSeekHelpItem __gen_ret_value = (GuildSeekHelpItem)__gen_translator.GetObject(L, __gen_error + 1, typeof(GuildSeekHelpItem));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// One object argument and one result, returned as SelectableBtn through GetObject and a
        /// cast.
        /// </summary>
        public SelectableBtn __Gen_Delegate_Imp1021(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            SelectableBtn __gen_ret_value = (SelectableBtn)__gen_translator.GetObject(L, __gen_error + 1, typeof(SelectableBtn));
            // Restores the stack height recorded before the handler was pushed, which removes both
            // the handler and the result slot.
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Calls the Lua function with five arguments, for its effect only. The three objects go
        /// through PushAny and the two floats through lua_pushnumber.
        /// </summary>
        public void __Gen_Delegate_Imp1022(object p0, object p1, object p2, float p3, float p4)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            __gen_translator.PushAny(L, p2);
            
            // lua_pushnumber takes a double, so each float is widened before it reaches Lua, where
            // it becomes an ordinary Lua number.
            LuaAPI.lua_pushnumber(L, p3);
            
            LuaAPI.lua_pushnumber(L, p4);
            
            
			// Five arguments and zero results. After a successful call nothing from the function
			// remains, so only the handler is left above the entry height.
			int __gen_ret = LuaAPI.lua_pcall(L, 5, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            // With no results, this pop removes just the handler. With an entry height of 3, the
            // stack goes from 4 back to 3.
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Four arguments and no result. The GuildMerageType argument uses the translator's Push
        /// overload chosen by its static type, while the other three use PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1023(object p0, GuildMerageType p1, object p2, object p3)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            // The order on the stack must match the Lua function's parameter order, so the enum
            // stays second, between p0 and p2.
            __gen_translator.Push(L, p1);
            
            __gen_translator.PushAny(L, p2);
            
            __gen_translator.PushAny(L, p3);
            
            
			// nargs is 4 because four values were pushed after the function. A wrong count would
			// shift which slot lua_pcall treats as the callee.
			int __gen_ret = LuaAPI.lua_pcall(L, 4, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Two arguments, an object and then a GuildPopupType, and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1024(object p0, GuildPopupType p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.Push(L, p1);
            
            
			// Two arguments and zero results. The error-function index is still the handler slot
			// computed on entry.
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Two object arguments and one result, converted to List&lt;SelectableGuildMemberData&gt;.
        /// </summary>
        public System.Collections.Generic.List<SelectableGuildMemberData> __Gen_Delegate_Imp1025(object p0, object p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // GetObject is given the full generic list type so the translator converts to that
            // exact type, and the cast then fixes the static type for the return.
            System.Collections.Generic.List<SelectableGuildMemberData> __gen_ret_value = (System.Collections.Generic.List<SelectableGuildMemberData>)__gen_translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<SelectableGuildMemberData>));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Two arguments and a boolean result, read directly with lua_toboolean.
        /// </summary>
        public bool __Gen_Delegate_Imp1026(object p0, OptionCDType p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.Push(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // lua_toboolean follows Lua truthiness: only nil and false give false. Any other
            // returned value, including 0 or an empty string, yields true.
            bool __gen_ret_value = LuaAPI.lua_toboolean(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Calls the script and converts the result to a UIPageViewScrollType value.
        /// </summary>
        public UIPageViewScrollType __Gen_Delegate_Imp1027(object p0)
        {
			
            
            
            
            
            // Follows the same handler, function and argument order as Imp1019; only the way the
            // result is read differs.
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            UIPageViewScrollType __gen_ret_value;
            // Enum results use the translator's out-parameter Get overload, picked by the
            // variable's static type, rather than GetObject plus a cast as used for class results.
            __gen_translator.Get(L, __gen_error + 1, out __gen_ret_value);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Sends an object and a UIPageViewScrollType to the Lua function and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1028(object p0, UIPageViewScrollType p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.Push(L, p1);
            
            
			// Passing 0 as nresults makes lua_pcall drop whatever the function returns, so there
			// is nothing to read before the reset.
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Four arguments of different kinds and no result; each kind has its own push routine.
        /// </summary>
        public void __Gen_Delegate_Imp1029(object p0, object p1, int p2, UnityEngine.Vector2 p3)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            // The int goes straight through the LuaAPI integer push without involving the
            // translator.
            LuaAPI.xlua_pushinteger(L, p2);
            
            // Vector2 has a dedicated translator push, PushUnityEngineVector2, used here instead
            // of PushAny.
            __gen_translator.PushUnityEngineVector2(L, p3);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 4, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Three arguments, the last a nullable Vector2, and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1030(object p0, int p1, System.Nullable<UnityEngine.Vector2> p2)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            // The nullable Vector2 goes through the translator's Push overload for
            // System.Nullable<UnityEngine.Vector2>. How a value with no content appears in Lua is
            // decided inside that overload.
            __gen_translator.Push(L, p2);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 3, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// An object and an int go in, and a Vector2 comes out.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp1031(object p0, int p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            UnityEngine.Vector2 __gen_ret_value;
            // As with enums, the Vector2 result is read with the out-parameter Get overload for
            // its static type, not through GetObject.
            __gen_translator.Get(L, __gen_error + 1, out __gen_ret_value);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Passes every element of p0 as a separate Lua argument and returns the result as
        /// List&lt;string&gt;.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp1032(object[] p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            // A null array pushes nothing, and so does an empty one, so both call the function
            // with no arguments.
            if (p0 != null)
            {
                for (int __gen_i = 0; __gen_i < p0.Length; ++__gen_i)
                {
                // Elements are pushed in index order, so p0[0] becomes the first Lua argument.
                __gen_translator.PushAny(L, p0[__gen_i]);
                }
            }
            
            
            
			// nargs must equal the number of values pushed above: 0 for null, otherwise p0.Length.
			// Example: a three-element array pushes three values and passes 3 here.
			int __gen_ret = LuaAPI.lua_pcall(L, p0 == null ? 0 : p0.Length, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            System.Collections.Generic.List<string> __gen_ret_value = (System.Collections.Generic.List<string>)__gen_translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<string>));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes a GuildPopupType and returns a float.
        /// </summary>
        public float __Gen_Delegate_Imp1033(GuildPopupType p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.Push(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // lua_tonumber yields a double, which the cast narrows to float. A result that is
            // neither a number nor a numeric string reads as 0.
            float __gen_ret_value = (float)LuaAPI.lua_tonumber(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes a GuildPopupType and returns a string.
        /// </summary>
        public string __Gen_Delegate_Imp1034(GuildPopupType p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.Push(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // The result slot is read with lua_tostring before the reset, because the slot no
            // longer exists afterwards.
            string __gen_ret_value = LuaAPI.lua_tostring(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes an object and returns InputFilterType through the out-parameter Get overload used
        /// for enum results.
        /// </summary>
        public InputFilterType __Gen_Delegate_Imp1035(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            InputFilterType __gen_ret_value;
            __gen_translator.Get(L, __gen_error + 1, out __gen_ret_value);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Passes an unsigned int and returns the result as System.DateTime.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp1036(uint p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            // The uint goes through the unsigned push, so values above int.MaxValue do not pass
            // through the signed integer routine.
            LuaAPI.xlua_pushuint(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            System.DateTime __gen_ret_value;
            // DateTime is a struct and is read with the out-parameter Get overload rather than
            // GetObject.
            __gen_translator.Get(L, __gen_error + 1, out __gen_ret_value);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes a DateTime and a bool and returns a string.
        /// </summary>
        public string __Gen_Delegate_Imp1037(System.DateTime p0, bool p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            // DateTime uses the translator's Push overload for its static type, while the bool
            // below goes straight to lua_pushboolean.
            __gen_translator.Push(L, p0);
            
            LuaAPI.lua_pushboolean(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            string __gen_ret_value = LuaAPI.lua_tostring(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Emulates a ref int parameter. The Lua function gets p0's value as its one argument and
        /// is expected to return two values: the method's result first, then the new p0.
        /// </summary>
        public int __Gen_Delegate_Imp1038(ref int p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
            // No translator is fetched, because every value here is an int handled directly by
            // LuaAPI.
            LuaAPI.lua_getref(L, luaReference);
            
            LuaAPI.xlua_pushinteger(L, p0);
            
            
			// Asks for two results. With the handler at 4, the return value lands at 5 and the
			// updated p0 at 6; Lua pads with nil if the function returns fewer.
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 2, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // p0 is assigned from the second result slot, __gen_error + 2. Both slots are read
            // before the reset drops them.
            p0 = LuaAPI.xlua_tointeger(L, __gen_error + 2);
                
            int __gen_ret_value = LuaAPI.xlua_tointeger(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes a DateTime and returns a string; same as Imp1037 without the bool.
        /// </summary>
        public string __Gen_Delegate_Imp1039(System.DateTime p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.Push(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // The string is taken from the single result slot before the reset removes it.
            string __gen_ret_value = LuaAPI.lua_tostring(L, __gen_error + 1);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Two objects go in, and List&lt;RolePlayerBase&gt; comes out through GetObject and a
        /// cast.
        /// </summary>
        public System.Collections.Generic.List<RolePlayerBase> __Gen_Delegate_Imp1040(object p0, object p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            System.Collections.Generic.List<RolePlayerBase> __gen_ret_value = (System.Collections.Generic.List<RolePlayerBase>)__gen_translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<RolePlayerBase>));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes an object and returns GuildBattleState through the out-parameter Get overload used
        /// for enum results.
        /// </summary>
        public GuildBattleState __Gen_Delegate_Imp1041(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            GuildBattleState __gen_ret_value;
            __gen_translator.Get(L, __gen_error + 1, out __gen_ret_value);
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes an object and an int, and converts the result to GuildCptSidesDataList.
        /// </summary>
        public game_common.net_msg.GuildCptSidesDataList __Gen_Delegate_Imp1042(object p0, int p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            // The typeof argument and the cast name the same type. Changing one without the other
            // would make the cast throw InvalidCastException on the converted value.
            game_common.net_msg.GuildCptSidesDataList __gen_ret_value = (game_common.net_msg.GuildCptSidesDataList)__gen_translator.GetObject(L, __gen_error + 1, typeof(game_common.net_msg.GuildCptSidesDataList));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Same shape as Imp1042, returning GuildCptTopListDataList.
        /// </summary>
        public game_common.net_msg.GuildCptTopListDataList __Gen_Delegate_Imp1043(object p0, int p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            game_common.net_msg.GuildCptTopListDataList __gen_ret_value = (game_common.net_msg.GuildCptTopListDataList)__gen_translator.GetObject(L, __gen_error + 1, typeof(game_common.net_msg.GuildCptTopListDataList));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Five arguments and no result, mixing objects, an unsigned int and two signed ints.
        /// </summary>
        public void __Gen_Delegate_Imp1044(object p0, uint p1, int p2, object p3, int p4)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            // uint and int use separate LuaAPI pushes. Keeping p1 on xlua_pushuint matters for
            // values above int.MaxValue.
            LuaAPI.xlua_pushuint(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            __gen_translator.PushAny(L, p3);
            
            LuaAPI.xlua_pushinteger(L, p4);
            
            
			// nargs 5 matches the five pushes, and zero results are kept.
			int __gen_ret = LuaAPI.lua_pcall(L, 5, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Takes an object and a GuildEliteTopRank; the enum uses its typed Push overload. There is
        /// no result.
        /// </summary>
        public void __Gen_Delegate_Imp1045(object p0, GuildEliteTopRank p1)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.Push(L, p1);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 2, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Takes an object and returns Dictionary&lt;uint, DamageGuildEliateBattleInfoData&gt;,
        /// converted through GetObject with the full generic type.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, DamageGuildEliateBattleInfoData> __Gen_Delegate_Imp1046(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            System.Collections.Generic.Dictionary<uint, DamageGuildEliateBattleInfoData> __gen_ret_value = (System.Collections.Generic.Dictionary<uint, DamageGuildEliateBattleInfoData>)__gen_translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<uint, DamageGuildEliateBattleInfoData>));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Four objects and a bool go in, and there is no result.
        /// </summary>
        public void __Gen_Delegate_Imp1047(object p0, object p1, object p2, object p3, bool p4)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            __gen_translator.PushAny(L, p2);
            
            __gen_translator.PushAny(L, p3);
            
            // The bool uses lua_pushboolean directly and becomes a Lua boolean.
            LuaAPI.lua_pushboolean(L, p4);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 5, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// An object and two doubles go in, with no result. The doubles go to lua_pushnumber
        /// unchanged.
        /// </summary>
        public void __Gen_Delegate_Imp1048(object p0, double p1, double p2)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            LuaAPI.lua_pushnumber(L, p2);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 3, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Two objects, a GuildEliteDataType and an int go in, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1049(object p0, object p1, GuildEliteDataType p2, int p3)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            __gen_translator.Push(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 4, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Two objects and a GuildEliteState go in, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1050(object p0, object p1, GuildEliteState p2)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            __gen_translator.Push(L, p2);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 3, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Two objects and two enums go in; each enum goes through the Push overload for its own
        /// static type.
        /// </summary>
        public void __Gen_Delegate_Imp1051(object p0, object p1, GuildEliteDataType p2, GuildEliteState p3)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            __gen_translator.Push(L, p2);
            
            __gen_translator.Push(L, p3);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 4, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Two objects and a GuildEliteDataType go in; same as Imp1049 without the trailing int.
        /// </summary>
        public void __Gen_Delegate_Imp1052(object p0, object p1, GuildEliteDataType p2)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            __gen_translator.PushAny(L, p1);
            
            __gen_translator.Push(L, p2);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 3, 0, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            
            
            
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
        /// <summary>
        /// Takes an object and returns GuildManorCityStatusHelper. This method and the next four
        /// differ only in the result type given to GetObject and the cast.
        /// </summary>
        public GuildManorCityStatusHelper __Gen_Delegate_Imp1053(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            GuildManorCityStatusHelper __gen_ret_value = (GuildManorCityStatusHelper)__gen_translator.GetObject(L, __gen_error + 1, typeof(GuildManorCityStatusHelper));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes an object and returns GuildManorBattleHelper through GetObject and a cast.
        /// </summary>
        public GuildManorBattleHelper __Gen_Delegate_Imp1054(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            GuildManorBattleHelper __gen_ret_value = (GuildManorBattleHelper)__gen_translator.GetObject(L, __gen_error + 1, typeof(GuildManorBattleHelper));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes an object and returns GuildManorActivityStatusHelper through GetObject and a cast.
        /// </summary>
        public GuildManorActivityStatusHelper __Gen_Delegate_Imp1055(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            GuildManorActivityStatusHelper __gen_ret_value = (GuildManorActivityStatusHelper)__gen_translator.GetObject(L, __gen_error + 1, typeof(GuildManorActivityStatusHelper));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes an object and returns GuildManorTempleHelper through GetObject and a cast.
        /// </summary>
        public GuildManorTempleHelper __Gen_Delegate_Imp1056(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            GuildManorTempleHelper __gen_ret_value = (GuildManorTempleHelper)__gen_translator.GetObject(L, __gen_error + 1, typeof(GuildManorTempleHelper));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Takes an object and returns GuildManorMobaHelper through GetObject and a cast.
        /// </summary>
        public GuildManorMobaHelper __Gen_Delegate_Imp1057(object p0)
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            __gen_translator.PushAny(L, p0);
            
            
			int __gen_ret = LuaAPI.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            GuildManorMobaHelper __gen_ret_value = (GuildManorMobaHelper)__gen_translator.GetObject(L, __gen_error + 1, typeof(GuildManorMobaHelper));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
        /// <summary>
        /// Calls the function with no arguments and reads its one result as
        /// List&lt;CrossWorldLevel&gt;.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.CrossWorldLevel> __Gen_Delegate_Imp1058()
        {
			
            
            
            
            
            RealStatePtr L = luaEnv.rawL;
		    int __gen_error = LuaAPI.load_error_func(L, errorFuncRef);
		    
            
			// The translator is fetched only to convert the result, since no argument is pushed
			// through it.
			ObjectTranslator __gen_translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            
            
			// With zero arguments, the function is the only value above the handler, and the
			// single result replaces it at __gen_error + 1.
			int __gen_ret = LuaAPI.lua_pcall(L, 0, 1, __gen_error);
			if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
            System.Collections.Generic.List<game_common.net_msg.CrossWorldLevel> __gen_ret_value = (System.Collections.Generic.List<game_common.net_msg.CrossWorldLevel>)__gen_translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<game_common.net_msg.CrossWorldLevel>));
            LuaAPI.lua_settop(L, __gen_error -1);
            return __gen_ret_value;
        }
        
    }
}
