using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public StackConfirmInfo __Gen_Delegate_Imp1242()
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            StackConfirmInfo __gen_ret = (StackConfirmInfo)translator.GetObject(L, errFunc + 1, typeof(StackConfirmInfo));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public WndStackConfirm __Gen_Delegate_Imp1243()
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WndStackConfirm __gen_ret = (WndStackConfirm)translator.GetObject(L, errFunc + 1, typeof(WndStackConfirm));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public TaskTeamDisplayState __Gen_Delegate_Imp1244(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            TaskTeamDisplayState __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public void __Gen_Delegate_Imp1245(object p0, object p1, object p2, object p3, object p4, object p5, bool p6)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            translator.PushAny(L, p5);
            LuaAPI.lua_pushboolean(L, p6);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc-1);
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.MsgOrderWedding __Gen_Delegate_Imp1246(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MsgOrderWedding __gen_ret = (game_common.net_msg.MsgOrderWedding)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MsgOrderWedding));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public FateMatchItemView __Gen_Delegate_Imp1247(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FateMatchItemView __gen_ret = (FateMatchItemView)translator.GetObject(L, errFunc + 1, typeof(FateMatchItemView));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public MarryModel __Gen_Delegate_Imp1248(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MarryModel __gen_ret = (MarryModel)translator.GetObject(L, errFunc + 1, typeof(MarryModel));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public LoveModel __Gen_Delegate_Imp1249(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LoveModel __gen_ret = (LoveModel)translator.GetObject(L, errFunc + 1, typeof(LoveModel));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public void __Gen_Delegate_Imp1250(object p0, OpenMarryEntranceWnd p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc-1);
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public void __Gen_Delegate_Imp1251(object p0, OpenMarryLoveType p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc-1);
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<game_common.net_msg.MarriageSeekingBasicInfo> __Gen_Delegate_Imp1252(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.MarriageSeekingBasicInfo> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.MarriageSeekingBasicInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.MarriageSeekingBasicInfo>));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public void __Gen_Delegate_Imp1253(object p0, int p1, int p2, int p3, object p4)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            LuaAPI.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc-1);
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public void __Gen_Delegate_Imp1254(object p0, GatherFruitType p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc-1);
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigImmortalchild __Gen_Delegate_Imp1255(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigImmortalchild __gen_ret = (ConfigImmortalchild)translator.GetObject(L, errFunc + 1, typeof(ConfigImmortalchild));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.ImmortalChildTrans __Gen_Delegate_Imp1256(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ImmortalChildTrans __gen_ret = (game_common.net_msg.ImmortalChildTrans)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ImmortalChildTrans));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigImmortalappearance __Gen_Delegate_Imp1257(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigImmortalappearance __gen_ret = (ConfigImmortalappearance)translator.GetObject(L, errFunc + 1, typeof(ConfigImmortalappearance));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.ImmortalRecord __Gen_Delegate_Imp1258(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ImmortalRecord __gen_ret = (game_common.net_msg.ImmortalRecord)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ImmortalRecord));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.ImmortalTrans __Gen_Delegate_Imp1259(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ImmortalTrans __gen_ret = (game_common.net_msg.ImmortalTrans)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ImmortalTrans));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigImmortaltransconfig __Gen_Delegate_Imp1260(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigImmortaltransconfig __gen_ret = (ConfigImmortaltransconfig)translator.GetObject(L, errFunc + 1, typeof(ConfigImmortaltransconfig));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigImmortalgrade __Gen_Delegate_Imp1261(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigImmortalgrade __gen_ret = (ConfigImmortalgrade)translator.GetObject(L, errFunc + 1, typeof(ConfigImmortalgrade));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigImmortalchildadvance __Gen_Delegate_Imp1262(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigImmortalchildadvance __gen_ret = (ConfigImmortalchildadvance)translator.GetObject(L, errFunc + 1, typeof(ConfigImmortalchildadvance));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.ImmortalChildRecord __Gen_Delegate_Imp1263(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ImmortalChildRecord __gen_ret = (game_common.net_msg.ImmortalChildRecord)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ImmortalChildRecord));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.ImmortalChildTrans __Gen_Delegate_Imp1264(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ImmortalChildTrans __gen_ret = (game_common.net_msg.ImmortalChildTrans)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ImmortalChildTrans));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.Dictionary<int, int> __Gen_Delegate_Imp1265(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, int> __gen_ret = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, int>));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public MasterBudoBattleInfoHelper __Gen_Delegate_Imp1266(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MasterBudoBattleInfoHelper __gen_ret = (MasterBudoBattleInfoHelper)translator.GetObject(L, errFunc + 1, typeof(MasterBudoBattleInfoHelper));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public MasterBudoRankHelper __Gen_Delegate_Imp1267(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MasterBudoRankHelper __gen_ret = (MasterBudoRankHelper)translator.GetObject(L, errFunc + 1, typeof(MasterBudoRankHelper));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.MatrixRecord __Gen_Delegate_Imp1268(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MatrixRecord __gen_ret = (game_common.net_msg.MatrixRecord)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MatrixRecord));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.MatrixTrans __Gen_Delegate_Imp1269(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MatrixTrans __gen_ret = (game_common.net_msg.MatrixTrans)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MatrixTrans));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigMatrix __Gen_Delegate_Imp1270(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMatrix __gen_ret = (ConfigMatrix)translator.GetObject(L, errFunc + 1, typeof(ConfigMatrix));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigMatrixlevel __Gen_Delegate_Imp1271(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMatrixlevel __gen_ret = (ConfigMatrixlevel)translator.GetObject(L, errFunc + 1, typeof(ConfigMatrixlevel));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigMatrixlevel __Gen_Delegate_Imp1272(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMatrixlevel __gen_ret = (ConfigMatrixlevel)translator.GetObject(L, errFunc + 1, typeof(ConfigMatrixlevel));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public ConfigMatrixchanger __Gen_Delegate_Imp1273(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMatrixchanger __gen_ret = (ConfigMatrixchanger)translator.GetObject(L, errFunc + 1, typeof(ConfigMatrixchanger));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<ConfigMatrix> __Gen_Delegate_Imp1274(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigMatrix> __gen_ret = (System.Collections.Generic.List<ConfigMatrix>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigMatrix>));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<ConfigMatrix> __Gen_Delegate_Imp1275(object p0, int p1, bool p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.lua_pushboolean(L, p2);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigMatrix> __gen_ret = (System.Collections.Generic.List<ConfigMatrix>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigMatrix>));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public MobaStatus __Gen_Delegate_Imp1276(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MobaStatus __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public System.Collections.Generic.List<game_common.net_msg.MobaTeamerData> __Gen_Delegate_Imp1277(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.MobaTeamerData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.MobaTeamerData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.MobaTeamerData>));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
        
        public game_common.net_msg.MobaTeamerData __Gen_Delegate_Imp1278(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            #if THREAD_SAFE || HOTFIX_ENABLE
            lock(luaEnv.luaEnvLock)
            {
            #endif
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MobaTeamerData __gen_ret = (game_common.net_msg.MobaTeamerData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MobaTeamerData));
            LuaAPI.lua_settop(L, errFunc-1);
            return __gen_ret;
            #if THREAD_SAFE || HOTFIX_ENABLE
            }
            #endif
        }
    }
}
