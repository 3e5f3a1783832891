/*
 * Calls one referenced Lua function from C# with fixed parameter and return types. Each method is
 * one typed entry point for a delegate backed by that function. Every method uses the same steps
 * on luaEnv.rawL: push the error handler from errorFuncRef, push the function held in
 * luaReference, push the arguments in parameter order, and run lua_pcall with a fixed argument and
 * result count. It then reads at most one result and trims the stack back to its height before the
 * call. Primitives go through LuaDLL push and read calls; objects, tables, Unity structs and
 * collections go through luaEnv.translator.
 */
using System;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with no arguments and discards anything it returns. Worked trace:
        /// with 3 values on the stack at entry, load_error_func puts the handler at 4 and returns
        /// errFunc = 4, and lua_getref puts the function at 5. lua_pcall(L, 0, 0, 4) then pops the
        /// function and leaves nothing, and lua_settop(L, 3) removes the handler, so the stack is
        /// back to 3.
        /// </summary>
        public void __Gen_Delegate_Imp0()
        {
            var L = luaEnv.rawL;
            // errFunc is the stack index of the message handler, and every later position is
            // counted from it: the function sits at errFunc + 1, and after the call the first
            // result takes that same slot.
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            // The function is pushed right after the handler so that it, and later the first
            // result, land at errFunc + 1.
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            // The last argument of lua_pcall is the handler index. A runtime error in the Lua
            // function is passed to that handler, and lua_pcall then returns a nonzero status here
            // instead of unwinding through C#.
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 0, 0, errFunc);
            if (__gen_ret != 0)
            {
                // A thrown exception skips the lua_settop below, so this call is given errFunc -
                // 1, the stack height from before the handler was pushed.
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            // Drops the handler and anything above it. With 0 results requested, lua_pcall leaves
            // nothing extra, so only the handler is removed.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Two doubles in, one double out. With 2 arguments and 1 result, lua_pcall replaces the
        /// function and both arguments with exactly one value. It pads with nil if the Lua function
        /// returns nothing and drops extras if it returns more, so errFunc + 1 always holds a value
        /// to read.
        /// </summary>
        public double __Gen_Delegate_Imp1(double p0, double p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushnumber(L, p0);
            LuaDLL.Lua.lua_pushnumber(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            // The result is converted before lua_settop, because the value at errFunc + 1 is gone
            // once the stack is trimmed. Standard lua_tonumber yields 0 for nil or a non-numeric
            // value, so a Lua function that returns nothing gives 0 here rather than an error.
            double __gen_ret2 = LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Passes one string to the Lua function and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp2(System.String p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// One number argument and no result; lua_pushnumber sends p0 as a Lua number, the same way
        /// the two-double call does.
        /// </summary>
        public void __Gen_Delegate_Imp3(double p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushnumber(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// The translator is fetched only in methods that move values needing object conversion.
        /// Here it converts the returned Lua value into an XLua.LuaTable.
        /// </summary>
        public XLua.LuaTable __Gen_Delegate_Imp4(System.String p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            // The int is pushed with the integer routine xlua_pushinteger rather than with
            // lua_pushnumber, which the double parameters use.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            // GetObject reads slot errFunc + 1 and asks for LuaTable, and the cast requires the
            // returned object to be of that type. The read must come before the settop below
            // removes the slot.
            XLua.LuaTable __gen_ret2 = (XLua.LuaTable)translator.GetObject(L, errFunc + 1, typeof(XLua.LuaTable));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Returns the Lua result as a Dictionary&lt;int, LuaTable&gt;. translator.GetObject does
        /// the mapping to the requested dictionary type, and the cast then relies on that type
        /// being produced.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, XLua.LuaTable> __Gen_Delegate_Imp5(System.String p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.Generic.Dictionary<int, XLua.LuaTable> __gen_ret2 = (System.Collections.Generic.Dictionary<int, XLua.LuaTable>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, XLua.LuaTable>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Passes one integer and returns the result as a string via lua_tostring, read at errFunc
        /// + 1 before the stack is trimmed.
        /// </summary>
        public System.String __Gen_Delegate_Imp6(int p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.String __gen_ret2 = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// The string and then the boolean are pushed in that order, so they become the Lua
        /// function's first and second parameters. The integer result comes from xlua_tointeger at
        /// the single result slot.
        /// </summary>
        public int __Gen_Delegate_Imp7(System.String p0, bool p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            // lua_pushboolean sends the C# bool as Lua true or false.
            LuaDLL.Lua.lua_pushboolean(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            int __gen_ret2 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// One string in, integer out. In lua_pcall(L, 1, 1, errFunc) the first 1 is the argument
        /// count and the second is the result count. Changing the parameter list means updating the
        /// first number to match the pushes.
        /// </summary>
        public int __Gen_Delegate_Imp8(System.String p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            int __gen_ret2 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// p2 is a plain object, so PushAny picks how to push it from its runtime value rather than
        /// from a declared type. The two strings before it are pushed directly, and the count of 3
        /// in lua_pcall matches these three pushes.
        /// </summary>
        public int __Gen_Delegate_Imp9(System.String p0, System.String p1, object p2)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            LuaDLL.Lua.lua_pushstring(L, p1);
            translator.PushAny(L, p2);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            int __gen_ret2 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Integer in, CommonActivityVo out. The translator is needed only for the result,
        /// converted by GetObject with typeof(CommonActivityVo) and cast to that type.
        /// </summary>
        public CommonActivityVo __Gen_Delegate_Imp10(int p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            CommonActivityVo __gen_ret2 = (CommonActivityVo)translator.GetObject(L, errFunc + 1, typeof(CommonActivityVo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Passes a single object through PushAny and requests no result, so lua_settop has only
        /// the handler to drop afterwards.
        /// </summary>
        public void __Gen_Delegate_Imp11(object p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// ProtoBuf.Net.Msg is a declared type, so translator.Push is used rather than PushAny; no
        /// result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp12(ProtoBuf.Net.Msg p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Pushes a UnityEngine.Object through the translator and then a string, giving the Lua
        /// function two arguments in that order.
        /// </summary>
        public void __Gen_Delegate_Imp13(UnityEngine.Object p0, System.String p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.lua_pushstring(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// The dictionary is handed to translator.Push as a single argument, and its form on the
        /// Lua side is up to the translator. No value comes back.
        /// </summary>
        public void __Gen_Delegate_Imp14(System.Collections.Generic.Dictionary<string, UnityEngine.Object> p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Two strings and no result; the single-string protocol with the counts raised to 2 and 0.
        /// </summary>
        public void __Gen_Delegate_Imp15(System.String p0, System.String p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            LuaDLL.Lua.lua_pushstring(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Three arguments of three kinds: a string and an int through LuaDLL, and an ItemDeploy
        /// through translator.Push. lua_pcall finds the function by counting nargs slots down from
        /// the top. The 3 must equal the pushes between lua_getref and the call, or an argument
        /// slot would be taken as the function.
        /// </summary>
        public void __Gen_Delegate_Imp16(System.String p0, int p1, ItemDeploy p2)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.Push(L, p2);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// One integer and no result. Trace: an entry height of 3 puts the handler at 4, the
        /// function at 5 and p0 at 6. After the call only the handler remains, and lua_settop(L, 3)
        /// removes it.
        /// </summary>
        public void __Gen_Delegate_Imp17(int p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Passes a GameObject through translator.Push and discards any returned values.
        /// </summary>
        public void __Gen_Delegate_Imp18(UnityEngine.GameObject p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Integer first, then GameObject. The pushes follow parameter order because Lua receives
        /// arguments in the order they sit on the stack.
        /// </summary>
        public void __Gen_Delegate_Imp19(int p0, UnityEngine.GameObject p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            translator.Push(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Two integers, both pushed with xlua_pushinteger, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp20(int p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// A Transform through the translator, followed by an integer. lua_pcall(L, 2, 0, errFunc)
        /// drops whatever the function returns.
        /// </summary>
        public void __Gen_Delegate_Imp21(UnityEngine.Transform p0, int p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// A single CellBase argument pushed via translator.Push, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp22(CellBase p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Both arguments have declared types and both go through translator.Push, message first
        /// and connector second.
        /// </summary>
        public void __Gen_Delegate_Imp23(ProtoBuf.Net.Msg p0, BaseConnector p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// The Vector2 is pushed with the dedicated PushUnityEngineVector2 call instead of the
        /// generic Push; the GameObject goes first.
        /// </summary>
        public void __Gen_Delegate_Imp24(UnityEngine.GameObject p0, UnityEngine.Vector2 p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Returns a bool from lua_toboolean. In standard Lua only nil and false count as false, so
        /// a function that returns nothing gives false, while one returning 0 gives true.
        /// </summary>
        public bool __Gen_Delegate_Imp25(object p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            bool __gen_ret2 = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Returns an IEnumerator by converting the Lua result with GetObject. The cast requires
        /// the converted object to implement IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp26(object p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            System.Collections.IEnumerator __gen_ret2 = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Reads the result as a double with lua_tonumber and narrows it to float. Precision beyond
        /// float is lost in the cast, so 0.1 from Lua arrives as the float nearest 0.1.
        /// </summary>
        public float __Gen_Delegate_Imp27(object p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            float __gen_ret2 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Two untyped objects, each pushed by PushAny in order, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp28(object p0, object p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Vector3 is a struct, so the result is read through translator.Get with an out parameter
        /// instead of GetObject and a cast. The read still has to happen before lua_settop discards
        /// slot errFunc + 1.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp29(object p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            UnityEngine.Vector3 __gen_ret2;translator.Get(L, errFunc + 1, out __gen_ret2);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// An object followed by two Vector3 values pushed with PushUnityEngineVector3, and a float
        /// result narrowed from a double. Trace: an entry height of 3 gives handler 4, function 5
        /// and arguments 6 to 8. After lua_pcall(L, 3, 1, 4) the result sits at 5, and
        /// lua_settop(L, 3) restores the stack.
        /// </summary>
        public float __Gen_Delegate_Imp30(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            float __gen_ret2 = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// An object and one Vector3 in, and a Vector3 out, read through translator.Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp31(object p0, UnityEngine.Vector3 p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            UnityEngine.Vector3 __gen_ret2;translator.Get(L, errFunc + 1, out __gen_ret2);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Same arguments as the Vector3-returning call just above, but with a result count of 0,
        /// so nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp32(object p0, UnityEngine.Vector3 p1)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Four arguments, one object and three Vector3 values, with the Vector3 result read by
        /// translator.Get. The 4 in lua_pcall must match these four pushes.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp33(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            UnityEngine.Vector3 __gen_ret2;translator.Get(L, errFunc + 1, out __gen_ret2);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// A single object in and a Pathfinding.Path out, via GetObject and a cast.
        /// </summary>
        public Pathfinding.Path __Gen_Delegate_Imp34(object p0)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Pathfinding.Path __gen_ret2 = (Pathfinding.Path)translator.GetObject(L, errFunc + 1, typeof(Pathfinding.Path));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// The middle argument, Seeker.ModifierPass, is a declared type and goes through
        /// translator.Push; the two object arguments around it use PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp35(object p0, Seeker.ModifierPass p1, object p2)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// Two objects via PushAny, then two booleans: four arguments and no result.
        /// </summary>
        public void __Gen_Delegate_Imp36(object p0, object p1, bool p2, bool p3)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            LuaDLL.Lua.lua_pushboolean(L, p3);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return;
        }
        /// <summary>
        /// An object and two Vector3 values in. The result is requested as Pathfinding.ABPath,
        /// unlike the neighboring methods that ask for Pathfinding.Path.
        /// </summary>
        public Pathfinding.ABPath __Gen_Delegate_Imp37(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Pathfinding.ABPath __gen_ret2 = (Pathfinding.ABPath)translator.GetObject(L, errFunc + 1, typeof(Pathfinding.ABPath));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Same arguments as the ABPath variant above, but the result is converted to
        /// Pathfinding.Path.
        /// </summary>
        public Pathfinding.Path __Gen_Delegate_Imp38(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Pathfinding.Path __gen_ret2 = (Pathfinding.Path)translator.GetObject(L, errFunc + 1, typeof(Pathfinding.Path));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Adds a trailing object argument after the two Vector3 values, making four pushes to
        /// match the count of 4 in lua_pcall.
        /// </summary>
        public Pathfinding.Path __Gen_Delegate_Imp39(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, object p3)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushAny(L, p3);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Pathfinding.Path __gen_ret2 = (Pathfinding.Path)translator.GetObject(L, errFunc + 1, typeof(Pathfinding.Path));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Five arguments: an object, two Vector3 values, another object, and an integer pushed
        /// last with xlua_pushinteger. The result is converted to Pathfinding.Path.
        /// </summary>
        public Pathfinding.Path __Gen_Delegate_Imp40(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, object p3, int p4)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushAny(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Pathfinding.Path __gen_ret2 = (Pathfinding.Path)translator.GetObject(L, errFunc + 1, typeof(Pathfinding.Path));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
        /// <summary>
        /// Three objects via PushAny and an integer, with the result read as Pathfinding.Path. As
        /// in every method here, lua_settop(L, errFunc - 1) runs only on the success path, after
        /// the result is converted.
        /// </summary>
        public Pathfinding.Path __Gen_Delegate_Imp41(object p0, object p1, object p2, int p3)
        {
            var L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            int __gen_ret = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_ret != 0)
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            Pathfinding.Path __gen_ret2 = (Pathfinding.Path)translator.GetObject(L, errFunc + 1, typeof(Pathfinding.Path));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret2;
        }
    }
    
}
