/*
 * Exposes ViewManager's static API to Lua. __Register leaves the instance metatable empty and puts
 * eight static functions on the class table, so scripts call them with dot syntax, e.g.
 * ViewManager.Update(). Each callback looks up the ObjectTranslator only when it must convert
 * arguments or results, reads arguments from slot 1 onward, calls the static member and returns
 * the count of values it pushed. Get is the one overloaded entry point: it picks its C# overload
 * from the Lua argument's type. C# exceptions are turned into Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class ViewManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ViewManager);
			// All counts are zero, so ViewManager instances have no methods, getters or setters
			// reachable from Lua through this wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // CLS_IDX registrations are static, with no receiver in slot 1, so their arguments
		    // start at slot 1.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 9, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Regist", _m_Regist_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "UnRegist", _m_UnRegist_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get", _m_Get_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Update", _m_Update_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DelFromUpdateList", _m_DelFromUpdateList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Add2UpdateList", _m_Add2UpdateList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Init", _m_Init_xlua_st_);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearOnChangeRole", _m_ClearOnChangeRole_xlua_st_);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Only ViewManager() with no arguments succeeds. The class table is argument 1, so any
        /// extra argument gives the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
					
					ViewManager gen_ret = new ViewManager();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ViewManager constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Regist_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	
            
                
                {
                    // Slot 1 is converted with GetObject and passed on with no separate count
                    // check, and any further arguments are ignored.
                    ViewBase viewBase = (ViewBase)translator.GetObject(L, 1, typeof(ViewBase));
                    
                    ViewManager.Regist( viewBase );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnRegist_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	
            
                
                {
                    ViewBase viewBase = (ViewBase)translator.GetObject(L, 1, typeof(ViewBase));
                    
                        bool gen_ret = ViewManager.UnRegist( viewBase );
                        // UnRegist's bool result is pushed as a Lua boolean, and 1 is returned for
                        // it.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	// Get dispatches on both argument count and argument type, so the count is read
            	// once up front.
            	int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Nil is tested here before the Type branch, so ViewManager.Get(nil) goes to the
                // string overload with a null name rather than to Get(Type).
                if(gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string name = LuaAPI.lua_tostring(L, 1);
                    
                        ViewBase gen_ret = ViewManager.Get( name );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // A Lua value assignable to System.Type selects Get(Type).
                if(gen_param_count == 1&& translator.Assignable<System.Type>(L, 1))
                {
                    System.Type type = (System.Type)translator.GetObject(L, 1, typeof(System.Type));
                    
                        ViewBase gen_ret = ViewManager.Get( type );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither branch matches, e.g. a number argument or two arguments.
            return LuaAPI.luaL_error(L, "invalid arguments to ViewManager.Get!");
        }
        
        /// <summary>
        /// Update takes no arguments and pushes nothing, so it needs no translator and returns 0,
        /// and any Lua arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Update_xlua_st_(RealStatePtr L)
        {
            try
            {
            	
            
                
                {
                    
                    ViewManager.Update(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DelFromUpdateList_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	
            
                
                {
                    ViewBase viewBase = (ViewBase)translator.GetObject(L, 1, typeof(ViewBase));
                    
                        bool gen_ret = ViewManager.DelFromUpdateList( viewBase );
                        // DelFromUpdateList reports its bool result to Lua, while Add2UpdateList
                        // below returns nothing.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Add2UpdateList_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            	
            
                
                {
                    // The view is read from slot 1 the same way as in Regist.
                    ViewBase viewBase = (ViewBase)translator.GetObject(L, 1, typeof(ViewBase));
                    
                    ViewManager.Add2UpdateList( viewBase );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init_xlua_st_(RealStatePtr L)
        {
            try
            {
            	
            
                
                {
                    
                    // Init takes no arguments from Lua and returns none.
                    ViewManager.Init(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearOnChangeRole_xlua_st_(RealStatePtr L)
        {
            try
            {
            	
            
                
                {
                    
                    // ClearOnChangeRole likewise ignores any Lua arguments and pushes nothing.
                    ViewManager.ClearOnChangeRole(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
