/*
 * Lets C# code call one Lua function, held as a registry reference in the luaReference field,
 * through strongly typed methods, each matching one delegate signature. Every method follows the
 * same steps: push the error handler named by errorFuncRef, push the referenced function, push the
 * arguments in parameter order, run lua_pcall, convert any result found just above the handler,
 * then cut the stack back to its height before the call. All methods share one Lua stack through
 * luaEnv, so on success each must leave that stack exactly as it found it, which the final
 * lua_settop does. The methods differ only in argument count, in how each argument type is pushed,
 * and in how results are read back.
 */
using System;
using System.Collections.Generic;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes one object argument and expects one Lua result, which the translator converts to
        /// MsgSyncMobaBattlePlayerData and the code casts. The stack layout traced in the comments
        /// below holds for every method in the class.
        /// </summary>
        public game_common.net_msg.MsgSyncMobaBattlePlayerData __Gen_Delegate_Imp1279(object p0)
        {
            // The raw state pointer addresses the single Lua stack that every call on this
            // environment shares.
            RealStatePtr L = luaEnv.rawL;
            // Pushes the message handler and returns its stack index, and every other position in
            // the method is computed from it. Example: with 3 values already on the stack, the
            // handler sits at 4, the function at 5 and p0 at 6.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function must be pushed below its arguments, because lua_pcall takes the callee
            // from the slot just under the top nargs values.
            LuaDLL.Lua.lua_getref(L, luaReference);
            // The parameter is typed object, so PushAny picks the Lua representation from the
            // runtime type of p0.
            translator.PushAny(L, p0);
            
            // Asks for exactly one result. Lua pads with nil if the function returns nothing and
            // drops any extra values. On error, the handler at errFunc runs before the status
            // comes back.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            // A nonzero status means the Lua function raised an error. The exception is raised
            // with the stack height from before the handler was pushed.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The call replaces the function and argument slots with the results, so the single
            // result sits at errFunc + 1. In the trace above that is index 5, the slot the
            // function used to hold.
            game_common.net_msg.MsgSyncMobaBattlePlayerData __gen_ret = (game_common.net_msg.MsgSyncMobaBattlePlayerData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MsgSyncMobaBattlePlayerData));
            // Setting the top to errFunc - 1 removes the result and the handler and brings the
            // example stack back to 3 entries. Without this, every call would leave two values
            // behind and the stack would keep growing.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-argument shape, but the result is read with the generic Get overload into an
        /// out variable instead of GetObject plus a cast.
        /// </summary>
        public MobaFightState __Gen_Delegate_Imp1280(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Get<MobaFightState> writes the converted value at errFunc + 1 straight into
            // __gen_ret, and the declaration and the call share one line.
            MobaFightState __gen_ret;translator.Get<MobaFightState>(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls the Lua function with two arguments and takes no result.
        /// </summary>
        public void __Gen_Delegate_Imp1281(object p0, MobaStatus p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // p1 has a concrete static type, so it goes through the typed Push overload instead of
            // PushAny.
            translator.Push(L, p1);
                
            // nresults is 0, so whatever the Lua function returns is thrown away and nothing is
            // left above the handler after the call.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Because there are no results, this only pops the handler and restores the caller's
            // stack height.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Sends an object and a uint and reads a single integer result back.
        /// </summary>
        public int __Gen_Delegate_Imp1282(object p0, uint p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // uint arguments are pushed with xlua_pushuint and never pass through the translator.
            LuaDLL.Lua.xlua_pushuint(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The one result at errFunc + 1 is read as an integer directly from the stack slot.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes the same argument types as the method above, but converts the result to
        /// MobaTeamerData through the translator.
        /// </summary>
        public game_common.net_msg.MobaTeamerData __Gen_Delegate_Imp1283(object p0, uint p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MobaTeamerData __gen_ret = (game_common.net_msg.MobaTeamerData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MobaTeamerData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments: two objects pushed with PushAny, then a uint. Lua receives them as its
        /// first, second and third parameters, in that order.
        /// </summary>
        public game_common.net_msg.MobaTeamerData __Gen_Delegate_Imp1284(object p0, object p1, uint p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushuint(L, p2);
                
            // nargs is 3 to match the three pushes. If the count were lower, lua_pcall would take
            // one of the pushed arguments as the function to call.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MobaTeamerData __gen_ret = (game_common.net_msg.MobaTeamerData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MobaTeamerData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, and the single result is converted to List&lt;MobaEquipNode&gt;.
        /// </summary>
        public List<MobaEquipNode> __Gen_Delegate_Imp1285(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            List<MobaEquipNode> __gen_ret = (List<MobaEquipNode>)translator.GetObject(L, errFunc + 1, typeof(List<MobaEquipNode>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Handles a ref parameter: the dictionary is passed to Lua, and the function's single
        /// return value is written back into p2 for the caller.
        /// </summary>
        public void __Gen_Delegate_Imp1286(object p0, object p1, ref System.Collections.Generic.Dictionary<MobaEquipNode, int> p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // The dictionary's static type is known, so it goes through the typed Push overload.
            translator.Push(L, p2);
                
            // One result is requested even though the method returns void, because that result
            // becomes the new value of the ref parameter.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The caller's variable is reassigned from the converted value at errFunc + 1, not
            // left as it was passed in.
            p2 = (System.Collections.Generic.Dictionary<MobaEquipNode, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<MobaEquipNode, int>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two object arguments, pushed in parameter order, with a List&lt;MobaEquipNode&gt;
        /// result.
        /// </summary>
        public List<MobaEquipNode> __Gen_Delegate_Imp1287(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            List<MobaEquipNode> __gen_ret = (List<MobaEquipNode>)translator.GetObject(L, errFunc + 1, typeof(List<MobaEquipNode>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// No arguments, so the function is the only value above the handler and nargs is 0.
        /// </summary>
        public game_common.net_msg.SyncMap __Gen_Delegate_Imp1288()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            // With zero arguments the result still lands at errFunc + 1, the slot the function
            // occupied before the call.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.SyncMap __gen_ret = (game_common.net_msg.SyncMap)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.SyncMap));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Zero-argument call whose single result is converted to MobaPrepareVo.
        /// </summary>
        public MobaPrepareVo __Gen_Delegate_Imp1289()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MobaPrepareVo __gen_ret = (MobaPrepareVo)translator.GetObject(L, errFunc + 1, typeof(MobaPrepareVo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to MobaResultInfo.
        /// </summary>
        public MobaResultInfo __Gen_Delegate_Imp1290(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MobaResultInfo __gen_ret = (MobaResultInfo)translator.GetObject(L, errFunc + 1, typeof(MobaResultInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to a list of MobaBattleReportInfo.
        /// </summary>
        public List<game_common.net_msg.MobaBattleReportInfo> __Gen_Delegate_Imp1291(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            List<game_common.net_msg.MobaBattleReportInfo> __gen_ret = (List<game_common.net_msg.MobaBattleReportInfo>)translator.GetObject(L, errFunc + 1, typeof(List<game_common.net_msg.MobaBattleReportInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to a single MobaBattleReportInfo.
        /// </summary>
        public game_common.net_msg.MobaBattleReportInfo __Gen_Delegate_Imp1292(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MobaBattleReportInfo __gen_ret = (game_common.net_msg.MobaBattleReportInfo)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MobaBattleReportInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to MobaRealTimeInfo.
        /// </summary>
        public MobaRealTimeInfo __Gen_Delegate_Imp1293(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MobaRealTimeInfo __gen_ret = (MobaRealTimeInfo)translator.GetObject(L, errFunc + 1, typeof(MobaRealTimeInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to a list of MobaBattlePlayerSceneInfo.
        /// </summary>
        public List<game_common.net_msg.MobaBattlePlayerSceneInfo> __Gen_Delegate_Imp1294(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            List<game_common.net_msg.MobaBattlePlayerSceneInfo> __gen_ret = (List<game_common.net_msg.MobaBattlePlayerSceneInfo>)translator.GetObject(L, errFunc + 1, typeof(List<game_common.net_msg.MobaBattlePlayerSceneInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments (object, uint, int) and a bool result.
        /// </summary>
        public bool __Gen_Delegate_Imp1295(object p0, uint p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            // int arguments use xlua_pushinteger, the signed counterpart of the uint push above.
            LuaDLL.Lua.xlua_pushinteger(L, p2);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truth rules: only nil and false give false. So if the
            // function returns 0 or an empty string, this method still returns true.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to SyncKillTipsManager.
        /// </summary>
        public SyncKillTipsManager __Gen_Delegate_Imp1296(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SyncKillTipsManager __gen_ret = (SyncKillTipsManager)translator.GetObject(L, errFunc + 1, typeof(SyncKillTipsManager));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and an int argument, and the result is read back as an object array.
        /// </summary>
        public object[] __Gen_Delegate_Imp1297(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The translator is given typeof(object[]) as the target type, and the converted value
            // is cast to an array.
            object[] __gen_ret = (object[])translator.GetObject(L, errFunc + 1, typeof(object[]));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects and an int, pushed in that order, with the result converted to
        /// MobaEntrancePropertyData.
        /// </summary>
        public MobaEntrancePropertyData __Gen_Delegate_Imp1298(object p0, object p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MobaEntrancePropertyData __gen_ret = (MobaEntrancePropertyData)translator.GetObject(L, errFunc + 1, typeof(MobaEntrancePropertyData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and an EntranceSubPageType value and takes no result.
        /// </summary>
        public void __Gen_Delegate_Imp1299(object p0, EntranceSubPageType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Zero-argument call whose result is converted to ImgDownloadManager.
        /// </summary>
        public ImgDownloadManager __Gen_Delegate_Imp1300()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ImgDownloadManager __gen_ret = (ImgDownloadManager)translator.GetObject(L, errFunc + 1, typeof(ImgDownloadManager));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Two object arguments, with the result converted to DownImgInfo.
        /// </summary>
        public DownImgInfo __Gen_Delegate_Imp1301(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DownImgInfo __gen_ret = (DownImgInfo)translator.GetObject(L, errFunc + 1, typeof(DownImgInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Zero-argument call whose result is converted to ImgUploadManager.
        /// </summary>
        public ImgUploadManager __Gen_Delegate_Imp1302()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ImgUploadManager __gen_ret = (ImgUploadManager)translator.GetObject(L, errFunc + 1, typeof(ImgUploadManager));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// The uint parameter comes first here, so it is pushed before the two objects, and the
        /// result is converted to an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1303(uint p0, object p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushuint(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments: three objects through PushAny, then the nested ImgUseType value through
        /// the typed Push overload.
        /// </summary>
        public ImgUploadInfo __Gen_Delegate_Imp1304(object p0, object p1, object p2, ImgUploadInfo.ImgUseType p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.Push(L, p3);
                
            // nargs is 4 to match the four pushes, and the one requested result is converted to
            // ImgUploadInfo below.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ImgUploadInfo __gen_ret = (ImgUploadInfo)translator.GetObject(L, errFunc + 1, typeof(ImgUploadInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to ImgData.
        /// </summary>
        public ImgData __Gen_Delegate_Imp1305(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ImgData __gen_ret = (ImgData)translator.GetObject(L, errFunc + 1, typeof(ImgData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Maps a Lua function with two return values onto a C# bool return plus an out string.
        /// </summary>
        public bool __Gen_Delegate_Imp1306(object p0, out string p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // Two results are requested: the first becomes the bool return value and the second
            // fills the out string.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 2, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The second return value sits one slot above the first, at errFunc + 2. With the
            // handler at 4, the bool is at 5 and the string at 6. Both are read before settop
            // removes them.
            p1 = LuaDLL.Lua.lua_tostring(L, errFunc + 2);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            // Dropping the top to errFunc - 1 clears both results and the handler in one step.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments (two ints, then two objects) and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1307(int p0, int p1, object p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
                
            // nargs 4 matches the pushes above, and nresults 0 throws away anything the function
            // returns.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Five arguments, the most of any method here: two ints, a uint and two objects. The
        /// result is converted to an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1308(int p0, int p1, uint p2, object p3, object p4)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushuint(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
                
            // nargs is 5, so the function sits six slots below the top when lua_pcall runs.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Only primitives are pushed and read here, so no translator local is fetched.
        /// </summary>
        public string __Gen_Delegate_Imp1309(int p0, uint p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result at errFunc + 1 is read as a string directly from the stack.
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and a MomentRightViewType value and takes no result.
        /// </summary>
        public void __Gen_Delegate_Imp1310(object p0, MomentRightViewType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One object argument, with the result read through the generic Get overload into an out
        /// variable.
        /// </summary>
        public MomentLeftViewType __Gen_Delegate_Imp1311(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Get<MomentLeftViewType> fills __gen_ret from errFunc + 1 before the stack is cut
            // back.
            MomentLeftViewType __gen_ret;translator.Get<MomentLeftViewType>(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and a MomentLeftViewType value and takes no result.
        /// </summary>
        public void __Gen_Delegate_Imp1312(object p0, MomentLeftViewType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Three arguments (object, MomentRightViewType and bool) and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1313(object p0, MomentRightViewType p1, bool p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            // The bool is pushed directly as a Lua true or false, without the translator.
            LuaDLL.Lua.lua_pushboolean(L, p2);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Three arguments, the last an int, with the result converted to MomentItemData.
        /// </summary>
        public MomentItemData __Gen_Delegate_Imp1314(object p0, MomentRightViewType p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentItemData __gen_ret = (MomentItemData)translator.GetObject(L, errFunc + 1, typeof(MomentItemData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// The typed value sits between two PushAny calls, so it reaches Lua as the second of three
        /// parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1315(object p0, MomentRightViewType p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two arguments, with the result read back as an unsigned integer.
        /// </summary>
        public uint __Gen_Delegate_Imp1316(object p0, MomentRightViewType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_touint reads the result at errFunc + 1 as unsigned, the counterpart of
            // xlua_pushuint.
            uint __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
        /// <summary>
        /// A single typed argument and an integer result.
        /// </summary>
        public int __Gen_Delegate_Imp1317(MomentRightViewType p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            // The only argument has a known static type, so this method never calls PushAny.
            translator.Push(L, p0);
                
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
            return __gen_ret;
        }
        
    }
}
