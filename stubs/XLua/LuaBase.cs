// Stand-in for the XLua runtime's LuaBase: a C# handle on a Lua value held in the registry of a real
// Lua state (KeraLua). A handle the program forgets is released on the owning LuaEnv's next Tick.
using System;

namespace XLua
{
    public abstract partial class LuaBase : IDisposable
    {
        protected bool disposed;
        protected readonly int luaReference;
        protected readonly LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed) return;
            disposed = true;
            if (luaEnv == null) return;
            if (disposeManagedResources) luaEnv.ReleaseReference(luaReference);
            else luaEnv.QueueRelease(luaReference);   // finaliser thread: the state is not ours to touch
        }

        /// <summary>Pushes the held value onto L's stack.</summary>
        public virtual void push(IntPtr L)
        {
            LuaDLL.Lua.lua_getref(L, luaReference);
        }

        public override bool Equals(object o)
        {
            LuaBase other = o as LuaBase;
            if (other == null || other.luaEnv != luaEnv) return false;
            if (other.luaReference == luaReference) return true;
            IntPtr L = luaEnv.rawL;
            int top = LuaDLL.Lua.lua_gettop(L);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_getref(L, other.luaReference);
            bool eq = LuaDLL.Lua.lua_rawequal(L, -1, -2) != 0;
            LuaDLL.Lua.lua_settop(L, top);
            return eq;
        }

        public override int GetHashCode()
        {
            IntPtr L = luaEnv.rawL;
            LuaDLL.Lua.lua_getref(L, luaReference);
            IntPtr p = LuaDLL.Lua.lua_topointer(L, -1);
            LuaDLL.Lua.lua_pop(L, 1);
            return p.GetHashCode();
        }
    }
}
