/*
 * Exposes the static CRC helpers of Game.Common.CRC to Lua scripts through xLua. __Register builds
 * the Lua-side class table once per Lua state: an empty instance part, then three static functions
 * and a constructor callback. Each callback reads its arguments from the Lua stack, picks a C#
 * overload by argument count and Lua type, calls it, and pushes one result back. A C# exception,
 * or an argument list that matches no overload, becomes a Lua error instead of a return value.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GameCommonCRCWrap 
    {
        public static void __Register(IntPtr L)
        {
			// The translator bound to this Lua state converts values between C# and Lua;
			// registration and every callback look it up again from L rather than keeping a
			// reference.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Game.Common.CRC);
			// All counts are zero because CRC exposes no instance methods, getters or setters to
			// Lua, so the instance part is opened and closed empty.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The field count of 4 sizes the class table and is one more than the three functions
            // registered below; getter and setter counts stay zero because no static fields are
            // exposed.
            Utils.BeginClassRegister(type, L, __CreateInstance, 4, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_GLOBAL_IDX, "GetCRC32", _m_GetCRC32_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_GLOBAL_IDX, "GetCRCString", _m_GetCRCString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_GLOBAL_IDX, "GetFileCRCString", _m_GetFileCRCString_xlua_st_);
            
			
            Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// Marks the method as a native Lua C function callback, which ahead-of-time compiled
		/// builds need before the method can be handed to the Lua library.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, that table sits in slot 1, so exactly one stack
                // value means no constructor arguments; any other count falls through to the
                // invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Game.Common.CRC __cl_gen_ret = new Game.Common.CRC();
                    translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                // luaL_error raises a Lua error that carries the exception text; the return only
                // satisfies the callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Game.Common.CRC constructor!");
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCRC32_xlua_st_(IntPtr L)
        {
            try {
            
            
            
                // Overloads are told apart by the number of stack values, which is checked before
                // any value is converted.
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Nil is accepted in the string slot as well as a real string.
                if(__gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _key = LuaAPI.lua_tostring(L, 1);
                    
                    uint __gen_ret = Game.Common.CRC.GetCRC32( _key );
                    LuaAPI.xlua_pushuint(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    // For this overload the Lua string is read as a byte array, so one Lua string
                    // selects the string overload when it is passed alone and the byte overload
                    // when two numbers follow it.
                    byte[] content = LuaAPI.lua_tobytes(L, 1);
                    int start = LuaAPI.xlua_tointeger(L, 2);
                    int length = LuaAPI.xlua_tointeger(L, 3);
                    
                    uint __gen_ret = Game.Common.CRC.GetCRC32( content, start, length );
                    LuaAPI.xlua_pushuint(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Game.Common.CRC.GetCRC32!");
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCRCString_xlua_st_(IntPtr L)
        {
            try {
            
            
            
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // The four-argument form, with crcBits last, is tested first, and three arguments
                // reach the overload without it; two or five arguments match neither and fall
                // through to the error below.
                if(__gen_param_count == 4&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) 
                {
                    byte[] data = LuaAPI.lua_tobytes(L, 1);
                    int start = LuaAPI.xlua_tointeger(L, 2);
                    int length = LuaAPI.xlua_tointeger(L, 3);
                    int crcBits = LuaAPI.xlua_tointeger(L, 4);
                    
                    string __gen_ret = Game.Common.CRC.GetCRCString( data, start, length, crcBits );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    byte[] data = LuaAPI.lua_tobytes(L, 1);
                    int start = LuaAPI.xlua_tointeger(L, 2);
                    int length = LuaAPI.xlua_tointeger(L, 3);
                    
                    string __gen_ret = Game.Common.CRC.GetCRCString( data, start, length );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Game.Common.CRC.GetCRCString!");
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetFileCRCString_xlua_st_(IntPtr L)
        {
            try {
            
            
            
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // A filename plus a number selects the overload with an explicit bit width, and a
                // lone filename selects the other; any other count ends in the invalid-arguments
                // error.
                if(__gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                {
                    string _filename = LuaAPI.lua_tostring(L, 1);
                    int _crcBits = LuaAPI.xlua_tointeger(L, 2);
                    
                    string __gen_ret = Game.Common.CRC.GetFileCRCString( _filename, _crcBits );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                if(__gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _filename = LuaAPI.lua_tostring(L, 1);
                    
                    string __gen_ret = Game.Common.CRC.GetFileCRCString( _filename );
                    LuaAPI.lua_pushstring(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Game.Common.CRC.GetFileCRCString!");
        }
        
		
        
		
        
        
        
		
		
		
		
    }
}
