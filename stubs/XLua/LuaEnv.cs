// Stand-in for the XLua runtime's LuaEnv: owns one real Lua 5.4 state (KeraLua), its translator,
// its error handler, its require loaders and the registration of the generated wraps.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        // Helpers every state carries, written in Lua: the error mark and wrapper that carry a C#
        // function's error out as a Lua error, protected table access, the error handler, the
        // index/newindex functions of the wrapped types and the CS namespace table.
        const string HELPERS = @"
local mark = {}
local function check(...)
  if rawequal((...), mark) then error((select(2, ...)), 0) end
  return ...
end
local H = { mark = mark }
H.wrapcf = function(f) return function(...) return check(f(...)) end end
H.pget = { get = function(t, k) return t[k] end, set = function(t, k, v) t[k] = v end }
H.errhandler = function(msg)
  if type(msg) == 'string' then return debug.traceback(msg, 2) end
  return msg
end
H.index = function(methods, getters, base, meta)
  return function(obj, k)
    local m = methods[k]
    if m ~= nil then return m end
    local g = getters[k]
    if g ~= nil then return g(obj) end
    m = rawget(meta, k)
    if type(m) == 'function' then return m end
    if base ~= nil then return base(obj, k) end
    return nil
  end
end
H.newindex = function(setters, base)
  return function(obj, k, v)
    local s = setters[k]
    if s ~= nil then s(obj, v) return end
    if base ~= nil then return base(obj, k, v) end
    error('cannot set ' .. tostring(k), 2)
  end
end
H.clsindex = function(getters)
  return function(t, k)
    local g = getters[k]
    if g ~= nil then return g() end
    return nil
  end
end
H.clsnewindex = function(setters)
  return function(t, k, v)
    local s = setters[k]
    if s ~= nil then s(v) return end
    rawset(t, k, v)
  end
end
H.cs = function(loadtype)
  local function ns(path)
    return setmetatable({}, { __index = function(t, k)
      local full = path == '' and k or (path .. '.' .. k)
      local cls = loadtype(full)
      if cls == nil then cls = ns(full) end
      rawset(t, k, cls)
      return cls
    end })
  end
  return ns('')
