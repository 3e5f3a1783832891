/*
 * Each method lets C# call one Lua function through a delegate of a fixed signature. It pushes the
 * error handler (errorFuncRef) and then the wrapped function (luaReference) from the registry. It
 * then pushes the C# arguments in declaration order, using a pusher matched to each parameter
 * type, and runs lua_pcall in protected mode. A nonzero status is passed to
 * luaEnv.ThrowExceptionFromError. On success, a method with a return value reads the single result
 * just above the handler and converts it to the declared C# type. Each successful call then cuts
 * the stack back to its height before the call, using the shared luaEnv state and its
 * ObjectTranslator.
 */
using System;
using System.Collections.Generic;
using RealStatePtr = System.IntPtr;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Returns a Color32 from a Lua function that takes two objects. Worked stack trace: if the
        /// stack held 3 slots, load_error_func pushes the handler and errFunc becomes 4. The
        /// function then lands at 5, with p0 at 6 and p1 at 7. lua_pcall with 2 arguments and 1
        /// result replaces slots 5 to 7 with one value at 5, which is errFunc + 1. lua_settop(L, 3)
        /// then removes both the handler and that value.
        /// </summary>
        public UnityEngine.Color32 __Gen_Delegate_Imp1468(object p0, object p1)
        {
            // Every absolute index below, errFunc and errFunc + 1 alike, is only valid if nothing
            // else pushes onto or pops from this state between here and lua_settop.
            RealStatePtr L = luaEnv.rawL;
            // Pushes the registered error handler and returns its absolute index. lua_pcall uses
            // it as the message handler, and errFunc - 1 is the stack height to restore
            // afterwards.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            // The function must be pushed before its arguments, because lua_pcall expects the
            // callee directly below the nargs values it is given.
            LuaDLL.Lua.lua_getref(L, luaReference);
            // PushAny chooses a Lua representation from the runtime type of each object, which is
            // why these parameters can be declared as plain object.
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            // With nresults fixed at 1, Lua pads a missing return value with nil and discards any
            // extra ones, so exactly one value sits at errFunc + 1 on success.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            // A nonzero status means the call failed. The handler's output is then on the stack,
            // and the environment receives the height from before load_error_func.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Color32 __gen_ret;
                        // Color32 is read through the out-parameter Get overload into a local,
                        // rather than by casting the object returned from GetObject.
                        translator.Get(L, errFunc + 1, out __gen_ret);
                    // The result has already been copied out, so cutting back to errFunc - 1
                    // removes the handler and the returned value together. Reversing these two
                    // steps would read an emptied slot.
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls a Lua function with an object and three doubles, and returns nothing to C#.
        /// </summary>
        public void __Gen_Delegate_Imp1469(object p0, double p1, double p2, double p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        // Each double goes straight to lua_pushnumber, so the three numbers need
                        // no conversion on the C# side.
                        LuaDLL.Lua.lua_pushnumber(L, p1);
                        
                        
                        LuaDLL.Lua.lua_pushnumber(L, p2);
                        
                        
                        LuaDLL.Lua.lua_pushnumber(L, p3);
                        
                        
                        // Four arguments and zero results: whatever the Lua function returns is
                        // discarded by lua_pcall, so only the handler remains above the old top.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        // With no results kept, this only pops the error handler.
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes an NPC_TYPE_ICON value between two objects and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp1470(object p0, NPC_TYPE_ICON p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        // The enum goes through the translator's typed Push overload instead of
                        // PushAny, so its Lua form is decided by that overload.
                        translator.Push(L, p1);
                        
                            
                        translator.PushAny(L, p2);
                        
                        
                        // The argument count 3 must match the three pushes above. Otherwise
                        // lua_pcall would take the wrong slot as the function.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Six arguments mixing objects, two integral types and two Unity vectors, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1471(object p0, int p1, uint p2, object p3, UnityEngine.Vector3 p4, UnityEngine.Vector2 p5)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        // p1 and p2 use separate pushers for int and uint, so neither value is
                        // converted to the other type before it reaches Lua.
                        LuaDLL.Lua.xlua_pushinteger(L, p1);
                        
                            
                        LuaDLL.Lua.xlua_pushuint(L, p2);
                        
                            
                        translator.PushAny(L, p3);
                        
                            
                        // Vector3 and Vector2 have dedicated push methods on the translator, used
                        // here in place of PushAny.
                        translator.PushUnityEngineVector3(L, p4);
                        
                            
                        translator.PushUnityEngineVector2(L, p5);
                        
                        
                        // Six values were pushed after the function, so nargs is 6. Lua receives
                        // them as parameters one to six in C# declaration order.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns a UnityEngine.UI.Image produced by the Lua function from two objects.
        /// </summary>
        public UnityEngine.UI.Image __Gen_Delegate_Imp1472(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject converts the value at errFunc + 1 toward Image. The explicit cast throws
            // InvalidCastException if it yields an object of another type.
            UnityEngine.UI.Image __gen_ret = (UnityEngine.UI.Image)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Image));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Sends an object and two Vector2 values, and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1473(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        // Both vectors use the same Vector2 pusher, in order, so the Lua side
                        // receives them as its second and third parameters.
                        translator.PushUnityEngineVector2(L, p1);
                        
                            
                        translator.PushUnityEngineVector2(L, p2);
                        
                        
                        // Three arguments, zero results, so after the call only the handler is
                        // left above the saved height.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two objects, an int and a bool are passed, and nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1474(object p0, object p1, int p2, bool p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        translator.PushAny(L, p1);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p2);
                        
                            
                        // The C# bool becomes a Lua boolean, not a number, so Lua code testing it
                        // sees true or false directly.
                        LuaDLL.Lua.lua_pushboolean(L, p3);
                        
                        
                        // Four pushes after the function give nargs 4.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Looks up a ConfigSealdemon by calling Lua with an object and an int.
        /// </summary>
        public ConfigSealdemon __Gen_Delegate_Imp1475(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The int goes through xlua_pushinteger, just above p0, as the second Lua parameter.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result is taken from errFunc + 1 and cast to ConfigSealdemon before the
            // stack is cut back.
            ConfigSealdemon __gen_ret = (ConfigSealdemon)translator.GetObject(L, errFunc + 1, typeof(ConfigSealdemon));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a List&lt;ConfigSealdemon&gt; built by the Lua function from one object.
        /// </summary>
        public System.Collections.Generic.List<ConfigSealdemon> __Gen_Delegate_Imp1476(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The target type is the closed generic List type, so the cast succeeds only if
            // GetObject yields that List type or a subclass of it.
            System.Collections.Generic.List<ConfigSealdemon> __gen_ret = (System.Collections.Generic.List<ConfigSealdemon>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigSealdemon>));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same one-object shape, returning a List&lt;SeasonRankData&gt;.
        /// </summary>
        public System.Collections.Generic.List<SeasonRankData> __Gen_Delegate_Imp1477(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // One argument and one result: the function at errFunc + 1 is replaced by its return
            // value in that same slot.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<SeasonRankData> __gen_ret = (System.Collections.Generic.List<SeasonRankData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SeasonRankData>));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a PlayerRollInfo from a uint, an int and a bool. No argument goes through the
        /// translator, which is used only to read the result.
        /// </summary>
        public PlayerRollInfo __Gen_Delegate_Imp1478(uint p0, int p1, bool p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        LuaDLL.Lua.xlua_pushuint(L, p0);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p1);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p2);
                        
                        
                        // Three primitive arguments pushed directly with the Lua API, one result
                        // expected.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast result is taken before lua_settop, which would otherwise discard the value
            // at errFunc + 1.
            PlayerRollInfo __gen_ret = (PlayerRollInfo)translator.GetObject(L, errFunc + 1, typeof(PlayerRollInfo));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a SecretAreaState for one object.
        /// </summary>
        public SecretAreaState __Gen_Delegate_Imp1479(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SecretAreaState __gen_ret;
                        // Like the Color32 case, SecretAreaState is read with the out-parameter
                        // Get overload into a local instead of a cast from GetObject.
                        translator.Get(L, errFunc + 1, out __gen_ret);
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and an EnterFloorType value, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1480(object p0, EnterFloorType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        // The enum uses the translator's typed Push, matching how the other enum
                        // parameters in this class are sent.
                        translator.Push(L, p1);
                        
                        
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Passes an object and an AnnouncementType value, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1481(object p0, AnnouncementType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        translator.Push(L, p1);
                        
                        
                        // Two arguments and zero results, so the stack returns to errFunc - 1 by
                        // popping only the handler.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns an AnnoucementBtn built by Lua from two objects.
        /// </summary>
        public AnnoucementBtn __Gen_Delegate_Imp1482(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast to AnnoucementBtn throws if Lua hands back an object of some other type.
            AnnoucementBtn __gen_ret = (AnnoucementBtn)translator.GetObject(L, errFunc + 1, typeof(AnnoucementBtn));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a RightPanel for one object.
        /// </summary>
        public RightPanel __Gen_Delegate_Imp1483(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The value is read at errFunc + 1, where the function stood before lua_pcall replaced
            // it with its single return value.
            RightPanel __gen_ret = (RightPanel)translator.GetObject(L, errFunc + 1, typeof(RightPanel));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigAnnouncement for one object.
        /// </summary>
        public ConfigAnnouncement __Gen_Delegate_Imp1484(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // A nil or missing return still occupies errFunc + 1, because nresults is fixed at 1,
            // so the read below always targets an existing slot.
            ConfigAnnouncement __gen_ret = (ConfigAnnouncement)translator.GetObject(L, errFunc + 1, typeof(ConfigAnnouncement));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a List&lt;game_common.net_msg.FeedBackOneData&gt; for one object.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.FeedBackOneData> __Gen_Delegate_Imp1485(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The full namespace-qualified generic type is passed to GetObject and used in the
            // cast, so both must agree for the conversion to succeed.
            System.Collections.Generic.List<game_common.net_msg.FeedBackOneData> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.FeedBackOneData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.FeedBackOneData>));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a List&lt;ConfigAnnouncement&gt; for one object.
        /// </summary>
        public System.Collections.Generic.List<ConfigAnnouncement> __Gen_Delegate_Imp1486(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The list is read out before lua_settop discards the Lua value it came from.
            System.Collections.Generic.List<ConfigAnnouncement> __gen_ret = (System.Collections.Generic.List<ConfigAnnouncement>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigAnnouncement>));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigAnnouncementidlist from an object, an int and another object.
        /// </summary>
        public ConfigAnnouncementidlist __Gen_Delegate_Imp1487(object p0, int p1, object p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p1);
                        
                            
                        translator.PushAny(L, p2);
                        
                        
                        // Three arguments in order p0, p1, p2, and one result.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigAnnouncementidlist __gen_ret = (ConfigAnnouncementidlist)translator.GetObject(L, errFunc + 1, typeof(ConfigAnnouncementidlist));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Eleven arguments (an object, two floats, four ints, an object and three bools), with no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp1488(object p0, float p1, float p2, int p3, int p4, int p5, int p6, object p7, bool p8, bool p9, bool p10)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        // A float is widened to double when passed to lua_pushnumber. For example,
                        // 0.1f arrives in Lua as 0.100000001490116119384765625, not 0.1.
                        LuaDLL.Lua.lua_pushnumber(L, p1);
                        
                        
                        LuaDLL.Lua.lua_pushnumber(L, p2);
                        
                        
                        LuaDLL.Lua.xlua_pushinteger(L, p3);
                        
                        
                        LuaDLL.Lua.xlua_pushinteger(L, p4);
                        
                        
                        LuaDLL.Lua.xlua_pushinteger(L, p5);
                        
                        
                        LuaDLL.Lua.xlua_pushinteger(L, p6);
                        
                            
                        // p7 is the only object among the middle arguments, and it is pushed with
                        // PushAny between the ints and the bools.
                        translator.PushAny(L, p7);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p8);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p9);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p10);
                        
                        
                        // nargs 11 equals the pushes p0 through p10. Adding or removing a
                        // parameter needs this count changed too.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 11, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Asks Lua for a bool given a SettingKey.
        /// </summary>
        public bool __Gen_Delegate_Imp1489(SettingKey p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            // SettingKey goes through the typed Push overload, and it is the only argument.
            translator.Push(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truthiness: only nil and false read as false. A function
            // returning 0 yields true, and one returning nothing yields false because the missing
            // result is padded with nil.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments and returns a Dictionary&lt;int,bool&gt; from Lua.
        /// </summary>
        public System.Collections.Generic.Dictionary<int,bool> __Gen_Delegate_Imp1490()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
                
            // With zero arguments, the function sits alone at errFunc + 1 and its one return value
            // replaces it there.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject must produce that exact dictionary type, or a subclass, for the cast to
            // succeed.
            System.Collections.Generic.Dictionary<int,bool> __gen_ret = (System.Collections.Generic.Dictionary<int,bool>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int,bool>));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Nine arguments, including a long, a Color32 and three bools, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1491(int p0, long p1, object p2, object p3, UnityEngine.Color32 p4, bool p5, bool p6, bool p7, object p8)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p0);
                        
                            
                        // The long has its own 64-bit pusher rather than going through the int or
                        // double pushers used elsewhere.
                        LuaDLL.Lua.lua_pushint64(L, p1);
                        
                            
                        translator.PushAny(L, p2);
                        
                            
                        translator.PushAny(L, p3);
                        
                        // Color32 as an argument uses translator.Push, the counterpart of the Get
                        // overload used where Color32 is returned.
                        translator.Push(L, p4);
                            
                        LuaDLL.Lua.lua_pushboolean(L, p5);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p6);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p7);
                        
                            
                        translator.PushAny(L, p8);
                        
                        
                        // nargs is 9, one for each push from p0 to p8.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 9, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Eleven arguments: four ints, two objects, a Color32, three bools and a trailing object.
        /// Nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1492(int p0, int p1, int p2, int p3, object p4, object p5, UnityEngine.Color32 p6, bool p7, bool p8, bool p9, object p10)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p0);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p1);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p2);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p3);
                        
                            
                        translator.PushAny(L, p4);
                        
                            
                        translator.PushAny(L, p5);
                        
                        // The colour is pushed after the two objects, so it is Lua's seventh
                        // parameter.
                        translator.Push(L, p6);
                            
                        LuaDLL.Lua.lua_pushboolean(L, p7);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p8);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p9);
                        
                            
                        translator.PushAny(L, p10);
                        
                        
                        // Eleven pushes follow the function, so nargs is 11.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 11, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Ten arguments: an int, two longs, two objects, a Color32, three bools and an object.
        /// Nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1493(int p0, long p1, long p2, object p3, object p4, UnityEngine.Color32 p5, bool p6, bool p7, bool p8, object p9)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p0);
                        
                            
                        LuaDLL.Lua.lua_pushint64(L, p1);
                        
                            
                        // Both longs use the 64-bit pusher, in order, as Lua parameters two and
                        // three.
                        LuaDLL.Lua.lua_pushint64(L, p2);
                        
                            
                        translator.PushAny(L, p3);
                        
                            
                        translator.PushAny(L, p4);
                        
                        translator.Push(L, p5);
                            
                        LuaDLL.Lua.lua_pushboolean(L, p6);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p7);
                        
                            
                        LuaDLL.Lua.lua_pushboolean(L, p8);
                        
                            
                        translator.PushAny(L, p9);
                        
                        
                        // nargs 10 counts p0 through p9.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 10, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                        LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns a single FeedBackOneData for one object.
        /// </summary>
        public game_common.net_msg.FeedBackOneData __Gen_Delegate_Imp1494(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The value comes from errFunc + 1 and is cast to the net_msg type before the stack is
            // cut back.
            game_common.net_msg.FeedBackOneData __gen_ret = (game_common.net_msg.FeedBackOneData)translator.GetObject(L, errFunc + 1, typeof(game_common.net_msg.FeedBackOneData));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigSetting for one object.
        /// </summary>
        public ConfigSetting __Gen_Delegate_Imp1495(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast throws if Lua's result converts to some other type.
            ConfigSetting __gen_ret = (ConfigSetting)translator.GetObject(L, errFunc + 1, typeof(ConfigSetting));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a CheckBoxInfo for one object.
        /// </summary>
        public CheckBoxInfo __Gen_Delegate_Imp1496(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The read happens before lua_settop, so it still sees the return value at errFunc +
            // 1.
            CheckBoxInfo __gen_ret = (CheckBoxInfo)translator.GetObject(L, errFunc + 1, typeof(CheckBoxInfo));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigBossbookrecord for one object.
        /// </summary>
        public ConfigBossbookrecord __Gen_Delegate_Imp1497(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // One argument, one result, both handled as in the other single-object lookups above.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigBossbookrecord __gen_ret = (ConfigBossbookrecord)translator.GetObject(L, errFunc + 1, typeof(ConfigBossbookrecord));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns an int from an object, two ints and another object.
        /// </summary>
        public int __Gen_Delegate_Imp1498(object p0, int p1, int p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
                        LuaDLL.Lua.lua_getref(L, luaReference);
                        
                            
                        translator.PushAny(L, p0);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p1);
                        
                            
                        LuaDLL.Lua.xlua_pushinteger(L, p2);
                        
                            
                        translator.PushAny(L, p3);
                        
                        
                        // Four arguments and one result, with the result ending up at errFunc + 1.
                        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is read with xlua_tointeger rather than through the translator, so it
            // comes back directly as a C# int.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigBossbooksuit for one object.
        /// </summary>
        public ConfigBossbooksuit __Gen_Delegate_Imp1499(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast targets ConfigBossbooksuit and is applied before the stack is restored.
            ConfigBossbooksuit __gen_ret = (ConfigBossbooksuit)translator.GetObject(L, errFunc + 1, typeof(ConfigBossbooksuit));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a List&lt;BossGraphInfo&gt; for one object.
        /// </summary>
        public System.Collections.Generic.List<BossGraphInfo> __Gen_Delegate_Imp1500(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast succeeds only if GetObject's result is that List type or a subclass.
            System.Collections.Generic.List<BossGraphInfo> __gen_ret = (System.Collections.Generic.List<BossGraphInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BossGraphInfo>));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigBossbook for one object.
        /// </summary>
        public ConfigBossbook __Gen_Delegate_Imp1501(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The value is read from the slot just above the handler.
            ConfigBossbook __gen_ret = (ConfigBossbook)translator.GetObject(L, errFunc + 1, typeof(ConfigBossbook));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigRecord for one object.
        /// </summary>
        public ConfigRecord __Gen_Delegate_Imp1502(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is taken at errFunc + 1, where the function stood before lua_pcall
            // replaced it with its return value.
            ConfigRecord __gen_ret = (ConfigRecord)translator.GetObject(L, errFunc + 1, typeof(ConfigRecord));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigRecordlevel for one object.
        /// </summary>
        public ConfigRecordlevel __Gen_Delegate_Imp1503(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The value is copied out before lua_settop cuts the stack back to its height before
            // the call.
            ConfigRecordlevel __gen_ret = (ConfigRecordlevel)translator.GetObject(L, errFunc + 1, typeof(ConfigRecordlevel));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a ConfigRune for one object, following the same push, call, read and restore
        /// order as the lookups above.
        /// </summary>
        public ConfigRune __Gen_Delegate_Imp1504(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = this.luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The returned object is converted and cast before the stack is restored. After
            // lua_settop, errFunc + 1 no longer holds the result.
            ConfigRune __gen_ret = (ConfigRune)translator.GetObject(L, errFunc + 1, typeof(ConfigRune));
                    LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
}
