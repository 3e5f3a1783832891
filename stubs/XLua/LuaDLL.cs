// Stand-in for the XLua runtime's LuaDLL.Lua: the Lua C API as the generated code calls it, mapped onto
// the real Lua 5.4 library ("lua54") that the KeraLua package ships.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }
}

namespace XLua.LuaDLL
{
    /// <summary>A C function as Lua calls it: takes the state, returns the number of results.</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CFunction(IntPtr L);

    public static partial class Lua
    {
        /// <summary>
        /// These calls load from the plain Lua 5.4 library rather than from XLua's own native
        /// library. The xlua_ helpers, the protected table access and the wrapping of C# functions,
        /// which XLua implements in C, are therefore rebuilt below from standard API calls and from
        /// registry helpers stored under the keys that follow.
        /// </summary>
        const string LIB = "lua54";
        public const int LUA_REGISTRYINDEX = -1001000;
        const int LUA_RIDX_MAINTHREAD = 1;

        // Registry keys of the helpers each state carries (see LuaEnv).
        internal const string ERROR_MARK = "xlua.errmark";
        /// <summary>
        /// This key names a Lua-side wrapper that lua_pushstdcallcfunction runs on each C# function
        /// it pushes, so that a function returning the error mark raises the message. In XLua this
        /// wrapping happens in its native library instead.
        /// </summary>
        internal const string WRAP_CFUNCTION = "xlua.wrapcf";
        /// <summary>
        /// This key names a registry table holding Lua "get" and "set" functions, which
        /// xlua_pgettable and xlua_psettable call in protected mode. XLua does the same protected
        /// access in native code.
        /// </summary>
        internal const string PGETTABLE = "xlua.pgettable";

