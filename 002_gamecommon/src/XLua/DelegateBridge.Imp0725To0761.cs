/*
 * Calls one Lua function, the one referenced by luaReference, with C# arguments, and converts what
 * it returns into a typed C# value so the bridge can stand behind a delegate of matching
 * signature. Every method runs the same sequence: load the error handler, push the function, push
 * the arguments in parameter order, run lua_pcall with that handler, report failure through
 * luaEnv.ThrowExceptionFromError, read the results, then cut the stack back with lua_settop. They
 * share luaEnv, its translator, errorFuncRef and luaReference, and every stack index they use is
 * computed from the handler slot errFunc. Which conversion each value gets depends only on its
 * declared C# type: object parameters go through PushAny, and int, bool and types such as
 * CommonActivityTypeEnum through dedicated push calls. Reference results come back through
 * GetObject and a cast, and some value results through an out-parameter Get.
 */
using System;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with four object arguments and returns its first
        /// result as an IEnumerator; because lua_pcall is asked for exactly one result, a function
        /// that returns nothing leaves nil in that slot and extra returns are dropped.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp725(object p0,object p1,object p2,object p3)
        {
            // rawL is the native state every LuaDLL call below works on, so all stack indexes in
            // this method refer to this one stack.
            IntPtr L = luaEnv.rawL;
            // errFunc is the stack slot holding the error handler taken from errorFuncRef;
            // lua_pcall receives it as its message handler index, and the function, the result and
            // the final stack height are all computed from it. Example: with 5 slots in use before
            // the call, errFunc is 6, the function lands at 7 and p0..p3 at 8..11.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            // The function has to be pushed after the handler and before the arguments, because
            // lua_pcall expects the callee directly below its arguments, and the handler slot must
            // stay below both.
            LuaDLL.Lua.lua_getref(L, luaReference);
            // Push order is parameter order, so p0 becomes the Lua function's first parameter;
            // each object argument goes through PushAny rather than a typed push call.
            translator_.PushAny(L,p0);
            translator_.PushAny(L,p1);
            translator_.PushAny(L,p2);
            translator_.PushAny(L,p3);
            
            // 4 arguments and 1 result: on success pcall removes the function and arguments and
            // leaves one value at errFunc + 1, while a nonzero code means the Lua call raised an
            // error.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            // On failure the error is handed to ThrowExceptionFromError with errFunc - 1, the same
            // stack height the success path restores below.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result must be read before lua_settop discards it; after GetObject converts it
            // toward IEnumerator, the explicit cast lets null through and throws
            // InvalidCastException for an object of any other type.
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            // Restores the stack to its height before load_error_func, removing both the handler
            // and the result so repeated calls do not grow the stack; in the example above the top
            // returns to 5.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes a single object argument and converts the one result to CommonActivityHelper, with
        /// the same push, call, read and settop order as the IEnumerator call above.
        /// </summary>
        public CommonActivityHelper __Gen_Delegate_Imp726(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            // The argument count 1 has to match the single push above, since pcall uses the count
            // to find where the callee sits below its arguments.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CommonActivityHelper __gen_ret = (CommonActivityHelper)translator_.GetObject(L, errFunc + 1, typeof(CommonActivityHelper));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same shape as the CommonActivityHelper call; only the target type
        /// CommonActivityType20Helper in GetObject and in the cast differs.
        /// </summary>
        public CommonActivityType20Helper __Gen_Delegate_Imp727(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CommonActivityType20Helper __gen_ret = (CommonActivityType20Helper)translator_.GetObject(L, errFunc + 1, typeof(CommonActivityType20Helper));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Uses three push styles: p0 as object through PushAny, p1 through the typed Push overload
        /// for CommonActivityTypeEnum, and p2 as a Lua integer. The Lua function receives them as
        /// its first, second and third parameter.
        /// </summary>
        public bool __Gen_Delegate_Imp728(object p0,CommonActivityTypeEnum p1,int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.Push(L,p1);
            // xlua_pushinteger puts the int straight on the stack without going through the
            // translator.
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truthiness: only nil and false give false, so a returned
            // number 0 gives true, and a function returning nothing gives false through the nil
            // that pcall fills in.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two-argument form of the previous boolean call, without the integer; the count 2 passed
        /// to pcall matches the two pushes.
        /// </summary>
        public bool __Gen_Delegate_Imp729(object p0,CommonActivityTypeEnum p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.Push(L,p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in, one ConfigCommonactivityui out; the cast after GetObject accepts null and
        /// throws for an object of another type.
        /// </summary>
        public ConfigCommonactivityui __Gen_Delegate_Imp730(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigCommonactivityui __gen_ret = (ConfigCommonactivityui)translator_.GetObject(L, errFunc + 1, typeof(ConfigCommonactivityui));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns the result as List&lt;CommonActivityVo&gt;; the translator decides how the Lua
        /// value becomes that list, and the cast only checks the outcome.
        /// </summary>
        public System.Collections.Generic.List<CommonActivityVo> __Gen_Delegate_Imp731(object p0,CommonActivityTypeEnum p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.Push(L,p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<CommonActivityVo> __gen_ret = (System.Collections.Generic.List<CommonActivityVo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<CommonActivityVo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object plus an int, which goes straight onto the stack through
        /// xlua_pushinteger, and returns one CommonActivityVo.
        /// </summary>
        public CommonActivityVo __Gen_Delegate_Imp732(object p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CommonActivityVo __gen_ret = (CommonActivityVo)translator_.GetObject(L, errFunc + 1, typeof(CommonActivityVo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The CommonActivityStatus result is read through the translator's out-parameter Get
        /// overload rather than through GetObject and a cast, so the value is written directly into
        /// __gen_ret.
        /// </summary>
        public CommonActivityStatus __Gen_Delegate_Imp733(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Declaration and Get call share this line, and the read happens before lua_settop for
            // the same reason as in the other methods.
            CommonActivityStatus __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and a CommonActivityStatus to Lua and expects nothing back: pcall is
        /// asked for 0 results, so anything the function returns is dropped.
        /// </summary>
        public void __Gen_Delegate_Imp734(object p0,CommonActivityStatus p1)
        {
            
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.Push(L,p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With zero results the stack after pcall ends at errFunc, so this settop only removes
            // the handler slot.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One object in, ConfigCommonactivity out, through GetObject and a cast.
        /// </summary>
        public ConfigCommonactivity __Gen_Delegate_Imp735(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigCommonactivity __gen_ret = (ConfigCommonactivity)translator_.GetObject(L, errFunc + 1, typeof(ConfigCommonactivity));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns List&lt;ConfigShopconfig&gt; with the same one-argument, one-result sequence.
        /// </summary>
        public System.Collections.Generic.List<ConfigShopconfig> __Gen_Delegate_Imp736(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigShopconfig> __gen_ret = (System.Collections.Generic.List<ConfigShopconfig>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigShopconfig>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a list of game_common.net_msg.SpringFestivalRewardRecord; the fully qualified
        /// type appears in the return type, the typeof and the cast, and all three must change
        /// together.
        /// </summary>
        public System.Collections.Generic.List<game_common.net_msg.SpringFestivalRewardRecord> __Gen_Delegate_Imp737(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<game_common.net_msg.SpringFestivalRewardRecord> __gen_ret = (System.Collections.Generic.List<game_common.net_msg.SpringFestivalRewardRecord>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<game_common.net_msg.SpringFestivalRewardRecord>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The result is a Queue of the nested CommonActivityNewYearVo.LightEffectNode type rather
        /// than a list, and GetObject is asked for that exact queue type.
        /// </summary>
        public System.Collections.Generic.Queue<CommonActivityNewYearVo.LightEffectNode> __Gen_Delegate_Imp738(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Queue<CommonActivityNewYearVo.LightEffectNode> __gen_ret = (System.Collections.Generic.Queue<CommonActivityNewYearVo.LightEffectNode>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Queue<CommonActivityNewYearVo.LightEffectNode>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes an object and an int and returns List&lt;int&gt;.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp739(object p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns two integers through out parameters instead of a return value: pcall requests 2
        /// results, which land at errFunc + 1 and errFunc + 2 in the order the Lua function returns
        /// them.
        /// </summary>
        public void __Gen_Delegate_Imp740(object p0,out int p1,out int p2)
        {
            
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            // Because nresults is 2, a function that returns one value gets nil padded into the
            // second slot, and returns beyond two are discarded.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 2, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Both values must be read before the settop below removes them, and C# requires both
            // out parameters to be assigned before a normal return. Example: Lua returns 3, 7 with
            // errFunc = 6, so slot 7 gives p1 = 3 and slot 8 gives p2 = 7.
            p1 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            p2 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One object in, List&lt;FriendRecallTaskVo&gt; out.
        /// </summary>
        public System.Collections.Generic.List<FriendRecallTaskVo> __Gen_Delegate_Imp741(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<FriendRecallTaskVo> __gen_ret = (System.Collections.Generic.List<FriendRecallTaskVo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FriendRecallTaskVo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object in, ConfigComactdrawdrop out.
        /// </summary>
        public ConfigComactdrawdrop __Gen_Delegate_Imp742(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigComactdrawdrop __gen_ret = (ConfigComactdrawdrop)translator_.GetObject(L, errFunc + 1, typeof(ConfigComactdrawdrop));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns a list of ConfigCommonactivitycapsulereward; the next method returns a single
        /// element of that type with the same call sequence.
        /// </summary>
        public System.Collections.Generic.List<ConfigCommonactivitycapsulereward> __Gen_Delegate_Imp743(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigCommonactivitycapsulereward> __gen_ret = (System.Collections.Generic.List<ConfigCommonactivitycapsulereward>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigCommonactivitycapsulereward>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Single ConfigCommonactivitycapsulereward result, converted by GetObject and cast.
        /// </summary>
        public ConfigCommonactivitycapsulereward __Gen_Delegate_Imp744(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigCommonactivitycapsulereward __gen_ret = (ConfigCommonactivitycapsulereward)translator_.GetObject(L, errFunc + 1, typeof(ConfigCommonactivitycapsulereward));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Six object arguments and no result; the count 6 in lua_pcall matches the six PushAny
        /// calls, which put p0 directly above the function and p5 on top.
        /// </summary>
        public void __Gen_Delegate_Imp745(object p0,object p1,object p2,object p3,object p4,object p5)
        {
            
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.PushAny(L,p1);
            translator_.PushAny(L,p2);
            translator_.PushAny(L,p3);
            translator_.PushAny(L,p4);
            translator_.PushAny(L,p5);
            
            // Example: with errFunc = 6 the function sits at 7 and p0..p5 at 8..13; after a call
            // with 0 results the top is 6 again.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Same as the six-object call except that the last argument is an int pushed with
        /// xlua_pushinteger; the argument count stays 6.
        /// </summary>
        public void __Gen_Delegate_Imp746(object p0,object p1,object p2,object p3,object p4,int p5)
        {
            
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.PushAny(L,p1);
            translator_.PushAny(L,p2);
            translator_.PushAny(L,p3);
            translator_.PushAny(L,p4);
            LuaDLL.Lua.xlua_pushinteger(L, p5);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Pushes objects and ints in parameter order (object, int, object, object, int) and
        /// returns an int read with xlua_tointeger from the single result slot.
        /// </summary>
        public int __Gen_Delegate_Imp747(object p0,int p1,object p2,object p3,int p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            // Pushes must follow parameter order exactly; swapping this with a neighbouring
            // PushAny would swap the Lua function's parameters.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator_.PushAny(L,p2);
            translator_.PushAny(L,p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The integer is read at errFunc + 1 before the stack is cut back.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four-argument form of the previous call, without the trailing int; pcall's argument
        /// count drops from 5 to 4 to match.
        /// </summary>
        public int __Gen_Delegate_Imp748(object p0,int p1,object p2,object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator_.PushAny(L,p2);
            translator_.PushAny(L,p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Object, bool, object in and nothing out; p1 goes through lua_pushboolean, so Lua
        /// receives a real boolean rather than a translated object.
        /// </summary>
        public void __Gen_Delegate_Imp749(object p0,bool p1,object p2)
        {
            
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            translator_.PushAny(L,p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Returns game_common.net_msg.RedPacketShow through GetObject and a cast.
        /// </summary>
        public game_common.net_msg.RedPacketShow __Gen_Delegate_Imp750(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            game_common.net_msg.RedPacketShow __gen_ret = (game_common.net_msg.RedPacketShow)translator_.GetObject(L, errFunc + 1, typeof(game_common.net_msg.RedPacketShow));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same single object argument, with WeChatQRCodeInfo as the result type.
        /// </summary>
        public WeChatQRCodeInfo __Gen_Delegate_Imp751(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WeChatQRCodeInfo __gen_ret = (WeChatQRCodeInfo)translator_.GetObject(L, errFunc + 1, typeof(WeChatQRCodeInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns Dictionary&lt;int, DailyActivityVO&gt;; the translator produces the value and
        /// the cast checks its type.
        /// </summary>
        public System.Collections.Generic.Dictionary<int,DailyActivityVO> __Gen_Delegate_Imp752(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int,DailyActivityVO> __gen_ret = (System.Collections.Generic.Dictionary<int,DailyActivityVO>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int,DailyActivityVO>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two objects in, both through PushAny, and List&lt;ConfigDailyactivites&gt; out.
        /// </summary>
        public System.Collections.Generic.List<ConfigDailyactivites> __Gen_Delegate_Imp753(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.PushAny(L,p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigDailyactivites> __gen_ret = (System.Collections.Generic.List<ConfigDailyactivites>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigDailyactivites>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Object and int in, and DailyactivitesState out through the out-parameter Get overload,
        /// as with CommonActivityStatus.
        /// </summary>
        public DailyactivitesState __Gen_Delegate_Imp754(object p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DailyactivitesState __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Adds a bool third argument to the previous call, so pcall's argument count is 3.
        /// </summary>
        public DailyactivitesState __Gen_Delegate_Imp755(object p0,int p1,bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DailyactivitesState __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Object and bool in, List&lt;ConfigDailyactivites&gt; out: the same result type as the
        /// two-object call with a different parameter list.
        /// </summary>
        public System.Collections.Generic.List<ConfigDailyactivites> __Gen_Delegate_Imp756(object p0,bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigDailyactivites> __gen_ret = (System.Collections.Generic.List<ConfigDailyactivites>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigDailyactivites>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Object, ActivityCntId and int in, no result; ActivityCntId goes through the typed Push
        /// overload.
        /// </summary>
        public void __Gen_Delegate_Imp757(object p0,ActivityCntId p1,int p2)
        {
            
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.Push(L,p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Object and ActivityCntId in, one int out through xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp758(object p0,ActivityCntId p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            translator_.Push(L,p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Five arguments (an object, three ints and a bool) and a boolean result that follows Lua
        /// truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp759(object p0,int p1,int p2,int p3,bool p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator_.PushAny(L,p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.lua_pushboolean(L, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The only method here whose first argument is an int rather than an object; the result is
        /// read as DailyactivitesState through the out-parameter Get.
        /// </summary>
        public DailyactivitesState __Gen_Delegate_Imp760(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DailyactivitesState __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes no arguments: after the function is pushed nothing else goes on the stack, and
        /// lua_pcall runs with 0 arguments and 1 result, read as ConfigFestivalconfig.
        /// </summary>
        public ConfigFestivalconfig __Gen_Delegate_Imp761()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            
            // Example: with errFunc = 6 the function sits at 7, pcall replaces it with its single
            // result at 7, and GetObject reads that value before settop(5).
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFestivalconfig __gen_ret = (ConfigFestivalconfig)translator_.GetObject(L, errFunc + 1, typeof(ConfigFestivalconfig));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
	}

}
