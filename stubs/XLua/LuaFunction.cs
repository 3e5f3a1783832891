// Stand-in for the XLua runtime's LuaFunction: a Lua function held by reference in a real Lua state
// (KeraLua), called through lua_pcall with the environment's error handler.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public object[] Call(object[] args, Type[] returnTypes)
        {
            // No lock is taken here. XLua's Call holds luaEnvLock in thread-safe or hotfix builds.
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            push(L);
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++) luaEnv.translator.PushAny(L, args[i]);
            if (LuaAPI.lua_pcall(L, n, -1, errFunc) != 0) luaEnv.ThrowExceptionFromError(oldTop);
            LuaAPI.lua_remove(L, errFunc);
            int top = LuaAPI.lua_gettop(L);
            object[] results;
            if (returnTypes != null)
            {
                results = new object[returnTypes.Length];
                for (int i = 0; i < returnTypes.Length; i++)
                    results[i] = oldTop + 1 + i <= top ? luaEnv.translator.GetObject(L, oldTop + 1 + i, returnTypes[i]) : null;
            }
            else
            {
                results = luaEnv.translator.PopValues(L, oldTop);
            }
            LuaAPI.lua_settop(L, oldTop);
            return results;
        }

        /// <summary>A delegate of delegateType that calls this function and converts its first result.</summary>
        internal Delegate ToDelegate(Type delegateType)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => (Expression)Expression.Convert(p, typeof(object))));
            MethodInfo callOne = typeof(LuaFunction).GetMethod(nameof(CallForDelegate), BindingFlags.NonPublic | BindingFlags.Instance);
            Expression call = Expression.Call(Expression.Constant(this), callOne, args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void)
                ? Expression.Block(typeof(void), call)
                : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(delegateType, body, ps).Compile();
        }

        object CallForDelegate(object[] args, Type returnType)
        {
            if (returnType == typeof(void)) { Call(args, new Type[0]); return null; }
            object r = Call(args, new[] { returnType })[0];
            if (r == null && returnType.IsValueType) return Activator.CreateInstance(returnType);
            return r;
        }

        public override string ToString()
        {
            return "function :" + luaReference;
        }
    }
}
