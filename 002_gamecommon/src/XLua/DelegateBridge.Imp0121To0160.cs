/*
 * Calls one Lua function from C# through typed entry points, each matching one delegate signature
 * of parameter and return types. Every method takes the same path on the Lua state: push the error
 * handler named by errorFuncRef, then the function held by luaReference, then the arguments in
 * parameter order. It then runs lua_pcall with the handler's slot, converts the single result if
 * the method has one, and sets the stack top back to its starting height. Object arguments and
 * reference-type results pass through the environment's translator, while integers, booleans,
 * 64-bit values and pointers use direct LuaDLL calls. The argument count given to lua_pcall must
 * equal the number of values pushed after the function.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with an object and a short and discards anything it returns,
        /// since no results are requested.
        /// </summary>
        public void __Gen_Delegate_Imp121(object p0, short p1)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            // errFunc is the handler's stack slot and anchors all later indexes: if the stack held
            // 5 values, errFunc is 6, the function goes to 7, p0 to 8 and p1 to 9, and errFunc - 1
            // is the original height of 5.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            // The short widens to int for xlua_pushinteger, so the Lua side receives an ordinary
            // integer.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
			
            // Two arguments and zero results: lua_pcall pops the function and both arguments, so
            // on success nothing is left above the handler.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            // A nonzero status means the call raised an error; errFunc - 1, the height the stack
            // had before this method pushed anything, is handed over with it.
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			// Pops the handler so the stack ends at its starting height; leaving it would grow the
			// stack by one slot on every call.
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its result converted to
        /// List&lt;string&gt;.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp122(object p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
            // With one result requested, Lua drops extra return values or fills a missing one with
            // nil, so the result always lands at errFunc + 1, the slot the function occupied.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Conversion has to happen before lua_settop, which removes the result slot; the
            // explicit cast throws InvalidCastException if GetObject yields an object of another
            // type.
            System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Follows the same one-object path, differing only in the target type List&lt;int&gt;
        /// handed to GetObject.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp123(object p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// The whole nested type is given to GetObject in one request, so turning the outer value
        /// and each inner value into lists is left to the translator.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> __Gen_Delegate_Imp124(object p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<System.Collections.Generic.List<int>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.List<int>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.List<int>>));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// One object in, a ConfigGiftpresent out; conversion and cleanup match the list-returning
        /// methods.
        /// </summary>
        public ConfigGiftpresent __Gen_Delegate_Imp125(object p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigGiftpresent __gen_ret = (ConfigGiftpresent)translator.GetObject(L, errFunc + 1, typeof(ConfigGiftpresent));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Same one-object call, with the result converted to a list whose element type is
        /// ConfigGainitemway.
        /// </summary>
        public System.Collections.Generic.List<ConfigGainitemway> __Gen_Delegate_Imp126(object p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigGainitemway> __gen_ret = (System.Collections.Generic.List<ConfigGainitemway>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigGainitemway>));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// One object in, an ItemDeploy out through PushAny and GetObject.
        /// </summary>
        public ItemDeploy __Gen_Delegate_Imp127(object p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemDeploy __gen_ret = (ItemDeploy)translator.GetObject(L, errFunc + 1, typeof(ItemDeploy));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an int and returns the truthiness of its
        /// result.
        /// </summary>
        public bool __Gen_Delegate_Imp128(object p0, int p1)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truth rules: only nil and false give false, so a Lua
            // return of 0 or an empty string yields true here.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments, so only the function sits above the handler when the call starts.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> __Gen_Delegate_Imp129()
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			
            // nargs is 0; lua_pcall replaces the function at errFunc + 1 with its single result.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The requested type is the full generic dictionary, so how keys and nested lists are
            // built from the Lua value is decided by the translator.
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// The int argument needs no translator, but the List&lt;int&gt; result does, which is why
        /// translator is still read here.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp130(int p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Both arguments and the result are primitives, so this method never reads
        /// luaEnv.translator.
        /// </summary>
        public bool __Gen_Delegate_Imp131(int p0, int p1)
        {
			
			
			
			var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
			
            // Two integer arguments and one result; the boolean read below follows the same truth
            // rules as the object-and-int variant.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Passes one unsigned value to the Lua function and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp132(uint p0)
        {
			
			
			
			var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
            // A uint goes through the unsigned push rather than xlua_pushinteger, whose int
            // parameter cannot hold values above int.MaxValue such as 3000000000.
            LuaDLL.Lua.xlua_pushuint(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// No arguments; the single result is converted to ProtoBuf.Net.Msg by the translator.
        /// </summary>
        public ProtoBuf.Net.Msg __Gen_Delegate_Imp133()
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ProtoBuf.Net.Msg __gen_ret = (ProtoBuf.Net.Msg)translator.GetObject(L, errFunc + 1, typeof(ProtoBuf.Net.Msg));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Combines the unsigned push with a translator lookup that turns the result into
        /// ProtoBuf.Net.Msg.
        /// </summary>
        public ProtoBuf.Net.Msg __Gen_Delegate_Imp134(uint p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushuint(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ProtoBuf.Net.Msg __gen_ret = (ProtoBuf.Net.Msg)translator.GetObject(L, errFunc + 1, typeof(ProtoBuf.Net.Msg));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Unsigned argument and boolean result, neither of which needs the translator.
        /// </summary>
        public bool __Gen_Delegate_Imp135(uint p0)
        {
			
			
			
			var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushuint(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Calls the Lua function with one object and reads back a 64-bit integer.
        /// </summary>
        public long __Gen_Delegate_Imp136(object p0)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toint64 returns a long, so a result such as 5000000000, beyond the 32-bit range,
            // keeps its value, which the int returned by xlua_tointeger could not hold.
            long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and a long, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp137(object p0, long p1)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            // lua_pushint64 carries all 64 bits of the long; the int-based push cannot accept
            // values outside the 32-bit range.
            LuaDLL.Lua.lua_pushint64(L, p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Three arguments and a 64-bit result.
        /// </summary>
        public long __Gen_Delegate_Imp138(object p0, long p1, System.IO.SeekOrigin p2)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushint64(L, p1);
            // The SeekOrigin enum goes through the typed translator.Push overload rather than
            // PushAny, as do the other enum parameters in these methods.
            translator.Push(L, p2);
			
            // Three arguments pushed in order object, long, SeekOrigin, and one result.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments, two objects through PushAny followed by two ints, and an int result.
        /// </summary>
        public int __Gen_Delegate_Imp139(object p0, object p1, int p2, int p3)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is read as a 32-bit int with xlua_tointeger while it is still at errFunc
            // + 1.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Same four arguments as the int-returning variant, but nresults is 0, so nothing is read
        /// back.
        /// </summary>
        public void __Gen_Delegate_Imp140(object p0, object p1, int p2, int p3)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Object, int and bool arguments with no result.
        /// </summary>
        public void __Gen_Delegate_Imp141(object p0, int p1, bool p2)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // lua_pushboolean maps the C# bool to a Lua boolean, so false arrives as false and not
            // as 0.
            LuaDLL.Lua.lua_pushboolean(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Pushes object, int, bool, int in parameter order; the Lua function receives them
        /// positionally, so this order is its parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp142(object p0, int p1, bool p2, int p3)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
			
            // Four values follow the function, hence nargs 4 and no results.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two objects and an int, no result.
        /// </summary>
        public void __Gen_Delegate_Imp143(object p0, object p1, int p2)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes a raw pointer first, followed by two objects and a uint, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp144(System.IntPtr p0, object p1, object p2, uint p3)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			// The IntPtr is pushed as light userdata: Lua stores only the pointer value and
			// neither owns nor frees the memory it points to, so that memory must stay valid for
			// as long as the Lua side uses it.
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
            LuaDLL.Lua.xlua_pushuint(L, p3);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Pointer followed by three objects, all four counted in the nargs given to lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp145(System.IntPtr p0, object p1, object p2, object p3)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The widest signature here: pointer, three objects, uint, int and one more object.
        /// </summary>
        public void __Gen_Delegate_Imp146(System.IntPtr p0, object p1, object p2, object p3, uint p4, int p5, object p6)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
            LuaDLL.Lua.xlua_pushuint(L, p4);
            LuaDLL.Lua.xlua_pushinteger(L, p5);
			translator.PushAny(L, p6);
			
            // Seven values were pushed after the function, one per parameter; a count that differs
            // from the pushes would shift which stack values Lua treats as the function and its
            // arguments.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Pointer, two objects, a MsgFieldType and a uint, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp147(System.IntPtr p0, object p1, object p2, ProtoBuf.MsgFieldType p3, uint p4)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			// The MsgFieldType enum uses translator.Push, as SeekOrigin does, while the objects
			// around it use PushAny.
			translator.Push(L, p3);
            LuaDLL.Lua.xlua_pushuint(L, p4);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Six arguments, pointer, three objects, uint and int, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp148(System.IntPtr p0, object p1, object p2, object p3, uint p4, int p5)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
            LuaDLL.Lua.xlua_pushuint(L, p4);
            LuaDLL.Lua.xlua_pushinteger(L, p5);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Pointer and uint in, Dictionary&lt;int, FieldData&gt; out.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, FieldData> __Gen_Delegate_Imp149(System.IntPtr p0, uint p1)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The dictionary is taken from the result slot before settop discards it.
            System.Collections.Generic.Dictionary<int, FieldData> __gen_ret = (System.Collections.Generic.Dictionary<int, FieldData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, FieldData>));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Pushes only a pointer and a uint, neither through the translator, so translator is not
        /// read here.
        /// </summary>
        public void __Gen_Delegate_Imp150(System.IntPtr p0, uint p1)
        {
			
			
			
			var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns the Lua result as a LuaTable, built by GetObject from the value at errFunc + 1.
        /// </summary>
        public LuaTable __Gen_Delegate_Imp151(System.IntPtr p0, object p1, uint p2)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
			translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushuint(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The conversion happens before lua_settop removes the table from the stack.
            LuaTable __gen_ret = (LuaTable)translator.GetObject(L, errFunc + 1, typeof(LuaTable));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Pointer, object and MsgFieldType in, an int out.
        /// </summary>
        public int __Gen_Delegate_Imp152(System.IntPtr p0, object p1, ProtoBuf.MsgFieldType p2)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.lua_pushlightuserdata(L, p0);
			translator.PushAny(L, p1);
			translator.Push(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_tointeger reads the Lua result as a 32-bit int.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// No arguments; the result is converted to MsgRouter.
        /// </summary>
        public MsgRouter __Gen_Delegate_Imp153()
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MsgRouter __gen_ret = (MsgRouter)translator.GetObject(L, errFunc + 1, typeof(MsgRouter));
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Two objects and a bool, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp154(object p0, object p1, bool p2)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Three objects and a bool; four values pushed, so nargs is 4.
        /// </summary>
        public void __Gen_Delegate_Imp155(object p0, object p1, object p2, bool p3)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
            LuaDLL.Lua.lua_pushboolean(L, p3);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Mixes an unsigned value between two objects; each parameter keeps its own push call, so
        /// the order stays object, uint, object, bool.
        /// </summary>
        public void __Gen_Delegate_Imp156(object p0, uint p1, object p2, bool p3)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
			translator.PushAny(L, p2);
            LuaDLL.Lua.lua_pushboolean(L, p3);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Object and uint in, nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp157(object p0, uint p1)
        {
			
			
			
			var L = luaEnv.rawL;
			var translator = luaEnv.translator;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// No arguments; reads back an unsigned 64-bit result.
        /// </summary>
        public ulong __Gen_Delegate_Imp158()
        {
			
			
			
			var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_touint64 returns a ulong, so results above long.MaxValue remain positive here.
            ulong __gen_ret = LuaDLL.Lua.lua_touint64(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
        /// <summary>
        /// Passes one unsigned 64-bit value and expects nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp159(ulong p0)
        {
			
			
			
			var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
            // lua_pushuint64 is the unsigned counterpart of lua_pushint64, taking a ulong so
            // values above long.MaxValue are accepted.
            LuaDLL.Lua.lua_pushuint64(L, p0);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// No arguments; reads back a floating-point result.
        /// </summary>
        public float __Gen_Delegate_Imp160()
        {
			
			
			
			var L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			LuaDLL.Lua.lua_getref(L, luaReference);
			
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tonumber returns a double and the cast narrows it: 0.1 comes back as the nearest
            // float, about 0.1000000015, and magnitudes beyond float range become infinity.
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
			LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
        
    }
}