        #region native
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_type")] static extern int lua_type_raw(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_raw(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern UIntPtr lua_rawlen(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_tothread(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_raw(IntPtr L, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawget")] static extern int lua_rawget_raw(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_getfield(IntPtr L, int idx, string k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_setfield(IntPtr L, int idx, string k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_getglobal(IntPtr L, string name);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_setglobal(IntPtr L, string name);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_setupvalue(IntPtr L, int funcindex, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_rawequal(IntPtr L, int a, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_next(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void luaL_unref(IntPtr L, int t, int r);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_topointer(IntPtr L, int idx);
        #endregion

        // ---- stack ----
        public static void lua_pop(IntPtr L, int n) => lua_settop(L, -n - 1);
        internal static void lua_remove(IntPtr L, int idx) { lua_rotate(L, idx, -1); lua_pop(L, 1); }

        // ---- types ----
        public static LuaTypes lua_type(IntPtr L, int idx) => (LuaTypes)lua_type_raw(L, idx);
        public static bool lua_isnil(IntPtr L, int idx) => lua_type_raw(L, idx) == (int)LuaTypes.LUA_TNIL;
        public static bool lua_istable(IntPtr L, int idx) => lua_type_raw(L, idx) == (int)LuaTypes.LUA_TTABLE;
        public static bool lua_isfunction(IntPtr L, int idx) => lua_type_raw(L, idx) == (int)LuaTypes.LUA_TFUNCTION;

        // ---- reading ----
        public static double lua_tonumber(IntPtr L, int idx) => lua_tonumberx(L, idx, IntPtr.Zero);
        public static long lua_toint64(IntPtr L, int idx) =>
            lua_isinteger(L, idx) != 0 ? lua_tointegerx(L, idx, IntPtr.Zero) : (long)lua_tonumberx(L, idx, IntPtr.Zero);
        public static ulong lua_touint64(IntPtr L, int idx) => unchecked((ulong)lua_toint64(L, idx));
        public static int xlua_tointeger(IntPtr L, int idx) => unchecked((int)lua_toint64(L, idx));
        public static uint xlua_touint(IntPtr L, int idx) => unchecked((uint)lua_toint64(L, idx));
        public static bool lua_toboolean(IntPtr L, int idx) => lua_toboolean_raw(L, idx) != 0;

        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            if (t != LuaTypes.LUA_TSTRING && t != LuaTypes.LUA_TNUMBER) return null;
            // A number is converted on a copy: converting in place would upset lua_next.
            if (t == LuaTypes.LUA_TNUMBER) { lua_pushvalue(L, idx); idx = -1; }
            IntPtr p = lua_tolstring(L, idx, out UIntPtr len);
            byte[] bytes = new byte[(int)len];
            if (p != IntPtr.Zero) Marshal.Copy(p, bytes, 0, bytes.Length);
            if (t == LuaTypes.LUA_TNUMBER) lua_pop(L, 1);
            return bytes;
        }

        /// <summary>The string at idx (a number there is converted in place) and its length in bytes.</summary>
        public static IntPtr lua_tolstring(IntPtr L, int idx, out IntPtr len)
        {
            UIntPtr n;
            IntPtr p = lua_tolstring(L, idx, out n);
            len = (IntPtr)(long)(ulong)n;
            return p;
        }

        /// <summary>The raw length of the value at idx (#t for a table, the byte count of a string).</summary>
        public static uint xlua_objlen(IntPtr L, int idx) => (uint)lua_rawlen(L, idx);

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] bytes = lua_tobytes(L, idx);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static bool xlua_is_eq_str(IntPtr L, int idx, string str)
        {
            if (lua_type(L, idx) != LuaTypes.LUA_TSTRING) return false;
            return lua_tostring(L, idx) == str;
        }

        // ---- pushing ----
        public static void lua_pushboolean(IntPtr L, bool b) => lua_pushboolean_raw(L, b ? 1 : 0);
        public static void xlua_pushinteger(IntPtr L, int n) => lua_pushinteger(L, n);
        public static void xlua_pushuint(IntPtr L, uint n) => lua_pushinteger(L, n);
        public static void lua_pushint64(IntPtr L, long n) => lua_pushinteger(L, n);
        public static void lua_pushuint64(IntPtr L, ulong n) => lua_pushinteger(L, unchecked((long)n));

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) { lua_pushnil(L); return; }
            lua_pushbytes(L, Encoding.UTF8.GetBytes(str));
        }

        public static void lua_pushstring(IntPtr L, byte[] str) => lua_pushbytes(L, str);

        public static void lua_pushbytes(IntPtr L, byte[] bytes)
        {
            if (bytes == null) { lua_pushnil(L); return; }
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static void lua_newtable(IntPtr L) => lua_createtable(L, 0, 0);

        // ---- tables ----
        public static LuaTypes lua_rawget(IntPtr L, int idx) => (LuaTypes)lua_rawget_raw(L, idx);

        /// <summary>Gets t[k] (t at idx, k on top) through a protected call: an erring __index
        /// leaves its message in place of the key and returns non-zero.</summary>
        public static int xlua_pgettable(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            lua_getfield(L, LUA_REGISTRYINDEX, PGETTABLE);
            lua_getfield(L, -1, "get");
            lua_remove(L, -2);
            lua_pushvalue(L, idx);
            lua_rotate(L, -3, -1);      // helper, table, key
            return lua_pcall(L, 2, 1, 0);
        }

        /// <summary>Sets t[k] = v (t at idx, k and v on top) through a protected call.</summary>
        public static int xlua_psettable(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            lua_getfield(L, LUA_REGISTRYINDEX, PGETTABLE);
            lua_getfield(L, -1, "set");
            lua_remove(L, -2);
            lua_pushvalue(L, idx);
            lua_rotate(L, -4, 2);       // helper, table, key, value
            return lua_pcall(L, 3, 0, 0);
        }

        public static int xlua_getglobal(IntPtr L, string name) => lua_getglobal(L, name);
        public static void xlua_setglobal(IntPtr L, string name) => lua_setglobal(L, name);

        // ---- references ----
        public static int luaL_ref(IntPtr L) => luaL_ref(L, LUA_REGISTRYINDEX);
        public static void lua_getref(IntPtr L, int reference) => lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
        public static void lua_unref(IntPtr L, int reference) => luaL_unref(L, LUA_REGISTRYINDEX, reference);

        // ---- calls and errors ----
        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc) =>
            lua_pcallk(L, nArgs, nResults, errfunc, IntPtr.Zero, IntPtr.Zero);

        /// <summary>Pushes the error handler held at reference and returns its stack slot.</summary>
        public static int load_error_func(IntPtr L, int reference)
        {
            lua_getref(L, reference);
            return lua_gettop(L);
        }

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name) =>
            luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, null);

        /// <summary>
        /// Raises a Lua error from a C# function that Lua called. A C# frame cannot be unwound by
        /// Lua's longjmp, so the error is handed back as the function's results (the state's error
        /// mark and the message) and the Lua wrapper every C# function is pushed through raises it.
        /// Callers write "return luaL_error(L, msg)".
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            lua_getfield(L, LUA_REGISTRYINDEX, ERROR_MARK);
            lua_pushstring(L, message);
            return 2;
        }

        /// <summary>Pushes a C# function as a Lua function (see luaL_error for the wrapper).</summary>
        public static void lua_pushstdcallcfunction(IntPtr L, lua_CFunction function)
        {
            lua_CFunction guarded = l =>
            {
                try { return function(l); }
                catch (Exception e) { return luaL_error(l, "c# exception:" + e); }
            };
            CSFunctions.Keep(guarded);
            lua_getfield(L, LUA_REGISTRYINDEX, WRAP_CFUNCTION);
            lua_pushcclosure(L, Marshal.GetFunctionPointerForDelegate(guarded), 0);
            lua_pcall(L, 1, 1, 0);
        }

        /// <summary>The main thread of the state that L (a state or one of its coroutines) belongs to.</summary>
        internal static IntPtr MainThread(IntPtr L)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, LUA_RIDX_MAINTHREAD);
            IntPtr main = lua_tothread(L, -1);
            lua_pop(L, 1);
            return main;
        }
    }

    /// <summary>Keeps the delegates handed to native Lua alive for as long as the process runs.</summary>
    static class CSFunctions
    {
        static readonly System.Collections.Generic.List<Delegate> kept = new System.Collections.Generic.List<Delegate>();
        internal static void Keep(Delegate d) { lock (kept) kept.Add(d); }
    }
}
