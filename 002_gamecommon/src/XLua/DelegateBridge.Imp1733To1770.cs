/*
 * Each method here calls one Lua function, the one held by luaReference, with the C# arguments it
 * receives, and for a non-void method converts the single Lua result back to the declared C# type.
 * Every method follows the same order: push the error handler from errorFuncRef, push the
 * referenced function, push each argument with a pusher chosen by its C# type, run lua_pcall with
 * the argument count and zero or one result, then cut the stack back to its height on entry. The
 * methods share the luaEnv's raw state and translator. Inside each call, the errFunc index fixes
 * both where a result lands (errFunc + 1) and where the stack is restored to (errFunc - 1). A
 * nonzero lua_pcall status is handed to luaEnv.ThrowExceptionFromError.
 */
using System;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with two arguments and asks for no result. The object
        /// p0 goes through PushAny, while p1, a StallNewSellType enum value, goes through
        /// translator.Push.
        /// </summary>
        public void __Gen_Delegate_Imp1733(object p0, global::StallNewSellType p1)
        {
            // rawL is the raw state pointer that every stack call below works on.
            RealStatePtr L = luaEnv.rawL;
            // load_error_func leaves the handler on the stack at index errFunc and returns that
            // index. Worked example: with 5 slots in use on entry, the handler lands at 6, so
            // errFunc = 6 and errFunc - 1 = 5 is the entry height.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function pushed here sits at errFunc + 1 (7 in the example), directly above the
            // handler and below its arguments, which is the layout lua_pcall expects.
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            // lua_pcall(L, 2, 0, errFunc) pops the function and both arguments (slots 7 to 9) and
            // keeps no results. The errFunc index makes Lua run the handler on a runtime error, so
            // the handler must stay below the function.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            // A nonzero status means the Lua call failed. ThrowExceptionFromError is passed the
            // entry height errFunc - 1, not the handler index.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Cutting back to errFunc - 1 removes the handler, so the stack returns to its entry
            // height. Without it, one slot would be left behind on every call.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Same shape as the two-argument form, plus a trailing object. The count given to
        /// lua_pcall must match the three pushes, because Lua takes the arguments from the top
        /// nargs slots.
        /// </summary>
        public void __Gen_Delegate_Imp1734(object p0, global::StallNewSellType p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            // With 3 arguments, the function is at errFunc + 1 and the arguments fill errFunc + 2
            // to errFunc + 4 (8 to 10 in the example).
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes a MarketItemState enum value as the second argument through translator.Push; the
        /// caller gets no return value.
        /// </summary>
        public void __Gen_Delegate_Imp1735(object p0, global::MarketItemState p1)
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
        /// The first method here that returns a value. It passes an object and an int and reads one
        /// result back as MarketBatchBuyItem.
        /// </summary>
        public global::MarketBatchBuyItem __Gen_Delegate_Imp1736(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The int argument is pushed with xlua_pushinteger, so Lua receives it as a number,
            // not as a wrapped C# object.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            // nresults = 1 makes Lua leave exactly one value where the function was. It pads with
            // nil if the Lua function returns nothing and drops any extra values.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is read at errFunc + 1 before the stack is cut, which is slot 7 when
            // errFunc = 6. The cast throws InvalidCastException if GetObject hands back an object
            // of another type.
            global::MarketBatchBuyItem __gen_ret = (global::MarketBatchBuyItem)translator.GetObject(L, errFunc + 1, typeof(global::MarketBatchBuyItem));
            // Cutting to errFunc - 1 drops both the result slot and the handler, so the value must
            // be captured in __gen_ret first. Reading it after this line would read a discarded
            // slot.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One argument, one result: lua_pcall(L, 1, 1) replaces the function and p0 with a single
        /// value at errFunc + 1, which is read as StallOnSaleItemInfo.
        /// </summary>
        public global::StallOnSaleItemInfo __Gen_Delegate_Imp1737(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::StallOnSaleItemInfo __gen_ret = (global::StallOnSaleItemInfo)translator.GetObject(L, errFunc + 1, typeof(global::StallOnSaleItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The two ints follow p0 in declaration order, and Lua receives them as its second and
        /// third parameters, so swapping the pushes would swap their meaning.
        /// </summary>
        public global::ConfigCareertransfer __Gen_Delegate_Imp1738(object p0, int p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            // Three arguments in and one result out; the result still lands at errFunc + 1,
            // because its slot depends only on where the function sat, not on the argument count.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ConfigCareertransfer __gen_ret = (global::ConfigCareertransfer)translator.GetObject(L, errFunc + 1, typeof(global::ConfigCareertransfer));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments in, one out. The 4 passed to lua_pcall covers p0 plus the three integers.
        /// </summary>
        public global::ConfigCareertransferinfo __Gen_Delegate_Imp1739(object p0, int p1, int p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The value at errFunc + 1 is converted for ConfigCareertransferinfo; the explicit
            // cast only narrows the object that GetObject returns.
            global::ConfigCareertransferinfo __gen_ret = (global::ConfigCareertransferinfo)translator.GetObject(L, errFunc + 1, typeof(global::ConfigCareertransferinfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a generic List. GetObject is asked for the closed List type, and the cast then
        /// narrows its object result to that same type.
        /// </summary>
        public System.Collections.Generic.List<global::ConfigCareertransferinfo> __Gen_Delegate_Imp1740(object p0, int p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<global::ConfigCareertransferinfo> __gen_ret = (System.Collections.Generic.List<global::ConfigCareertransferinfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::ConfigCareertransferinfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Uses three pushers in one call: PushAny for the object, translator.Push for the
        /// TransferTipType enum, and xlua_pushinteger for each int. It passes four arguments and
        /// asks for no results.
        /// </summary>
        public void __Gen_Delegate_Imp1741(object p0, global::TransferTipType p1, int p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            
            // nresults 0 means nothing is left above the handler after a successful call, so the
            // following lua_settop removes only the handler.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes no arguments, so only the function is pushed and lua_pcall gets nargs 0.
        /// </summary>
        public System.Collections.Generic.List<global::ConfigItemBase> __Gen_Delegate_Imp1742()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            // With errFunc = 6, the function is at 7 and is also the stack top. After the call,
            // the single result replaces it at 7, which is errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<global::ConfigItemBase> __gen_ret = (System.Collections.Generic.List<global::ConfigItemBase>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::ConfigItemBase>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The first parameter is an int rather than an object, so no PushAny appears. The
        /// Monster_Logic_State enum goes through translator.Push last.
        /// </summary>
        public void __Gen_Delegate_Imp1743(int p0, uint p1, global::Monster_Logic_State p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            // The uint gets its own pusher. Routing it through the int pusher would need an
            // unchecked cast that turns values above int.MaxValue negative, for example 3000000000
            // would become -1294967296.
            LuaDLL.Lua.xlua_pushuint(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Both arguments are objects pushed with PushAny, and the single result is read as
        /// SDropItemInfo from the game_common.net_msg namespace.
        /// </summary>
        public game_common.net_msg.SDropItemInfo __Gen_Delegate_Imp1744(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.SDropItemInfo __gen_ret = (game_common.net_msg.SDropItemInfo)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.SDropItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 plus three ints, with a List of int as the result; the four pushes match the nargs of
        /// 4 in lua_pcall.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp1745(object p0, int p1, int p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // If the Lua value converts to a List of int, the caller receives it as is; any
            // reshaping of the Lua value happens inside GetObject.
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two object arguments with one TreasureCell result, following the same handler, function,
        /// arguments and lua_pcall order as every method here.
        /// </summary>
        public global::TreasureCell __Gen_Delegate_Imp1746(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::TreasureCell __gen_ret = (global::TreasureCell)translator.GetObject(L, errFunc + 1, typeof(global::TreasureCell));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same return type as the two-argument SDropItemInfo method, but with one argument. The
        /// result slot is still errFunc + 1.
        /// </summary>
        public game_common.net_msg.SDropItemInfo __Gen_Delegate_Imp1747(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.SDropItemInfo __gen_ret = (game_common.net_msg.SDropItemInfo)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.SDropItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes a HardType enum value through translator.Push after the object p0; no result is
        /// read.
        /// </summary>
        public void __Gen_Delegate_Imp1748(object p0, global::HardType p1)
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
        /// An object and two ints in, one ConfigTrialbox out; the ints are pushed in parameter
        /// order.
        /// </summary>
        public global::ConfigTrialbox __Gen_Delegate_Imp1749(object p0, int p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ConfigTrialbox __gen_ret = (global::ConfigTrialbox)translator.GetObject(L, errFunc + 1, typeof(global::ConfigTrialbox));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a List of ShowLoveInfo built from the single Lua result; p1 is passed to Lua as
        /// an integer.
        /// </summary>
        public System.Collections.Generic.List<global::ShowLoveInfo> __Gen_Delegate_Imp1750(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<global::ShowLoveInfo> __gen_ret = (System.Collections.Generic.List<global::ShowLoveInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::ShowLoveInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Six arguments, the largest count in this group. With errFunc = 6 the function is at 7
        /// and the arguments fill slots 8 to 13, which lua_pcall pops as nargs 6.
        /// </summary>
        public void __Gen_Delegate_Imp1751(object p0, uint p1, uint p2, object p3, object p4, object p5)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Both uint arguments use xlua_pushuint, keeping the unsigned C# type at the boundary;
            // the three trailing objects go through PushAny.
            LuaDLL.Lua.xlua_pushuint(L, p1);
            LuaDLL.Lua.xlua_pushuint(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            translator.PushAny(L, p5);
            
            // No results are requested, so after a successful call the stack top is errFunc again,
            // and lua_settop drops the handler.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// A single object in and a single ShowLoveInfo out. It shares its element type with the
        /// List-returning method above but reads one value, not a list.
        /// </summary>
        public global::ShowLoveInfo __Gen_Delegate_Imp1752(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ShowLoveInfo __gen_ret = (global::ShowLoveInfo)translator.GetObject(L, errFunc + 1, typeof(global::ShowLoveInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, and the result is converted to ValentineDayModel from the slot at
        /// errFunc + 1.
        /// </summary>
        public global::ValentineDayModel __Gen_Delegate_Imp1753(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ValentineDayModel __gen_ret = (global::ValentineDayModel)translator.GetObject(L, errFunc + 1, typeof(global::ValentineDayModel));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an ActiveType enum value through translator.Push after the object p0; it returns
        /// nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1754(object p0, global::ActiveType p1)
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
        /// One object in; the single result is read back as ReceviewListView.
        /// </summary>
        public global::ReceviewListView __Gen_Delegate_Imp1755(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ReceviewListView __gen_ret = (global::ReceviewListView)translator.GetObject(L, errFunc + 1, typeof(global::ReceviewListView));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the single result is read back as ShowLoveView.
        /// </summary>
        public global::ShowLoveView __Gen_Delegate_Imp1756(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ShowLoveView __gen_ret = (global::ShowLoveView)translator.GetObject(L, errFunc + 1, typeof(global::ShowLoveView));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns one ConfigVeins from a call with an object and one int.
        /// </summary>
        public global::ConfigVeins __Gen_Delegate_Imp1757(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ConfigVeins __gen_ret = (global::ConfigVeins)translator.GetObject(L, errFunc + 1, typeof(global::ConfigVeins));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns ConfigVeins like the previous method but passes two ints, so lua_pcall gets
        /// nargs 3 instead of 2.
        /// </summary>
        public global::ConfigVeins __Gen_Delegate_Imp1758(object p0, int p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ConfigVeins __gen_ret = (global::ConfigVeins)translator.GetObject(L, errFunc + 1, typeof(global::ConfigVeins));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same inputs as the one-int ConfigVeins method, but the single result is read as a List
        /// of ConfigVeins.
        /// </summary>
        public System.Collections.Generic.List<global::ConfigVeins> __Gen_Delegate_Imp1759(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<global::ConfigVeins> __gen_ret = (System.Collections.Generic.List<global::ConfigVeins>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::ConfigVeins>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The Vector4 struct goes through the translator's dedicated Vector4 pusher instead of the
        /// object-taking PushAny. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1760(object p0, int p1, UnityEngine.Vector4 p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.PushUnityEngineVector4(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Same layout as the Vector4 method, with p2 pushed by the Vector2-specific translator
        /// method.
        /// </summary>
        public void __Gen_Delegate_Imp1761(object p0, int p1, UnityEngine.Vector2 p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One object in; the single result is read as WhoIsKingRankHelper.
        /// </summary>
        public global::WhoIsKingRankHelper __Gen_Delegate_Imp1762(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::WhoIsKingRankHelper __gen_ret = (global::WhoIsKingRankHelper)translator.GetObject(L, errFunc + 1, typeof(global::WhoIsKingRankHelper));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the single result is read as WhoIsKingRewardHelper.
        /// </summary>
        public global::WhoIsKingRewardHelper __Gen_Delegate_Imp1763(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::WhoIsKingRewardHelper __gen_ret = (global::WhoIsKingRewardHelper)translator.GetObject(L, errFunc + 1, typeof(global::WhoIsKingRewardHelper));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the single result is read as WhoIsKingBattleInfoVo.
        /// </summary>
        public global::WhoIsKingBattleInfoVo __Gen_Delegate_Imp1764(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::WhoIsKingBattleInfoVo __gen_ret = (global::WhoIsKingBattleInfoVo)translator.GetObject(L, errFunc + 1, typeof(global::WhoIsKingBattleInfoVo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and an int in; one ConfigKingreward out.
        /// </summary>
        public global::ConfigKingreward __Gen_Delegate_Imp1765(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ConfigKingreward __gen_ret = (global::ConfigKingreward)translator.GetObject(L, errFunc + 1, typeof(global::ConfigKingreward));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The first parameter is typed as WhoIsKingBattleResultRewardVo rather than object, so it
        /// goes through translator.Push, followed by two ints; it returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1766(global::WhoIsKingBattleResultRewardVo p0, int p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// An object and an int in; one RuneBuyData result from the game_common.net_msg namespace.
        /// </summary>
        public game_common.net_msg.RuneBuyData __Gen_Delegate_Imp1767(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.RuneBuyData __gen_ret = (game_common.net_msg.RuneBuyData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.RuneBuyData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in; the single result is read as a List of ConfigWingconfig.
        /// </summary>
        public System.Collections.Generic.List<global::ConfigWingconfig> __Gen_Delegate_Imp1768(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<global::ConfigWingconfig> __gen_ret = (System.Collections.Generic.List<global::ConfigWingconfig>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::ConfigWingconfig>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same return type as the one-argument form, with an int and a bool added after p0.
        /// </summary>
        public System.Collections.Generic.List<global::ConfigWingconfig> __Gen_Delegate_Imp1769(object p0, int p1, bool p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // The bool is pushed with lua_pushboolean, so Lua sees a true or false value, not a
            // number.
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<global::ConfigWingconfig> __gen_ret = (System.Collections.Generic.List<global::ConfigWingconfig>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<global::ConfigWingconfig>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and an int in; a single ConfigWingconfig out, read at errFunc + 1 before the
        /// stack is cut back to errFunc - 1.
        /// </summary>
        public global::ConfigWingconfig __Gen_Delegate_Imp1770(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            global::ConfigWingconfig __gen_ret = (global::ConfigWingconfig)translator.GetObject(L, errFunc + 1, typeof(global::ConfigWingconfig));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
    }
}
