/*
 * Each method calls one Lua function, held by the registry reference luaReference, through a fixed
 * C# signature, so C# code can invoke Lua logic with typed arguments and results. Every method
 * runs the same sequence on the shared luaEnv.rawL stack: push the error handler from
 * errorFuncRef, push the function and then its arguments, run lua_pcall, turn a nonzero status
 * into a C# exception, read at most one result, and cut the stack back. The index returned by
 * load_error_func anchors every later stack position, so these steps only work in this order. uint
 * and int arguments use dedicated pushes, FriendType, OpenCreateNewGroupType and DisplayContent
 * use the typed translator.Push overloads, and all other arguments go through PushAny.
 */
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{		
		/// <summary>
		/// Calls the Lua function with one argument and converts its single result into a List of
		/// FriendStruct.
		/// </summary>
		public System.Collections.Generic.List<game_common.net_msg.FriendStruct> __Gen_Delegate_Imp905(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            // load_error_func leaves the handler on top of the stack and returns its index. For
            // example, with 4 slots already in use it returns 5, the function then lands at 6 and
            // p0 at 7.
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            // The function has to be pushed after the handler and before its arguments, because
            // lua_pcall expects the function directly below the arguments it is given.
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			// This asks for 1 argument and 1 result, with index top as the message handler. On
			// success the function and p0 are replaced by the result, which therefore sits at top
			// + 1 (6 in the example above).
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            // A nonzero status means the Lua side raised an error, and the exception is thrown
            // from here. top - 1 is the stack height before the handler was pushed (4 in the
            // example).
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			// The cast throws InvalidCastException if GetObject returns an object of a different
			// type.
			System.Collections.Generic.List<game_common.net_msg.FriendStruct> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.FriendStruct>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<game_common.net_msg.FriendStruct>));
            // Setting the top to top - 1 drops both the result and the handler, so repeated calls
            // leave the stack at its original height. The result has already been read into
            // __gen_ret by this point.
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Same one-argument, one-result shape as __Gen_Delegate_Imp905, with the Lua result
		/// converted into a List of uint.
		/// </summary>
		public System.Collections.Generic.List<uint> __Gen_Delegate_Imp906(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.List<uint> __gen_ret = (System.Collections.Generic.List<uint>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<uint>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and a uint. The FriendType result is read with translator.Get and an out
		/// parameter, which needs no cast, instead of GetObject.
		/// </summary>
		public global::FriendType __Gen_Delegate_Imp907(object p0, uint p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			// p1 goes through the dedicated uint push and lands one slot above p0, at top + 3.
			LuaAPI.xlua_pushuint(L, p1);
			
			
			// Two arguments and one result. However many arguments are passed, the single result
			// ends up at top + 1 once the call returns.
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			global::FriendType __gen_ret;
			translator.Get(L, top + 1, out __gen_ret);
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The single result is converted into a List of FriendItemInfo.
		/// </summary>
		public System.Collections.Generic.List<global::FriendItemInfo> __Gen_Delegate_Imp908(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.List<global::FriendItemInfo> __gen_ret = (System.Collections.Generic.List<global::FriendItemInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<global::FriendItemInfo>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and a FriendType, and converts the result into a Dictionary keyed by uint.
		/// </summary>
		public System.Collections.Generic.Dictionary<uint, global::FriendItemInfo> __Gen_Delegate_Imp909(object p0, global::FriendType p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			// p1 uses the typed Push overload for FriendType rather than PushAny, which takes an
			// object.
			translator.Push(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.Dictionary<uint, global::FriendItemInfo> __gen_ret = (System.Collections.Generic.Dictionary<uint, global::FriendItemInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.Dictionary<uint, global::FriendItemInfo>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Returns nothing. Three arguments are pushed and lua_pcall asks for zero results, so
		/// there is no value at top + 1 to read.
		/// </summary>
		public void __Gen_Delegate_Imp910(object p0, object p1, global::FriendType p2)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.Push(L, p2);
			
			
			// With zero results requested, the function and its three arguments (slots 6 to 9 when
			// top is 5) are all gone after the call, and only the handler is left above the
			// original stack.
			var __gen_error = LuaAPI.lua_pcall(L,  3, 0, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			// Still required without a result, because the handler pushed by load_error_func stays
			// at index top until it is removed here.
			LuaAPI.lua_settop(L, top - 1);
		}
		
		/// <summary>
		/// Passes p0 and a uint, and converts the single result into a FriendItemInfo.
		/// </summary>
		public global::FriendItemInfo __Gen_Delegate_Imp911(object p0, uint p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushuint(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			global::FriendItemInfo __gen_ret = (global::FriendItemInfo)translator.GetObject(L, top + 1, typeof(global::FriendItemInfo));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Two arguments, both pushed with PushAny. The result is converted into a List of
		/// FriendItemInfo.
		/// </summary>
		public System.Collections.Generic.List<global::FriendItemInfo> __Gen_Delegate_Imp912(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.List<global::FriendItemInfo> __gen_ret = (System.Collections.Generic.List<global::FriendItemInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<global::FriendItemInfo>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 followed by two uint values. The result is converted into a List of
		/// FriendItemInfo.
		/// </summary>
		public System.Collections.Generic.List<global::FriendItemInfo> __Gen_Delegate_Imp913(object p0, uint p1, uint p2)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushuint(L, p1);
			LuaAPI.xlua_pushuint(L, p2);
			
			
			// The argument count 3 must match the number of values pushed after the function. A
			// smaller count would make Lua treat an argument slot as the function to call.
			var __gen_error = LuaAPI.lua_pcall(L,  3, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.List<global::FriendItemInfo> __gen_ret = (System.Collections.Generic.List<global::FriendItemInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<global::FriendItemInfo>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and a uint, and returns the result as a string.
		/// </summary>
		public string __Gen_Delegate_Imp914(object p0, uint p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushuint(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			// The string is read straight from slot top + 1 with lua_tostring, without going
			// through the translator.
			string __gen_ret = LuaAPI.lua_tostring(L, top + 1);
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a dictionary nested three levels deep, with
		/// string keys and string leaves, in a single GetObject call.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>> __Gen_Delegate_Imp915(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>> __gen_ret = (System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Two PushAny arguments. The single result is converted into a FriendItemInfo.
		/// </summary>
		public global::FriendItemInfo __Gen_Delegate_Imp916(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			global::FriendItemInfo __gen_ret = (global::FriendItemInfo)translator.GetObject(L, top + 1, typeof(global::FriendItemInfo));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Returns nothing. It pushes five arguments in the order object, uint, object, int, int.
		/// With top = 3, the function sits at 4 and the arguments at 5 through 9.
		/// </summary>
		public void __Gen_Delegate_Imp917(object p0, uint p1, object p2, int p3, int p4)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushuint(L, p1);
			translator.PushAny(L, p2);
			LuaAPI.xlua_pushinteger(L, p3);
			LuaAPI.xlua_pushinteger(L, p4);
			
			
			// Five arguments and zero results. The count must stay in step with the five pushes
			// above if the parameter list changes.
			var __gen_error = LuaAPI.lua_pcall(L,  5, 0, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			LuaAPI.lua_settop(L, top - 1);
		}
		
		/// <summary>
		/// Five arguments like __Gen_Delegate_Imp917, but in the order object, uint, int, int,
		/// object, and no result is read.
		/// </summary>
		public void __Gen_Delegate_Imp918(object p0, uint p1, int p2, int p3, object p4)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushuint(L, p1);
			LuaAPI.xlua_pushinteger(L, p2);
			LuaAPI.xlua_pushinteger(L, p3);
			// p4 is pushed last, so the Lua function receives it as its fifth parameter.
			translator.PushAny(L, p4);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  5, 0, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			LuaAPI.lua_settop(L, top - 1);
		}
		
		/// <summary>
		/// Returns nothing. It pushes four arguments, with the uint in third position, and asks
		/// lua_pcall for no results.
		/// </summary>
		public void __Gen_Delegate_Imp919(object p0, object p1, uint p2, object p3)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			LuaAPI.xlua_pushuint(L, p2);
			translator.PushAny(L, p3);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  4, 0, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			LuaAPI.lua_settop(L, top - 1);
		}
		
		/// <summary>
		/// Two PushAny arguments. The result is converted into a List of ChatResponseInfo.
		/// </summary>
		public System.Collections.Generic.List<global::ChatResponseInfo> __Gen_Delegate_Imp920(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.List<global::ChatResponseInfo> __gen_ret = (System.Collections.Generic.List<global::ChatResponseInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<global::ChatResponseInfo>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Three PushAny arguments. The result is converted into a List of FriendItemInfo.
		/// </summary>
		public System.Collections.Generic.List<global::FriendItemInfo> __Gen_Delegate_Imp921(object p0, object p1, object p2)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushAny(L, p2);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  3, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.List<global::FriendItemInfo> __gen_ret = (System.Collections.Generic.List<global::FriendItemInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<global::FriendItemInfo>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes no arguments. Only the function is pushed above the handler, and the result it
		/// returns replaces it at top + 1.
		/// </summary>
		public global::FriendTabItemInfo __Gen_Delegate_Imp922()
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			
			
			// Zero arguments and one result. With top = 2, the function at slot 3 is swapped for
			// its return value at the same slot.
			var __gen_error = LuaAPI.lua_pcall(L,  0, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			global::FriendTabItemInfo __gen_ret = (global::FriendTabItemInfo)translator.GetObject(L, top + 1, typeof(global::FriendTabItemInfo));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a Dictionary keyed by int with MailItemInfo
		/// values.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, global::MailItemInfo> __Gen_Delegate_Imp923(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.Dictionary<int, global::MailItemInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, global::MailItemInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.Dictionary<int, global::MailItemInfo>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and an int, and converts the result into a MailItemInfo.
		/// </summary>
		public global::MailItemInfo __Gen_Delegate_Imp924(object p0, int p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			// int values use xlua_pushinteger, while uint values elsewhere in the class use
			// xlua_pushuint.
			LuaAPI.xlua_pushinteger(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			global::MailItemInfo __gen_ret = (global::MailItemInfo)translator.GetObject(L, top + 1, typeof(global::MailItemInfo));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a PlayerBeKillData from the
		/// game_common.net_msg namespace.
		/// </summary>
		public game_common.net_msg.PlayerBeKillData __Gen_Delegate_Imp925(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			game_common.net_msg.PlayerBeKillData __gen_ret = (game_common.net_msg.PlayerBeKillData)translator.GetObject(L, top + 1, typeof(game_common.net_msg.PlayerBeKillData));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a List of ConfigItemconsume.
		/// </summary>
		public System.Collections.Generic.List<ConfigItemconsume> __Gen_Delegate_Imp926(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			System.Collections.Generic.List<ConfigItemconsume> __gen_ret = (System.Collections.Generic.List<ConfigItemconsume>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<ConfigItemconsume>));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Two PushAny arguments. The result is converted into a UnityEngine.RectTransform.
		/// </summary>
		public UnityEngine.RectTransform __Gen_Delegate_Imp927(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			UnityEngine.RectTransform __gen_ret = (UnityEngine.RectTransform)translator.GetObject(L, top + 1, typeof(UnityEngine.RectTransform));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a GroupBtnView.
		/// </summary>
		public GroupBtnView __Gen_Delegate_Imp928(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			GroupBtnView __gen_ret = (GroupBtnView)translator.GetObject(L, top + 1, typeof(GroupBtnView));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a FriendInfoItemView.
		/// </summary>
		public FriendInfoItemView __Gen_Delegate_Imp929(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			FriendInfoItemView __gen_ret = (FriendInfoItemView)translator.GetObject(L, top + 1, typeof(FriendInfoItemView));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a ConfigMail.
		/// </summary>
		public ConfigMail __Gen_Delegate_Imp930(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			ConfigMail __gen_ret = (ConfigMail)translator.GetObject(L, top + 1, typeof(ConfigMail));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and an int, and converts the result into a BlackListItemView.
		/// </summary>
		public BlackListItemView __Gen_Delegate_Imp931(object p0, int p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			BlackListItemView __gen_ret = (BlackListItemView)translator.GetObject(L, top + 1, typeof(BlackListItemView));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Same return type as __Gen_Delegate_Imp931, but the second argument is an object pushed
		/// with PushAny instead of an int.
		/// </summary>
		public BlackListItemView __Gen_Delegate_Imp932(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			BlackListItemView __gen_ret = (BlackListItemView)translator.GetObject(L, top + 1, typeof(BlackListItemView));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Returns nothing. It passes p0 and a DisplayContent, and asks lua_pcall for no results.
		/// </summary>
		public void __Gen_Delegate_Imp933(object p0, DisplayContent p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			// DisplayContent goes through the typed Push overload, so it is not passed as an
			// object like p0.
			translator.Push(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 0, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			LuaAPI.lua_settop(L, top - 1);
		}
		
		/// <summary>
		/// Two PushAny arguments. The result is converted into a FriendChatItemView.
		/// </summary>
		public FriendChatItemView __Gen_Delegate_Imp934(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			FriendChatItemView __gen_ret = (FriendChatItemView)translator.GetObject(L, top + 1, typeof(FriendChatItemView));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Two PushAny arguments. The single Lua result is converted into an object array as a
		/// whole, so multiple Lua return values are not collected here.
		/// </summary>
		public object[] __Gen_Delegate_Imp935(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			object[] __gen_ret = (object[])translator.GetObject(L, top + 1, typeof(object[]));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and an int, and converts the result into a SendItemCell.
		/// </summary>
		public SendItemCell __Gen_Delegate_Imp936(object p0, int p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			SendItemCell __gen_ret = (SendItemCell)translator.GetObject(L, top + 1, typeof(SendItemCell));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and an int, and converts the result into a FriendCell.
		/// </summary>
		public FriendCell __Gen_Delegate_Imp937(object p0, int p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			FriendCell __gen_ret = (FriendCell)translator.GetObject(L, top + 1, typeof(FriendCell));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Like __Gen_Delegate_Imp937 but with a second int. Three arguments are pushed, and the
		/// FriendCell result is still read from top + 1.
		/// </summary>
		public FriendCell __Gen_Delegate_Imp938(object p0, int p1, int p2)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			LuaAPI.xlua_pushinteger(L, p2);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  3, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			FriendCell __gen_ret = (FriendCell)translator.GetObject(L, top + 1, typeof(FriendCell));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// One argument. The result is converted into a FriendPanel.
		/// </summary>
		public FriendPanel __Gen_Delegate_Imp939(object p0)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  1, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			FriendPanel __gen_ret = (FriendPanel)translator.GetObject(L, top + 1, typeof(FriendPanel));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Two PushAny arguments. The result is converted into a FriendItemView.
		/// </summary>
		public FriendItemView __Gen_Delegate_Imp940(object p0, object p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			FriendItemView __gen_ret = (FriendItemView)translator.GetObject(L, top + 1, typeof(FriendItemView));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes p0 and an int, and converts the result into a SearchFriendItemView.
		/// </summary>
		public SearchFriendItemView __Gen_Delegate_Imp941(object p0, int p1)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  2, 1, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			SearchFriendItemView __gen_ret = (SearchFriendItemView)translator.GetObject(L, top + 1, typeof(SearchFriendItemView));
            LuaAPI.lua_settop(L, top - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Returns nothing. It passes three arguments with an OpenCreateNewGroupType in the middle,
		/// and asks lua_pcall for no results.
		/// </summary>
		public void __Gen_Delegate_Imp942(object p0, global::OpenCreateNewGroupType p1, object p2)
		{
			
			
			
			
			
			
			var L = luaEnv.rawL;
            var top = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			// p1 uses the typed Push overload for OpenCreateNewGroupType, between two PushAny
			// calls, so the Lua parameter order matches the C# parameter order.
			translator.Push(L, p1);
			translator.PushAny(L, p2);
			
			
			var __gen_error = LuaAPI.lua_pcall(L,  3, 0, top); 
            if(__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(top - 1);
			
			// Removes the handler left at index top, since this call returns no value, restoring
			// the stack height from before the method ran.
			LuaAPI.lua_settop(L, top - 1);
		}
		
		
	}
}
