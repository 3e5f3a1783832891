/*
 * Lets C# code call a Lua function held by this bridge through typed methods, one per parameter
 * and return signature. Each method puts the error handler on the Lua stack and then pushes the
 * function named by luaReference. It then pushes the arguments in declaration order and runs
 * lua_pcall with matching argument and result counts. A nonzero status goes to
 * luaEnv.ThrowExceptionFromError. A returned value is read from the slot just above the handler
 * and converted to its C# type. lua_settop then restores the stack to its height before the call.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaDLL = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an object, a float and an int, and discards any result. The
        /// float is widened to a Lua number by lua_pushnumber, and the int goes in as a Lua
        /// integer.
        /// </summary>
        public void __Gen_Delegate_Imp202(object p0, float p1, int p2)
        {
			// load_error_func puts the error handler on the stack and returns its index, and every
			// later index is counted from it: the old top is errFunc - 1 and the callee sits at
			// errFunc + 1. For example, with 4 values already on the stack, errFunc is 5, the
			// function goes to 6 and its three arguments to 7, 8 and 9.
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            // The translator is needed for values that are not plain Lua primitives, here the
            // object p0; methods that push and read only primitives never fetch it.
            var translator = luaEnv.translator;
            // The callee must be pushed before any argument, because lua_pcall calls the value
            // found nargs + 1 slots below the top.
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p1);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p2);
            
            // lua_pcall pops the callee and the 3 arguments. With nresults 0 it leaves nothing
            // behind, and errFunc names the handler Lua runs when the script raises an error.
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            // A nonzero status means the Lua call failed; errFunc - 1, the stack height before
            // this method pushed anything, is passed along with it.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            // Dropping back to errFunc - 1 also removes the handler pushed at the start, so
            // repeated calls do not grow the Lua stack; in the example above the top returns to 4.
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Passes one object and asks for exactly one result. With nresults 1, Lua pads a missing
        /// return value with nil, so slot errFunc + 1 is filled either way.
        /// </summary>
        public SimpleFriendData __Gen_Delegate_Imp203(object p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // After lua_pcall the result takes the slot where the callee stood, errFunc + 1.
            // GetObject converts it for SimpleFriendData and the explicit cast enforces that type.
            // The read must happen before lua_settop, which pops the slot.
            SimpleFriendData __gen_ret = (SimpleFriendData)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(SimpleFriendData));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Same shape as the float variant above, but the Double reaches lua_pushnumber without
        /// widening, and the third argument is a second object going through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp204(object p0, Double p1, object p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p1);
            translator.PushAny(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Takes an unsigned 32-bit value and returns a KeyDataSync produced from the Lua result.
        /// </summary>
        public game_common.net_msg.KeyDataSync __Gen_Delegate_Imp205(UInt32 p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            // xlua_pushuint takes the parameter as UInt32, so it is not narrowed through a signed
            // int push.
            LuaDLL.Lua.xlua_pushuint(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast follows the GetObject conversion, so a Lua value of a different class type
            // fails here with an InvalidCastException rather than later at the caller.
            game_common.net_msg.KeyDataSync __gen_ret = (game_common.net_msg.KeyDataSync)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(game_common.net_msg.KeyDataSync));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Maps a UInt32 to an Int32 through Lua. No translator is fetched, because only primitive
        /// pushes and reads are used.
        /// </summary>
        public Int32 __Gen_Delegate_Imp206(UInt32 p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushuint(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result is read as an int from errFunc + 1 while it is still on the stack.
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Returns the Lua result as a C# string.
        /// </summary>
        public System.String __Gen_Delegate_Imp207(UInt32 p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushuint(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tostring copies the value into a managed string before lua_settop pops it. In
            // the Lua C API a value that is neither a string nor a number has no string form, so
            // callers should be ready for a null result.
            string __gen_ret = LuaDLL.Lua.lua_tostring(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Pushes a UInt32 and then an object and expects nothing back. The nargs of 2 matches the
        /// two pushes.
        /// </summary>
        public void __Gen_Delegate_Imp208(UInt32 p0, object p1)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushuint(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Int32 in and Int32 out; no translator is needed because both values are Lua integers.
        /// </summary>
        public Int32 __Gen_Delegate_Imp209(Int32 p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// An object plus two ints. The push order p0, p1, p2 fixes the Lua parameter order, so
        /// reordering the pushes would swap the arguments the script sees.
        /// </summary>
        public void __Gen_Delegate_Imp210(object p0, Int32 p1, Int32 p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p1);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// The KeyCode enum goes through the typed translator.Push overload, chosen at compile time
        /// from its declared type, while the object p0 uses PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp211(object p0, UnityEngine.KeyCode p1)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.Push(luaEnv.rawL, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Two objects then four ints. The 6 passed to lua_pcall must equal the number of pushes: a
        /// smaller count would make Lua call one of the arguments, and a larger one would reach
        /// below the callee.
        /// </summary>
        public void __Gen_Delegate_Imp212(object p0, object p1, Int32 p2, Int32 p3, Int32 p4, Int32 p5)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p2);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p3);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p4);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p5);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Returns the Lua result as a byte array, read with lua_tobytes from errFunc + 1 before
        /// the stack is restored.
        /// </summary>
        public System.Byte[] __Gen_Delegate_Imp213(object p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Takes no arguments, so only the callee is pushed. lua_pcall gets nargs 0, and the result
        /// lands directly above the handler.
        /// </summary>
        public UnityEngine.AudioClip __Gen_Delegate_Imp214()
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The explicit cast to UnityEngine.AudioClip means a non-null object of another type
            // fails with InvalidCastException inside this method.
            UnityEngine.AudioClip __gen_ret = (UnityEngine.AudioClip)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(UnityEngine.AudioClip));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Parameterless byte-array variant. It fetches no translator, since lua_tobytes reads the
        /// slot directly.
        /// </summary>
        public System.Byte[] __Gen_Delegate_Imp215()
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Parameterless call whose single result is converted through GetObject and cast to
        /// OpenFunctionUIManager.
        /// </summary>
        public OpenFunctionUIManager __Gen_Delegate_Imp216()
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            OpenFunctionUIManager __gen_ret = (OpenFunctionUIManager)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(OpenFunctionUIManager));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Pushes an int and a bool, and reads a bool back from the one requested result.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp217(Int32 p0, System.Boolean p1)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p0);
            LuaDLL.Lua.lua_pushboolean(luaEnv.rawL, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truthiness: only nil and false give false, so a Lua
            // function returning 0 or an empty string yields true here.
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Two objects in and a GameObject out. lua_pcall replaces the callee and both arguments
        /// with the result, which therefore sits at errFunc + 1.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp218(object p0, object p1)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Parameterless call whose result is converted through GetObject and cast to
        /// OperateNoticeManager.
        /// </summary>
        public OperateNoticeManager __Gen_Delegate_Imp219()
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            OperateNoticeManager __gen_ret = (OperateNoticeManager)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(OperateNoticeManager));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// The PhotoContext goes through the typed Push overload for its declared type, while p0,
        /// declared as object, goes through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp220(object p0, PhotoContext p1)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.Push(luaEnv.rawL, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Six arguments: two objects, a PhotoContext and three ints. With errFunc 5, the callee
        /// sits at 6, the arguments at 7 to 12, and lua_settop(4) clears all of it afterwards.
        /// </summary>
        public void __Gen_Delegate_Imp221(object p0, object p1, PhotoContext p2, Int32 p3, Int32 p4, Int32 p5)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            translator.Push(luaEnv.rawL, p2);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p3);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p4);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p5);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// PhotoContext first, then an int. There is no object parameter, so PushAny is not called,
        /// but the translator is still needed for the PhotoContext push.
        /// </summary>
        public void __Gen_Delegate_Imp222(PhotoContext p0, Int32 p1)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.Push(luaEnv.rawL, p0);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Pushes an object, two ints and a Color, and takes back a byte array. The Color goes
        /// through the dedicated PushUnityEngineColor call rather than the generic Push.
        /// </summary>
        public System.Byte[] __Gen_Delegate_Imp223(object p0, Int32 p1, Int32 p2, UnityEngine.Color p3)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p1);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p2);
            translator.PushUnityEngineColor(luaEnv.rawL, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Same as the Color variant above without the Color, so nargs drops from 4 to 3 while one
        /// byte-array result is still read.
        /// </summary>
        public System.Byte[] __Gen_Delegate_Imp224(object p0, Int32 p1, Int32 p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p1);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// An object, two ints and a bool, with no result. lua_pushboolean stores the bool as a Lua
        /// boolean rather than a number, so the script sees true or false.
        /// </summary>
        public void __Gen_Delegate_Imp225(object p0, Int32 p1, Int32 p2, System.Boolean p3)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p1);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p2);
            LuaDLL.Lua.lua_pushboolean(luaEnv.rawL, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Blends values through Lua: two Colors and a float go in, and one Color comes back.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp226(UnityEngine.Color p0, UnityEngine.Color p1, float p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushUnityEngineColor(luaEnv.rawL, p0);
            translator.PushUnityEngineColor(luaEnv.rawL, p1);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The Color is read with translator.Get into an out variable instead of GetObject and
            // a cast. This must happen before lua_settop discards the result slot.
            UnityEngine.Color __gen_ret;translator.Get(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// An int, an object and a float, with any Lua results discarded because nresults is 0.
        /// </summary>
        public void __Gen_Delegate_Imp227(Int32 p0, object p1, float p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// An int, two objects and a float; the four pushes match the nargs of 4 given to
        /// lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp228(Int32 p0, object p1, object p2, float p3)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            translator.PushAny(luaEnv.rawL, p2);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p3);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Int in, and a GameObject out through GetObject and a cast.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp229(Int32 p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            LuaDLL.Lua.xlua_pushinteger(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(UnityEngine.GameObject));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Object in, and a CharMonoHelper out through GetObject and a cast; the object is read
        /// before the stack is reset.
        /// </summary>
        public CharMonoHelper __Gen_Delegate_Imp230(object p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            CharMonoHelper __gen_ret = (CharMonoHelper)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(CharMonoHelper));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Returns a Dictionary&lt;string, float&gt; enumerator, which is a struct. It is read with
        /// the generic translator.Get&lt;T&gt; into an out variable rather than GetObject.
        /// </summary>
        public System.Collections.Generic.Dictionary<System.String, System.Single>.Enumerator __Gen_Delegate_Imp231(object p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.Dictionary<System.String, System.Single>.Enumerator __gen_ret;translator.Get<System.Collections.Generic.Dictionary<System.String, System.Single>.Enumerator>(luaEnv.rawL, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Two objects followed by three floats, each widened to a Lua number by lua_pushnumber;
        /// the five pushes match the nargs of 5.
        /// </summary>
        public void __Gen_Delegate_Imp232(object p0, object p1, float p2, float p3, float p4)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p2);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p3);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Six arguments with a bool placed between floats. The pushes must stay in order p0 to p5,
        /// because Lua binds them by position and a swap would hand a boolean where a number is
        /// expected.
        /// </summary>
        public void __Gen_Delegate_Imp233(object p0, object p1, float p2, float p3, System.Boolean p4, float p5)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p2);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p3);
            LuaDLL.Lua.lua_pushboolean(luaEnv.rawL, p4);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p5);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// The InsideEventType value uses the typed Push overload between two PushAny calls, giving
        /// three arguments and no result.
        /// </summary>
        public void __Gen_Delegate_Imp234(object p0, InsideEventType p1, object p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.Push(luaEnv.rawL, p1);
            translator.PushAny(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Object in, and a Transform out through GetObject and a cast.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp235(object p0)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(UnityEngine.Transform));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// An object and two floats, with no result requested from Lua.
        /// </summary>
        public void __Gen_Delegate_Imp236(object p0, float p1, float p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p1);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Seven arguments, the largest count in this set: four objects, two Vector3 values through
        /// PushUnityEngineVector3, then a float. The nargs of 7 covers all of them.
        /// </summary>
        public void __Gen_Delegate_Imp237(object p0, object p1, object p2, object p3, UnityEngine.Vector3 p4, UnityEngine.Vector3 p5, float p6)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            translator.PushAny(luaEnv.rawL, p2);
            translator.PushAny(luaEnv.rawL, p3);
            translator.PushUnityEngineVector3(luaEnv.rawL, p4);
            translator.PushUnityEngineVector3(luaEnv.rawL, p5);
            LuaDLL.Lua.lua_pushnumber(luaEnv.rawL, p6);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Two objects in, and a Transform out read from errFunc + 1 before the stack is restored.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp238(object p0, object p1)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(luaEnv.rawL, errFunc + 1, typeof(UnityEngine.Transform));
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Four objects and a bool in, and a bool out. The result is read with Lua truthiness, so
        /// any value other than nil or false gives true.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp239(object p0, object p1, object p2, object p3, System.Boolean p4)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            translator.PushAny(luaEnv.rawL, p2);
            translator.PushAny(luaEnv.rawL, p3);
            LuaDLL.Lua.lua_pushboolean(luaEnv.rawL, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
        /// <summary>
        /// Two objects and a Color, with nothing returned; the Color uses PushUnityEngineColor.
        /// </summary>
        public void __Gen_Delegate_Imp240(object p0, object p1, UnityEngine.Color p2)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            translator.PushUnityEngineColor(luaEnv.rawL, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
        } 
        
        /// <summary>
        /// Four objects and a Color in, and a bool out. With errFunc 3, the callee sits at 4 and
        /// the arguments at 5 to 9; after the call the result is at 4, and lua_settop(2) removes it
        /// and the handler.
        /// </summary>
        public System.Boolean __Gen_Delegate_Imp241(object p0, object p1, object p2, object p3, UnityEngine.Color p4)
        {
			int errFunc = LuaDLL.Lua.load_error_func(luaEnv.rawL, errorFuncRef);
            var translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(luaEnv.rawL, luaReference);
            translator.PushAny(luaEnv.rawL, p0);
            translator.PushAny(luaEnv.rawL, p1);
            translator.PushAny(luaEnv.rawL, p2);
            translator.PushAny(luaEnv.rawL, p3);
            translator.PushUnityEngineColor(luaEnv.rawL, p4);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(luaEnv.rawL, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Boolean __gen_ret = LuaDLL.Lua.lua_toboolean(luaEnv.rawL, errFunc + 1);
            LuaDLL.Lua.lua_settop(luaEnv.rawL, errFunc - 1);
            return __gen_ret;
        } 
        
    }
}
