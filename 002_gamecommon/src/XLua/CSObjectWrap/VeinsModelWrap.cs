/*
 * Exposes VeinsModel to Lua scripts: __Register builds an instance metatable with eight methods
 * and a read-only VeinsId getter, then a class table whose call creates a new VeinsModel. The
 * member callbacks share one path. Each finds the ObjectTranslator for the Lua state, takes the
 * receiver from stack slot 1 and reads any integer arguments from slot 2 upward. It then calls the
 * C# member, pushes the result if there is one, and returns how many values it pushed. Any C#
 * exception is caught and raised in Lua as an error carrying the exception text. __Register has to
 * run on a state before Lua code there can use these members.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    public class VeinsModelWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(VeinsModel);
			// The last four numbers are table sizes: no metamethods, eight methods, one getter and
			// no setters. Keep them matched to the RegisterFunc calls below when members are added
			// or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 1, 0);
			
			// OBJ_META_IDX puts each function in the method table that instances look up, so Lua
			// calls them with colon syntax, e.g. model:IsCanUpdate(), which supplies the receiver
			// as slot 1.
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "ClearOnChangeRole", _m_ClearOnChangeRole);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "IsCanUpdate", _m_IsCanUpdate);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetVeinsBaseData", _m_GetVeinsBaseData);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetVeinsNextLevelBaseData", _m_GetVeinsNextLevelBaseData);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetVeinsNextAttrChangeBaseData", _m_GetVeinsNextAttrChangeBaseData);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetVeinsBaseDataByRankAndLevel", _m_GetVeinsBaseDataByRankAndLevel);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetSameRankVeinsBaseDatas", _m_GetSameRankVeinsBaseDatas);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "CaculateFightValue", _m_CaculateFightValue);
			
			
			// No setter is registered for VeinsId, so it is read-only from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "VeinsId", _g_get_VeinsId);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its constructor, with no static getters or
		    // setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// Lua passes the class table itself as argument 1, so a stack top of 1 means VeinsModel()
		/// was called with no arguments. Any argument falls through to the invalid-arguments error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
					
					VeinsModel gen_ret = new VeinsModel();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                // A constructor exception becomes a Lua error whose message is the exception text
                // prefixed by "c# exception:".
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to VeinsModel constructor!");
            
        }
        
		
        
		
        
        
        
        /// <summary>
        /// Returns 0 because nothing is pushed, so Lua receives no return values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearOnChangeRole(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                // Slot 1 is the receiver from colon syntax. A value that is not a VeinsModel makes
                // the cast or the call throw, and the catch below reports that as a Lua error.
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.ClearOnChangeRole(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsCanUpdate(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsCanUpdate(  );
                        // The bool becomes a Lua boolean, and the 1 returned tells Lua one value
                        // is on the stack.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetVeinsBaseData(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // xlua_tointeger does no type check: a missing or non-numeric argument reads
                    // as 0 instead of raising an error, so GetVeinsBaseData(0) runs.
                    int id = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigVeins gen_ret = gen_to_be_invoked.GetVeinsBaseData( id );
                        // Push turns a null ConfigVeins into nil, so Lua callers should test the
                        // result before indexing it.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetVeinsNextLevelBaseData(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int id = LuaAPI.xlua_tointeger(L, 2);
                    
                        // The same integer rule applies: id comes from slot 2, and the config
                        // found, or nil, is pushed.
                        ConfigVeins gen_ret = gen_to_be_invoked.GetVeinsNextLevelBaseData( id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetVeinsNextAttrChangeBaseData(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int id = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigVeins gen_ret = gen_to_be_invoked.GetVeinsNextAttrChangeBaseData( id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetVeinsBaseDataByRankAndLevel(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // rank and level are read from slots 2 and 3 in that order. For example,
                    // model:GetVeinsBaseDataByRankAndLevel(3, 5) passes rank 3 and level 5.
                    int rank = LuaAPI.xlua_tointeger(L, 2);
                    int level = LuaAPI.xlua_tointeger(L, 3);
                    
                        ConfigVeins gen_ret = gen_to_be_invoked.GetVeinsBaseDataByRankAndLevel( rank, level );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSameRankVeinsBaseDatas(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int rank = LuaAPI.xlua_tointeger(L, 2);
                    
                        // The whole List is handed to Lua through Push as a single return value.
                        System.Collections.Generic.List<ConfigVeins> gen_ret = gen_to_be_invoked.GetSameRankVeinsBaseDatas( rank );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CaculateFightValue(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    int level = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.CaculateFightValue( level );
                        // The int result is pushed as a Lua integer.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Pushes VeinsId as an integer. The return 1 sits after the try, so only the success path
        /// reaches it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_VeinsId(RealStatePtr L)
        {
            try {
            	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			
                VeinsModel gen_to_be_invoked = (VeinsModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.VeinsId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
    }
}