end
return H
";

        static readonly List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();

        KeraLua.Lua state;
        public IntPtr rawL;
        public ObjectTranslator translator;
        // Taken by the generated bridges when hotfix is on: one call into Lua at a time.
        public readonly object luaEnvLock = new object();
        public int errorFuncRef;
        internal int helpersRef;
        readonly ConcurrentQueue<int> releaseQueue = new ConcurrentQueue<int>();
        readonly List<CustomLoader> loaders = new List<CustomLoader>();
        LuaTable global;

        public IntPtr L { get { return rawL; } }

        public LuaTable Global { get { return global; } }

        /// <summary>Actions run on every LuaEnv created afterwards (the generated wrap registration).</summary>
        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            lock (initers) initers.Add(initer);
        }

        public LuaEnv()
        {
            state = new KeraLua.Lua(true);
            rawL = state.Handle;
            IntPtr L = rawL;

            byte[] chunk = Encoding.UTF8.GetBytes(HELPERS);
            if (LuaAPI.luaL_loadbuffer(L, chunk, "=xlua") != 0 || LuaAPI.lua_pcall(L, 0, 1, 0) != 0)
                throw new LuaException("xlua helpers failed: " + LuaAPI.lua_tostring(L, -1));
            LuaAPI.lua_pushvalue(L, -1);
            helpersRef = LuaAPI.luaL_ref(L);
            LuaAPI.lua_getfield(L, -1, "mark");
            LuaAPI.lua_setfield(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.ERROR_MARK);
            LuaAPI.lua_getfield(L, -1, "wrapcf");
            LuaAPI.lua_setfield(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.WRAP_CFUNCTION);
            LuaAPI.lua_getfield(L, -1, "pget");
            LuaAPI.lua_setfield(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.PGETTABLE);
            LuaAPI.lua_getfield(L, -1, "errhandler");
            errorFuncRef = LuaAPI.luaL_ref(L);
            LuaAPI.lua_pop(L, 1);

            translator = new ObjectTranslator(this, L);
            ObjectTranslatorPool.Instance.Add(L, translator);

            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, 2);   // LUA_RIDX_GLOBALS
            global = new LuaTable(LuaAPI.luaL_ref(L), this);

            // CS: the namespace table through which scripts reach the wrapped C# types.
            LuaAPI.lua_getref(L, helpersRef);
            LuaAPI.lua_getfield(L, -1, "cs");
            LuaAPI.lua_pushstdcallcfunction(L, translator.LoadTypeByName);
            if (LuaAPI.lua_pcall(L, 1, 1, 0) != 0)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
            LuaAPI.lua_setfield(L, LuaAPI.LUA_REGISTRYINDEX, "xlua.cs");
            LuaAPI.lua_pop(L, 1);
            LuaAPI.lua_getfield(L, LuaAPI.LUA_REGISTRYINDEX, "xlua.cs");
            LuaAPI.xlua_setglobal(L, "CS");

            Action<LuaEnv, ObjectTranslator>[] toRun;
            lock (initers) toRun = initers.ToArray();
            foreach (var initer in toRun) initer(this, translator);
        }

        public LuaTable NewTable()
        {
            LuaAPI.lua_newtable(rawL);
            return new LuaTable(LuaAPI.luaL_ref(rawL), this);
        }

        /// <summary>Adds a require loader: it maps a module name to chunk bytes, or null when it has none.</summary>
        public void AddLoader(CustomLoader loader)
        {
            IntPtr L = rawL;
            int top = LuaAPI.lua_gettop(L);
            // XLua installs its custom-loader searcher when the environment is built, beside
            // searchers for its built-in libraries and Unity Resources. Here require reaches
            // custom loaders only after the first AddLoader, and no other searcher is added.
            if (loaders.Count == 0)
            {
                // One searcher, placed right after package.preload's, asks the loaders in turn.
                LuaAPI.xlua_getglobal(L, "table");
                LuaAPI.lua_getfield(L, -1, "insert");
                LuaAPI.xlua_getglobal(L, "package");
                LuaAPI.lua_getfield(L, -1, "searchers");
                LuaAPI.lua_remove(L, -2);
                LuaAPI.lua_pushinteger(L, 2);
                LuaAPI.lua_pushstdcallcfunction(L, Searcher);
                if (LuaAPI.lua_pcall(L, 3, 0, 0) != 0)
                {
                    string msg = LuaAPI.lua_tostring(L, -1);
                    LuaAPI.lua_settop(L, top);
                    throw new LuaException(msg);
                }
            }
            LuaAPI.lua_settop(L, top);
            loaders.Add(loader);
        }

        int Searcher(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            foreach (var loader in loaders)
            {
                string path = name;
                byte[] bytes = loader(ref path);
                if (bytes == null) continue;
                if (LuaAPI.luaL_loadbuffer(L, bytes, "@" + path) != 0)
                    return LuaAPI.luaL_error(L, "error loading module " + name + " from CustomLoader, " + LuaAPI.lua_tostring(L, -1));
                LuaAPI.lua_pushstring(L, path);
                return 2;
            }
            LuaAPI.lua_pushstring(L, "\n\tno such file '" + name + "' in CustomLoaders!");
            return 1;
        }

        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            IntPtr L = rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            if (LuaAPI.luaL_loadbuffer(L, chunk, chunkName) == 0)
            {
                if (env != null)
                {
                    env.push(L);
                    if (LuaAPI.lua_setupvalue(L, -2, 1) == IntPtr.Zero) LuaAPI.lua_pop(L, 1);
                }
                if (LuaAPI.lua_pcall(L, 0, -1, errFunc) == 0)
                {
                    LuaAPI.lua_remove(L, errFunc);
                    object[] results = translator.PopValues(L, oldTop);
                    LuaAPI.lua_settop(L, oldTop);
                    return results;
                }
            }
            ThrowExceptionFromError(oldTop);
            return null;
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        /// <summary>Turns the error value on top of the stack into a LuaException and resets the stack to oldTop.</summary>
        public void ThrowExceptionFromError(int oldTop)
        {
            IntPtr L = rawL;
            object err = translator.GetObject(L, -1, typeof(object));
            LuaAPI.lua_settop(L, oldTop);
            Exception inner = err as Exception;
            // Wraps the C# exception in a LuaException. XLua rethrows the original exception
            // object itself.
            if (inner != null) throw new LuaException(inner.Message, inner);
            throw new LuaException(err == null ? "unknown exception" : err.ToString());
        }

        internal void QueueRelease(int reference)
        {
            releaseQueue.Enqueue(reference);
        }

        internal void ReleaseReference(int reference)
        {
            if (rawL != IntPtr.Zero) LuaAPI.lua_unref(rawL, reference);
        }

        /// <summary>Releases the Lua values whose C# handles were collected since the last tick.</summary>
        public void Tick()
        {
            int reference;
            while (rawL != IntPtr.Zero && releaseQueue.TryDequeue(out reference))
                LuaAPI.lua_unref(rawL, reference);
        }

        public void Dispose()
        {
            if (rawL == IntPtr.Zero) return;
            ObjectTranslatorPool.Instance.Remove(rawL);
            IntPtr L = rawL;
            rawL = IntPtr.Zero;
            state.Close();
            state = null;
        }
    }
}
