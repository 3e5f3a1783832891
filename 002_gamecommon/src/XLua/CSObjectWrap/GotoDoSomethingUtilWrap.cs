using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GotoDoSomethingUtilWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GotoDoSomethingUtil);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Three class field slots, one more than the two functions, plus two static getters
            // and two static setters for the enum fields.
            Utils.BeginClassRegister(type, L, __CreateInstance, 3, 2, 2);
			Utils.RegisterFunc(L, Utils.CLS_GLOBAL_IDX, "ToDo", _m_ToDo_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_GLOBAL_IDX, "UseTreasure", _m_UseTreasure_xlua_st_);
            
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "useTreasureType", _g_get_useTreasureType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "useTreasureCategory", _g_get_useTreasureCategory);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "useTreasureType", _s_set_useTreasureType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "useTreasureCategory", _s_set_useTreasureCategory);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table passed by the call fills slot 1, so one stack value means no
                // constructor arguments.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    GotoDoSomethingUtil __cl_gen_ret = new GotoDoSomethingUtil();
                    translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GotoDoSomethingUtil constructor!");
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ToDo_xlua_st_(IntPtr L)
        {
            try {
            
            
            
                
                {
                    string _doWhat = LuaAPI.lua_tostring(L, 1);
                    
                    string __gen_ret = GotoDoSomethingUtil.ToDo( _doWhat );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UseTreasure_xlua_st_(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Assignable checks that slot 1 converts to ItemInfo; if a boolean follows in slot
                // 2, the two-argument overload runs, as in UseTreasure(info, true).
                if(__gen_param_count == 2&& translator.Assignable<ItemInfo>(L, 1)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2)) 
                {
                    ItemInfo _info = (ItemInfo)translator.GetObject(L, 1, typeof(ItemInfo));
                    bool _isAllInCurPack = LuaAPI.lua_toboolean(L, 2);
                    
                    GotoDoSomethingUtil.UseTreasure( _info, _isAllInCurPack );
                    
                    
                    
                    // UseTreasure returns nothing, so nothing is pushed and the result count is 0.
                    return 0;
                }
                // A lone ItemInfo selects the one-argument overload; an ItemInfo followed by a
                // non-boolean fails both tests and reaches the error below.
                if(__gen_param_count == 1&& translator.Assignable<ItemInfo>(L, 1)) 
                {
                    ItemInfo _info = (ItemInfo)translator.GetObject(L, 1, typeof(ItemInfo));
                    
                    GotoDoSomethingUtil.UseTreasure( _info );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GotoDoSomethingUtil.UseTreasure!");
        }
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_useTreasureType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The translator converts the enum value into its Lua form, so no integer
                // conversion is written here.
                translator.Push(L, GotoDoSomethingUtil.useTreasureType);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_useTreasureCategory(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, GotoDoSomethingUtil.useTreasureCategory);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_useTreasureType(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Get reads slot 1 into a UseTreasureType before the field is written; a failed
                // conversion throws, and the catch reports it as a Lua error.
                UseTreasureType gen_value;translator.Get(L, 1, out gen_value);
				GotoDoSomethingUtil.useTreasureType = gen_value;
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_useTreasureCategory(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same conversion path as the other setter, but into CurUseTreasureCategory.
                CurUseTreasureCategory gen_value;translator.Get(L, 1, out gen_value);
				GotoDoSomethingUtil.useTreasureCategory = gen_value;
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
		
		
    }
}
