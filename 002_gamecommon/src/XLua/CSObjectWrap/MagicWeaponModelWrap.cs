#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using System.Collections.Generic;
using XLua;
using System.Collections.Generic;


    using game_common.net_msg;

namespace XLua.CSObjectWrap
{
    public class MagicWeaponModelWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MagicWeaponModel);
			Utils.BeginObjectRegister(type, L, translator, 0, 33, 0, 0);
			
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetLevel", _m_SetLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLevel", _m_GetLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetExp", _m_SetExp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetExp", _m_GetExp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMagicWeaponId", _m_SetMagicWeaponId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMagicWeaponId", _m_GetMagicWeaponId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetState", _m_SetState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetState", _m_GetState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateJewlryDynamicData", _m_UpdateJewlryDynamicData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetJewlryUseCntById", _m_GetJewlryUseCntById);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetChangerList", _m_SetChangerList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChangerList", _m_GetChangerList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMagicWeaponConversionBaseData", _m_GetMagicWeaponConversionBaseData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CaculateAttribute", _m_CaculateAttribute);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChangerDynamicData", _m_GetChangerDynamicData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateChangerDynamicData", _m_UpdateChangerDynamicData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsOpen", _m_IsOpen);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCanHuaXing", _m_IsCanHuaXing);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCanUpgrade", _m_IsCanUpgrade);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCanHuaLing", _m_IsCanHuaLing);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMagicWeaponMaxLevelBaseData", _m_GetMagicWeaponMaxLevelBaseData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsSkillActive", _m_IsSkillActive);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSkillActiveLevel", _m_GetSkillActiveLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTrumpBaseData", _m_GetTrumpBaseData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTrumpBaseDataByChangerId", _m_GetTrumpBaseDataByChangerId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpgradeToLevelNeedExp", _m_UpgradeToLevelNeedExp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTrumpLevelDataByLevel", _m_GetTrumpLevelDataByLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAllJewelryBaseDatas", _m_GetAllJewelryBaseDatas);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAllMagicWeaponBaseDatasEx", _m_GetAllMagicWeaponBaseDatasEx);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAllMagicWeaponBaseDatas", _m_GetAllMagicWeaponBaseDatas);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsTransMax", _m_IsTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCanAdd", _m_IsCanAdd);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MagicWeaponModel __cl_gen_ret = new MagicWeaponModel();
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MagicWeaponModel constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    __cl_gen_to_be_invoked.Init(  );

                    

                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetLevel(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    
                    __cl_gen_to_be_invoked.SetLevel( _level );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLevel(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    int __cl_gen_ret = __cl_gen_to_be_invoked.GetLevel(  );
                    LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetExp(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _exp = LuaAPI.xlua_tointeger(L, 2);
                    
                    __cl_gen_to_be_invoked.SetExp( _exp );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetExp(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    int __cl_gen_ret = __cl_gen_to_be_invoked.GetExp(  );
                    LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMagicWeaponId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _magicWeaponId = LuaAPI.xlua_tointeger(L, 2);
                    
                    __cl_gen_to_be_invoked.SetMagicWeaponId( _magicWeaponId );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMagicWeaponId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    int __cl_gen_ret = __cl_gen_to_be_invoked.GetMagicWeaponId(  );
                    LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetState(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _state = LuaAPI.xlua_tointeger(L, 2);
                    
                    __cl_gen_to_be_invoked.SetState( _state );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetState(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    int __cl_gen_ret = __cl_gen_to_be_invoked.GetState(  );
                    LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateJewlryDynamicData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    game_common.net_msg.SyncMap _sync = (game_common.net_msg.SyncMap)translator.GetObject(L, 2, typeof(game_common.net_msg.SyncMap));
                    
                    __cl_gen_to_be_invoked.UpdateJewlryDynamicData( _sync );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetJewlryUseCntById(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int baozuiId = LuaAPI.xlua_tointeger(L, 2);
                    
                        int __cl_gen_ret = __cl_gen_to_be_invoked.GetJewlryUseCntById( baozuiId );
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetChangerList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    System.Collections.Generic.List<ChangerStruct> _list = (System.Collections.Generic.List<ChangerStruct>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<ChangerStruct>));
                    
                    __cl_gen_to_be_invoked.SetChangerList( _list );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetChangerList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    System.Collections.Generic.List<ChangerStruct> __cl_gen_ret = __cl_gen_to_be_invoked.GetChangerList(  );
                    translator.Push(L, __cl_gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMagicWeaponConversionBaseData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
            
            
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
                if(__gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))) 
                {
                    int orderId = LuaAPI.xlua_tointeger(L, 2);
                    int id = LuaAPI.xlua_tointeger(L, 3);
                    
                        ConfigTrumpchanger __cl_gen_ret = __cl_gen_to_be_invoked.GetMagicWeaponConversionBaseData( orderId, id );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))) 
                {
                    int orderId = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigTrumpchanger __cl_gen_ret = __cl_gen_to_be_invoked.GetMagicWeaponConversionBaseData( orderId, 0 );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MagicWeaponModel.GetMagicWeaponConversionBaseData!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CaculateAttribute(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
            
            
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
                if(__gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))) 
                {
                    int changerId = LuaAPI.xlua_tointeger(L, 2);
                    
                        System.Collections.Generic.List<System.Collections.Generic.List<int>> __cl_gen_ret = __cl_gen_to_be_invoked.CaculateAttribute( changerId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 1) 
                {
                    
                        System.Collections.Generic.List<System.Collections.Generic.List<int>> __cl_gen_ret = __cl_gen_to_be_invoked.CaculateAttribute( );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MagicWeaponModel.CaculateAttribute!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetChangerDynamicData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _orderId = LuaAPI.xlua_tointeger(L, 2);
                    
                        game_common.net_msg.ChangerStruct __cl_gen_ret = __cl_gen_to_be_invoked.GetChangerDynamicData( _orderId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateChangerDynamicData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    game_common.net_msg.ChangerStruct _struct = (game_common.net_msg.ChangerStruct)translator.GetObject(L, 2, typeof(game_common.net_msg.ChangerStruct));
                    
                    __cl_gen_to_be_invoked.UpdateChangerDynamicData( _struct );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsOpen(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    bool __cl_gen_ret = __cl_gen_to_be_invoked.IsOpen(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsCanHuaXing(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
            
            
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
                if(__gen_param_count == 1) 
                {
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsCanHuaXing(  );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 2&& translator.Assignable<ConfigTrump>(L, 2)) 
                {
                    ConfigTrump _nextRec = (ConfigTrump)translator.GetObject(L, 2, typeof(ConfigTrump));
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsCanHuaXing( _nextRec );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MagicWeaponModel.IsCanHuaXing!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsCanUpgrade(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
            
            
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
                if(__gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))) 
                {
                    int materialNum = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsCanUpgrade( materialNum );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 1) 
                {
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsCanUpgrade( );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MagicWeaponModel.IsCanUpgrade!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsCanHuaLing(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    bool __cl_gen_ret = __cl_gen_to_be_invoked.IsCanHuaLing(  );
                    LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMagicWeaponMaxLevelBaseData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    ConfigTrumplevel __cl_gen_ret = __cl_gen_to_be_invoked.GetMagicWeaponMaxLevelBaseData(  );
                    translator.Push(L, __cl_gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsSkillActive(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int id = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsSkillActive( id );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSkillActiveLevel(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int id = LuaAPI.xlua_tointeger(L, 2);
                    
                        int __cl_gen_ret = __cl_gen_to_be_invoked.GetSkillActiveLevel( id );
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTrumpBaseData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int orderId = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigTrump __cl_gen_ret = __cl_gen_to_be_invoked.GetTrumpBaseData( orderId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTrumpBaseDataByChangerId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int changerId = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigTrump __cl_gen_ret = __cl_gen_to_be_invoked.GetTrumpBaseDataByChangerId( changerId );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpgradeToLevelNeedExp(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    
                        int __cl_gen_ret = __cl_gen_to_be_invoked.UpgradeToLevelNeedExp( _level );
                        LuaAPI.xlua_pushinteger(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetTrumpLevelDataByLevel(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _level = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigTrumplevel __cl_gen_ret = __cl_gen_to_be_invoked.GetTrumpLevelDataByLevel( _level );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAllJewelryBaseDatas(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    System.Collections.Generic.List<ConfigAttributeitem> __cl_gen_ret = __cl_gen_to_be_invoked.GetAllJewelryBaseDatas(  );
                    translator.Push(L, __cl_gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAllMagicWeaponBaseDatasEx(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    System.Collections.Generic.List<ConfigTrump> __cl_gen_ret = __cl_gen_to_be_invoked.GetAllMagicWeaponBaseDatasEx(  );
                    translator.Push(L, __cl_gen_ret);
                        
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAllMagicWeaponBaseDatas(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
            
            
            int __gen_param_count = LuaAPI.lua_gettop(L);
            
                if(__gen_param_count == 3&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))&& (LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))) 
                {
                    int _typeId = LuaAPI.xlua_tointeger(L, 2);
                    bool _lockResult = LuaAPI.lua_toboolean(L, 3);
                    
                        System.Collections.Generic.List<ConfigTrump> __cl_gen_ret = __cl_gen_to_be_invoked.GetAllMagicWeaponBaseDatas( _typeId, _lockResult );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))) 
                {
                    int _typeId = LuaAPI.xlua_tointeger(L, 2);
                    
                        System.Collections.Generic.List<ConfigTrump> __cl_gen_ret = __cl_gen_to_be_invoked.GetAllMagicWeaponBaseDatas( _typeId, false );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 1) 
                {
                    
                        System.Collections.Generic.List<ConfigTrump> __cl_gen_ret = __cl_gen_to_be_invoked.GetAllMagicWeaponBaseDatas( -1, false );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MagicWeaponModel.GetAllMagicWeaponBaseDatas!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsTransMax(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int id = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsTransMax( id );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsCanAdd(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagicWeaponModel __cl_gen_to_be_invoked = (MagicWeaponModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    ConfigTrump _trumpBase = (ConfigTrump)translator.GetObject(L, 2, typeof(ConfigTrump));
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.IsCanAdd( _trumpBase );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		
		
		
    }
}
