/*
 * Lets C# call a Lua function through a fixed, typed signature. Each method invokes the Lua
 * function stored under luaReference with its arguments and turns the single result, if there is
 * one, into the declared C# type. Every method follows the same steps on the shared state
 * luaEnv.rawL: push the error handler from errorFuncRef, push the referenced function, push the
 * arguments, run lua_pcall, raise a C# exception on a nonzero status, read the result at errFunc +
 * 1, then set the stack back to errFunc - 1. The methods differ only in how many arguments they
 * take, their types, and how the result is read back. All of them share one Lua stack, so each
 * must leave it at the height it found it.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;
    
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the referenced Lua function with p0 and p1 and returns its one result as a List of
        /// StallItemSyncObj. Every later method repeats these steps, so the stack layout is traced
        /// here with numbers.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj> __Gen_Delegate_Imp1095(object p0, MobaMedicineType p1)
        {
            // L is the raw state used by every call on this luaEnv. The positions used below are
            // absolute indexes on its stack, not relative ones.
            System.IntPtr L = luaEnv.rawL;
            // load_error_func pushes the handler stored under errorFuncRef and returns its
            // absolute index. Example: if the stack already held 5 values, the handler lands at 6,
            // so errFunc is 6 and errFunc - 1 is 5, the height to restore at the end.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // lua_getref pushes the Lua function held under luaReference at errFunc + 1 (7 in the
            // example). It must come before the arguments, because lua_pcall expects the function
            // directly below them.
            LuaAPI.lua_getref(L, luaReference);
            // p0 is typed object, so PushAny has to choose the Lua form from the runtime value. It
            // lands at 8 in the example.
            translator.PushAny(L, p0);
            // p1 is an enum and goes through the translator's typed Push, landing at 9. The
            // argument count given to lua_pcall must equal the number of values pushed after the
            // function.
            translator.Push(L, p1);
            
            // lua_pcall pops the function and its 2 arguments and runs the function, with the
            // handler at errFunc catching any error. It adjusts the results to exactly 1, padding
            // with nil if none were returned. Results start in the slot the function held, so the
            // value ends up at errFunc + 1 (7).
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            // A nonzero status means the Lua side raised an error. It is reported through
            // ThrowExceptionFromError, which is given errFunc - 1, the stack height before this
            // method pushed anything.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the Lua value at errFunc + 1 toward the List type. The explicit
            // C# cast then throws InvalidCastException if the object that comes back is of another
            // type.
            System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj>));
            // Setting the top to errFunc - 1 drops both the result at 7 and the handler at 6,
            // leaving the original 5 values. The result must be read before this line, because its
            // slot is discarded here.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes the same arguments as Imp1095, with a different enum type for p1, but returns
        /// nothing to C#.
        /// </summary>
        public void __Gen_Delegate_Imp1096(object p0, WndHunteChangeJob.PageType p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            // nresults is 0, so lua_pcall discards every value the Lua function returns.
            // Afterwards the handler is the only slot above errFunc - 1, and there is nothing to
            // read back.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns the Lua result as a C# bool, converted directly rather than through the
        /// translator.
        /// </summary>
        public bool __Gen_Delegate_Imp1097(object p0, HuntJobType p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean gives false only for nil and false. A Lua function that returns
            // nothing, padded to nil, therefore yields false, and any other value, including 0 or
            // an empty string, yields true.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one argument and returns a List of InceptionRankData.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.InceptionRankData> __Gen_Delegate_Imp1098(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // With a single argument, nargs is 1. The result still lands at errFunc + 1, because
            // its position comes from the function slot, not from the argument count. Example:
            // errFunc 6, function 7, p0 8, and after the call the value is at 7.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.InceptionRankData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.InceptionRankData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.InceptionRankData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-argument layout as Imp1098, but the result is read as a single
        /// InceptionRankData instead of a list.
        /// </summary>
        public game_common.net_msg.InceptionRankData __Gen_Delegate_Imp1099(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast applies to whatever GetObject returns, so a Lua result of the wrong shape
            // surfaces here as a C# cast failure.
            game_common.net_msg.InceptionRankData __gen_ret = (game_common.net_msg.InceptionRankData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.InceptionRankData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns a list of int lists.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> __Gen_Delegate_Imp1100(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The int is pushed straight onto the stack with xlua_pushinteger, without going
            // through the translator that handles object and enum arguments.
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The whole nested list is produced by one GetObject call for the outer List type. No
            // per-element reading happens in this method.
            System.Collections.Generic.List<System.Collections.Generic.List<int>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.List<int>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.List<int>>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and a bool and returns a List of ConfigInceptionreward.
        /// </summary>
        public System.Collections.Generic.List<ConfigInceptionreward> __Gen_Delegate_Imp1101(object p0, bool p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The bool goes on the stack as a native Lua boolean through lua_pushboolean, so the
            // Lua side receives true or false rather than a wrapped object.
            LuaAPI.lua_pushboolean(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigInceptionreward> __gen_ret = (System.Collections.Generic.List<ConfigInceptionreward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigInceptionreward>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns a single ConfigInceptionreward. The stack layout
        /// is the same as in Imp1100.
        /// </summary>
        public ConfigInceptionreward __Gen_Delegate_Imp1102(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result slot is errFunc + 1 even though two arguments were pushed, because
            // lua_pcall removes the arguments and places results where the function was.
            ConfigInceptionreward __gen_ret = (ConfigInceptionreward)translator.GetObject(L, errFunc + 1, typeof(ConfigInceptionreward));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The one-argument variant returning a single ConfigInceptionreward.
        /// </summary>
        public ConfigInceptionreward __Gen_Delegate_Imp1103(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // Arguments 1 and results 1. Passing errFunc as the handler index lets Lua run the
            // handler before the stack unwinds on error.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigInceptionreward __gen_ret = (ConfigInceptionreward)translator.GetObject(L, errFunc + 1, typeof(ConfigInceptionreward));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterGuildManorActivityStatusHelper. Its layout matches
        /// Imp1098.
        /// </summary>
        public InterGuildManorActivityStatusHelper __Gen_Delegate_Imp1104(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The object is read while the result still sits on the stack. The lua_settop call
            // after it removes that slot.
            InterGuildManorActivityStatusHelper __gen_ret = (InterGuildManorActivityStatusHelper)translator.GetObject(L, errFunc + 1, typeof(InterGuildManorActivityStatusHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterGuildManorInfoHelper, using the same push, call and
        /// read steps as the other one-argument methods.
        /// </summary>
        public InterGuildManorInfoHelper __Gen_Delegate_Imp1105(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // If the Lua function returned nothing, the slot holds nil padded in by lua_pcall, and
            // GetObject reads from that nil slot.
            InterGuildManorInfoHelper __gen_ret = (InterGuildManorInfoHelper)translator.GetObject(L, errFunc + 1, typeof(InterGuildManorInfoHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterGuildManorFightInfoHelper.
        /// </summary>
        public InterGuildManorFightInfoHelper __Gen_Delegate_Imp1106(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The read position is fixed at errFunc + 1 and does not depend on how many values the
            // Lua function actually returned, because lua_pcall was told to keep exactly one.
            InterGuildManorFightInfoHelper __gen_ret = (InterGuildManorFightInfoHelper)translator.GetObject(L, errFunc + 1, typeof(InterGuildManorFightInfoHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterGuildManorRewardHelper.
        /// </summary>
        public InterGuildManorRewardHelper __Gen_Delegate_Imp1107(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The type passed to GetObject and the cast target are the same type. If one is
            // changed, the other must be changed with it.
            InterGuildManorRewardHelper __gen_ret = (InterGuildManorRewardHelper)translator.GetObject(L, errFunc + 1, typeof(InterGuildManorRewardHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterGuildManorActivityStatusVo.
        /// </summary>
        public InterGuildManorActivityStatusVo __Gen_Delegate_Imp1108(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            InterGuildManorActivityStatusVo __gen_ret = (InterGuildManorActivityStatusVo)translator.GetObject(L, errFunc + 1, typeof(InterGuildManorActivityStatusVo));
            // Restoring to errFunc - 1 rather than to a fixed count keeps the method correct
            // whatever depth the caller's stack had on entry.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns the same InterGuildManorActivityStatusVo as Imp1108, but also passes an
        /// InterGuildManorActivityStatus enum as a second argument.
        /// </summary>
        public InterGuildManorActivityStatusVo __Gen_Delegate_Imp1109(object p0, InterGuildManorActivityStatus p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The enum goes through translator.Push like the enums in Imp1095 and Imp1096, making
            // 2 values after the function to match nargs 2.
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            InterGuildManorActivityStatusVo __gen_ret = (InterGuildManorActivityStatusVo)translator.GetObject(L, errFunc + 1, typeof(InterGuildManorActivityStatusVo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same arguments as Imp1109, but the result is read as a C# int.
        /// </summary>
        public int __Gen_Delegate_Imp1110(object p0, InterGuildManorActivityStatus p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_tointeger reads the result slot directly as an integer. Unlike the object
            // reads, there is no translator lookup or cast, and the plain int is returned as is.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns a List of InterGuildVo.
        /// </summary>
        public System.Collections.Generic.List<InterGuildVo> __Gen_Delegate_Imp1111(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The list is produced by the translator from the Lua value. The Lua side has to
            // return something the translator can turn into this List type.
            System.Collections.Generic.List<InterGuildVo> __gen_ret = (System.Collections.Generic.List<InterGuildVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterGuildVo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns a List of InterGuildManorRewardVo.
        /// </summary>
        public System.Collections.Generic.List<InterGuildManorRewardVo> __Gen_Delegate_Imp1112(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // p1 is the second value after the function, so nargs is 2 below.
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<InterGuildManorRewardVo> __gen_ret = (System.Collections.Generic.List<InterGuildManorRewardVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterGuildManorRewardVo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterServiceBossInfoHelper.
        /// </summary>
        public InterServiceBossInfoHelper __Gen_Delegate_Imp1113(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Result position example: if the caller's stack held 0 values, errFunc is 1, the
            // function and then the result are at 2, and settop(0) empties the stack again.
            InterServiceBossInfoHelper __gen_ret = (InterServiceBossInfoHelper)translator.GetObject(L, errFunc + 1, typeof(InterServiceBossInfoHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterServiceStatueHelper, using the standard
        /// one-argument sequence.
        /// </summary>
        public InterServiceStatueHelper __Gen_Delegate_Imp1114(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The read and the cast happen before lua_settop, which is required because that call
            // removes the result slot.
            InterServiceStatueHelper __gen_ret = (InterServiceStatueHelper)translator.GetObject(L, errFunc + 1, typeof(InterServiceStatueHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns an InterServiceBossReliveHelper.
        /// </summary>
        public InterServiceBossReliveHelper __Gen_Delegate_Imp1115(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // This follows the same read-then-restore order as every other method that returns a
            // value.
            InterServiceBossReliveHelper __gen_ret = (InterServiceBossReliveHelper)translator.GetObject(L, errFunc + 1, typeof(InterServiceBossReliveHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns a List of InterServiceBossInfoVo.
        /// </summary>
        public System.Collections.Generic.List<InterServiceBossInfoVo> __Gen_Delegate_Imp1116(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Imp1118 returns this same list type but takes an extra int. The two differ only in
            // the argument count given to lua_pcall.
            System.Collections.Generic.List<InterServiceBossInfoVo> __gen_ret = (System.Collections.Generic.List<InterServiceBossInfoVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterServiceBossInfoVo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns one InterServiceBossInfoVo.
        /// </summary>
        public InterServiceBossInfoVo __Gen_Delegate_Imp1117(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // A single InterServiceBossInfoVo is requested here, not the list type that Imp1116
            // and Imp1118 return.
            InterServiceBossInfoVo __gen_ret = (InterServiceBossInfoVo)translator.GetObject(L, errFunc + 1, typeof(InterServiceBossInfoVo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns a List of InterServiceBossInfoVo.
        /// </summary>
        public System.Collections.Generic.List<InterServiceBossInfoVo> __Gen_Delegate_Imp1118(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            // Two arguments and one result. If it errors, the exception path receives errFunc - 1
            // as in the other methods.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<InterServiceBossInfoVo> __gen_ret = (System.Collections.Generic.List<InterServiceBossInfoVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterServiceBossInfoVo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns a List of float.
        /// </summary>
        public System.Collections.Generic.List<float> __Gen_Delegate_Imp1119(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The float list goes through the same GetObject and cast path as the lists of object
            // types.
            System.Collections.Generic.List<float> __gen_ret = (System.Collections.Generic.List<float>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<float>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a WorldBossStatus read by the translator's typed Get overload instead of
        /// GetObject.
        /// </summary>
        public WorldBossStatus __Gen_Delegate_Imp1120(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The out overload of Get fills the result from the Lua value without a cast from
            // object. The variable is declared and filled on the same line.
            WorldBossStatus __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and a WorldBossStatus and returns nothing. It pairs with the read in
        /// Imp1120 by using the typed Push for the same type.
        /// </summary>
        public void __Gen_Delegate_Imp1121(object p0, WorldBossStatus p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            // nresults is 0, so anything the Lua function returns is dropped by lua_pcall, and
            // lua_settop then only has to remove the handler.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Takes one object and returns a List of InterServiceStatueVo.
        /// </summary>
        public System.Collections.Generic.List<InterServiceStatueVo> __Gen_Delegate_Imp1122(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The list returned here is whatever object the translator yields for the Lua result.
            System.Collections.Generic.List<InterServiceStatueVo> __gen_ret = (System.Collections.Generic.List<InterServiceStatueVo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InterServiceStatueVo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and two ints and returns one InterServiceStatueVo.
        /// </summary>
        public InterServiceStatueVo __Gen_Delegate_Imp1123(object p0, int p1, int p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            // The two ints follow p0 in order. Example with errFunc 6: function 7, p0 8, p1 9, p2
            // 10, which is why nargs is 3.
            LuaAPI.xlua_pushinteger(L, p2);
            
            // After the call the three arguments and the function are gone, and the one result is
            // at 7, or errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            InterServiceStatueVo __gen_ret = (InterServiceStatueVo)translator.GetObject(L, errFunc + 1, typeof(InterServiceStatueVo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same as Imp1123 but with one int, so nargs drops to 2. The result slot stays the same.
        /// </summary>
        public InterServiceStatueVo __Gen_Delegate_Imp1124(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The InterServiceStatueVo result is read from errFunc + 1, exactly as in Imp1123.
            InterServiceStatueVo __gen_ret = (InterServiceStatueVo)translator.GetObject(L, errFunc + 1, typeof(InterServiceStatueVo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns a ConfigInterservicestatue.
        /// </summary>
        public ConfigInterservicestatue __Gen_Delegate_Imp1125(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The config object is converted and cast before the stack is cut back below it.
            ConfigInterservicestatue __gen_ret = (ConfigInterservicestatue)translator.GetObject(L, errFunc + 1, typeof(ConfigInterservicestatue));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns a SoulTowerVOHelper.
        /// </summary>
        public SoulTowerVOHelper __Gen_Delegate_Imp1126(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The helper is read from errFunc + 1 as in every one-result method.
            SoulTowerVOHelper __gen_ret = (SoulTowerVOHelper)translator.GetObject(L, errFunc + 1, typeof(SoulTowerVOHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and two ints and returns one SoulTowerLevelVO. Its layout matches
        /// Imp1123.
        /// </summary>
        public SoulTowerLevelVO __Gen_Delegate_Imp1127(object p0, int p1, int p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            // nargs 3 must match p0, p1 and p2. A mismatch would pass the function to Lua as an
            // argument, or leave arguments on the stack.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SoulTowerLevelVO __gen_ret = (SoulTowerLevelVO)translator.GetObject(L, errFunc + 1, typeof(SoulTowerLevelVO));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns a List of SoulTowerLevelVO.
        /// </summary>
        public System.Collections.Generic.List<SoulTowerLevelVO> __Gen_Delegate_Imp1128(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The list of SoulTowerLevelVO is read before the stack is restored to errFunc - 1.
            System.Collections.Generic.List<SoulTowerLevelVO> __gen_ret = (System.Collections.Generic.List<SoulTowerLevelVO>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SoulTowerLevelVO>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns one SoulTowerLevelVO. It shares the argument
        /// shape of Imp1128 but returns a single item.
        /// </summary>
        public SoulTowerLevelVO __Gen_Delegate_Imp1129(object p0, int p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast target is SoulTowerLevelVO, not the list type that Imp1128 reads.
            SoulTowerLevelVO __gen_ret = (SoulTowerLevelVO)translator.GetObject(L, errFunc + 1, typeof(SoulTowerLevelVO));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns a SoulTowerLevelVO, with no int arguments, unlike Imp1127
        /// and Imp1129.
        /// </summary>
        public SoulTowerLevelVO __Gen_Delegate_Imp1130(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With one argument the layout is handler at errFunc, then the result at errFunc + 1
            // once lua_pcall returns.
            SoulTowerLevelVO __gen_ret = (SoulTowerLevelVO)translator.GetObject(L, errFunc + 1, typeof(SoulTowerLevelVO));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes one object and returns a ConfigSoulstower.
        /// </summary>
        public ConfigSoulstower __Gen_Delegate_Imp1131(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The ConfigSoulstower result comes through GetObject and a cast like the other object
            // results.
            ConfigSoulstower __gen_ret = (ConfigSoulstower)translator.GetObject(L, errFunc + 1, typeof(ConfigSoulstower));
            // Restoring to errFunc - 1 removes the result and the handler, leaving the caller's
            // stack as it was.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
}
