/*
 * Runs a single referenced Lua function as if it were a typed C# delegate. Each method has a fixed
 * signature: it pushes its arguments onto the Lua stack, calls the function in protected mode with
 * an error handler, and converts the one result, if there is one, back to its C# return type.
 * Every method uses the same shared state (luaEnv, errorFuncRef and luaReference) and the same
 * call order: push the handler, push the function, push the arguments, call, read the result, then
 * restore the stack. The methods differ only in how each parameter is pushed, how many arguments
 * and results the call declares, and how the result is read.
 */
using System;
using System.Collections.Generic;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {

		/// <summary>
		/// Takes an object and an int and returns nothing. This is the shortest full form of the
		/// shared protocol, and every later method follows the same steps with different pushes,
		/// counts and result reads.
		/// </summary>
		public void __Gen_Delegate_Imp81(object p0, int p1)
        {
            // Every stack operation below acts on this raw state of the owning environment, so the
            // stack indices computed here are only meaningful for this state.
            IntPtr L = luaEnv.rawL;
            // Pushes the error handler stored under errorFuncRef and returns the stack index where
            // it now sits. For example, if the stack already holds 3 values, the handler lands at
            // 4, so errFunc is 4 and errFunc - 1 is 3, the height the caller started with.
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // Pushes the target function right above the handler, at errFunc + 1. It must be
            // pushed before the arguments, because lua_pcall expects the function directly below
            // its arguments.
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            // PushAny takes a plain object, so the translator chooses the Lua representation from
            // the runtime value, not from the declared type.
            translator.PushAny(L, p0);
            
            // The int goes in as a Lua integer, so it keeps its exact value and is not turned into
            // a float.
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            // The call declares 2 arguments and 0 results, which must match the two values pushed
            // above, or the wrong stack slot would be treated as the function. errFunc tells Lua
            // which slot holds the handler that runs when the function raises an error.
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            // Any nonzero status means the Lua side failed. The error is turned into a C#
            // exception, given the height the stack had before this method pushed anything.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Cuts the stack back to its starting height, removing the handler and anything the
            // call left behind. In the 3-value example this is settop(3). Skipping this step would
            // leave a value on the shared stack after every call.
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes three objects and returns nothing. The three PushAny calls keep the parameter
		/// order, so p0 becomes the function's first Lua argument.
		/// </summary>
		public void __Gen_Delegate_Imp82(object p0, object p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            // The argument count here is 3, one for each PushAny above. Adding or removing a
            // parameter means changing this number to match.
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes one object and returns a Material that the translator builds from the Lua return
		/// value.
		/// </summary>
		public UnityEngine.Material __Gen_Delegate_Imp83(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // Asking for exactly 1 result makes Lua adjust whatever the function returns: missing
            // values become nil and extra values are dropped. This keeps the result slot's
            // position predictable.
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // After the call, Lua puts the result where the function was, at errFunc + 1 (slot 5
            // in the 3-value example). If the object returned here is neither null nor a Material,
            // the cast throws InvalidCastException.
            UnityEngine.Material __gen_ret = (UnityEngine.Material)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Material));
            // The result has to be converted before this settop, because settop discards the Lua
            // value it came from.
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes an int, a uint and two objects, and returns an ObjectFollower2DInfo. The numeric
		/// arguments are pushed with width-specific calls ahead of the two objects.
		/// </summary>
		public ObjectFollower2DInfo __Gen_Delegate_Imp84(int p0, uint p1, object p2, object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p0);
            // The uint has its own push, so it is never narrowed to int first. For example,
            // 3000000000 cast to int would become -1294967296.
            XLua.LuaDLL.Lua.xlua_pushuint(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is read from errFunc + 1, the same slot used in every other method that
            // returns a value.
            ObjectFollower2DInfo __gen_ret = (ObjectFollower2DInfo)translator.GetObject(L, errFunc + 1, typeof(ObjectFollower2DInfo));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes an object and a Vector2 and returns nothing.
		/// </summary>
		public void __Gen_Delegate_Imp85(object p0, UnityEngine.Vector2 p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The Vector2 goes through the translator's Vector2-specific push instead of PushAny,
            // so the struct is never passed as a plain object.
            translator.PushUnityEngineVector2(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes the same argument shape as the previous method, but declares one result and reads
		/// it as a bool.
		/// </summary>
		public bool __Gen_Delegate_Imp86(object p0, UnityEngine.Vector2 p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector2(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Uses Lua truthiness: only nil and false give false. A Lua 0 or an empty string gives
            // true, and so does a function that returns nothing, because its missing result is
            // padded with nil... no: padding with nil gives false.
            bool __gen_ret = XLua.LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes one object and returns an ObjectFollower2DManager converted through the
		/// translator, following the same one-argument, one-result pattern as the Material method.
		/// </summary>
		public ObjectFollower2DManager __Gen_Delegate_Imp87(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ObjectFollower2DManager __gen_ret = (ObjectFollower2DManager)translator.GetObject(L, errFunc + 1, typeof(ObjectFollower2DManager));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes five values and returns nothing. The pushes follow the parameter order exactly:
		/// object, int, uint, object, object.
		/// </summary>
		public void __Gen_Delegate_Imp88(object p0, int p1, uint p2, object p3, object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            XLua.LuaDLL.Lua.xlua_pushuint(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            
            // The count of 5 has to equal the five pushes above. Each blank-line-separated push
            // still counts as one argument.
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes an object, an int and a uint, and returns nothing. It is the five-argument form
		/// without the two trailing objects.
		/// </summary>
		public void __Gen_Delegate_Imp89(object p0, int p1, uint p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            XLua.LuaDLL.Lua.xlua_pushuint(L, p2);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes an object, an int, a uint and a Vector3, and returns nothing.
		/// </summary>
		public void __Gen_Delegate_Imp90(object p0, int p1, uint p2, UnityEngine.Vector3 p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            XLua.LuaDLL.Lua.xlua_pushuint(L, p2);
            // The Vector3 uses its own typed push, in the same way the Vector2 methods use theirs.
            translator.PushUnityEngineVector3(L, p3);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Has the same shape as the previous method, but its last argument is a Vector2 pushed
		/// through the Vector2-specific method.
		/// </summary>
		public void __Gen_Delegate_Imp91(object p0, int p1, uint p2, UnityEngine.Vector2 p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            XLua.LuaDLL.Lua.xlua_pushuint(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes an object, an int, a uint and a bool, and returns nothing.
		/// </summary>
		public void __Gen_Delegate_Imp92(object p0, int p1, uint p2, bool p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            XLua.LuaDLL.Lua.xlua_pushuint(L, p2);
            // The bool is pushed as a real Lua boolean, so the Lua function sees true or false,
            // not 1 or 0.
            XLua.LuaDLL.Lua.lua_pushboolean(L, p3);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes no parameters and returns a LuaEnv that the translator converts from the Lua
		/// result.
		/// </summary>
		public LuaEnv __Gen_Delegate_Imp93()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // Only the function is pushed here, so the call below passes 0 arguments. Even so, the
            // result still appears at errFunc + 1, where the function was.
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The returned object is converted to LuaEnv in the same way as the other
            // reference-type results.
            LuaEnv __gen_ret = (LuaEnv)translator.GetObject(L, errFunc + 1, typeof(LuaEnv));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns an int read from the single Lua result.
		/// </summary>
		public int __Gen_Delegate_Imp94(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result slot is read as an integer with no cast applied here.
            int __gen_ret = XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a string.
		/// </summary>
		public string __Gen_Delegate_Imp95(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The value comes back as a managed string, and it is read before settop removes the
            // Lua value it was made from.
            string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a float.
		/// </summary>
		public float __Gen_Delegate_Imp96(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Lua numbers are read as double and then narrowed to float, so precision can be lost.
            // For example, 0.1 becomes the nearest float, 0.100000001490116. Under Lua's
            // lua_tonumber rules, a nil or non-numeric result gives 0.
            float __gen_ret = (float)XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a short.
		/// </summary>
		public short __Gen_Delegate_Imp97(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast to short keeps only the low 16 bits in an unchecked context. For example, a
            // Lua result of 40000 comes back as -25536.
            short __gen_ret = (short)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a long. The result is read with a 64-bit read, not the int
		/// read, so values beyond int range are not cut off.
		/// </summary>
		public long __Gen_Delegate_Imp98(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            long __gen_ret = XLua.LuaDLL.Lua.lua_toint64(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a ulong, read with the unsigned 64-bit counterpart of the
		/// long method above.
		/// </summary>
		public ulong __Gen_Delegate_Imp99(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ulong __gen_ret = XLua.LuaDLL.Lua.lua_touint64(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a double. Unlike the float method, no narrowing cast is
		/// applied.
		/// </summary>
		public double __Gen_Delegate_Imp100(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            double __gen_ret = XLua.LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a byte.
		/// </summary>
		public byte __Gen_Delegate_Imp101(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast keeps only the low 8 bits in an unchecked context. For example, 300 becomes
            // 44 and -1 becomes 255.
            byte __gen_ret = (byte)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a List of string converted by the translator.
		/// </summary>
		public System.Collections.Generic.List<string> __Gen_Delegate_Imp102(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The type passed to GetObject and the cast must name the same list type. If the
            // returned object is neither null nor that exact constructed type, the cast throws.
            System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a List of int. Only the element type differs from the
		/// previous method.
		/// </summary>
		public System.Collections.Generic.List<int> __Gen_Delegate_Imp103(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a List of float, with the same slot and cleanup steps as
		/// the other list results.
		/// </summary>
		public System.Collections.Generic.List<float> __Gen_Delegate_Imp104(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<float> __gen_ret = (System.Collections.Generic.List<float>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<float>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a nested list: a List of Lists of string.
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<string>> __Gen_Delegate_Imp105(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Both the requested type and the cast use the full nested generic type, so a List of
            // string on its own would not satisfy the cast.
            System.Collections.Generic.List<System.Collections.Generic.List<string>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.List<string>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.List<string>>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a List of object.
		/// </summary>
		public System.Collections.Generic.List<object> __Gen_Delegate_Imp106(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a List of Lists of float.
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<float>> __Gen_Delegate_Imp107(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<System.Collections.Generic.List<float>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.List<float>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.List<float>>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a List of Lists of int.
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> __Gen_Delegate_Imp108(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<System.Collections.Generic.List<int>> __gen_ret = (System.Collections.Generic.List<System.Collections.Generic.List<int>>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<System.Collections.Generic.List<int>>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a Dictionary from int to int, converted by the translator
		/// from the single result.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, int> __Gen_Delegate_Imp109(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, int> __gen_ret = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, int>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a Dictionary from int to string.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, string> __Gen_Delegate_Imp110(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<int, string> __gen_ret = (System.Collections.Generic.Dictionary<int, string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, string>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a Dictionary from string to float.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, float> __Gen_Delegate_Imp111(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<string, float> __gen_ret = (System.Collections.Generic.Dictionary<string, float>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, float>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes two objects and returns a Vector3.
		/// </summary>
		public UnityEngine.Vector3 __Gen_Delegate_Imp112(object p0, object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The struct result is filled in through an out-parameter Get overload instead of
            // GetObject with a cast. This avoids turning the Vector3 into a plain object and back.
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes an object, an int and another object, and returns nothing. The int is pushed
		/// between the two objects to keep the parameter order.
		/// </summary>
		public void __Gen_Delegate_Imp113(object p0, int p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            translator.PushAny(L, p2);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes three objects and returns a string. It declares 3 arguments and 1 result.
		/// </summary>
		public string __Gen_Delegate_Imp114(object p0, object p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = XLua.LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes three objects and returns a List of object.
		/// </summary>
		public System.Collections.Generic.List<object> __Gen_Delegate_Imp115(object p0, object p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<object> __gen_ret = (System.Collections.Generic.List<object>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<object>));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes one object and returns a ConfigBase converted by the translator.
		/// </summary>
		public ConfigBase __Gen_Delegate_Imp116(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigBase __gen_ret = (ConfigBase)translator.GetObject(L, errFunc + 1, typeof(ConfigBase));
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes an object and a float, and returns nothing.
		/// </summary>
		public void __Gen_Delegate_Imp117(object p0, float p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // The float is widened to double for lua_pushnumber, so the Lua side sees a number
            // value rather than an integer.
            XLua.LuaDLL.Lua.lua_pushnumber(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes one object and returns a byte.
		/// </summary>
		public byte __Gen_Delegate_Imp118(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is narrowed the same way as in the two-argument byte method, so values
            // outside 0 to 255 wrap.
            byte __gen_ret = (byte)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
		/// <summary>
		/// Takes an object and a byte, and returns nothing.
		/// </summary>
		public void __Gen_Delegate_Imp119(object p0, byte p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // The byte is implicitly widened to int for xlua_pushinteger, so the Lua side always
            // receives a value between 0 and 255.
            XLua.LuaDLL.Lua.xlua_pushinteger(L, p1);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
        
		/// <summary>
		/// Takes one object and returns a short.
		/// </summary>
		public short __Gen_Delegate_Imp120(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            XLua.LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = XLua.LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The integer result is cut to 16 bits, so values outside -32768 to 32767 wrap, as in
            // the two-argument short method.
            short __gen_ret = (short)XLua.LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            XLua.LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
    }
}
