/*
 * Exposes GodBookModel to Lua through xLua: a constructor, eight instance methods, a read-only
 * instance field and a readable and writable static SelectId. Instance callbacks take the model
 * object from stack slot 1 and their arguments from slot 2 onward, call the C# method, and push
 * either a boolean or nothing. IsGodBookOpen is the only callback that checks the argument count
 * and types to choose an overload; the others convert their slots directly. Exceptions are turned
 * into Lua errors that carry the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GodBookModelWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GodBookModel);
			// The counts are 0 metamethods, 8 methods, 1 getter and 0 setters, which matches the
			// registrations that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 1, 0);
			
			// Each name is bound to its callback, and Lua calls it on a GodBookModel value with
			// that object as the first argument.
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "Init", _m_Init);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetMsgRequestHolyBookList", _m_GetMsgRequestHolyBookList);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "DoMsgRequestActivateHolyBook", _m_DoMsgRequestActivateHolyBook);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "IsGodBookRedPointAll", _m_IsGodBookRedPointAll);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "IsGodBookOpen", _m_IsGodBookOpen);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "IsGodBookRedPointOne", _m_IsGodBookRedPointOne);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "IsGodBookAleadyGot", _m_IsGodBookAleadyGot);
            Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "IsGodBookCanGet", _m_IsGodBookCanGet);
			
			
			// Only a getter is registered for bookDataDic, so Lua can read the field but has no
			// setter for assigning it.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "bookDataDic", _g_get_bookDataDic);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
					null, null, null);

            // One class field slot, one static getter and one static setter, all used by SelectId.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelectId", _g_get_SelectId);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelectId", _s_set_SelectId);
            
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the class table passed by the call, so a single value means that
                // Lua supplied no constructor arguments.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    GodBookModel __cl_gen_ret = new GodBookModel();
                    translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GodBookModel constructor!");
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(IntPtr L)
        {
            try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the object the method is called on; if Lua passed something else the
                // cast throws, and the catch below reports it as a Lua error.
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
            
            // The return value is 0 because Init pushes nothing back to Lua.
            gen_to_be_invoked.Init(  );
            
            
            
            return 0;
        }
        catch(Exception __gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
        }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMsgRequestHolyBookList(IntPtr L)
        {
            try {
            
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
            
            gen_to_be_invoked.GetMsgRequestHolyBookList(  );
            
            
            
            return 0;
        }
        catch(Exception __gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
        }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DoMsgRequestActivateHolyBook(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
            
                // The activation id comes from slot 2, after the object in slot 1, and nothing is
                // pushed back.
                int _id = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.DoMsgRequestActivateHolyBook( _id );
                
                
                
                return 0;
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsGodBookRedPointAll(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // The result goes back as a Lua boolean, so the caller receives a single true
                    // or false.
                    bool __gen_ret = gen_to_be_invoked.IsGodBookRedPointAll(  );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsGodBookOpen(IntPtr L)
        {
            try {
            
			    // The count includes the object in slot 1, so 3 means an id plus a flag and 2
			    // means an id alone.
			    int __gen_param_count = LuaAPI.lua_gettop(L);
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
                
                // The id-and-flag form is tested first: model:IsGodBookOpen(5, true) leaves three
                // stack values and lands here, while model:IsGodBookOpen(5) leaves two and takes
                // the next branch.
                if(__gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    bool _isOpen = LuaAPI.lua_toboolean(L, 3);
                    
                    bool __gen_ret = gen_to_be_invoked.IsGodBookOpen( _id, _isOpen );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.IsGodBookOpen( _id );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached for any other count or for mismatched types, such as a string id or a
            // non-boolean flag.
            return LuaAPI.luaL_error(L, "invalid arguments to GodBookModel.IsGodBookOpen!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsGodBookRedPointOne(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    // There is a single overload, so the id in slot 2 is converted to int
                    // directly, with no count or type test.
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.IsGodBookRedPointOne( _id );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsGodBookAleadyGot(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Same pattern as above: the id in slot 2 goes straight to the query and the
                    // boolean answer is pushed back.
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.IsGodBookAleadyGot( _id );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsGodBookCanGet(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Same single-overload pattern, with slot 2 as the id and one boolean
                    // returned.
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    
                    bool __gen_ret = gen_to_be_invoked.IsGodBookCanGet( _id );
                    LuaAPI.lua_pushboolean(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_bookDataDic(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GodBookModel gen_to_be_invoked = (GodBookModel)translator.FastGetCSObj(L, 1);
                // Pushes whatever the field holds at the moment of the read.
                translator.Push(L, gen_to_be_invoked.bookDataDic);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SelectId(IntPtr L)
        {
            try {
                
			    // SelectId is static, so no object is read from the stack and its value is pushed
			    // directly as an integer.
			    LuaAPI.xlua_pushinteger(L, GodBookModel.SelectId);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_SelectId(IntPtr L)
        {
		    try {
                
			    // For a static setter the new value sits in slot 1 and is converted with
			    // xlua_tointeger before it is assigned.
			    GodBookModel.SelectId = LuaAPI.xlua_tointeger(L, 1);
            
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
