// Stand-in for the XLua runtime's LuaException: a Lua error surfacing in C#.
using System;

namespace XLua
{
    public partial class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
        public LuaException(string message, Exception inner) : base(message, inner) { }
    }
}
