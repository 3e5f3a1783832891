/*
 * Gives C# code typed entry points into a single Lua function. Each method pushes its arguments
 * onto the Lua stack, runs the function in a protected call, converts the one result back to the
 * declared C# type where there is one, and then restores the stack. All methods share the
 * environment's raw state, the error handler reference and the function reference held by the
 * bridge, so they all work on one Lua stack. The steps run in a fixed order: handler, function,
 * arguments in parameter order, lua_pcall, error check, result read, and only then the stack
 * reset. The methods differ only in how each parameter is pushed and how the result is read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the referenced Lua function with one enum argument and reads its single result as
        /// a bool, following Lua truthiness rather than any numeric rule.
        /// </summary>
        public bool __Gen_Delegate_Imp1318(MomentRightViewType p0)
        {
            // L, errorFuncRef and luaReference all come from the environment this bridge belongs
            // to, so every method here pushes onto and pops from the same Lua stack.
            var L = luaEnv.rawL;
            // Puts the error handler on the stack and returns its index. That index anchors the
            // rest of the method: the function sits at errFunc + 1 before the call, the result
            // lands there after it, and errFunc - 1 is the height to restore.
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            // The Lua function must be pushed before its arguments, because lua_pcall takes the
            // function from the slot just below the nargs values on top.
            LuaAPI.lua_getref(L, luaReference);
            // The enum goes through the translator's typed Push rather than a raw integer push, so
            // its Lua form is whatever the translator uses for MomentRightViewType.
            translator.Push(L, p0);
            
            // With nargs 1 and nresults 1, Lua adjusts the results to exactly one. A Lua function
            // that returns nothing leaves nil at errFunc + 1, and one that returns two values
            // keeps only the first.
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            // A non-zero status means the Lua side raised an error. The error goes to
            // ThrowExceptionFromError along with the index just below the handler, which is the
            // stack height from before this method pushed anything.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Under Lua truthiness only nil and false give false. A Lua 0 or an empty string
            // therefore returns true, and a missing return value, which is nil, returns false.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            // Setting the top back to errFunc - 1 pops the result and the handler together;
            // without it, every call would leave two extra slots on the shared stack. The value is
            // read first because the slot is gone after this line.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Both DateTime values go through the translator's generic Push in order, so Lua receives
        /// p0 as its first parameter and p1 as its second. The result comes back as a C# int.
        /// </summary>
        public int __Gen_Delegate_Imp1319(System.DateTime p0, System.DateTime p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.Push(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_tointeger converts the value in the result slot. Because the return type is
            // int, a Lua result outside the int range cannot come back intact.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 is typed only as object, so PushAny has to pick its Lua form from the runtime value.
        /// The single result is then converted to MomentItemData.
        /// </summary>
        public MomentItemData __Gen_Delegate_Imp1320(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject is asked for a MomentItemData and its answer is cast. An object of another
            // type would make the cast throw InvalidCastException, while a null reference passes
            // through as null.
            MomentItemData __gen_ret = (MomentItemData)translator.GetObject(L, errFunc + 1, typeof(MomentItemData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The uint argument uses xlua_pushuint instead of the int push used elsewhere in this
        /// class, so a value above int.MaxValue, such as 3000000000, is never squeezed through an
        /// int parameter.
        /// </summary>
        public MomentRightViewType __Gen_Delegate_Imp1321(uint p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushuint(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Enum results are read with the out-parameter Get overload instead of GetObject plus
            // a cast, so no boxed object is unboxed here.
            MomentRightViewType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0 reaches Lua through PushAny and p1 as a Lua boolean, in that order. The first Lua
        /// result is read back as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1322(object p0, bool p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The string is read before settop, because after the pop the slot at errFunc + 1 is
            // no longer part of the stack.
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes the same arguments as the method above, but the single Lua result is converted to
        /// a CityMomentInfo through GetObject and a cast.
        /// </summary>
        public game_common.net_msg.CityMomentInfo __Gen_Delegate_Imp1323(object p0, bool p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.CityMomentInfo __gen_ret = (game_common.net_msg.CityMomentInfo)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.CityMomentInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object goes in and one MomentPlayerIcon comes out. lua_pcall returns only after the
        /// Lua function has finished, so the result is ready as soon as the status check passes.
        /// </summary>
        public game_common.net_msg.MomentPlayerIcon __Gen_Delegate_Imp1324(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MomentPlayerIcon __gen_ret = (game_common.net_msg.MomentPlayerIcon)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MomentPlayerIcon));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The result is requested as a List&lt;CommentData&gt;. How the Lua value becomes that
        /// list is left to the translator, so callers should not assume they receive a fresh copy.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.CommentData> __Gen_Delegate_Imp1325(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.CommentData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.CommentData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.CommentData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments are pushed left to right: object, uint, object, bool. The count 4 given
        /// to lua_pcall must match the number of pushes, or the call would treat the wrong slots as
        /// the function and its arguments.
        /// </summary>
        public string __Gen_Delegate_Imp1326(object p0, uint p1, object p2, bool p3)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushuint(L, p1);
            translator.PushAny(L, p2);
            LuaAPI.lua_pushboolean(L, p3);
            
            var __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Like the method above, but with an int in the middle position and no bool. Lua sees
        /// three parameters, and its first result becomes the returned string.
        /// </summary>
        public string __Gen_Delegate_Imp1327(object p0, int p1, object p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Converts the Lua result for one object argument to PlayerMomentNoticeData. An error
        /// inside the Lua function goes through the error branch instead of reaching the GetObject
        /// line.
        /// </summary>
        public PlayerMomentNoticeData __Gen_Delegate_Imp1328(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            PlayerMomentNoticeData __gen_ret = (PlayerMomentNoticeData)translator.GetObject(L, errFunc + 1, typeof(PlayerMomentNoticeData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        public PlayerMomentData __Gen_Delegate_Imp1329(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // This method and the one above share the same stack layout; only the type passed to
            // GetObject differs. The layout around errFunc is the part a change must keep.
            PlayerMomentData __gen_ret = (PlayerMomentData)translator.GetObject(L, errFunc + 1, typeof(PlayerMomentData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The two objects are pushed with PushAny in the order p0, p1, so the Lua function's first
        /// parameter is p0. Swapping these two lines would swap the Lua parameters.
        /// </summary>
        public MomentItemData __Gen_Delegate_Imp1330(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentItemData __gen_ret = (MomentItemData)translator.GetObject(L, errFunc + 1, typeof(MomentItemData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The returned MomentDataLink is whatever GetObject builds from slot errFunc + 1, and it
        /// is read before the stack is cut back.
        /// </summary>
        public MomentDataLink __Gen_Delegate_Imp1331(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentDataLink __gen_ret = (MomentDataLink)translator.GetObject(L, errFunc + 1, typeof(MomentDataLink));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p1 is pushed with xlua_pushinteger after the object, so Lua receives (p0, p1). The
        /// result is converted to MomentItemData, as in the other methods here that return that
        /// type.
        /// </summary>
        public MomentItemData __Gen_Delegate_Imp1332(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentItemData __gen_ret = (MomentItemData)translator.GetObject(L, errFunc + 1, typeof(MomentItemData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same single-argument shape as the methods above; only the target type
        /// MomentUploadImageData passed to GetObject and the cast differ.
        /// </summary>
        public MomentUploadImageData __Gen_Delegate_Imp1333(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentUploadImageData __gen_ret = (MomentUploadImageData)translator.GetObject(L, errFunc + 1, typeof(MomentUploadImageData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object goes in and the Lua result is converted to PicData. A null from GetObject is
        /// returned as null, since the cast allows it.
        /// </summary>
        public game_common.net_msg.PicData __Gen_Delegate_Imp1334(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.PicData __gen_ret = (game_common.net_msg.PicData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.PicData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns nothing. The two arguments are the object and the enum, the enum through the
        /// typed Push.
        /// </summary>
        public void __Gen_Delegate_Imp1335(object p0, MomentItemType p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            // With nresults 0, any values the Lua function returns are dropped. After a successful
            // call only the handler is left above the old height, so errFunc - 1 again restores
            // the stack.
            var __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The enum result is read with the typed Get. A nil result, for example from a Lua
        /// function with no return statement, is still handed to Get, so what the caller receives
        /// then depends on Get.
        /// </summary>
        public MomentItemType __Gen_Delegate_Imp1336(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentItemType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Five arguments are pushed in order: two objects, an int, a float and another object. The
        /// count 5 in lua_pcall matches these pushes, and the call keeps no results.
        /// </summary>
        public void __Gen_Delegate_Imp1337(object p0, object p1, int p2, float p3, object p4)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            // The float p3 is widened to a Lua number, which is a double, so 0.1f arrives as about
            // 0.10000000149 rather than 0.1.
            LuaAPI.lua_pushnumber(L, p3);
            translator.PushAny(L, p4);
            
            var __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The enum p1 goes through the typed Push and p2 through xlua_pushinteger, so Lua receives
        /// (p0, p1, p2). No result is expected.
        /// </summary>
        public void __Gen_Delegate_Imp1338(object p0, MomentRightViewType p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Reads a MomentMsgType from the single Lua result with the typed Get, after passing one
        /// object through PushAny.
        /// </summary>
        public MomentMsgType __Gen_Delegate_Imp1339(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentMsgType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends a MomentMsgType to Lua with the typed Push, after the object, and keeps no result.
        /// The stack is reset to errFunc - 1 just as in the methods that return a value.
        /// </summary>
        public void __Gen_Delegate_Imp1340(object p0, MomentMsgType p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The object and an int go in, and the result comes back as a MomentRightViewType through
        /// the typed Get.
        /// </summary>
        public MomentRightViewType __Gen_Delegate_Imp1341(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MomentRightViewType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The Lua result is cast to WndFriend, so a Lua value that GetObject cannot turn into that
        /// type surfaces either as null or as a cast failure.
        /// </summary>
        public WndFriend __Gen_Delegate_Imp1342(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WndFriend __gen_ret = (WndFriend)translator.GetObject(L, errFunc + 1, typeof(WndFriend));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes the object and a MomentViewType enum and discards any Lua results, since nresults
        /// is 0.
        /// </summary>
        public void __Gen_Delegate_Imp1343(object p0, MomentViewType p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The result is requested as a List&lt;MountEquipGridData&gt;, with the same caution as
        /// the other list-returning methods about whether it is a new list.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.MountEquipGridData> __Gen_Delegate_Imp1344(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.MountEquipGridData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.MountEquipGridData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.MountEquipGridData>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The object and an int go to Lua in that order, and one MountEquipGridData is read back
        /// from the result slot.
        /// </summary>
        public game_common.net_msg.MountEquipGridData __Gen_Delegate_Imp1345(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MountEquipGridData __gen_ret = (game_common.net_msg.MountEquipGridData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MountEquipGridData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two ints follow the object in the order p1, p2, so Lua receives three parameters. The
        /// result is cast to ConfigMountequipstrength.
        /// </summary>
        public ConfigMountequipstrength __Gen_Delegate_Imp1346(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMountequipstrength __gen_ret = (ConfigMountequipstrength)translator.GetObject(L, errFunc + 1, typeof(ConfigMountequipstrength));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same argument layout as the method above; the single result is cast to
        /// ConfigMountrongzhulevel instead.
        /// </summary>
        public ConfigMountrongzhulevel __Gen_Delegate_Imp1347(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigMountrongzhulevel __gen_ret = (ConfigMountrongzhulevel)translator.GetObject(L, errFunc + 1, typeof(ConfigMountrongzhulevel));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a bool under Lua truthiness: a Lua number 0 returns true, and nil or false
        /// return false.
        /// </summary>
        public bool __Gen_Delegate_Imp1348(object p0, object p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The result is requested as a List&lt;ItemInfo&gt; after pushing the object and two ints
        /// in order.
        /// </summary>
        public System.Collections.Generic.List<ItemInfo> __Gen_Delegate_Imp1349(object p0, int p1, int p2)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.xlua_pushinteger(L, p2);
            
            var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ItemInfo> __gen_ret = (System.Collections.Generic.List<ItemInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object goes in and one MountEquipGridData comes out; unlike the method that returns
        /// the same type further up, no index is passed.
        /// </summary>
        public game_common.net_msg.MountEquipGridData __Gen_Delegate_Imp1350(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.MountEquipGridData __gen_ret = (game_common.net_msg.MountEquipGridData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.MountEquipGridData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The object and an int go in, and the result is converted to MultiRollData through
        /// GetObject and a cast.
        /// </summary>
        public MultiRollData __Gen_Delegate_Imp1351(object p0, int p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MultiRollData __gen_ret = (MultiRollData)translator.GetObject(L, errFunc + 1, typeof(MultiRollData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects go in through PushAny, in order p0, p1, and the result is cast to
        /// MultiRollItem.
        /// </summary>
        public MultiRollItem __Gen_Delegate_Imp1352(object p0, object p1)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            MultiRollItem __gen_ret = (MultiRollItem)translator.GetObject(L, errFunc + 1, typeof(MultiRollItem));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The two Vector2 values use the translator's dedicated Vector2 push rather than PushAny.
        /// Four values are pushed, matching nargs 4, and no result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1353(object p0, object p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            
            var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The Vector3 in second position uses the dedicated Vector3 push and the bool uses
        /// lua_pushboolean. Four values are pushed, and the call keeps no results.
        /// </summary>
        public void __Gen_Delegate_Imp1354(object p0, UnityEngine.Vector3 p1, object p2, bool p3)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushAny(L, p2);
            LuaAPI.lua_pushboolean(L, p3);
            
            var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// One object goes in, and the Lua result is cast to NationWarCityHelper after the status
        /// check.
        /// </summary>
        public NationWarCityHelper __Gen_Delegate_Imp1355(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            NationWarCityHelper __gen_ret = (NationWarCityHelper)translator.GetObject(L, errFunc + 1, typeof(NationWarCityHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same layout as the method above; the result is cast to NationWarRankHelper, and the
        /// stack is cut back to errFunc - 1 before returning.
        /// </summary>
        public NationWarRankHelper __Gen_Delegate_Imp1356(object p0)
        {
            var L = luaEnv.rawL;
            var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            NationWarRankHelper __gen_ret = (NationWarRankHelper)translator.GetObject(L, errFunc + 1, typeof(NationWarRankHelper));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        
    }
}
