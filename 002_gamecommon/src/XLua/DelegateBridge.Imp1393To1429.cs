/*
 * Each method lets C# call the single Lua function held by luaReference through one fixed delegate
 * signature, and every method follows the same steps. It takes the raw Lua state and pushes the
 * error handler named by errorFuncRef. It pushes the function, then pushes each argument in
 * declaration order with a push call suited to its C# type, and runs lua_pcall in protected mode.
 * A nonzero status turns the Lua error into a C# exception; otherwise results are read from just
 * above the handler and converted to the declared return type. Each successful path then resets
 * the shared stack to its entry height.
 */
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with p0 alone and expects exactly one result, handed back as a
        /// List of PetEquipGridData; a failed call never returns a value, it throws instead.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.PetEquipGridData> __Gen_Delegate_Imp1393(object p0)
        {
            var L = luaEnv.rawL;
		        // load_error_func pushes the message handler and gives back its stack index, and
		        // every later slot is counted from it. Example: with an empty stack on entry,
		        // errFunc is 1, the Lua function lands at 2 and p0 at 3.
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            // The function must sit directly above the handler and below its arguments, which is
            // why it is pushed before any argument; lua_pcall finds it by counting down from the
            // top past the arguments.
            LuaAPI.lua_getref(L, luaReference);
                // p0 is typed only as object, so PushAny picks its Lua form from the runtime type
                // of the value passed in.
                translator.PushAny(L, p0);
                
            
            // The counts 1 and 1 must match the pushes above; a wrong argument count would make
            // Lua treat the wrong slot as the function. On success lua_pcall removes the function
            // and its argument and leaves one result where the function was.
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            // Any nonzero status means the Lua function raised an error; ThrowExceptionFromError
            // receives errFunc - 1, the stack height before this method pushed anything.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // The single result sits at errFunc + 1, which is slot 2 in the empty-stack example.
            // GetObject converts it toward the requested type, and the C# cast throws
            // InvalidCastException if a non-null object of another type comes back.
            System.Collections.Generic.List<game_common.net_msg.PetEquipGridData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.PetEquipGridData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.PetEquipGridData>));
            // Setting the top to errFunc - 1 pops both the result and the handler; without this
            // every call would leave two values behind on the shared stack. The result is read
            // first because its slot is gone after the reset.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same steps as the method above with a second, integer argument; the Lua function
        /// receives p0 then p1, in that order.
        /// </summary>
        public game_common.net_msg.PetEquipGridData __Gen_Delegate_Imp1394(object p0, int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            // xlua_pushinteger pushes p1 as a Lua integer, matching the int parameter.
            LuaAPI.xlua_pushinteger(L, p1);
            
            // Two arguments and one result; the 2 must equal the number of values pushed after the
            // function.
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            game_common.net_msg.PetEquipGridData __gen_ret = (game_common.net_msg.PetEquipGridData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.PetEquipGridData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes p0 plus two integers and expects one ConfigPetequipstrength back.
        /// </summary>
        public ConfigPetequipstrength __Gen_Delegate_Imp1395(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            // With an empty stack on entry the layout before the call is handler 1, function 2 and
            // arguments 3 to 5; afterwards only the result remains, at 2.
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // Read from errFunc + 1 like every single-result method here, before the stack is
            // reset below.
            ConfigPetequipstrength __gen_ret = (ConfigPetequipstrength)translator.GetObject(L, errFunc + 1, typeof(ConfigPetequipstrength));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the previous method; only the return type differs, so the Lua function
        /// must return something GetObject can turn into a ConfigPetcuilinglevel.
        /// </summary>
        public ConfigPetcuilinglevel __Gen_Delegate_Imp1396(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            ConfigPetcuilinglevel __gen_ret = (ConfigPetcuilinglevel)translator.GetObject(L, errFunc + 1, typeof(ConfigPetcuilinglevel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a float from a Lua function given p0 and two 64-bit unsigned values.
        /// </summary>
        public float __Gen_Delegate_Imp1397(object p0, ulong p1, ulong p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            // p1 and p2 go through lua_pushuint64, the push call for 64-bit unsigned values, not
            // the int push used for int parameters.
            LuaAPI.lua_pushuint64(L, p1);
            LuaAPI.lua_pushuint64(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // lua_tonumber yields a double that is narrowed to float here, so precision beyond
            // float's range is lost. Under the standard Lua API a result that is not a number
            // reads as 0.
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same float-returning steps as the method above, but the two extra arguments are int and
        /// go through xlua_pushinteger.
        /// </summary>
        public float __Gen_Delegate_Imp1398(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // The double-to-float narrowing and the 0-for-non-number rule apply here as well.
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a List of strings; the Lua side must produce something GetObject can convert to
        /// List&lt;string&gt;, or the cast below fails.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp1399(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a UnityEngine.Color, which is a struct, so the result can't be produced by
        /// casting GetObject's object the way class results are.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp1400(object p0, int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // translator.Get fills __gen_ret through an out parameter instead of the
            // GetObject-and-cast route. It still reads the same slot, errFunc + 1, before the
            // stack is reset.
            UnityEngine.Color __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns nothing, so the call asks Lua for zero results and there is nothing to convert.
        /// </summary>
        public void __Gen_Delegate_Imp1401(object p0, int p1, PetNewReqChangePetType p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            // p2 is a PetNewReqChangePetType and goes through translator.Push, not PushAny or an
            // integer push.
            translator.Push(L, p2);
            
            // A result count of 0 makes lua_pcall drop whatever the function returns, so after
            // success only the handler is left above the entry height.
            var __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // Removing the handler is the only cleanup needed when no result is kept.
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Same as the two-argument PetEquipGridData method but called with p0 alone.
        /// </summary>
        public game_common.net_msg.PetEquipGridData __Gen_Delegate_Imp1402(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            game_common.net_msg.PetEquipGridData __gen_ret = (game_common.net_msg.PetEquipGridData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.PetEquipGridData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 plus one int, returning a PetNewEquipSelectCell obtained through GetObject and a
        /// cast.
        /// </summary>
        public PetNewEquipSelectCell __Gen_Delegate_Imp1403(object p0, int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            PetNewEquipSelectCell __gen_ret = (PetNewEquipSelectCell)translator.GetObject(L, errFunc + 1, typeof(PetNewEquipSelectCell));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Both object arguments go through PushAny, while the nested SelectType value goes through
        /// translator.Push; no result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1404(object p0, object p1, PetNewEquipTypeSelectList.SelectType p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                translator.Push(L, p2);
            
            // Three values were pushed after the function, so the count here is 3.
            var __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Four arguments of four kinds, each pushed with the call for its own type, and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1405(object p0, int p1, object p2, bool p3)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            // lua_pushboolean passes p3 as Lua true or false.
            LuaAPI.lua_pushboolean(L, p3);
            
            // The 4 must stay in step with the four pushes that follow the function.
            var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// p0 plus an int, returning a RoleEquipItemCell; the steps match the other single-result
        /// methods.
        /// </summary>
        public RoleEquipItemCell __Gen_Delegate_Imp1406(object p0, int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            RoleEquipItemCell __gen_ret = (RoleEquipItemCell)translator.GetObject(L, errFunc + 1, typeof(RoleEquipItemCell));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p2 is uint and uses xlua_pushuint, while p1 and p3 are int and use xlua_pushinteger;
        /// each push call matches its parameter's C# type.
        /// </summary>
        public void __Gen_Delegate_Imp1407(object p0, int p1, uint p2, int p3)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushuint(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            
            // Four arguments and zero results, so only the handler remains after a successful
            // call.
            var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// p0 alone, returning a ConfigPuzzle.
        /// </summary>
        public ConfigPuzzle __Gen_Delegate_Imp1408(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            ConfigPuzzle __gen_ret = (ConfigPuzzle)translator.GetObject(L, errFunc + 1, typeof(ConfigPuzzle));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two Color structs follow p0 and go through the translator's Color-specific push rather
        /// than PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1409(object p0, UnityEngine.Color p1, UnityEngine.Color p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushUnityEngineColor(L, p1);
                translator.PushUnityEngineColor(L, p2);
            
            // No result is requested, so anything the Lua function returns is discarded.
            var __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// p0 plus an int, returning a RankingListInfo.
        /// </summary>
        public game_common.net_msg.RankingListInfo __Gen_Delegate_Imp1410(object p0, int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            game_common.net_msg.RankingListInfo __gen_ret = (game_common.net_msg.RankingListInfo)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.RankingListInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 alone, returning a BaseTypeBtnItem.
        /// </summary>
        public BaseTypeBtnItem __Gen_Delegate_Imp1411(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            BaseTypeBtnItem __gen_ret = (BaseTypeBtnItem)translator.GetObject(L, errFunc + 1, typeof(BaseTypeBtnItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two object arguments, both pushed with PushAny, and a List of ConfigRank as the result.
        /// </summary>
        public System.Collections.Generic.List<ConfigRank> __Gen_Delegate_Imp1412(object p0, object p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
            
            // Two arguments and one result; the result ends up at errFunc + 1 as usual.
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            System.Collections.Generic.List<ConfigRank> __gen_ret = (System.Collections.Generic.List<ConfigRank>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigRank>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three objects and then a Vector2, which is pushed with PushUnityEngineVector2, the
        /// Vector2 counterpart of the Color push above.
        /// </summary>
        public void __Gen_Delegate_Imp1413(object p0, object p1, object p2, UnityEngine.Vector2 p3)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushUnityEngineVector2(L, p3);
            
            var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Six arguments in order: p0, the four ints p1 to p4, then p5; the 6 passed to lua_pcall
        /// must match this count.
        /// </summary>
        public void __Gen_Delegate_Imp1414(object p0, int p1, int p2, int p3, int p4, object p5)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            translator.PushAny(L, p5);
            
            // No result is kept, so the stack returns to handler-only after success.
            var __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// p0 alone, returning a List of RedPacketShow.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.RedPacketShow> __Gen_Delegate_Imp1415(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            System.Collections.Generic.List<game_common.net_msg.RedPacketShow> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.RedPacketShow>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.RedPacketShow>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 plus an int, returning a single RedPacketShow.
        /// </summary>
        public game_common.net_msg.RedPacketShow __Gen_Delegate_Imp1416(object p0, int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            game_common.net_msg.RedPacketShow __gen_ret = (game_common.net_msg.RedPacketShow)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.RedPacketShow));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 alone, returning a MsgResponseMemberRank.
        /// </summary>
        public game_common.net_msg.MsgResponseMemberRank __Gen_Delegate_Imp1417(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            game_common.net_msg.MsgResponseMemberRank __gen_ret = (game_common.net_msg.MsgResponseMemberRank)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MsgResponseMemberRank));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Mirrors a C# ref int parameter: the Lua function gets p1's current value as an argument
        /// and must return two values, the bool result first and the new value of p1 second.
        /// </summary>
        public bool __Gen_Delegate_Imp1418(object p0, ref int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            
            // Two results are requested. Lua pads missing results with nil, so a function that
            // returns only the bool still leaves a slot at errFunc + 2.
            var __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The second result overwrites p1 before the reset. Example: empty stack on entry
            // gives errFunc 1, the bool at 2 and the new int at 3. p1 changes only when the call
            // succeeds, because the error branch throws first.
            p1 = LuaAPI.xlua_tointeger(L, errFunc + 2);
            // lua_toboolean treats only nil and false as false, so any other value, 0 included,
            // gives true.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            // One reset clears both results and the handler together.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 alone, returning a UnityEngine.Texture2D through GetObject and a cast.
        /// </summary>
        public UnityEngine.Texture2D __Gen_Delegate_Imp1419(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            UnityEngine.Texture2D __gen_ret = (UnityEngine.Texture2D)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Texture2D));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 alone, returning a List of DailyBackItemData.
        /// </summary>
        public System.Collections.Generic.List<DailyBackItemData> __Gen_Delegate_Imp1420(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            System.Collections.Generic.List<DailyBackItemData> __gen_ret = (System.Collections.Generic.List<DailyBackItemData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DailyBackItemData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two object arguments, returning a ConfigDailybackreward.
        /// </summary>
        public ConfigDailybackreward __Gen_Delegate_Imp1421(object p0, object p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            ConfigDailybackreward __gen_ret = (ConfigDailybackreward)translator.GetObject(L, errFunc + 1, typeof(ConfigDailybackreward));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects and a bool go in, and one int comes back.
        /// </summary>
        public int __Gen_Delegate_Imp1422(object p0, object p1, bool p2)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // xlua_tointeger reads the single result at errFunc + 1 as a C# int.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments, so nothing is pushed after the function and lua_pcall gets an
        /// argument count of 0.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ConfigReward>> __Gen_Delegate_Imp1423()
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                
            
            // Zero arguments and one result; with an empty stack on entry the function sits at 2
            // and the result replaces it there.
            var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // The result still appears at errFunc + 1, where the function was pushed, even with no
            // arguments.
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ConfigReward>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ConfigReward>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ConfigReward>>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 alone, returning a single DailyBackItemData.
        /// </summary>
        public DailyBackItemData __Gen_Delegate_Imp1424(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            DailyBackItemData __gen_ret = (DailyBackItemData)translator.GetObject(L, errFunc + 1, typeof(DailyBackItemData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Arguments are pushed in declaration order, object, object, int, object, and one
        /// TemplateItemCell comes back.
        /// </summary>
        public TemplateItemCell __Gen_Delegate_Imp1425(object p0, object p1, int p2, object p3)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                
            
            // Four arguments and one result; the counts must match the four pushes above.
            var __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            TemplateItemCell __gen_ret = (TemplateItemCell)translator.GetObject(L, errFunc + 1, typeof(TemplateItemCell));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three objects, two ints and a bool, six arguments in all, and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1426(object p0, object p1, object p2, int p3, int p4, bool p5)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
            
            // The 6 here must track the six pushes above if the signature ever changes.
            var __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// p0 plus an int, returning a TemplateItemCell.
        /// </summary>
        public TemplateItemCell __Gen_Delegate_Imp1427(object p0, int p1)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            TemplateItemCell __gen_ret = (TemplateItemCell)translator.GetObject(L, errFunc + 1, typeof(TemplateItemCell));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 alone, returning a ConfigReward.
        /// </summary>
        public ConfigReward __Gen_Delegate_Imp1428(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            ConfigReward __gen_ret = (ConfigReward)translator.GetObject(L, errFunc + 1, typeof(ConfigReward));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 alone, returning a ulong.
        /// </summary>
        public ulong __Gen_Delegate_Imp1429(object p0)
        {
            var L = luaEnv.rawL;
		        var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            
            
            // lua_touint64 reads the single result as a 64-bit unsigned value, the reading
            // counterpart of lua_pushuint64 used for the ulong arguments above.
            ulong __gen_ret = LuaAPI.lua_touint64(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        
    }
    
    
}
