/*
 * Lets C# code call one Lua function through strongly typed methods, one per parameter and return
 * shape, all working on the same Lua state `luaEnv.rawL`. Every method follows the same stack
 * protocol. It pushes the error handler found through `errorFuncRef`, then the function found
 * through `luaReference`, then each argument with a push routine picked for its C# type. It then
 * runs `lua_pcall` and hands a nonzero status to `luaEnv.ThrowExceptionFromError`. Finally it
 * reads any results just above the handler slot and resets the stack top to its height on entry.
 * The methods only read the shared state they use (`luaEnv`, its translator and the two
 * references), so they do not depend on one another or on call order.
 */
namespace XLua
{
	using System;
    using XLua;
	using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;

    public partial class DelegateBridge : DelegateBridgeBase
    {
		
        /// <summary>
        /// Calls the Lua function with an object, a `Vector3` and a float and keeps nothing,
        /// because the result count 0 given to `lua_pcall` makes Lua drop whatever the function
        /// returns.
        /// </summary>
        public void __Gen_Delegate_Imp1170(object p0, UnityEngine.Vector3 p1, float p2)
        {
            IntPtr L = luaEnv.rawL;
            // Pushes the error handler and returns its stack index; everything this method adds
            // sits above it, so `errFunc - 1` is the stack height on entry. Example: on an empty
            // stack the handler lands at 1, the Lua function at 2 and the three arguments at 3, 4
            // and 5.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            // The function has to be pushed before its arguments, because `lua_pcall` takes the
            // function from the slot just below the topmost nargs values.
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The `Vector3` goes through a dedicated translator routine instead of `PushAny`,
            // keeping the argument order p0, p1, p2 as Lua's first, second and third parameters.
            translator.PushUnityEngineVector3(L, p1);
            // The float is pushed as a Lua number, which widens it to double without loss.
            LuaAPI.lua_pushnumber(L, p2);
            // The argument count 3 must equal the number of values pushed after the function, or
            // `lua_pcall` would pick the wrong slot as the function; `errFunc` names the handler
            // Lua runs on an error before unwinding.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            // A nonzero status means the Lua call failed; the error is passed on with the entry
            // height, and the `settop` below is not reached if that call throws.
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Pops the handler and anything the call left, returning the stack to its entry
            // height; without it each call would leave slots behind on the shared Lua stack.
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Calls the Lua function with one object and turns its single result into a `Material`
        /// array.
        /// </summary>
        public UnityEngine.Material[] __Gen_Delegate_Imp1171(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With one result requested, the result replaces the function slot at `errFunc + 1`,
            // and it is nil if the function returned nothing; the read must come before the
            // `settop` below, which discards that slot. The cast throws if the object obtained is
            // not a `Material` array.
            UnityEngine.Material[] __gen_ret = (UnityEngine.Material[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Material[]));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Single-result call with an object and an int; the result is cast to `ConfigRemain`.
        /// </summary>
        public ConfigRemain __Gen_Delegate_Imp1172(object p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // `xlua_pushinteger` pushes the int as a Lua integer, so it arrives in Lua as a whole
            // number rather than a float.
            LuaAPI.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigRemain __gen_ret = (ConfigRemain)translator.GetObject(L, errFunc + 1, typeof(ConfigRemain));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls the Lua function with one object and casts the result at `errFunc + 1` to a `List`
        /// of `LostRuinData`. Any conversion of the elements is left to `translator.GetObject`;
        /// this method only casts the object it receives.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.LostRuinData> __Gen_Delegate_Imp1173(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.LostRuinData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.LostRuinData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.LostRuinData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-argument, one-result shape as the method above, but it expects a single
        /// `LostRuinData` instead of a list.
        /// </summary>
        public game_common.net_msg.LostRuinData __Gen_Delegate_Imp1174(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.LostRuinData __gen_ret = (game_common.net_msg.LostRuinData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.LostRuinData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes four arguments (an object, a key/value pair whose value is an int list, and two
        /// ints) and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1175(object p0, System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> p1, int p2, int p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The pair goes through `translator.Push`, the overload chosen at compile time for its
            // type, instead of `PushAny`.
            translator.Push(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            // Four arguments and zero results; the count must match the four pushes after the
            // function.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Calls the Lua function with one object and reads back a `LoveStatus`.
        /// </summary>
        public LoveStatus __Gen_Delegate_Imp1176(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            // `LoveStatus` is read with `translator.Get` into an out variable instead of
            // `GetObject` plus a cast; the read still happens before the stack is reset.
            LoveStatus __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends an object, a `LoveStatus` and another object to Lua and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1177(object p0, LoveStatus p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Like the pair in the earlier method, `LoveStatus` uses `translator.Push` rather than
            // `PushAny`, while the objects on either side use `PushAny`.
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Maps a C# out parameter onto Lua's multiple returns. The Lua function receives only the
        /// bool p1 and is expected to return two values: the bool result first and the
        /// `FriendItemInfo` for p0 second.
        /// </summary>
        public bool __Gen_Delegate_Imp1178(out FriendItemInfo p0, bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushboolean(L, p1);
            // Two results are requested: the first lands at `errFunc + 1` and the second at
            // `errFunc + 2`, and Lua fills any missing ones with nil. Example: with entry height
            // 0, the handler is at 1, the bool at 2 and the `FriendItemInfo` at 3.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 2, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                        // p0 is assigned on the normal path before returning, as C# requires of an
                        // out parameter; the cast throws if the second result maps to an object of
                        // another type.
                        p0 = (FriendItemInfo)translator.GetObject(L, errFunc + 2, typeof(FriendItemInfo));
            // `lua_toboolean` follows Lua truth: only nil and false give false, so a missing first
            // result reads as false.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments, so `lua_pcall` gets 0 for nargs and the function sits alone above
        /// the handler; the single result is cast to `ItemInfo`.
        /// </summary>
        public ItemInfo __Gen_Delegate_Imp1179()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemInfo __gen_ret = (ItemInfo)translator.GetObject(L, errFunc + 1, typeof(ItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in, one `ConfigLovering` out, read from `errFunc + 1` before the stack is
        /// reset.
        /// </summary>
        public ConfigLovering __Gen_Delegate_Imp1180(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigLovering __gen_ret = (ConfigLovering)translator.GetObject(L, errFunc + 1, typeof(ConfigLovering));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in, one `ConfigMarryreward` out; a Lua error reaches
        /// `ThrowExceptionFromError` before any result is read.
        /// </summary>
        public ConfigMarryreward __Gen_Delegate_Imp1181(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMarryreward __gen_ret = (ConfigMarryreward)translator.GetObject(L, errFunc + 1, typeof(ConfigMarryreward));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns the Lua result cast to a `List` of `MarrigeInviteData`; a nil result gives
        /// whatever `GetObject` yields for nil, and this method does not check it.
        /// </summary>
        public System.Collections.Generic.List<MarrigeInviteData> __Gen_Delegate_Imp1182(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<MarrigeInviteData> __gen_ret = (System.Collections.Generic.List<MarrigeInviteData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MarrigeInviteData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the result at `errFunc + 1` is cast to a `List` of `ChangerStruct`.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.ChangerStruct> __Gen_Delegate_Imp1183(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.ChangerStruct> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.ChangerStruct>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.ChangerStruct>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and two ints, which Lua receives as its first, second and third
        /// arguments, and casts the one result to `ConfigTrumpchanger`.
        /// </summary>
        public ConfigTrumpchanger __Gen_Delegate_Imp1184(object p0, int p1, int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            // Three arguments and one result; swapping the two integer pushes above would swap
            // what Lua sees without any error.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigTrumpchanger __gen_ret = (ConfigTrumpchanger)translator.GetObject(L, errFunc + 1, typeof(ConfigTrumpchanger));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and an int go in and a single `ChangerStruct` comes back, the same shape as
        /// the list version above but with an index-like int added.
        /// </summary>
        public game_common.net_msg.ChangerStruct __Gen_Delegate_Imp1185(object p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ChangerStruct __gen_ret = (game_common.net_msg.ChangerStruct)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ChangerStruct));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the result is cast to `ConfigTrumplevel`.
        /// </summary>
        public ConfigTrumplevel __Gen_Delegate_Imp1186(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigTrumplevel __gen_ret = (ConfigTrumplevel)translator.GetObject(L, errFunc + 1, typeof(ConfigTrumplevel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and an int go in; the result is cast to `ConfigTrump`.
        /// </summary>
        public ConfigTrump __Gen_Delegate_Imp1187(object p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigTrump __gen_ret = (ConfigTrump)translator.GetObject(L, errFunc + 1, typeof(ConfigTrump));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same argument shape as the method above but returns a `ConfigTrumplevel`; only the cast
        /// target differs.
        /// </summary>
        public ConfigTrumplevel __Gen_Delegate_Imp1188(object p0, int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigTrumplevel __gen_ret = (ConfigTrumplevel)translator.GetObject(L, errFunc + 1, typeof(ConfigTrumplevel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the result is cast to a `List` of `ConfigAttributeitem`.
        /// </summary>
        public System.Collections.Generic.List<ConfigAttributeitem> __Gen_Delegate_Imp1189(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigAttributeitem> __gen_ret = (System.Collections.Generic.List<ConfigAttributeitem>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigAttributeitem>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the result is cast to a `List` of `ConfigTrump`.
        /// </summary>
        public System.Collections.Generic.List<ConfigTrump> __Gen_Delegate_Imp1190(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigTrump> __gen_ret = (System.Collections.Generic.List<ConfigTrump>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigTrump>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same result type as the method above, with an int and a bool added after the object.
        /// </summary>
        public System.Collections.Generic.List<ConfigTrump> __Gen_Delegate_Imp1191(object p0, int p1, bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            // `lua_pushboolean` sends a real Lua boolean, so Lua truth tests on this argument
            // match the C# value.
            LuaAPI.lua_pushboolean(L, p2);
            // Three arguments (object, integer, boolean) and one result.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigTrump> __gen_ret = (System.Collections.Generic.List<ConfigTrump>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigTrump>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the result is cast to a `List` of `ConfigSystempreopen`.
        /// </summary>
        public System.Collections.Generic.List<ConfigSystempreopen> __Gen_Delegate_Imp1192(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigSystempreopen> __gen_ret = (System.Collections.Generic.List<ConfigSystempreopen>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigSystempreopen>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the single result is cast to `ConfigSystempreopen`.
        /// </summary>
        public ConfigSystempreopen __Gen_Delegate_Imp1193(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigSystempreopen __gen_ret = (ConfigSystempreopen)translator.GetObject(L, errFunc + 1, typeof(ConfigSystempreopen));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The only argument is an int, pushed with no object before it, so it is Lua's first
        /// parameter; the result is cast to a `List` of `ConfigMainui`.
        /// </summary>
        public System.Collections.Generic.List<ConfigMainui> __Gen_Delegate_Imp1194(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigMainui> __gen_ret = (System.Collections.Generic.List<ConfigMainui>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigMainui>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No arguments and one result, cast to a `List` of `ConfigMainui`.
        /// </summary>
        public System.Collections.Generic.List<ConfigMainui> __Gen_Delegate_Imp1195()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigMainui> __gen_ret = (System.Collections.Generic.List<ConfigMainui>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigMainui>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the result is cast to `ConfigMainui`.
        /// </summary>
        public ConfigMainui __Gen_Delegate_Imp1196(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMainui __gen_ret = (ConfigMainui)translator.GetObject(L, errFunc + 1, typeof(ConfigMainui));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects go in, both through `PushAny`; the result is cast to `FollowTaskItemView`.
        /// </summary>
        public FollowTaskItemView __Gen_Delegate_Imp1197(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            FollowTaskItemView __gen_ret = (FollowTaskItemView)translator.GetObject(L, errFunc + 1, typeof(FollowTaskItemView));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Seven arguments go in and a bool comes back; the mix of objects, a uint and an int is
        /// pushed in parameter order.
        /// </summary>
        public bool __Gen_Delegate_Imp1198(object p0, object p1, object p2, object p3, uint p4, object p5, int p6)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            // The uint uses `xlua_pushuint` rather than `xlua_pushinteger`, matching its unsigned
            // C# type.
            LuaAPI.xlua_pushuint(L, p4);
            translator.PushAny(L, p5);
            LuaAPI.xlua_pushinteger(L, p6);
            // The count 7 must match the seven values pushed after the function.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The bool result is read by Lua truth, so any value other than nil or false returns
            // true.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes four objects, an int and a float, and casts the one result to `DyeRoleDisplay`.
        /// </summary>
        public DyeRoleDisplay __Gen_Delegate_Imp1199(object p0, object p1, object p2, object p3, int p4, float p5)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.lua_pushnumber(L, p5);
            // Six arguments and one result; the float was pushed as a Lua number, the int as a Lua
            // integer.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            DyeRoleDisplay __gen_ret = (DyeRoleDisplay)translator.GetObject(L, errFunc + 1, typeof(DyeRoleDisplay));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects and two uints go in and nothing comes back.
        /// </summary>
        public void __Gen_Delegate_Imp1200(object p0, object p1, uint p2, uint p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.xlua_pushuint(L, p2);
            LuaAPI.xlua_pushuint(L, p3);
            // Four arguments and zero results, so nothing is read before the stack is reset.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes an object, an int, a float and another object in that order and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1201(object p0, int p1, float p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            translator.PushAny(L, p3);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two objects go in; the single result is cast to a `List` of `MenuBtnInfo`.
        /// </summary>
        public System.Collections.Generic.List<MenuBtnInfo> __Gen_Delegate_Imp1202(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<MenuBtnInfo> __gen_ret = (System.Collections.Generic.List<MenuBtnInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MenuBtnInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The widest call here: thirteen arguments mixing objects, bools and one int, with no
        /// result kept.
        /// </summary>
        public void __Gen_Delegate_Imp1203(object p0, object p1, object p2, object p3, object p4, object p5, bool p6, object p7, bool p8, int p9, bool p10, bool p11, object p12)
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
            translator.PushAny(L, p5);
            // Bools go in as Lua booleans and objects through `PushAny`, interleaved exactly as
            // the parameters are declared.
            LuaAPI.lua_pushboolean(L, p6);
            translator.PushAny(L, p7);
            LuaAPI.lua_pushboolean(L, p8);
            LuaAPI.xlua_pushinteger(L, p9);
            LuaAPI.lua_pushboolean(L, p10);
            LuaAPI.lua_pushboolean(L, p11);
            translator.PushAny(L, p12);
            // The count 13 must equal the thirteen pushes above; Lua receives p0 to p12 as its
            // first to thirteenth arguments.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 13, 0, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Six objects followed by four ints go in, and no result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1204(object p0, object p1, object p2, object p3, object p4, object p5, int p6, int p7, int p8, int p9)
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
            translator.PushAny(L, p5);
            LuaAPI.xlua_pushinteger(L, p6);
            LuaAPI.xlua_pushinteger(L, p7);
            LuaAPI.xlua_pushinteger(L, p8);
            LuaAPI.xlua_pushinteger(L, p9);
            // Ten arguments and zero results.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 10, 0, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Four objects and two ints go in, and no result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1205(object p0, object p1, object p2, object p3, int p4, int p5)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.xlua_pushinteger(L, p5);
            // Six arguments and zero results; the `settop` after the error check restores the
            // entry height.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
    }
}
