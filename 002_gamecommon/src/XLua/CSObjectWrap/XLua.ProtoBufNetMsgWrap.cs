/*
 * Exposes ProtoBuf.Net.Msg instances to Lua through xLua. __Register builds the type's method
 * table, its getter table and a constructor, and each private static callback runs when Lua uses
 * the matching member. Every callback finds the ObjectTranslator for the Lua state, takes the Msg
 * from stack slot 1, converts any further arguments, calls the C# member and returns how many
 * results it left on the stack. Any exception thrown inside a callback becomes a Lua error
 * carrying the exception text, so scripts can catch it with pcall.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class ProtoBufNetMsgWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(ProtoBuf.Net.Msg);
            // The last four numbers are the metamethod, method, getter and setter counts. They
            // match the five method registrations and the one getter registration below, so they
            // must change whenever a registration is added or removed.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 5, 1, 0);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Read", _m_Read);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Write", _m_Write);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncReadFromString", _m_SyncReadFromString);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncReadFromStream", _m_SyncReadFromStream);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "getClassName", _m_getClassName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MsgId", _g_get_MsgId);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            // __CreateInstance is the function Lua runs when a script calls the class table, as in
            // Msg(). No static getters or setters are registered.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, the table itself is argument 1. A top of exactly
                // 1 therefore means no constructor arguments: Msg() passes, while Msg(5) gives a
                // top of 2 and is refused.
                if (LuaAPI.lua_gettop(L) != 1)
                {
                    // The message reaches the calling script as a Lua error, and the int returned
                    // here is what the callback hands back.
                    return LuaAPI.luaL_error(L, "invalid arguments to ProtoBuf.Net.Msg constructor!");
                }
                ProtoBuf.Net.Msg msg = new ProtoBuf.Net.Msg();
                // Push hands the new object to Lua. Returning 1 reports that one value, the new
                // Msg, is left on the stack.
                objectTranslator.Push(L, msg);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Read(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua calls methods with a colon, so the receiver is in slot 1 and the real
                // arguments start at slot 2. A wrong object type makes this cast throw, and the
                // catch below turns that into a Lua error.
                ProtoBuf.Net.Msg gen_to_be_invoked = (ProtoBuf.Net.Msg)translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 to a ProtoReader for Msg.Read to consume. Nothing
                // is pushed back, which is why the method returns 0.
                ProtoBuf.ProtoReader reader = (ProtoBuf.ProtoReader)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoReader));
                gen_to_be_invoked.Read( reader );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Write(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.Msg gen_to_be_invoked = (ProtoBuf.Net.Msg)translator.FastGetCSObj(L, 1);
                // This mirrors Read in the other direction: the message is written into the
                // ProtoWriter that Lua passed in slot 2, and no value is returned.
                ProtoBuf.ProtoWriter writer = (ProtoBuf.ProtoWriter)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoWriter));
                gen_to_be_invoked.Write( writer );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SyncReadFromString(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.Msg gen_to_be_invoked = (ProtoBuf.Net.Msg)translator.FastGetCSObj(L, 1);
                // lua_tobytes copies the Lua string in slot 2 into a byte array. Lua strings can
                // hold any bytes, so a binary payload arrives unchanged whatever the method's name
                // suggests.
                byte[] bufferArray = LuaAPI.lua_tobytes(L, 2);
                gen_to_be_invoked.SyncReadFromString( bufferArray );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SyncReadFromStream(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.Msg gen_to_be_invoked = (ProtoBuf.Net.Msg)translator.FastGetCSObj(L, 1);
                // Unlike SyncReadFromString, the source here is a ProtoReader object that the
                // script created and passed in, not a raw string.
                ProtoBuf.ProtoReader reader = (ProtoBuf.ProtoReader)translator.GetObject(L, 2, typeof(ProtoBuf.ProtoReader));
                gen_to_be_invoked.SyncReadFromStream( reader );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_getClassName(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.Msg gen_to_be_invoked = (ProtoBuf.Net.Msg)translator.FastGetCSObj(L, 1);
                string gen_ret = gen_to_be_invoked.getClassName(  );
                // The class name goes back as a Lua string, and returning 1 reports that single
                // result.
                LuaAPI.lua_pushstring(L, gen_ret);
                
                
                return 1;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_MsgId(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.Msg gen_to_be_invoked = (ProtoBuf.Net.Msg)translator.FastGetCSObj(L, 1);
                // MsgId is pushed as an unsigned integer. The return of 1 after the try runs only
                // when nothing threw, because the catch returns on its own.
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.MsgId);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
	}
}
