/*
 * Exposes CommonActivityVo to Lua through xLua, so scripts can create instances, call seven of its
 * methods and read ten of its properties. __Register must run once per Lua state before scripts
 * touch the type; it binds each static callback below to a Lua-visible name in the instance method
 * table, the getter table or the class table. Every callback looks up the ObjectTranslator for the
 * calling state and takes the receiving object from stack slot 1. It then converts the remaining
 * stack slots to C# values, calls the instance member and pushes any result. C# exceptions become
 * Lua errors instead of crossing the native boundary.
 */
using System;


using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Has no fields; all shared state lives in the Lua state and in the translator found for it,
    /// so the same callbacks work for whichever state invokes them.
    /// </summary>
    public class CommonActivityVoWrap
    {
        /// <summary>
        /// Registration happens in two phases: the object phase covers members reached through an
        /// instance, the class phase covers the callable class table.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CommonActivityVo);
			// In xLua the four counts are metamethods, methods, getters and setters; 7 and 10
			// match the RegisterFunc calls that follow, so a member added or removed below needs
			// the matching count changed here.
			Utils.BeginObjectRegister(type, L, translator, 0, 7, 10, 0);
			
			// CommonActivityVoSetData and SetData are separate Lua names with the same argument
			// shape; each wrapper forwards to its own C# method.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CommonActivityVoSetData", _m_CommonActivityVoSetData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsInActivityTime", _m_IsInActivityTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsInShowTime", _m_IsInShowTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AnyRewardGettable", _m_AnyRewardGettable);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShouldShowRedPoint", _m_ShouldShowRedPoint);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Unpack", _m_Unpack);
			
			// Only getters are registered and the setter count is zero, so scripts can read these
			// ten properties but this registration gives them no setter.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Id", _g_get_Id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SortId", _g_get_SortId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShowTime", _g_get_ShowTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HideTime", _g_get_HideTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "StartTime", _g_get_StartTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EndTime", _g_get_EndTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsHide", _g_get_IsHide);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "WndName", _g_get_WndName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Status", _g_get_Status);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Info", _g_get_Info);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table is built with __CreateInstance as its constructor; no static
		    // functions, getters or setters are registered between Begin and End.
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
					
					CommonActivityVo gen_ret = new CommonActivityVo();
					translator.Push(L, gen_ret);
					// Returning 1 tells Lua that one value, the new object, was left on the stack.
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				// luaL_error raises a Lua error carrying the exception text, so the script sees a
				// normal Lua error; the return only satisfies the callback signature.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to CommonActivityVo constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CommonActivityVoSetData(RealStatePtr L)
        {
		    try {
            
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 does not hold a CommonActivityVo, the cast or the following member
                // call throws, and the catch turns that into a Lua error.
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
			
			    game_common.net_msg.CommonActivityData _pInfo = (game_common.net_msg.CommonActivityData)translator.GetObject(L, 2, typeof(game_common.net_msg.CommonActivityData));
                    
			    gen_to_be_invoked.CommonActivityVoSetData( _pInfo );
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetData(RealStatePtr L)
        {
		    try {
            
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
			
			    game_common.net_msg.CommonActivityData _pInfo = (game_common.net_msg.CommonActivityData)translator.GetObject(L, 2, typeof(game_common.net_msg.CommonActivityData));
                    
			    gen_to_be_invoked.SetData( _pInfo );
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsInActivityTime(RealStatePtr L)
        {
		    try {
            
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
            
                
                    bool gen_ret = gen_to_be_invoked.IsInActivityTime(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            // Reached only on success, since the catch returns through luaL_error; 1 matches the
            // single pushed boolean.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsInShowTime(RealStatePtr L)
        {
		    try {
            
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
            
                
                    bool gen_ret = gen_to_be_invoked.IsInShowTime(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AnyRewardGettable(RealStatePtr L)
        {
		    try {
            
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
            
                
                    bool gen_ret = gen_to_be_invoked.AnyRewardGettable(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShouldShowRedPoint(RealStatePtr L)
        {
		    try {
            
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
            
                
                    bool gen_ret = gen_to_be_invoked.ShouldShowRedPoint(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Unpack(RealStatePtr L)
        {
		    try {
            
			
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
            
            
            
                // For obj:Unpack(bytes, name) the top is 3; for obj:Unpack(bytes) it is 2.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 2 and 3 must each be nil or a string; Lua strings hold raw bytes, so slot
                // 2 is read as a byte array. obj:Unpack(bytes, 5) has top 3, but slot 3 is a
                // number, so this branch is skipped and the call ends in the error below.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
                {
                    byte[] _by = LuaAPI.lua_tobytes(L, 2);
                    string _name = LuaAPI.lua_tostring(L, 3);
                    gen_to_be_invoked.Unpack( _by, _name );
                    return 0;
                }
                // Two-value form: only the byte data is given, and the C# call receives an empty
                // name.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    byte[] _by = LuaAPI.lua_tobytes(L, 2);
                    gen_to_be_invoked.Unpack( _by, "" );
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            // Reached when neither overload matches, such as zero extra arguments or four or more
            // values.
            return LuaAPI.luaL_error(L, "invalid arguments to CommonActivityVo.Unpack!");
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Id(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Id);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SortId(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SortId);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ShowTime(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ShowTime);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HideTime(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.HideTime);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_StartTime(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.StartTime);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EndTime(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.EndTime);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsHide(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsHide);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_WndName(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
            
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.WndName);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Status(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Status);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Info(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CommonActivityVo gen_to_be_invoked = (CommonActivityVo)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Info);
            
            } catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			} finally {
			}
            return 1;
        }
        
		
		
		
		
    }
}
