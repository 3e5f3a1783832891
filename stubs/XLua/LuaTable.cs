// Stand-in for the XLua runtime's LuaTable: a Lua table held by reference in a real Lua state (KeraLua).
// Reads and writes go through protected calls, so an erring metamethod becomes a LuaException.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        static T Cast<T>(object o)
        {
            return o == null ? default(T) : (T)o;
        }

        void Raise(IntPtr L, int oldTop)
        {
            string msg = LuaAPI.lua_tostring(L, -1);
            LuaAPI.lua_settop(L, oldTop);
            throw new LuaException(msg);
        }

        public TValue Get<TKey, TValue>(TKey key)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            push(L);
            luaEnv.translator.PushAny(L, key);
            if (LuaAPI.xlua_pgettable(L, -2) != 0) Raise(L, oldTop);
            object v = luaEnv.translator.GetObject(L, -1, typeof(TValue));
            LuaAPI.lua_settop(L, oldTop);
            // When the Lua value is nil and TValue is a value type, this stub returns
            // default(TValue); XLua's LuaTable.Get throws an InvalidCastException saying nil
            // cannot be assigned to that type.
            return Cast<TValue>(v);
        }

        public T Get<T>(string key)
        {
            return Get<string, T>(key);
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            push(L);
            luaEnv.translator.PushAny(L, key);
            luaEnv.translator.PushAny(L, value);
            if (LuaAPI.xlua_psettable(L, -3) != 0) Raise(L, oldTop);
            LuaAPI.lua_settop(L, oldTop);
        }

        /// <summary>Walks a dotted path ("a.b.c") from this table; a missing step gives default(T).</summary>
        public T GetInPath<T>(string path)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            push(L);
            foreach (string part in path.Split('.'))
            {
                if (LuaAPI.lua_isnil(L, -1)) break;
                LuaAPI.lua_pushstring(L, part);
                if (LuaAPI.xlua_pgettable(L, -2) != 0) Raise(L, oldTop);
                LuaAPI.lua_remove(L, -2);
            }
            object v = luaEnv.translator.GetObject(L, -1, typeof(T));
            LuaAPI.lua_settop(L, oldTop);
            return Cast<T>(v);
        }

        public void SetInPath<T>(string path, T value)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            string[] parts = path.Split('.');
            push(L);
            for (int i = 0; i < parts.Length - 1; i++)
            {
                LuaAPI.lua_pushstring(L, parts[i]);
                if (LuaAPI.xlua_pgettable(L, -2) != 0) Raise(L, oldTop);
                LuaAPI.lua_remove(L, -2);
                if (LuaAPI.lua_isnil(L, -1))
                {
                    LuaAPI.lua_settop(L, oldTop);
                    throw new LuaException("SetInPath: " + path + ", " + parts[i] + " is nil");
                }
            }
            LuaAPI.lua_pushstring(L, parts[parts.Length - 1]);
            luaEnv.translator.PushAny(L, value);
            if (LuaAPI.xlua_psettable(L, -3) != 0) Raise(L, oldTop);
            LuaAPI.lua_settop(L, oldTop);
        }

        /// <summary>The table's border (#t without metamethods).</summary>
        public int Length
        {
            get
            {
                IntPtr L = luaEnv.rawL;
                push(L);
                int n = (int)LuaAPI.lua_rawlen(L, -1);
                LuaAPI.lua_pop(L, 1);
                return n;
            }
        }

        public override string ToString()
        {
            return "table :" + luaReference;
        }
    }
}
