/*
 * Each method lets C# call one Lua function through a fixed signature. It pushes an error handler
 * and then the value held under luaReference, converts the C# arguments onto the Lua stack in
 * order, and runs lua_pcall. A nonzero status becomes an exception; otherwise the Lua results are
 * converted back into the declared return type or out/ref parameters. The stack is then trimmed
 * back to the height it had before the call. All methods share luaEnv's raw state and translator,
 * plus the errorFuncRef and luaReference fields from the rest of the class; none of them calls
 * another, and they differ only in argument count, argument and result types, and how many results
 * they request.
 */
using System;
using System.Collections.Generic;

using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Stack trace for a call made when the stack already holds 3 values: the handler lands at
        /// 4, so errFunc is 4; the callable goes to 5, p0 to 6 and p1 to 7. lua_pcall with 2
        /// arguments and 1 result replaces slots 5 to 7 with one value at 5, which is errFunc + 1,
        /// and lua_settop(L, 3) then drops the result and the handler, leaving the caller's three
        /// values untouched.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, game_common.net_msg.StoneInfo> __Gen_Delegate_Imp530(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            // errFunc is the stack slot of the message handler fetched through errorFuncRef; every
            // later index is counted from it, so it must be pushed before the callable and the
            // arguments.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			// The callable must sit directly above the handler, and p0 follows it as the first Lua
			// argument; PushAny picks the Lua form from the object's runtime type.
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            
			// Passing errFunc as the handler index lets lua_pcall run that handler on failure; a
			// nonzero status means the call failed and no result is read.
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            // On failure ThrowExceptionFromError is given errFunc - 1, the stack height before
            // this method pushed anything, and the result-reading code below is never reached.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result sits where the callable was. If the Lua function returned nothing,
            // lua_pcall pads that slot with nil, so GetObject is handed nil rather than a stale
            // value; the cast then needs the converted value to be of the dictionary type.
            System.Collections.Generic.Dictionary<int, game_common.net_msg.StoneInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, game_common.net_msg.StoneInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, game_common.net_msg.StoneInfo>));
            // Restoring the top to errFunc - 1 removes both the result and the handler; without it
            // every call would leave two extra values on the shared state.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same stack path as the dictionary variant above, but the one result is read as ItemInfo;
        /// p0 and p1 become the first and second Lua arguments in that order.
        /// </summary>
        public ItemInfo __Gen_Delegate_Imp531(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemInfo __gen_ret = (ItemInfo)translator.GetObject(L, errFunc + 1, typeof(ItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One-argument form: only p0 is pushed, so lua_pcall is told 1 argument and 1 result, and
        /// the ConfigItemBase result is read from errFunc + 1.
        /// </summary>
        public ConfigItemBase __Gen_Delegate_Imp532(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigItemBase __gen_ret = (ConfigItemBase)translator.GetObject(L, errFunc + 1, typeof(ConfigItemBase));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments and no results. Because lua_pcall is asked for 0 results, anything the
        /// Lua function returns is discarded, the top after the call is errFunc, and the trim only
        /// has to remove the handler.
        /// </summary>
        public void __Gen_Delegate_Imp533(object p0, int p1, int p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
            
			// The count 4 must match the pushes above: p0 plus the three integers p1, p2 and p3,
			// in that order.
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Both arguments go through PushAny, so each is converted by its runtime type; the slot
        /// errFunc + 1 is read as ItemInfo.
        /// </summary>
        public ItemInfo __Gen_Delegate_Imp534(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemInfo __gen_ret = (ItemInfo)translator.GetObject(L, errFunc + 1, typeof(ItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments, with p2 pushed by lua_pushboolean so the Lua side receives a boolean
        /// rather than a number.
        /// </summary>
        public ItemInfo __Gen_Delegate_Imp535(object p0, int p1, bool p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemInfo __gen_ret = (ItemInfo)translator.GetObject(L, errFunc + 1, typeof(ItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same as the int-keyed lookups above except p1 is a uint and is pushed with
        /// xlua_pushuint, keeping the unsigned type through the push rather than going through an
        /// int.
        /// </summary>
        public ItemInfo __Gen_Delegate_Imp536(object p0, uint p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushuint(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemInfo __gen_ret = (ItemInfo)translator.GetObject(L, errFunc + 1, typeof(ItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Arguments are object, int, bool, int. The integer result is copied into a C# local by
        /// xlua_tointeger before lua_settop pops its slot, so the trim does not affect the returned
        /// value.
        /// </summary>
        public int __Gen_Delegate_Imp537(object p0, int p1, bool p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments and one result. The List&lt;int&gt; comes from translator.GetObject
        /// rather than a direct stack read, because it is not a primitive.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp538(object p0, int p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The out parameters p2 and p3 are not pushed; only p0, p1 and p4 are, so lua_pcall sees 3
        /// arguments and asks for 2 results at errFunc + 1 and errFunc + 2. For example, if the Lua
        /// function returns 7, 9 then p2 is 7 and p3 is 9. If it returns only 7, lua_pcall pads the
        /// second slot with nil before xlua_tointeger reads it.
        /// </summary>
        public void __Gen_Delegate_Imp539(object p0, int p1, out int p2, out int p3, bool p4)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            // p4 is pushed right after p1, so on the Lua side it is the third argument even though
            // it is the fifth C# parameter.
            LuaDLL.Lua.lua_pushboolean(L, p4);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Both out values are read before lua_settop, since the trim drops the slots they come
            // from.
            p2 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            p3 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two arguments and one result read as List&lt;ItemInfo&gt;; same stack path as the
        /// dictionary variant at the top.
        /// </summary>
        public System.Collections.Generic.List<ItemInfo> __Gen_Delegate_Imp540(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ItemInfo> __gen_ret = (System.Collections.Generic.List<ItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The ItemEnum p1 goes through translator.Push, the overload chosen for that enum type,
        /// rather than PushAny or a raw integer push; the result is read as Dictionary&lt;int,
        /// ItemInfo&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ItemInfo> __Gen_Delegate_Imp541(object p0, ItemEnum p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			translator.Push(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, ItemInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, ItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, ItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same arguments as the previous method; only the target type of the result differs,
        /// List&lt;ItemInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<ItemInfo> __Gen_Delegate_Imp542(object p0, ItemEnum p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			translator.Push(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ItemInfo> __gen_ret = (System.Collections.Generic.List<ItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments, an enum then two integers. The counts 4 and 1 in lua_pcall must track
        /// these pushes and the single read at errFunc + 1.
        /// </summary>
        public System.Collections.Generic.List<ItemInfo> __Gen_Delegate_Imp543(object p0, ItemEnum p1, int p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			translator.Push(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ItemInfo> __gen_ret = (System.Collections.Generic.List<ItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Only p0 is passed; the result is converted to List&lt;ItemInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<ItemInfo> __Gen_Delegate_Imp544(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ItemInfo> __gen_ret = (System.Collections.Generic.List<ItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ItemInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One argument, with the result converted to SyncBagInventory from the game_common.net_msg
        /// namespace.
        /// </summary>
        public game_common.net_msg.SyncBagInventory __Gen_Delegate_Imp545(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.SyncBagInventory __gen_ret = (game_common.net_msg.SyncBagInventory)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.SyncBagInventory));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Unlike most methods here, the first argument is an int, so no PushAny precedes it: the
        /// callable is followed by p0 and then the enum.
        /// </summary>
        public bool __Gen_Delegate_Imp546(int p0, ItemEnum p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushinteger(L, p0);
            translator.Push(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truth rules. nil and false give false and every other
            // value, including 0, gives true, so a Lua function returning 0 makes this method
            // return true.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Enum first, object second. With zero results requested, only the handler remains above
        /// the caller's values after lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp547(ItemFlag p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.PushAny(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Only p0 is pushed. The out object p1 is the second Lua result at errFunc + 2, and the
        /// bool return is the first at errFunc + 1. Reading the second before the first is harmless
        /// because neither read pops the stack. If Lua returns just true, the second slot is
        /// nil-padded and GetObject gets nil.
        /// </summary>
        public bool __Gen_Delegate_Imp548(ItemFlag p0, out object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p1 = translator.GetObject(L, errFunc + 2, typeof(object));
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One enum argument and no results; after lua_pcall the top is errFunc, and lua_settop
        /// drops the handler.
        /// </summary>
        public void __Gen_Delegate_Imp549(ItemFlag p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Converts the EquipEnum through translator.Push and reads the single result with
        /// lua_tostring. The string is taken before lua_settop pops the slot it came from.
        /// </summary>
        public string __Gen_Delegate_Imp550(EquipEnum p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// No translator is fetched, because only an int goes in and only an int and a bool come
        /// out. The ref p0 is the sole argument and is replaced by the second Lua result; the bool
        /// return is the first. For example, with p0 = 5 and a Lua function returning true, 6, p0
        /// becomes 6 and the method returns true.
        /// </summary>
        public bool __Gen_Delegate_Imp551(ref int p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushinteger(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p0 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Single int argument; GetObject converts the result as a nested
        /// List&lt;List&lt;int&gt;&gt;.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> __Gen_Delegate_Imp552(int p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushinteger(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<System.Collections.Generic.List<int>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.List<int>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.List<int>>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments in the order object, int, bool, object, and no results.
        /// </summary>
        public void __Gen_Delegate_Imp553(object p0, int p1, bool p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            translator.PushAny(L, p3);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One argument, with the result read as ConfigCompose.
        /// </summary>
        public ConfigCompose __Gen_Delegate_Imp554(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigCompose __gen_ret = (ConfigCompose)translator.GetObject(L, errFunc + 1, typeof(ConfigCompose));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The result is requested as object, so there is no cast step, and the caller gets
        /// whatever form GetObject produces for the Lua value.
        /// </summary>
        public object __Gen_Delegate_Imp555(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One argument, with the result read as UIEventListener.
        /// </summary>
        public UIEventListener __Gen_Delegate_Imp556(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UIEventListener __gen_ret = (UIEventListener)translator.GetObject(L, errFunc + 1, typeof(UIEventListener));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A bool then an int after p0, and no results; lua_pcall's 3 covers p0, p1 and p2.
        /// </summary>
        public void __Gen_Delegate_Imp557(object p0, bool p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One argument, with the result read as UnityEngine.UI.Text.
        /// </summary>
        public UnityEngine.UI.Text __Gen_Delegate_Imp558(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.UI.Text __gen_ret = (UnityEngine.UI.Text)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Text));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Five arguments with the bool last and no results; the count 5 is p0 plus four typed
        /// pushes.
        /// </summary>
        public void __Gen_Delegate_Imp559(object p0, int p1, int p2, int p3, bool p4)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.lua_pushboolean(L, p4);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two arguments, with the result read as BagEquipItemCell.
        /// </summary>
        public BagEquipItemCell __Gen_Delegate_Imp560(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            BagEquipItemCell __gen_ret = (BagEquipItemCell)translator.GetObject(L, errFunc + 1, typeof(BagEquipItemCell));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the previous method, with the result read as ItemCell.
        /// </summary>
        public ItemCell __Gen_Delegate_Imp561(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemCell __gen_ret = (ItemCell)translator.GetObject(L, errFunc + 1, typeof(ItemCell));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The double p2 goes through lua_pushnumber between two integer pushes; four arguments and
        /// no results.
        /// </summary>
        public void __Gen_Delegate_Imp562(object p0, int p1, double p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.lua_pushnumber(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two objects, each pushed by PushAny, and one result read as ItemCell.
        /// </summary>
        public ItemCell __Gen_Delegate_Imp563(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference); translator.PushAny(L, p0);
			translator.PushAny(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ItemCell __gen_ret = (ItemCell)translator.GetObject(L, errFunc + 1, typeof(ItemCell));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Object then ItemMenuType, and no results. The callable and p0 are pushed on separate
        /// lines here, but in the same order as elsewhere.
        /// </summary>
        public void __Gen_Delegate_Imp564(object p0, ItemMenuType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.Push(L, p1);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two objects, two ints and a bool, five arguments in all, with nothing read back.
        /// </summary>
        public void __Gen_Delegate_Imp565(object p0, object p1, int p2, int p3, bool p4)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.lua_pushboolean(L, p4);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The Vector2 p2 goes through PushUnityEngineVector2, a push specific to that struct type,
        /// between PushAny calls; four arguments and no results.
        /// </summary>
        public void __Gen_Delegate_Imp566(object p0, object p1, UnityEngine.Vector2 p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushUnityEngineVector2(L, p2);
			translator.PushAny(L, p3);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The longest argument list here: six values pushed in declaration order, with nothing
        /// read back. lua_pcall's 6 must stay in step with these pushes.
        /// </summary>
        public void __Gen_Delegate_Imp567(object p0, ItemMenuType p1, TipCloseOptions p2, object p3, float p4, float p5)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			// The two enum parameters use translator.Push while p0 and p3 use PushAny, and the
			// floats p4 and p5 go through lua_pushnumber.
			translator.Push(L, p1);
			translator.Push(L, p2);
			translator.PushAny(L, p3);
			LuaDLL.Lua.lua_pushnumber(L, p4);
			LuaDLL.Lua.lua_pushnumber(L, p5);
            
			int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
    }
}
