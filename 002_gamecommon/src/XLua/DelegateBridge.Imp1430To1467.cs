/*
 * Adapts Lua functions to typed C# call signatures: each public method calls the Lua function held
 * by luaReference in the Lua state of luaEnv, passes its C# arguments and converts any Lua result
 * back to the declared C# return type. Every method follows the same sequence. It pushes the error
 * handler found through errorFuncRef, then the function, then the arguments from left to right. It
 * runs lua_pcall, raises a C# exception on a nonzero status, reads any result from the slot just
 * above the handler, and trims the stack back to the height it had on entry. The methods share
 * only the Lua stack and the luaEnv fields, so every normal return must leave that stack balanced.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with one argument and maps its single result to
        /// DoubleRestQuestionInfo through the translator's object lookup.
        /// </summary>
        public DoubleRestQuestionInfo __Gen_Delegate_Imp1430(object p0)
        {
            // Every stack index used below is an absolute position in this one Lua state.
            var L = luaEnv.rawL;
            // load_error_func pushes the message handler and returns its stack index, and that
            // index anchors everything after it: errFunc - 1 is the stack height on entry, and
            // errFunc + 1 holds the function and later its first result. Example: with 3 values
            // already on the stack, the handler lands at 4, the function at 5 and the argument at
            // 6, and after the call the result sits at 5.
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            // Pushes the function stored in the registry under luaReference; it must go on before
            // the arguments, since lua_pcall expects the function directly beneath them.
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            // PushAny takes a plain object, so how p0 appears in Lua depends on its runtime type
            // rather than on the declared parameter type.
            translator.PushAny(L, p0);
            
            // The counts 1 and 1 must match the pushes above: lua_pcall pops the function and one
            // argument and leaves exactly one result, padding with nil if the Lua function returns
            // nothing and dropping any extras; errFunc names the handler that receives a Lua error
            // before the status comes back.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            // A nonzero status means the call failed and the handler's output sits on the stack
            // instead of a result; ThrowExceptionFromError is given the entry height, errFunc - 1,
            // rather than the handler index.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the value at errFunc + 1 toward the requested type and the cast
            // fixes the static type; the value is read before settop, because trimming the stack
            // removes that slot.
            DoubleRestQuestionInfo __gen_ret = (DoubleRestQuestionInfo)translator.GetObject(L, errFunc + 1, typeof(DoubleRestQuestionInfo));
            // Restoring the entry height pops both the result and the error handler; without it,
            // each call would leave two extra values on the stack.
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same single-argument call as above, but DoubleRestState is read through the translator's
        /// typed Get overload with an out parameter instead of GetObject plus a cast.
        /// </summary>
        public DoubleRestState __Gen_Delegate_Imp1431(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DoubleRestState __gen_ret;
            // This Get overload is picked at compile time from the type of the out variable, so
            // changing the return type changes which conversion runs.
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two arguments and expects nothing back, so only the status is checked and the
        /// stack trimmed; there is no result slot to read.
        /// </summary>
        public void __Gen_Delegate_Imp1432(object p0, DoubleRestState p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Unlike PushAny, Push is resolved from the static type DoubleRestState, so its
            // conversion is fixed when this code compiles.
            translator.Push(L, p1);
            
            // A result count of 0 makes lua_pcall discard whatever the Lua function returns,
            // leaving only the handler above the entry height.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With no result, this trim is still needed to pop the error handler pushed by
            // load_error_func.
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns a Dictionary&lt;uint, SyncObject&gt;.Enumerator produced by Lua; that enumerator
        /// is a struct, so the caller receives its own copy of the iteration position.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, ProtoBuf.Net.SyncObject>.Enumerator __Gen_Delegate_Imp1433(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<uint, ProtoBuf.Net.SyncObject>.Enumerator __gen_ret;
            // Struct results such as this enumerator come back through the out overload of Get
            // rather than through GetObject.
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the previous method, for an enumerator over a dictionary keyed by uint
        /// with ScenePlayer values.
        /// </summary>
        public System.Collections.Generic.Dictionary<uint, game_common.net_msg.ScenePlayer>.Enumerator __Gen_Delegate_Imp1434(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<uint, game_common.net_msg.ScenePlayer>.Enumerator __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two-argument lookup: an object and a uint go in, and one ScenePlayer comes back through
        /// GetObject.
        /// </summary>
        public game_common.net_msg.ScenePlayer __Gen_Delegate_Imp1435(object p0, uint p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // xlua_pushuint is used rather than xlua_pushinteger so the full unsigned range
            // reaches Lua; a value such as 3000000000 is above int.MaxValue and would not fit the
            // signed int push.
            LuaDLL.Lua.xlua_pushuint(L, p1);
            
            // Two arguments were pushed, so the argument count is 2; the result still lands at
            // errFunc + 1 because lua_pcall replaces the function's slot with the first result.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.ScenePlayer __gen_ret = (game_common.net_msg.ScenePlayer)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ScenePlayer));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same pattern as the ScenePlayer lookup, returning PlayerBody instead.
        /// </summary>
        public game_common.net_msg.PlayerBody __Gen_Delegate_Imp1436(object p0, uint p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.PlayerBody __gen_ret = (game_common.net_msg.PlayerBody)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.PlayerBody));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same pattern again, returning SyncObject from an object and a uint.
        /// </summary>
        public ProtoBuf.Net.SyncObject __Gen_Delegate_Imp1437(object p0, uint p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ProtoBuf.Net.SyncObject __gen_ret = (ProtoBuf.Net.SyncObject)translator.GetObject(L, errFunc + 1, typeof(ProtoBuf.Net.SyncObject));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments of mixed kinds are pushed in parameter order, and the Lua function sees
        /// them as its parameters 1 to 4 in that same order.
        /// </summary>
        public void __Gen_Delegate_Imp1438(object p0, uint p1, object p2, int p3)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            translator.PushAny(L, p2);
            // The int goes straight through the integer push without passing through PushAny.
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            
            // The argument count must equal the four pushes above; a mismatch would make lua_pcall
            // take an argument as the function or leave a value behind on the stack.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Seven arguments, including two Vector3 values; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1439(object p0, uint p1, uint p2, int p3, UnityEngine.Vector3 p4, UnityEngine.Vector3 p5, uint p6)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            LuaDLL.Lua.xlua_pushuint(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            // Vector3 goes through the translator's dedicated push instead of the generic object
            // path.
            translator.PushUnityEngineVector3(L, p4);
            translator.PushUnityEngineVector3(L, p5);
            LuaDLL.Lua.xlua_pushuint(L, p6);
            
            // Seven pushes above, p0 through p6, match the argument count of 7.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Seven-argument call with no result, whose sixth argument is an arbitrary object pushed
        /// according to its runtime type.
        /// </summary>
        public void __Gen_Delegate_Imp1440(object p0, uint p1, uint p2, int p3, int p4, object p5, uint p6)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            LuaDLL.Lua.xlua_pushuint(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            translator.PushAny(L, p5);
            LuaDLL.Lua.xlua_pushuint(L, p6);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Five arguments, with a bool in fourth position; no result.
        /// </summary>
        public void __Gen_Delegate_Imp1441(object p0, object p1, object p2, bool p3, object p4)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            // lua_pushboolean produces a real Lua boolean, so the Lua side sees true or false, not
            // 1 or 0.
            LuaDLL.Lua.lua_pushboolean(L, p3);
            translator.PushAny(L, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One argument in, one WndRoleLeft out through GetObject and a cast.
        /// </summary>
        public WndRoleLeft __Gen_Delegate_Imp1442(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WndRoleLeft __gen_ret = (WndRoleLeft)translator.GetObject(L, errFunc + 1, typeof(WndRoleLeft));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same single-argument shape, returning AttriData.
        /// </summary>
        public AttriData __Gen_Delegate_Imp1443(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            AttriData __gen_ret = (AttriData)translator.GetObject(L, errFunc + 1, typeof(AttriData));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The first argument, a DisplayMenuType, and the last, a RoleListMenuItem, go through
        /// typed Push overloads chosen at compile time, while the middle object goes through
        /// PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1444(DisplayMenuType p0, object p1, RoleListMenuItem p2)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Like the previous method, except that the last argument is a Vector3 sent through its
        /// dedicated push.
        /// </summary>
        public void __Gen_Delegate_Imp1445(DisplayMenuType p0, object p1, UnityEngine.Vector3 p2)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Three arguments; only the first uses a typed Push, and the other two are converted by
        /// runtime type.
        /// </summary>
        public void __Gen_Delegate_Imp1446(DisplayMenuType p0, object p1, object p2)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Four arguments; the third, a RoleListMenuItem, is the only one with a typed push.
        /// </summary>
        public void __Gen_Delegate_Imp1447(object p0, object p1, RoleListMenuItem p2, object p3)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.Push(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns a RoleListMenuItem, which is read through the typed out overload of Get rather
        /// than through GetObject.
        /// </summary>
        public RoleListMenuItem __Gen_Delegate_Imp1448(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RoleListMenuItem __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Single-argument call returning a WndRole through GetObject.
        /// </summary>
        public WndRole __Gen_Delegate_Imp1449(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WndRole __gen_ret = (WndRole)translator.GetObject(L, errFunc + 1, typeof(WndRole));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and an int go in, and the Lua result is converted to BagGrid.
        /// </summary>
        public game_common.net_msg.BagGrid __Gen_Delegate_Imp1450(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.BagGrid __gen_ret = (game_common.net_msg.BagGrid)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.BagGrid));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same object-and-int shape, returning RuneItemInlayCell.
        /// </summary>
        public RuneItemInlayCell __Gen_Delegate_Imp1451(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RuneItemInlayCell __gen_ret = (RuneItemInlayCell)translator.GetObject(L, errFunc + 1, typeof(RuneItemInlayCell));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a Vector2, a struct, so the result comes back through Get with an out variable.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp1452(object p0, int p1, float p2)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // The float is widened to a Lua number, so Lua receives a double with the same value.
            LuaDLL.Lua.lua_pushnumber(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector2 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments, with a float in second position; no result.
        /// </summary>
        public void __Gen_Delegate_Imp1453(object p0, float p1, object p2, object p3)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushnumber(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Adds a trailing Vector2 to the previous shape, sent through the dedicated Vector2 push.
        /// </summary>
        public void __Gen_Delegate_Imp1454(object p0, float p1, object p2, object p3, UnityEngine.Vector2 p4)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushnumber(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.PushUnityEngineVector2(L, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// An object and a uint go in, and a HUDView comes out.
        /// </summary>
        public HUDView __Gen_Delegate_Imp1455(object p0, uint p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            HUDView __gen_ret = (HUDView)translator.GetObject(L, errFunc + 1, typeof(HUDView));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects go in, and a HUDView comes out by the same return path as the uint variant
        /// just above.
        /// </summary>
        public HUDView __Gen_Delegate_Imp1456(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            HUDView __gen_ret = (HUDView)translator.GetObject(L, errFunc + 1, typeof(HUDView));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three arguments, ending with an NPC_TYPE_ICON value pushed through its typed overload.
        /// </summary>
        public void __Gen_Delegate_Imp1457(object p0, int p1, NPC_TYPE_ICON p2)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Differs from the method above only in its second argument, a uint, which therefore uses
        /// the unsigned push.
        /// </summary>
        public void __Gen_Delegate_Imp1458(object p0, uint p1, NPC_TYPE_ICON p2)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            translator.Push(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Here NPC_TYPE_ICON is the second of four arguments; the push order still follows the
        /// parameter list.
        /// </summary>
        public void __Gen_Delegate_Imp1459(object p0, NPC_TYPE_ICON p1, object p2, object p3)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// A uint and a bool sit between two object arguments; no result.
        /// </summary>
        public void __Gen_Delegate_Imp1460(object p0, uint p1, bool p2, object p3)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Four arguments in, a UIBlendColor out through GetObject.
        /// </summary>
        public UIBlendColor __Gen_Delegate_Imp1461(object p0, object p1, uint p2, object p3)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushuint(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UIBlendColor __gen_ret = (UIBlendColor)translator.GetObject(L, errFunc + 1, typeof(UIBlendColor));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a bool read with lua_toboolean, which follows Lua truthiness: only nil and false
        /// give false, so a Lua 0 or an empty string comes back as true, and a missing return
        /// value, padded to nil, gives false.
        /// </summary>
        public bool __Gen_Delegate_Imp1462(object p0, uint p1, bool p2)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushuint(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Read before the trim below, because the slot no longer exists after settop.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects in, a UnityEngine.Object converted from the Lua result out.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp1463(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Single object in, ConfigFightfigure out.
        /// </summary>
        public ConfigFightfigure __Gen_Delegate_Imp1464(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFightfigure __gen_ret = (ConfigFightfigure)translator.GetObject(L, errFunc + 1, typeof(ConfigFightfigure));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects in, RecycleFightFigureInfoWordData out.
        /// </summary>
        public RecycleFightFigureInfoWordData __Gen_Delegate_Imp1465(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RecycleFightFigureInfoWordData __gen_ret = (RecycleFightFigureInfoWordData)translator.GetObject(L, errFunc + 1, typeof(RecycleFightFigureInfoWordData));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends a char to Lua and returns a string.
        /// </summary>
        public string __Gen_Delegate_Imp1466(object p0, char p1)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The char converts implicitly to its numeric code, so Lua receives a number, not a
            // one-character string: 'A' arrives as 65.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tostring reads the result slot as a string, and the C# string is produced before
            // settop pops that slot.
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Six arguments: three objects followed by three bools, each bool pushed as a Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1467(object p0, object p1, object p2, bool p3, bool p4, bool p5)
        {
            var L = luaEnv.rawL;
            var errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            LuaDLL.Lua.lua_pushboolean(L, p3);
            LuaDLL.Lua.lua_pushboolean(L, p4);
            LuaDLL.Lua.lua_pushboolean(L, p5);
            
            // The argument count of 6 matches the three PushAny calls plus the three boolean
            // pushes.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
    }
}
