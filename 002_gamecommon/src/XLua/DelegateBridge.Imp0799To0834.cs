/*
 * Lets C# code call one Lua function as if it were a typed delegate. Each method fixes one
 * signature: it puts the C# arguments on the Lua stack, runs the function under a protected call
 * and converts the single result, if any, back to the declared C# type. Every method uses the same
 * state, translator and error handler from luaEnv and errorFuncRef, and the same target function
 * under luaReference. The order never varies: handler, function, arguments left to right, call,
 * read the result relative to the handler's index, then cut the stack back to its starting height.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Takes one argument and returns one result. The comments on its steps below describe the
        /// stack protocol that every other method in this class repeats; later methods note only
        /// how they differ.
        /// </summary>
        public ConfigFashiondresswardrobe __Gen_Delegate_Imp799(object p0)
        {
            // L is the raw Lua state owned by luaEnv. Every index used below is an absolute
            // position on this one stack.
            RealStatePtr L = luaEnv.rawL;
            // Pushes the error handler stored under errorFuncRef and returns its absolute index;
            // every later position is derived from it. Example: if the stack top is 3, the handler
            // lands at 4, so errFunc is 4, the function at 5 and p0 at 6.
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            // Pushes the target Lua function. It must come after the handler and before the
            // arguments, because lua_pcall expects the function directly below its arguments.
            LuaAPI.lua_getref(L, luaReference);
            // p0 is typed object, so the translator chooses its Lua form from its runtime type
            // rather than using a fixed typed push.
            translator_.PushAny(L, p0);
            
            
            // One argument and one result. Lua pads or trims the return values to exactly one, so
            // a function that returns nothing still leaves nil in the result slot. Passing errFunc
            // makes the handler run if the function raises an error.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            // errFunc - 1 is the stack height from before this method pushed anything. It is
            // handed over so the stack can be brought back to that height while the Lua error
            // becomes a C# exception; the lines after this one then do not run.
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // After the call, the function and its arguments are gone and the one result sits
            // where the function was, at errFunc + 1 (index 5 in the example). GetObject gets the
            // expected Type to steer the conversion, and the cast narrows the object it returns.
            ConfigFashiondresswardrobe __gen_ret = (ConfigFashiondresswardrobe)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashiondresswardrobe));
            // Removes both the result and the handler by going back to the height before the
            // handler was pushed (3 in the example). Without this, each call would leave two extra
            // slots on the stack. The result has to be read before this line.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Same one-argument, one-result shape as the method above; only the requested result type
        /// differs.
        /// </summary>
        public ConfigFashiondressdata __Gen_Delegate_Imp800(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result index is errFunc + 1 here too. pcall always puts the first return value
            // where the function stood, whatever the argument count.
            ConfigFashiondressdata __gen_ret = (ConfigFashiondressdata)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashiondressdata));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Same shape, returning a ConfigFashiondress.
        /// </summary>
        public ConfigFashiondress __Gen_Delegate_Imp801(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashiondress __gen_ret = (ConfigFashiondress)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashiondress));
            // As in every method here, the value is already held in a C# local, so cutting away
            // its Lua slot does not affect what is returned.
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// The return type is written with its full namespace path; the stack handling is the same
        /// as above.
        /// </summary>
        public game_common.net_msg.ColorHSV __Gen_Delegate_Imp802(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Reads the Lua value as the nested ColorHSV type through the translator, using the
            // same result slot as every other method.
            game_common.net_msg.ColorHSV __gen_ret = (game_common.net_msg.ColorHSV)translator_.GetObject(L, errFunc + 1, typeof(game_common.net_msg.ColorHSV));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns a whole List built by the translator from the single Lua return value. How a Lua
        /// value becomes the list depends on the translator, not on this method.
        /// </summary>
        public System.Collections.Generic.List<ConfigFashiondressdata> __Gen_Delegate_Imp803(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The full generic List type is passed to GetObject, so the conversion targets that
            // exact constructed type.
            System.Collections.Generic.List<ConfigFashiondressdata> __gen_ret = (System.Collections.Generic.List<ConfigFashiondressdata>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigFashiondressdata>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument in, one ConfigFashionheadiconstar out, with the stack protocol unchanged.
        /// </summary>
        public ConfigFashionheadiconstar __Gen_Delegate_Imp804(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionheadiconstar __gen_ret = (ConfigFashionheadiconstar)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionheadiconstar));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument in, one ConfigFashionheadicon out.
        /// </summary>
        public ConfigFashionheadicon __Gen_Delegate_Imp805(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionheadicon __gen_ret = (ConfigFashionheadicon)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionheadicon));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// The only method here that passes no arguments: nothing is pushed after the function.
        /// Example: if the top is 2, the handler goes to 3, the function to 4, and after the call
        /// the result is at 4, which is still errFunc + 1.
        /// </summary>
        public PlayerFashionData __Gen_Delegate_Imp806()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            
            
            
            
            // 0 arguments, 1 result. The argument count must match the zero pushes above, or
            // lua_pcall would take the wrong slot as the function.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            PlayerFashionData __gen_ret = (PlayerFashionData)translator_.GetObject(L, errFunc + 1, typeof(PlayerFashionData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns the same type as the parameterless method above but takes one argument.
        /// Delegates with different parameter lists each need their own method.
        /// </summary>
        public PlayerFashionData __Gen_Delegate_Imp807(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            PlayerFashionData __gen_ret = (PlayerFashionData)translator_.GetObject(L, errFunc + 1, typeof(PlayerFashionData));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument, one ConfigFashionheadbgstar result.
        /// </summary>
        public ConfigFashionheadbgstar __Gen_Delegate_Imp808(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionheadbgstar __gen_ret = (ConfigFashionheadbgstar)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionheadbgstar));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument, one ConfigFashionheadbg result.
        /// </summary>
        public ConfigFashionheadbg __Gen_Delegate_Imp809(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionheadbg __gen_ret = (ConfigFashionheadbg)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionheadbg));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument, one ConfigFashionweapondata result.
        /// </summary>
        public ConfigFashionweapondata __Gen_Delegate_Imp810(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionweapondata __gen_ret = (ConfigFashionweapondata)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionweapondata));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// List-returning counterpart of the method above; the whole list comes back as one Lua
        /// return value.
        /// </summary>
        public System.Collections.Generic.List<ConfigFashionweapondata> __Gen_Delegate_Imp811(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigFashionweapondata> __gen_ret = (System.Collections.Generic.List<ConfigFashionweapondata>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigFashionweapondata>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument, one ConfigFashionweapon result.
        /// </summary>
        public ConfigFashionweapon __Gen_Delegate_Imp812(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionweapon __gen_ret = (ConfigFashionweapon)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionweapon));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument, one ConfigFashionwingdata result.
        /// </summary>
        public ConfigFashionwingdata __Gen_Delegate_Imp813(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionwingdata __gen_ret = (ConfigFashionwingdata)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionwingdata));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// List-returning counterpart of the method above; as with the other list methods,
        /// conversion is left to the translator.
        /// </summary>
        public System.Collections.Generic.List<ConfigFashionwingdata> __Gen_Delegate_Imp814(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ConfigFashionwingdata> __gen_ret = (System.Collections.Generic.List<ConfigFashionwingdata>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ConfigFashionwingdata>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// One argument, one ConfigFashionwing result.
        /// </summary>
        public ConfigFashionwing __Gen_Delegate_Imp815(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigFashionwing __gen_ret = (ConfigFashionwing)translator_.GetObject(L, errFunc + 1, typeof(ConfigFashionwing));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns nothing and takes nine arguments: p0 through the translator, then eight
        /// integers. Lua receives them as parameters 1 to 9 in exactly the order of the push calls,
        /// so swapping two pushes swaps the parameters the Lua function sees.
        /// </summary>
        public void __Gen_Delegate_Imp816(object p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            // Integers use xlua_pushinteger directly, without the translator, because their type
            // is fixed.
            LuaAPI.xlua_pushinteger(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            LuaAPI.xlua_pushinteger(L, p4);
            
            LuaAPI.xlua_pushinteger(L, p5);
            
            LuaAPI.xlua_pushinteger(L, p6);
            
            LuaAPI.xlua_pushinteger(L, p7);
            
            LuaAPI.xlua_pushinteger(L, p8);
            
            
            // 9 is p0 plus p1 to p8. A result count of 0 makes Lua discard every return value, so
            // after success only the handler is left above errFunc - 1 and nothing is read.
            int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Still needed without a result: it pops the handler that load_error_func pushed.
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Returns nothing and takes seven arguments, p0 and then six integers in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp817(object p0, int p1, int p2, int p3, int p4, int p5, int p6)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            LuaAPI.xlua_pushinteger(L, p4);
            
            LuaAPI.xlua_pushinteger(L, p5);
            
            LuaAPI.xlua_pushinteger(L, p6);
            
            
            // 7 is p0 plus p1 to p6. With 0 results requested, nothing is left to convert after
            // the call.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Same parameters as the method above, but it keeps one return value and reads it as an
        /// int.
        /// </summary>
        public int __Gen_Delegate_Imp818(object p0, int p1, int p2, int p3, int p4, int p5, int p6)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            LuaAPI.xlua_pushinteger(L, p4);
            
            LuaAPI.xlua_pushinteger(L, p5);
            
            LuaAPI.xlua_pushinteger(L, p6);
            
            
            // Asks for exactly one result, so the value to read is at errFunc + 1 even if the Lua
            // function returns more or nothing.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // An int result is read straight off the stack with xlua_tointeger instead of going
            // through the translator's GetObject.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns an int and takes five arguments, p0 and then four integers.
        /// </summary>
        public int __Gen_Delegate_Imp819(object p0, int p1, int p2, int p3, int p4)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            LuaAPI.xlua_pushinteger(L, p4);
            
            
            // 5 is p0 plus p1 to p4; one result is kept for the int read below.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Reads the int before the stack is cut on the next line.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Takes ten mixed arguments and returns an int. Each value is pushed with the call that
        /// fits its C# type, and the order of the pushes matches the parameter order.
        /// </summary>
        public int __Gen_Delegate_Imp820(object p0, int p1, int p2, int p3, int p4, int p5, int p6, object p7, int p8, bool p9)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            LuaAPI.xlua_pushinteger(L, p2);
            
            LuaAPI.xlua_pushinteger(L, p3);
            
            LuaAPI.xlua_pushinteger(L, p4);
            
            LuaAPI.xlua_pushinteger(L, p5);
            
            LuaAPI.xlua_pushinteger(L, p6);
            
            // p7 is a second object argument in eighth position, so it goes through the translator
            // like p0.
            translator_.PushAny(L, p7);
            
            LuaAPI.xlua_pushinteger(L, p8);
            
            // p9 becomes a Lua boolean in tenth position.
            LuaAPI.lua_pushboolean(L, p9);
            
            
            // 10 counts one object, six integers, one object, one integer and one boolean. This
            // number must equal the pushes above.
            int __gen_error = LuaAPI.lua_pcall(L, 10, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns a List of FashionItemInfo built by the translator from the single Lua return
        /// value.
        /// </summary>
        public System.Collections.Generic.List<FashionItemInfo> __Gen_Delegate_Imp821(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<FashionItemInfo> __gen_ret = (System.Collections.Generic.List<FashionItemInfo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FashionItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns a List of WeaponItemInfo from a one-argument call.
        /// </summary>
        public System.Collections.Generic.List<WeaponItemInfo> __Gen_Delegate_Imp822(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<WeaponItemInfo> __gen_ret = (System.Collections.Generic.List<WeaponItemInfo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<WeaponItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Single-item counterpart of the list method above, with the same one-argument protocol.
        /// </summary>
        public WeaponItemInfo __Gen_Delegate_Imp823(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WeaponItemInfo __gen_ret = (WeaponItemInfo)translator_.GetObject(L, errFunc + 1, typeof(WeaponItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns a List of WingItemInfo from a one-argument call.
        /// </summary>
        public System.Collections.Generic.List<WingItemInfo> __Gen_Delegate_Imp824(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<WingItemInfo> __gen_ret = (System.Collections.Generic.List<WingItemInfo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<WingItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Single-item counterpart of the list method above.
        /// </summary>
        public WingItemInfo __Gen_Delegate_Imp825(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WingItemInfo __gen_ret = (WingItemInfo)translator_.GetObject(L, errFunc + 1, typeof(WingItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns a List of RoleHeadBgItemInfo from a one-argument call.
        /// </summary>
        public System.Collections.Generic.List<RoleHeadBgItemInfo> __Gen_Delegate_Imp826(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<RoleHeadBgItemInfo> __gen_ret = (System.Collections.Generic.List<RoleHeadBgItemInfo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<RoleHeadBgItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Single-item counterpart of the list method above.
        /// </summary>
        public RoleHeadBgItemInfo __Gen_Delegate_Imp827(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RoleHeadBgItemInfo __gen_ret = (RoleHeadBgItemInfo)translator_.GetObject(L, errFunc + 1, typeof(RoleHeadBgItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns a List of ChatBubbleItemInfo from a one-argument call.
        /// </summary>
        public System.Collections.Generic.List<ChatBubbleItemInfo> __Gen_Delegate_Imp828(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<ChatBubbleItemInfo> __gen_ret = (System.Collections.Generic.List<ChatBubbleItemInfo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ChatBubbleItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Single-item counterpart of the list method above.
        /// </summary>
        public ChatBubbleItemInfo __Gen_Delegate_Imp829(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ChatBubbleItemInfo __gen_ret = (ChatBubbleItemInfo)translator_.GetObject(L, errFunc + 1, typeof(ChatBubbleItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Returns a List of HeadIconItemInfo from a one-argument call.
        /// </summary>
        public System.Collections.Generic.List<HeadIconItemInfo> __Gen_Delegate_Imp830(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.Generic.List<HeadIconItemInfo> __gen_ret = (System.Collections.Generic.List<HeadIconItemInfo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HeadIconItemInfo>));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Single-item counterpart of the list method above.
        /// </summary>
        public HeadIconItemInfo __Gen_Delegate_Imp831(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            HeadIconItemInfo __gen_ret = (HeadIconItemInfo)translator_.GetObject(L, errFunc + 1, typeof(HeadIconItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Takes an object and an int and returns one FashionItemInfo. It differs from the
        /// one-argument methods only by the extra integer push and the argument count.
        /// </summary>
        public FashionItemInfo __Gen_Delegate_Imp832(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            // p1 is pushed after p0, so the Lua function sees p0 as its first parameter and p1 as
            // its second.
            LuaAPI.xlua_pushinteger(L, p1);
            
            // 2 arguments and 1 result. Example: if the handler is at 4, the function is at 5, p0
            // at 6 and p1 at 7; after the call the result is at 5.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FashionItemInfo __gen_ret = (FashionItemInfo)translator_.GetObject(L, errFunc + 1, typeof(FashionItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Same object-and-int shape as the method above, returning a WeaponItemInfo.
        /// </summary>
        public WeaponItemInfo __Gen_Delegate_Imp833(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            // The integer goes straight onto the stack as the second Lua parameter.
            LuaAPI.xlua_pushinteger(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WeaponItemInfo __gen_ret = (WeaponItemInfo)translator_.GetObject(L, errFunc + 1, typeof(WeaponItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
        /// <summary>
        /// Same object-and-int shape again, returning a WingItemInfo.
        /// </summary>
        public WingItemInfo __Gen_Delegate_Imp834(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            ObjectTranslator translator_ = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
            translator_.PushAny(L, p0);
            
            LuaAPI.xlua_pushinteger(L, p1);
            
            // Two arguments in, one result kept at errFunc + 1 for the conversion below.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            
            if (__gen_error != 0) 
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            WingItemInfo __gen_ret = (WingItemInfo)translator_.GetObject(L, errFunc + 1, typeof(WingItemInfo));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
            
        }
        
    }
}
