/*
 * Exposes the static members of ControlManager to Lua through xLua, so scripts can register,
 * unregister and look up ControlBase objects, manage an update list and call its lifecycle
 * routines. __Register must run once per Lua state. It gives instances no members and places nine
 * static functions on the class table. Each function is called with a dot, so slot 1 holds the
 * first real argument rather than a receiver. Exceptions thrown by ControlManager are turned into
 * Lua errors.
 */
using System;


using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class ControlManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ControlManager);
			// Every object count is zero, so a ControlManager instance pushed to Lua exposes no
			// methods or properties; all useful access goes through the class table.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The count of ten reserves room in the class table for the nine functions registered
		    // below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 10, 0, 0);
			// CLS_IDX places each function on the class table, so scripts call
			// ControlManager.Regist(x) with a dot; a colon call would shift the arguments by one
			// slot.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Regist", _m_Regist_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnRegist", _m_UnRegist_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Get", _m_Get_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Update", _m_Update_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DelFromUpdateList", _m_DelFromUpdateList_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Add2UpdateList", _m_Add2UpdateList_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Init", _m_Init_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearOnChangeRole", _m_ClearOnChangeRole_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "PublicFunc", _m_PublicFunc_xlua_st_);
            
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					ControlManager gen_ret = new ControlManager();
					translator.Push(L, gen_ret);
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to ControlManager constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Regist_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    ControlBase item = (ControlBase)translator.GetObject(L, 1, typeof(ControlBase));
            	ControlManager.Regist( item );
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnRegist_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    ControlBase item = (ControlBase)translator.GetObject(L, 1, typeof(ControlBase));
            	
                    bool gen_ret = ControlManager.UnRegist( item );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Get_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    string classname = LuaAPI.lua_tostring(L, 1);
                
                    ControlBase gen_ret = ControlManager.Get( classname );
                    translator.Push(L, gen_ret);
                        
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Update_xlua_st_(RealStatePtr L)
        {
		    try {
            
            	
            	ControlManager.Update(  );
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DelFromUpdateList_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    ControlBase item = (ControlBase)translator.GetObject(L, 1, typeof(ControlBase));
            	
                    bool gen_ret = ControlManager.DelFromUpdateList( item );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Add2UpdateList_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    ControlBase item = (ControlBase)translator.GetObject(L, 1, typeof(ControlBase));
            	ControlManager.Add2UpdateList( item );
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init_xlua_st_(RealStatePtr L)
        {
		    try {
            
            	
            	ControlManager.Init(  );
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearOnChangeRole_xlua_st_(RealStatePtr L)
        {
		    try {
            
            	
            	ControlManager.ClearOnChangeRole(  );
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PublicFunc_xlua_st_(RealStatePtr L)
        {
		    try {
            
            	
            	ControlManager.PublicFunc(  );
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        
        
        
        
		
		
		
    }
}
