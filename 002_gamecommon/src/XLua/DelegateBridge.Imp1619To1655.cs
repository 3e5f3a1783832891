/*
 * Calls a Lua function from C# through typed methods. Each method loads the error handler
 * referenced by errorFuncRef and pushes the Lua function stored under luaReference. It then pushes
 * its C# arguments in parameter order and runs the function with lua_pcall. A nonzero status
 * becomes a C# exception through luaEnv.ThrowExceptionFromError. Otherwise the one result, if the
 * method has one, is read from the slot just above the handler and converted to the declared
 * return type. On success every method resets the stack top to errFunc - 1, so the Lua state in
 * luaEnv.rawL goes back to the height it had before the call.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one argument and converts its single result to a
        /// List&lt;ConfigViplv&gt;. The counts given to lua_pcall, here 1 argument and 1 result,
        /// must match what was pushed and what is read back.
        /// </summary>
        public System.Collections.Generic.List<ConfigViplv> __Gen_Delegate_Imp1619(object p0)
        {
            // Every method of this bridge works on the same raw state pointer, so each call must
            // leave the stack balanced for the next one.
            var L = luaEnv.rawL;
            // load_error_func pushes the handler and returns its stack index, and every later
            // index in the method is relative to it. Example: with 3 values already on the stack,
            // the handler lands at 4, so errFunc is 4.
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            // The target function goes directly above the handler, at errFunc + 1, and its
            // arguments follow it, because pcall expects the function just below its arguments.
            LuaAPI.lua_getref(L, luaReference);
            // PushAny picks a conversion from the runtime type of p0, so the object parameter
            // needs no typed push.
            translator.PushAny(L, p0);
            
            // Passing the handler index makes Lua run that handler on a runtime error before pcall
            // returns a nonzero status.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            // On failure, errFunc - 1 is the stack height before the handler was pushed. It is
            // handed over so the stack can be cut back to that height while the error becomes an
            // exception.
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // After pcall the function and its arguments are replaced by the results, so the
            // single result sits at errFunc + 1. With errFunc 4, that is slot 5.
            System.Collections.Generic.List<ConfigViplv> __gen_ret = (System.Collections.Generic.List<ConfigViplv>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigViplv>));
            // Setting the top to errFunc - 1 pops both the result and the handler; with errFunc 4
            // the stack returns to height 3. The result must be converted before this line,
            // because afterwards its slot is gone.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Has the same shape as the ConfigViplv list call, but converts to
        /// List&lt;ConfigVipcard&gt;. The typeof passed to GetObject and the cast must name the
        /// same type.
        /// </summary>
        public System.Collections.Generic.List<ConfigVipcard> __Gen_Delegate_Imp1620(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // One pushed argument and one expected result. A result count of 0 here would leave
            // nothing at errFunc + 1 for the conversion below.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigVipcard> __gen_ret = (System.Collections.Generic.List<ConfigVipcard>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigVipcard>));
            // Pops the converted result and the handler together, restoring the height the caller
            // saw.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two arguments: p0 through the translator and the int p1 through the integer push, so
        /// nargs is 2. If a lower count were passed, pcall would take p0 as the function to call.
        /// </summary>
        public ConfigViplv __Gen_Delegate_Imp1621(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Int parameters skip the translator and go through xlua_pushinteger. The stack order
            // of all pushes is the parameter order the Lua function receives.
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the Lua value at errFunc + 1 toward ConfigViplv, and the cast
            // gives it the declared type.
            ConfigViplv __gen_ret = (ConfigViplv)translator.GetObject(L, errFunc + 1, typeof(ConfigViplv));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same (object, int) argument layout as the previous call, with the result converted to
        /// ConfigVipbuytimes.
        /// </summary>
        public ConfigVipbuytimes __Gen_Delegate_Imp1622(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            // nargs 2 covers p0 and p1; the function itself is not counted.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigVipbuytimes __gen_ret = (ConfigVipbuytimes)translator.GetObject(L, errFunc + 1, typeof(ConfigVipbuytimes));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument and one result, converted to a single ConfigVipcard instead of a
        /// list.
        /// </summary>
        public ConfigVipcard __Gen_Delegate_Imp1623(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is read before the settop below removes it.
            ConfigVipcard __gen_ret = (ConfigVipcard)translator.GetObject(L, errFunc + 1, typeof(ConfigVipcard));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Has no return value. The two enum parameters are pushed with translator.Push under their
        /// declared types, not with PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1624(object p0, MoneyChangeTabIndex p1, MoneyChangeType p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Calling Push with the static enum type lets the translator choose the push for that
            // type rather than inspecting a boxed object.
            translator.Push(L, p1);
            translator.Push(L, p2);
            
            // A result count of 0 means pcall leaves nothing above the handler. Example: with
            // errFunc 4, the top after the call is 4.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Still needed without a result, because the handler stays on the stack; with errFunc
            // 4 this sets the top back to 3.
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes one object and converts the single Lua result to ShopItemTemplate.
        /// </summary>
        public ShopItemTemplate __Gen_Delegate_Imp1625(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // If the conversion or cast throws, the settop below is skipped and the handler and
            // result stay on the stack.
            ShopItemTemplate __gen_ret = (ShopItemTemplate)translator.GetObject(L, errFunc + 1, typeof(ShopItemTemplate));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-argument pattern, returning a StoreItemView.
        /// </summary>
        public StoreItemView __Gen_Delegate_Imp1626(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            StoreItemView __gen_ret = (StoreItemView)translator.GetObject(L, errFunc + 1, typeof(StoreItemView));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int index-like value, and returns the StoreTab the Lua function
        /// produces.
        /// </summary>
        public StoreTab __Gen_Delegate_Imp1627(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            // Two arguments, one result; the int is counted the same as the object.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            StoreTab __gen_ret = (StoreTab)translator.GetObject(L, errFunc + 1, typeof(StoreTab));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same layout as the StoreTab call, converting to StoreSubTab instead.
        /// </summary>
        public StoreSubTab __Gen_Delegate_Imp1628(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            StoreSubTab __gen_ret = (StoreSubTab)translator.GetObject(L, errFunc + 1, typeof(StoreSubTab));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Converts the Lua result for one object argument into a List of PvPTeamerData from the
        /// net_msg namespace.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.PvPTeamerData> __Gen_Delegate_Imp1629(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The whole result value is handed to GetObject with the List type, so the translator
            // decides how its contents map into the list.
            System.Collections.Generic.List<game_common.net_msg.PvPTeamerData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.PvPTeamerData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.PvPTeamerData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two object arguments, both through PushAny, and one PvPTeamerScoreData result.
        /// </summary>
        public game_common.net_msg.PvPTeamerScoreData __Gen_Delegate_Imp1630(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            // nargs 2 matches the two PushAny calls above.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.PvPTeamerScoreData __gen_ret = (game_common.net_msg.PvPTeamerScoreData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.PvPTeamerScoreData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Single-argument form of the PvPTeamerScoreData call; it returns the same type from one
        /// object.
        /// </summary>
        public game_common.net_msg.PvPTeamerScoreData __Gen_Delegate_Imp1631(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.PvPTeamerScoreData __gen_ret = (game_common.net_msg.PvPTeamerScoreData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.PvPTeamerScoreData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three object arguments produce one SyncPvpKillTipsBase result.
        /// </summary>
        public SyncPvpKillTipsBase __Gen_Delegate_Imp1632(object p0, object p1, object p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            // nargs 3: the function sits at errFunc + 1 and the arguments at errFunc + 2 to
            // errFunc + 4.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SyncPvpKillTipsBase __gen_ret = (SyncPvpKillTipsBase)translator.GetObject(L, errFunc + 1, typeof(SyncPvpKillTipsBase));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Has no return value and mixes three kinds of push: objects through PushAny, the Vector2
        /// through its dedicated push, and the float through lua_pushnumber.
        /// </summary>
        public void __Gen_Delegate_Imp1633(object p0, object p1, UnityEngine.Vector2 p2, float p3, object p4)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // The Vector2 goes through the translator's Vector2-specific push, not the object
            // path.
            translator.PushUnityEngineVector2(L, p2);
            // The float is pushed as a plain Lua number.
            LuaAPI.lua_pushnumber(L, p3);
            translator.PushAny(L, p4);
            
            // Five arguments, one per push above, and no results. Example: with errFunc 4, the
            // arguments fill slots 6 to 10, and after the call the top is 4.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Removes the handler, since a call with 0 results leaves only the handler above the
            // old top.
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Uses the same push kinds as the previous void call but in a different order, and reads a
        /// UIEffect back. The push order must follow the parameter order p0 to p4.
        /// </summary>
        public UIEffect __Gen_Delegate_Imp1634(object p0, object p1, object p2, float p3, UnityEngine.Vector2 p4)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            translator.PushUnityEngineVector2(L, p4);
            
            // Five arguments and one result, so the UIEffect lands at errFunc + 1 like every
            // single-result call here.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UIEffect __gen_ret = (UIEffect)translator.GetObject(L, errFunc + 1, typeof(UIEffect));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Spreads a string array into separate Lua arguments instead of passing one table. The
        /// argument count therefore depends on the array length.
        /// </summary>
        public string __Gen_Delegate_Imp1635(string[] p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            // A null array pushes no arguments at all, so the function is called with none.
            if (p0 != null) {
                for (int __gen_array_i = 0; __gen_array_i < p0.Length; __gen_array_i++) {
                    // Each element becomes its own string argument, in array order.
                    LuaAPI.lua_pushstring(L, p0[__gen_array_i]);
                }
            }
            
            // nargs must equal the number of strings pushed: {"a","b"} gives 2, and both an empty
            // array and null give 0. Any other count would make pcall pick the wrong stack slot as
            // the function.
            int __gen_error = LuaAPI.lua_pcall(L, p0 == null ? 0 : p0.Length, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The string result is read straight from the Lua stack with lua_tostring rather than
            // through the translator.
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, returning a DeployItemInfo.
        /// </summary>
        public DeployItemInfo __Gen_Delegate_Imp1636(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DeployItemInfo __gen_ret = (DeployItemInfo)translator.GetObject(L, errFunc + 1, typeof(DeployItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments. Only the function sits above the handler, so nargs is 0.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> __Gen_Delegate_Imp1637()
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            // With nargs 0, the single result takes the function's slot at errFunc + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The Lua result is converted to a Dictionary<int, string> by the translator, based on
            // the requested type.
            System.Collections.Generic.Dictionary<int, string> __gen_ret = (System.Collections.Generic.Dictionary<int, string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, string>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The int p0 is the only argument, and the result is converted to a List&lt;string&gt;.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp1638(int p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            // The Lua function receives p0 as its first and only argument.
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an int and returns TaskConst.WhereDisplayProgress, read through the translator's
        /// typed Get rather than GetObject.
        /// </summary>
        public TaskConst.WhereDisplayProgress __Gen_Delegate_Imp1639(int p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Get fills a typed out variable directly, so no cast from object is needed for this
            // return type.
            TaskConst.WhereDisplayProgress __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns the TaskHelpManager the Lua function yields.
        /// </summary>
        public TaskHelpManager __Gen_Delegate_Imp1640()
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            TaskHelpManager __gen_ret = (TaskHelpManager)translator.GetObject(L, errFunc + 1, typeof(TaskHelpManager));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Has no return value and takes seven interleaved object and int arguments. Each goes
        /// through the push that matches its declared type.
        /// </summary>
        public void __Gen_Delegate_Imp1641(object p0, int p1, object p2, object p3, int p4, int p5, int p6)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            LuaAPI.xlua_pushinteger(L, p5);
            LuaAPI.xlua_pushinteger(L, p6);
            
            // nargs 7 counts every push from p0 to p6. With errFunc 4 they occupy slots 6 to 12
            // before the call.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Six arguments alternating object and int, with no return value.
        /// </summary>
        public void __Gen_Delegate_Imp1642(object p0, int p1, object p2, int p3, object p4, int p5)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            LuaAPI.xlua_pushinteger(L, p5);
            
            // nargs 6, results 0; the settop below then only has the handler to remove.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One object argument, with the result converted to the net_msg AcceptedTaskSync type.
        /// </summary>
        public game_common.net_msg.AcceptedTaskSync __Gen_Delegate_Imp1643(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.AcceptedTaskSync __gen_ret = (game_common.net_msg.AcceptedTaskSync)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.AcceptedTaskSync));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a dictionary from int to lists of TaskItemInfo; the translator builds the nested
        /// structure from the requested type.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TaskItemInfo>> __Gen_Delegate_Imp1644(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TaskItemInfo>> __gen_ret = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TaskItemInfo>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<TaskItemInfo>>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and two ints are passed, and a List&lt;ConfigTaskconfig&gt; comes back.
        /// </summary>
        public System.Collections.Generic.List<ConfigTaskconfig> __Gen_Delegate_Imp1645(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            // Three pushes after the function give nargs 3.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigTaskconfig> __gen_ret = (System.Collections.Generic.List<ConfigTaskconfig>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigTaskconfig>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to a List&lt;TalkData&gt;.
        /// </summary>
        public System.Collections.Generic.List<TalkData> __Gen_Delegate_Imp1646(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<TalkData> __gen_ret = (System.Collections.Generic.List<TalkData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TalkData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one int and returns a single TaskItemInfo.
        /// </summary>
        public TaskItemInfo __Gen_Delegate_Imp1647(int p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            TaskItemInfo __gen_ret = (TaskItemInfo)translator.GetObject(L, errFunc + 1, typeof(TaskItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns a single ConfigTaskconfig.
        /// </summary>
        public ConfigTaskconfig __Gen_Delegate_Imp1648()
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigTaskconfig __gen_ret = (ConfigTaskconfig)translator.GetObject(L, errFunc + 1, typeof(ConfigTaskconfig));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The int p0 is passed alone, and a List&lt;DeployItemInfo&gt; is returned.
        /// </summary>
        public System.Collections.Generic.List<DeployItemInfo> __Gen_Delegate_Imp1649(int p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<DeployItemInfo> __gen_ret = (System.Collections.Generic.List<DeployItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<DeployItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An int and an object are passed, and the result is read as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1650(int p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Like the array overload, the string comes straight from the stack and not through
            // GetObject.
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three-argument form of the string call: the int first, then two objects.
        /// </summary>
        public string __Gen_Delegate_Imp1651(int p0, object p1, object p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            // nargs 3, with the string result left at errFunc + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One int argument, with the result converted to a List&lt;TaskItemInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<TaskItemInfo> __Gen_Delegate_Imp1652(int p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<TaskItemInfo> __gen_ret = (System.Collections.Generic.List<TaskItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TaskItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and an int produce a List&lt;TalkData&gt;; it is the two-argument form of the
        /// earlier TalkData list call.
        /// </summary>
        public System.Collections.Generic.List<TalkData> __Gen_Delegate_Imp1653(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<TalkData> __gen_ret = (System.Collections.Generic.List<TalkData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TalkData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One int argument, returning a ConfigLimtask.
        /// </summary>
        public ConfigLimtask __Gen_Delegate_Imp1654(int p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigLimtask __gen_ret = (ConfigLimtask)translator.GetObject(L, errFunc + 1, typeof(ConfigLimtask));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and converts the result to a List&lt;MenuBtnInfo&gt;.
        /// </summary>
        public System.Collections.Generic.List<MenuBtnInfo> __Gen_Delegate_Imp1655()
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            // As with the other calls that take no arguments, only the function sits above the
            // handler, so nargs is 0.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<MenuBtnInfo> __gen_ret = (System.Collections.Generic.List<MenuBtnInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MenuBtnInfo>));
            // Cuts the stack back to its height before the call, popping the result and the
            // handler.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
    }
}
