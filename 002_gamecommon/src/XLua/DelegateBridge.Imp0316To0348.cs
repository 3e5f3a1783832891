/*
 * Lets C# code call one Lua function, held in the registry under luaReference, through typed
 * methods that each fit one delegate signature of DelegateBridge. Every method follows the same
 * order on the shared Lua state luaEnv.rawL: push the error handler from errorFuncRef, push the
 * function, push the arguments, run lua_pcall, turn a nonzero status into an exception, read any
 * result, then cut the stack back. The handler's slot, errFunc, anchors all the stack arithmetic:
 * the function and later its first result sit at errFunc + 1, and errFunc - 1 is the stack height
 * on entry.
 */
namespace XLua
{
    using System;
    using XLua.LuaDLL;

    public partial class DelegateBridge : XLua.DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one argument and converts its single result to
        /// NPC_ENTER_COPY_TYPE through the out-parameter overload of translator.Get, so no cast of
        /// a returned object is needed.
        /// </summary>
        public NPC_ENTER_COPY_TYPE __Gen_Delegate_Imp316(object p0)
        {
            // The raw state pointer is read on each call, and every push below goes onto this one
            // stack, so all methods called through the same luaEnv share it.
            System.IntPtr L = luaEnv.rawL;
            // errFunc is the stack index of the error handler just pushed. For example, with 3
            // slots in use on entry, the handler lands in slot 4, the Lua function in slot 5 and
            // p0 in slot 6.
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function must go on before its arguments, because lua_pcall takes the function
            // from the slot just below the nargs values on top.
            Lua.lua_getref(L, luaReference);
            // p0 is typed only as object, so the translator chooses its Lua form at run time
            // instead of a type-specific push.
            translator.PushAny(L, p0);
            
            // nargs 1 must equal the number of values pushed after the function. nresults 1 makes
            // Lua adjust the return to exactly one value, padding with nil if the function returns
            // nothing and dropping any extras.
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            NPC_ENTER_COPY_TYPE __gen_ret;
            // After pcall the function and its argument are replaced by the result, so the result
            // sits in the function's old slot errFunc + 1, which is slot 5 in the example above.
            translator.Get(L, errFunc + 1, out __gen_ret);
            // Restores the entry height, popping both the result and the handler. The result must
            // already be held in a C# local, because slots above the new top are gone.
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same call as Imp316, but the result is fetched with GetObject for the RolePetData type
        /// and then cast, instead of through the out-parameter Get.
        /// </summary>
        public RolePetData __Gen_Delegate_Imp317(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject receives the target type, so the translator can convert the Lua value at
            // errFunc + 1 toward RolePetData before the cast.
            RolePetData __gen_ret = (RolePetData)translator.GetObject(L, errFunc + 1, typeof(RolePetData));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument and a RolePlayerBaseData result, read with GetObject plus a cast in
        /// the same way as Imp317.
        /// </summary>
        public RolePlayerBaseData __Gen_Delegate_Imp318(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RolePlayerBaseData __gen_ret = (RolePlayerBaseData)translator.GetObject(L, errFunc + 1, typeof(RolePlayerBaseData));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four arguments of mixed types and no return value, so each argument gets the push call
        /// for its own type and Lua's results are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp319(object p0, uint p1, int p2, bool p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The uint uses its own helper rather than the int one, since values above
            // int.MaxValue, such as 3000000000, have no int form.
            Lua.xlua_pushuint(L, p1);
            Lua.xlua_pushinteger(L, p2);
            // A C# bool becomes a Lua boolean, so the Lua side sees true or false rather than 1 or
            // 0.
            Lua.lua_pushboolean(L, p3);
            
            // nresults 0 tells Lua to drop every value the function returns. After a successful
            // call only the handler remains above the entry height, so nothing needs reading.
            int __gen_error = Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Still needed without a result: it pops the handler, which would otherwise be left
            // behind and grow the stack by one slot on every call.
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One object argument, with the result converted to RolePlayBodyData by GetObject and a
        /// cast.
        /// </summary>
        public RolePlayBodyData __Gen_Delegate_Imp320(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RolePlayBodyData __gen_ret = (RolePlayBodyData)translator.GetObject(L, errFunc + 1, typeof(RolePlayBodyData));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to RoleSelfData by GetObject and a cast.
        /// </summary>
        public RoleSelfData __Gen_Delegate_Imp321(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RoleSelfData __gen_ret = (RoleSelfData)translator.GetObject(L, errFunc + 1, typeof(RoleSelfData));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One object argument, with the result converted to RoleTrapData by GetObject and a cast.
        /// </summary>
        public RoleTrapData __Gen_Delegate_Imp322(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RoleTrapData __gen_ret = (RoleTrapData)translator.GetObject(L, errFunc + 1, typeof(RoleTrapData));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Returns SceneEffectType through the out-parameter Get overload, as Imp316 does for its
        /// own type.
        /// </summary>
        public SceneEffectType __Gen_Delegate_Imp323(object p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SceneEffectType __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes three Vector2 values through the translator's Vector2 push and reads back one
        /// float.
        /// </summary>
        public float __Gen_Delegate_Imp324(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            // The push order fixes the parameter order on the Lua side: p0 becomes the first
            // parameter, p1 the second and p2 the third.
            translator.PushUnityEngineVector2(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            
            int __gen_error = Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tonumber yields a double, which is narrowed here to float. A result that is
            // neither a number nor a numeric string gives 0, so a nil or missing return reads as
            // 0f instead of raising an error.
            float __gen_ret = (float)Lua.lua_tonumber(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Only plain numbers cross the boundary here, so the translator is never fetched. Each
        /// float widens exactly to the double that lua_pushnumber takes.
        /// </summary>
        public float __Gen_Delegate_Imp325(float p0, float p1, float p2, float p3, float p4, float p5)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            Lua.lua_getref(L, luaReference);
            Lua.lua_pushnumber(L, p0);
            Lua.lua_pushnumber(L, p1);
            Lua.lua_pushnumber(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            
            // The six pushes above make nargs 6. A count that disagreed with the pushes would
            // shift which slot Lua treats as the function.
            int __gen_error = Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)Lua.lua_tonumber(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four Vector2 arguments and a bool result.
        /// </summary>
        public bool __Gen_Delegate_Imp326(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            
            int __gen_error = Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean treats only nil and false as false, so any other value, including the
            // number 0, reads as true. A function that returns nothing is padded to nil and reads
            // as false.
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Eight floats and a bool result. Every value is a number, so all eight go through
        /// lua_pushnumber and no translator is used.
        /// </summary>
        public bool __Gen_Delegate_Imp327(float p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            Lua.lua_getref(L, luaReference);
            Lua.lua_pushnumber(L, p0);
            Lua.lua_pushnumber(L, p1);
            Lua.lua_pushnumber(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            Lua.lua_pushnumber(L, p6);
            Lua.lua_pushnumber(L, p7);
            
            // nargs 8 counts p0 through p7, the pushes after the function.
            int __gen_error = Lua.lua_pcall(L, 8, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Mixes Vector2 and float arguments. Each push follows its argument's declared type, so p1
        /// uses lua_pushnumber between translator pushes.
        /// </summary>
        public bool __Gen_Delegate_Imp328(UnityEngine.Vector2 p0, float p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            Lua.lua_pushnumber(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            
            int __gen_error = Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Seven floats in and a bool out, using the same number-only pattern as Imp327.
        /// </summary>
        public bool __Gen_Delegate_Imp329(float p0, float p1, float p2, float p3, float p4, float p5, float p6)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            Lua.lua_getref(L, luaReference);
            Lua.lua_pushnumber(L, p0);
            Lua.lua_pushnumber(L, p1);
            Lua.lua_pushnumber(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            Lua.lua_pushnumber(L, p6);
            
            int __gen_error = Lua.lua_pcall(L, 7, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// p0, p2 and p3 are Vector2 and p1, p4 and p5 are floats. Three plus three gives the 6
        /// passed as nargs below.
        /// </summary>
        public bool __Gen_Delegate_Imp330(UnityEngine.Vector2 p0, float p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3, float p4, float p5)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            Lua.lua_pushnumber(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            
            int __gen_error = Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Alternates Vector2 and float arguments, four in all, and returns a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp331(UnityEngine.Vector2 p0, float p1, UnityEngine.Vector2 p2, float p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            Lua.lua_pushnumber(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            Lua.lua_pushnumber(L, p3);
            
            int __gen_error = Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Nine float arguments. Just before lua_pcall, the stack holds eleven slots above the
        /// entry height: the handler, the function and nine numbers.
        /// </summary>
        public bool __Gen_Delegate_Imp332(float p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            Lua.lua_getref(L, luaReference);
            Lua.lua_pushnumber(L, p0);
            Lua.lua_pushnumber(L, p1);
            Lua.lua_pushnumber(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            Lua.lua_pushnumber(L, p6);
            Lua.lua_pushnumber(L, p7);
            Lua.lua_pushnumber(L, p8);
            
            int __gen_error = Lua.lua_pcall(L, 9, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two Vector3 values and a float go in. The Vector3 result is read with the out-parameter
        /// Get overload rather than GetObject, so no cast is needed.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp333(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            Lua.lua_pushnumber(L, p2);
            
            int __gen_error = Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes three Vector2 values, one Vector3 and two floats, six in all, and returns a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp334(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector3 p3, float p4, float p5)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            // p3 is a Vector3 and so uses the Vector3 push, unlike the three Vector2 values before
            // it.
            translator.PushUnityEngineVector3(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            
            int __gen_error = Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same as Imp334 with a third trailing float, so nargs rises to 7.
        /// </summary>
        public bool __Gen_Delegate_Imp335(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector3 p3, float p4, float p5, float p6)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector2(L, p2);
            translator.PushUnityEngineVector3(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            Lua.lua_pushnumber(L, p6);
            
            int __gen_error = Lua.lua_pcall(L, 7, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// One Vector2 in and one Vector3 out. The result is read through the out-parameter Get
        /// overload.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp336(UnityEngine.Vector2 p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Takes two Vector2 values, one Vector3 and three floats, six arguments in all, and
        /// returns a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp337(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector3 p2, float p3, float p4, float p5)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            
            int __gen_error = Lua.lua_pcall(L, 6, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Same as Imp337 with a fourth trailing float, so nargs is 7.
        /// </summary>
        public bool __Gen_Delegate_Imp338(UnityEngine.Vector2 p0, UnityEngine.Vector2 p1, UnityEngine.Vector3 p2, float p3, float p4, float p5, float p6)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            Lua.lua_pushnumber(L, p5);
            Lua.lua_pushnumber(L, p6);
            
            int __gen_error = Lua.lua_pcall(L, 7, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = Lua.lua_toboolean(L, errFunc + 1);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three Vector3 values and two floats, five arguments in all. Any Lua return values are
        /// discarded, since nresults is 0.
        /// </summary>
        public void __Gen_Delegate_Imp339(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float p3, float p4)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            
            int __gen_error = Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One Vector3 and one float; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp340(UnityEngine.Vector3 p0, float p1)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            Lua.lua_pushnumber(L, p1);
            
            int __gen_error = Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// One Vector3 and two floats; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp341(UnityEngine.Vector3 p0, float p1, float p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            Lua.lua_pushnumber(L, p1);
            Lua.lua_pushnumber(L, p2);
            
            int __gen_error = Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Two Vector3 values and three floats; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp342(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2, float p3, float p4)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            Lua.lua_pushnumber(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            
            int __gen_error = Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// A single Vector3 argument and no result. This is the smallest void case: one push, then
        /// nargs 1 and nresults 0.
        /// </summary>
        public void __Gen_Delegate_Imp343(UnityEngine.Vector3 p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            Lua.lua_settop(L, errFunc - 1);
        }
        
        /// <summary>
        /// Three floats come first, then an object that the translator pushes by its run-time type.
        /// The result is fetched as a GameObject and cast.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp344(float p0, float p1, float p2, object p3)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            Lua.lua_pushnumber(L, p0);
            Lua.lua_pushnumber(L, p1);
            Lua.lua_pushnumber(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The object argument comes first, followed by four floats. The result is fetched as a
        /// Mesh and cast.
        /// </summary>
        public UnityEngine.Mesh __Gen_Delegate_Imp345(object p0, float p1, float p2, float p3, float p4)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            Lua.lua_pushnumber(L, p1);
            Lua.lua_pushnumber(L, p2);
            Lua.lua_pushnumber(L, p3);
            Lua.lua_pushnumber(L, p4);
            
            int __gen_error = Lua.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Mesh __gen_ret = (UnityEngine.Mesh)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Mesh));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Vector2 in and Vector2 out. The result is read through the out-parameter Get overload.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp346(UnityEngine.Vector2 p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector2 __gen_ret;
            translator.Get(L, errFunc + 1, out __gen_ret);
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Pushes a single int with no translator involvement, but still fetches the translator
        /// because the int[] result needs it.
        /// </summary>
        public int[] __Gen_Delegate_Imp347(int p0)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            Lua.xlua_pushinteger(L, p0);
            
            int __gen_error = Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // typeof(int[]) tells GetObject which type to build from the Lua value at errFunc + 1,
            // and the cast then types it as an array.
            int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Two floats and an object go in. The result is fetched as a GameObject, like Imp344 but
        /// with one float fewer.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp348(float p0, float p1, object p2)
        {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            Lua.lua_getref(L, luaReference);
            Lua.lua_pushnumber(L, p0);
            Lua.lua_pushnumber(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            // As in every method here, the stack goes back to its entry height only after the
            // result has been read.
            Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
    }
}
