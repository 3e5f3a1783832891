/*
 * Exposes ProtoBuf.Net.SyncObject to Lua through xLua, so scripts can create one, read and write
 * its uid, and add or remove update callbacks keyed by field name. __Register installs four
 * methods, a uid getter and setter, and a constructor that takes no arguments. Each callback then
 * resolves the ObjectTranslator for the Lua state, takes the SyncObject from stack slot 1 and
 * forwards the call to the C# member. Lua functions passed as callbacks are converted into
 * FIELD_UPDATE_CALL_BACK delegates before they reach the object. Any exception becomes a Lua error
 * carrying the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class ProtoBufNetSyncObjectWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(ProtoBuf.Net.SyncObject);
            // The counts are metamethods, methods, getters and setters: four methods, plus one
            // getter and one setter for uid, matching the registrations below.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 4, 1, 1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RegisterFieldUpdateCallBack", _m_RegisterFieldUpdateCallBack);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveFieldUpdateCallBack", _m_RemoveFieldUpdateCallBack);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DispatchFieldUpdate", _m_DispatchFieldUpdate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "uid", _g_get_uid);
            // Registering the same name under SETTER_IDX is what lets a script assign obj.uid = n
            // as well as read it.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "uid", _s_set_uid);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // The class table is argument 1 when Lua calls it, so only a top of 1 is accepted.
                // SyncObject() works, and any extra argument raises the error below.
                if (LuaAPI.lua_gettop(L) != 1)
                {
                    return LuaAPI.luaL_error(L, "invalid arguments to ProtoBuf.Net.SyncObject constructor!");
                }
                ProtoBuf.Net.SyncObject obj = new ProtoBuf.Net.SyncObject();
                // The new object is pushed for Lua, and the return of 1 reports it as the single
                // result.
                objectTranslator.Push(L, obj);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RegisterFieldUpdateCallBack(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.SyncObject gen_to_be_invoked = (ProtoBuf.Net.SyncObject)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the field name. lua_tostring also accepts a number in that slot and
                // returns its text form.
                string fieldName = LuaAPI.lua_tostring(L, 2);
                // GetDelegate wraps the Lua function in slot 3 as a FIELD_UPDATE_CALL_BACK, so C#
                // code can call back into Lua when that field is updated.
                ProtoBuf.Net.FIELD_UPDATE_CALL_BACK listener = translator.GetDelegate<ProtoBuf.Net.FIELD_UPDATE_CALL_BACK>(L, 3);
                gen_to_be_invoked.RegisterFieldUpdateCallBack( fieldName, listener );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RemoveFieldUpdateCallBack(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.SyncObject gen_to_be_invoked = (ProtoBuf.Net.SyncObject)translator.FastGetCSObj(L, 1);
                string fieldName = LuaAPI.lua_tostring(L, 2);
                // Removal is keyed on the field name and the delegate built from slot 3. The
                // arguments therefore have to identify the earlier registration for anything to be
                // removed.
                ProtoBuf.Net.FIELD_UPDATE_CALL_BACK listener = translator.GetDelegate<ProtoBuf.Net.FIELD_UPDATE_CALL_BACK>(L, 3);
                gen_to_be_invoked.RemoveFieldUpdateCallBack( fieldName, listener );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Clear(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.SyncObject gen_to_be_invoked = (ProtoBuf.Net.SyncObject)translator.FastGetCSObj(L, 1);
                // Clear takes only the receiver and leaves nothing on the stack, hence the return
                // of 0.
                gen_to_be_invoked.Clear(  );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_DispatchFieldUpdate(IntPtr L)
        {
            try
            {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.SyncObject gen_to_be_invoked = (ProtoBuf.Net.SyncObject)translator.FastGetCSObj(L, 1);
                // An exception escaping DispatchFieldUpdate is caught below and raised as a Lua
                // error, so the script sees the failure at this call.
                gen_to_be_invoked.DispatchFieldUpdate(  );
                
                return 0;
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_uid(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.SyncObject gen_to_be_invoked = (ProtoBuf.Net.SyncObject)translator.FastGetCSObj(L, 1);
                // uid is pushed as an unsigned integer. The return of 1 runs only when the read
                // succeeded, since the catch returns first.
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.uid);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_uid(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ProtoBuf.Net.SyncObject gen_to_be_invoked = (ProtoBuf.Net.SyncObject)translator.FastGetCSObj(L, 1);
                // In a setter the object is in slot 1 and the assigned value in slot 2.
                // xlua_touint reads that value as an unsigned integer, and the return of 0 means
                // the assignment yields no results.
                gen_to_be_invoked.uid = LuaAPI.xlua_touint(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        
		
	}
}
