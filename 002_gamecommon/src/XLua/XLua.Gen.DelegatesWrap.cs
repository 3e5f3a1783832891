/*
 * Each method lets a C# delegate signature call the one Lua function held under luaReference, on
 * the Lua state luaEnv.rawL. The steps are the same in every method. An error handler is pushed
 * and its stack index kept as errFunc, and the Lua function is pushed directly above it. The C#
 * arguments are then converted and pushed in parameter order, and lua_pcall runs with a fixed
 * count of arguments and results. A nonzero status goes to luaEnv.ThrowExceptionFromError;
 * otherwise the results, which Lua leaves from errFunc + 1 upward, are converted back into the
 * return value and any out or ref parameters. Each method ends by setting the stack top to errFunc
 * - 1, which drops the handler and the results.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one object argument and turns its single result into a
        /// Stack&lt;object&gt;.
        /// </summary>
        public System.Collections.Generic.Stack<object> __Gen_Delegate_Imp1849(object p0)
        {
    				// The translator converts between C# objects and Lua values; it is fetched
    				// here because both the argument and the result are plain objects.
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    // load_error_func pushes the handler stored under errorFuncRef, and the returned index
		    // anchors all the slot arithmetic below. For example, if the stack held 4 values,
		    // errFunc is 5, the function goes to 6, and after the call the single result sits at
		    // 6, which is errFunc + 1.
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            // Pushes the Lua function kept in the registry under luaReference; it has to sit
            // directly above the handler so that lua_pcall leaves its first result at errFunc + 1.
            LuaAPI.lua_getref(L, luaReference);
            // PushAny picks the Lua representation from p0's runtime type, because the parameter
            // is only typed object.
            translator.PushAny(L, p0);
            
            // One argument and one result are requested. Lua pads a missing return value with nil
            // and drops any extra ones, so after a successful call exactly one value sits above
            // the handler.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            // A nonzero status means the Lua call failed; errFunc - 1, the stack top from before
            // the handler was pushed, is handed on with the error.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the value at errFunc + 1 towards the requested type; if it
                // yields null, the cast passes null through unchanged.
                System.Collections.Generic.Stack<object> __gen_ret = (System.Collections.Generic.Stack<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Stack<object>));
                // The result is read before this reset because lua_settop to errFunc - 1 discards
                // the handler and the result slot together, leaving the stack as the caller had
                // it.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Maps a Lua function that returns two values onto a bool return plus an out parameter:
        /// the first Lua result becomes the return value and the second becomes p1.
        /// </summary>
        public bool __Gen_Delegate_Imp1850(object p0, out object p1, object p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            // p1 is out, so it is never pushed; the Lua function receives p0 and p2 as its first
            // and second arguments.
            translator.PushAny(L, p0);
            
            translator.PushAny(L, p2);
            
            // Two arguments in, two results out. With the handler at index h the results occupy h
            // + 1 and h + 2; for example, h = 3 puts them at 4 and 5.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The second Lua result fills the out parameter, which C# requires to be assigned
                // before a normal return.
                p1 = translator.GetObject(L, errFunc + 2, typeof(object));
                // lua_toboolean applies Lua truthiness: nil and false give false, and every other
                // value, 0 included, gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Same shape as the previous method without the extra input: one argument, two results,
        /// bool return plus out p1.
        /// </summary>
        public bool __Gen_Delegate_Imp1851(object p0, out object p1)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // If the Lua function returns only a boolean, Lua pads the second result with nil, so
            // p1 gets whatever GetObject makes of nil.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 2, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The out value comes from the second slot and the bool from the first, the same
                // layout the previous method uses.
                p1 = translator.GetObject(L, errFunc + 2, typeof(object));
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// One object argument; the single Lua result is converted to an AssetBundle.
        /// </summary>
        public UnityEngine.AssetBundle __Gen_Delegate_Imp1852(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The requested type is passed to GetObject, and the cast only restates it for the
                // compiler.
                UnityEngine.AssetBundle __gen_ret = (UnityEngine.AssetBundle)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AssetBundle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Void call with six arguments. Value-typed parameters go through direct LuaAPI push
        /// calls, and only the object parameters use the translator.
        /// </summary>
        public void __Gen_Delegate_Imp1853(object p0, object p1, int p2, uint p3, bool p4, object p5)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            translator.PushAny(L, p1);
            
            // The int is pushed as a Lua integer through the xlua helper.
            LuaAPI.xlua_pushinteger(L, p2);
            
            // The uint uses its own push call, separate from the int pushes.
            LuaAPI.xlua_pushuint(L, p3);
            
            // lua_pushboolean gives Lua a real boolean, not a number.
            LuaAPI.lua_pushboolean(L, p4);
            
            translator.PushAny(L, p5);
            
            // The argument count of 6 must match the six pushes above. Zero results are requested,
            // so Lua discards whatever the function returns and nothing above the handler needs
            // reading.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The reset is still needed with no results, because the error handler pushed at the
            // start would otherwise stay on the stack.
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Void call with nine arguments mixing objects, ints, a uint and a bool, pushed strictly
        /// in declaration order.
        /// </summary>
        public void __Gen_Delegate_Imp1854(object p0, object p1, object p2, int p3, uint p4, int p5, int p6, bool p7, object p8)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            translator.PushAny(L, p1);
            
            translator.PushAny(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            LuaAPI.xlua_pushuint(L, p4);
            
            LuaAPI.xlua_pushinteger(L, p5);
            
            LuaAPI.xlua_pushinteger(L, p6);
            
            LuaAPI.lua_pushboolean(L, p7);
            
            translator.PushAny(L, p8);
            
            // Nine matches the pushes: three PushAny objects, the int p3, the uint p4, the ints p5
            // and p6, the bool p7, and the object p8.
            int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One object argument; the result is converted to SkillSubLogic.OperationTreeNode.
        /// </summary>
        public SkillSubLogic.OperationTreeNode __Gen_Delegate_Imp1855(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                SkillSubLogic.OperationTreeNode __gen_ret = (SkillSubLogic.OperationTreeNode)translator.GetObject(L, errFunc + 1, typeof(SkillSubLogic.OperationTreeNode));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// The ref parameter p2 goes both ways. Its current value is pushed as the third argument,
        /// and the function's single result overwrites it, so the Lua side hands back the new value
        /// instead of changing it in place.
        /// </summary>
        public void __Gen_Delegate_Imp1856(object p0, object p1, ref int p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            translator.PushAny(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            // Three arguments and one result; that single result is what p2 becomes.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // For example, if p2 is 5 on entry and the Lua function returns its third argument
                // plus 1, p2 is 6 after the call.
                p2 = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// The object[] p2 is spread into separate Lua arguments after p0 and p1 rather than passed
        /// as one value.
        /// </summary>
        public string __Gen_Delegate_Imp1857(int p0, object p1, object[] p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            
            translator.PushAny(L, p1);
            // A null array adds no arguments, which the count given to lua_pcall mirrors.
            if(p2 != null)
            {
                for(int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                {
                    translator.PushAny(L, p2[__gen_i]);
                }
            }
            
            // The argument count is the two fixed parameters plus the array length; for example,
            // three elements give 2 + 3 = 5. It must equal the number of values pushed above the
            // function.
            int __gen_error = LuaAPI.lua_pcall(L, 2 + (p2 == null ? 0 : p2.Length), 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The single result is read with lua_tostring and returned as a C# string.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// No object crosses the boundary in either direction, so no translator is fetched.
        /// </summary>
        public int __Gen_Delegate_Imp1858(float p0)
        {
    				
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            // The float is widened into a Lua number.
            LuaAPI.lua_pushnumber(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read as an int through xlua_tointeger, with no translator
                // involved.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Four arguments of mixed kinds and an int result.
        /// </summary>
        public int __Gen_Delegate_Imp1859(float p0, object p1, bool p2, int p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            // The pushes follow parameter order: a number, an object, a boolean and an integer.
            LuaAPI.lua_pushnumber(L, p0);
            
            translator.PushAny(L, p1);
            
            LuaAPI.lua_pushboolean(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            // The argument count of 4 must stay in step with the pushes above if a parameter is
            // added or removed.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Like the previous method without the bool: a float, an object and an int in, an int out.
        /// </summary>
        public int __Gen_Delegate_Imp1860(float p0, object p1, int p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            
            translator.PushAny(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Two arguments, a float and an object, and an int result.
        /// </summary>
        public int __Gen_Delegate_Imp1861(float p0, object p1)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            
            translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Void call taking a single TimerManager.CalcTimeType.
        /// </summary>
        public void __Gen_Delegate_Imp1862(TimerManager.CalcTimeType p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            // Push is chosen by overload resolution on the static type TimerManager.CalcTimeType,
            // unlike PushAny, which dispatches on the runtime type.
            translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Same argument as the previous method, but reads back a float.
        /// </summary>
        public float __Gen_Delegate_Imp1863(TimerManager.CalcTimeType p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.Push(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber returns a double, and the cast narrows it to float, so precision
                // beyond float is lost.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// A parameterless call: only the function sits above the handler before lua_pcall.
        /// </summary>
        public UIManager __Gen_Delegate_Imp1864()
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            
            // Zero arguments and one result, so the result replaces the function at errFunc + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                UIManager __gen_ret = (UIManager)translator.GetObject(L, errFunc + 1, typeof(UIManager));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Takes an object and a UIConfig.UILayer and returns a UILayer, which is a different type
        /// from the parameter.
        /// </summary>
        public UILayer __Gen_Delegate_Imp1865(object p0, UIConfig.UILayer p1)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // The UIConfig.UILayer parameter is pushed through the typed Push overload rather than
            // PushAny.
            translator.Push(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is converted to UILayer, the return type, not to the UIConfig.UILayer
                // type of the parameter.
                UILayer __gen_ret = (UILayer)translator.GetObject(L, errFunc + 1, typeof(UILayer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Void call with an object, a UIConfig.UILayer and a bool.
        /// </summary>
        public void __Gen_Delegate_Imp1866(object p0, UIConfig.UILayer p1, bool p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            translator.Push(L, p1);
            
            LuaAPI.lua_pushboolean(L, p2);
            
            // Three arguments and no results; only the handler has to be removed afterwards.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two object arguments and a WndBase result.
        /// </summary>
        public WndBase __Gen_Delegate_Imp1867(object p0, object p1)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                WndBase __gen_ret = (WndBase)translator.GetObject(L, errFunc + 1, typeof(WndBase));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// One object argument and a UnityEngine.MonoBehaviour result.
        /// </summary>
        public UnityEngine.MonoBehaviour __Gen_Delegate_Imp1868(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.MonoBehaviour __gen_ret = (UnityEngine.MonoBehaviour)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.MonoBehaviour));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Returns an array; the array type itself is given to GetObject, so the conversion targets
        /// EventDelegate.Parameter[] as a whole.
        /// </summary>
        public EventDelegate.Parameter[] __Gen_Delegate_Imp1869(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                EventDelegate.Parameter[] __gen_ret = (EventDelegate.Parameter[])translator.GetObject(L, errFunc + 1, typeof(EventDelegate.Parameter[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// One object argument and an ImageSwaper result.
        /// </summary>
        public ImageSwaper __Gen_Delegate_Imp1870(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                ImageSwaper __gen_ret = (ImageSwaper)translator.GetObject(L, errFunc + 1, typeof(ImageSwaper));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// One object argument and a UnityEngine.Renderer[] result, converted as a whole array like
        /// the EventDelegate.Parameter[] case.
        /// </summary>
        public UnityEngine.Renderer[] __Gen_Delegate_Imp1871(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Renderer[] __gen_ret = (UnityEngine.Renderer[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Renderer[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// An object, two floats and a bool go in, and the result is converted to TweenAlpha.
        /// </summary>
        public TweenAlpha __Gen_Delegate_Imp1872(object p0, float p1, float p2, bool p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            LuaAPI.lua_pushnumber(L, p2);
            
            LuaAPI.lua_pushboolean(L, p3);
            
            // Four arguments and one result; the result is read at errFunc + 1 as in every
            // single-result method here.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenAlpha __gen_ret = (TweenAlpha)translator.GetObject(L, errFunc + 1, typeof(TweenAlpha));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// An object, a float and a UnityEngine.Color go in, and a TweenColor comes out.
        /// </summary>
        public TweenColor __Gen_Delegate_Imp1873(object p0, float p1, UnityEngine.Color p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            // Color is pushed through a dedicated translator method chosen by its static type, not
            // through PushAny.
            translator.PushUnityEngineColor(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenColor __gen_ret = (TweenColor)translator.GetObject(L, errFunc + 1, typeof(TweenColor));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// An object, a float and an int go in, and a TweenFontSize comes out.
        /// </summary>
        public TweenFontSize __Gen_Delegate_Imp1874(object p0, float p1, int p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenFontSize __gen_ret = (TweenFontSize)translator.GetObject(L, errFunc + 1, typeof(TweenFontSize));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// An object, a float, a Vector3 and a further object go in, and a TweenPosition comes out.
        /// </summary>
        public TweenPosition __Gen_Delegate_Imp1875(object p0, float p1, UnityEngine.Vector3 p2, object p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            // Vector3 has its own push method on the translator, like Color above.
            translator.PushUnityEngineVector3(L, p2);
            
            translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenPosition __gen_ret = (TweenPosition)translator.GetObject(L, errFunc + 1, typeof(TweenPosition));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// An object, two floats and an object go in, and a TweenPositionX comes out.
        /// </summary>
        public TweenPositionX __Gen_Delegate_Imp1876(object p0, float p1, float p2, object p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            LuaAPI.lua_pushnumber(L, p2);
            
            translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenPositionX __gen_ret = (TweenPositionX)translator.GetObject(L, errFunc + 1, typeof(TweenPositionX));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Same argument layout as the TweenPositionX method, but the result is converted to
        /// TweenPositionY.
        /// </summary>
        public TweenPositionY __Gen_Delegate_Imp1877(object p0, float p1, float p2, object p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            LuaAPI.lua_pushnumber(L, p2);
            
            translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenPositionY __gen_ret = (TweenPositionY)translator.GetObject(L, errFunc + 1, typeof(TweenPositionY));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// One object argument and a UnityEngine.Quaternion result.
        /// </summary>
        public UnityEngine.Quaternion __Gen_Delegate_Imp1878(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Quaternion is a value type, so it is read through translator.Get into an out
                // variable instead of GetObject and a cast; the result cannot be null.
                UnityEngine.Quaternion __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Void call taking an object and a Quaternion.
        /// </summary>
        public void __Gen_Delegate_Imp1879(object p0, UnityEngine.Quaternion p1)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // The Quaternion is pushed through its dedicated translator method, the counterpart of
            // the Get used for a Quaternion result.
            translator.PushUnityEngineQuaternion(L, p1);
            
            // Two arguments and no results.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// An object, a float and a Quaternion go in, and a TweenRotation comes out.
        /// </summary>
        public TweenRotation __Gen_Delegate_Imp1880(object p0, float p1, UnityEngine.Quaternion p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            translator.PushUnityEngineQuaternion(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenRotation __gen_ret = (TweenRotation)translator.GetObject(L, errFunc + 1, typeof(TweenRotation));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Same argument layout as the TweenPosition method, but the result is converted to
        /// TweenScale.
        /// </summary>
        public TweenScale __Gen_Delegate_Imp1881(object p0, float p1, UnityEngine.Vector3 p2, object p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            translator.PushUnityEngineVector3(L, p2);
            
            translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenScale __gen_ret = (TweenScale)translator.GetObject(L, errFunc + 1, typeof(TweenScale));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// An object, two floats and an object go in, and a TweenSliderValue comes out.
        /// </summary>
        public TweenSliderValue __Gen_Delegate_Imp1882(object p0, float p1, float p2, object p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            LuaAPI.lua_pushnumber(L, p2);
            
            translator.PushAny(L, p3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenSliderValue __gen_ret = (TweenSliderValue)translator.GetObject(L, errFunc + 1, typeof(TweenSliderValue));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// An object, a float and an object go in, and a TweenTransform comes out.
        /// </summary>
        public TweenTransform __Gen_Delegate_Imp1883(object p0, float p1, object p2)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenTransform __gen_ret = (TweenTransform)translator.GetObject(L, errFunc + 1, typeof(TweenTransform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// Adds a fourth object argument to the previous signature and still returns
        /// TweenTransform.
        /// </summary>
        public TweenTransform __Gen_Delegate_Imp1884(object p0, float p1, object p2, object p3)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            LuaAPI.lua_pushnumber(L, p1);
            
            translator.PushAny(L, p2);
            
            translator.PushAny(L, p3);
            
            // The count grows to 4 to cover the extra p3 pushed above.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenTransform __gen_ret = (TweenTransform)translator.GetObject(L, errFunc + 1, typeof(TweenTransform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;


        }
        
        /// <summary>
        /// One object argument and a UnityEngine.UI.MaskableGraphic result.
        /// </summary>
        public UnityEngine.UI.MaskableGraphic __Gen_Delegate_Imp1885(object p0)
        {
    				ObjectTranslator translator = luaEnv.translator;
    			
            var L = luaEnv.rawL;
		    var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The conversion and cast follow the same pattern as every other object-returning
                // method in this class.
                UnityEngine.UI.MaskableGraphic __gen_ret = (UnityEngine.UI.MaskableGraphic)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.MaskableGraphic));
                LuaAPI.lua_settop(L, errFunc - 1);
                // The value was taken out of the stack before the reset, so returning it after
                // lua_settop is safe from stack changes.
                return __gen_ret;


        }
        

    }
}
