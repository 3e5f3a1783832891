/*
 * Each method calls the one Lua function this bridge refers to, under a fixed C# signature. It
 * pushes an error handler and the function, then the arguments in declared order, and runs
 * lua_pcall with exact argument and result counts. Any result is converted back to C#. All of them
 * share luaEnv, with its raw state and translator, plus errorFuncRef and luaReference. The handler
 * sits at errFunc and the function at errFunc + 1, so results start at errFunc + 1, and a final
 * settop to errFunc - 1 restores the caller's stack. Ref and out parameters take their new value
 * from the Lua return value.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Pushes an object, an int and an ItemEnum, then calls with no results. Worked stack: if
		/// the caller's top is 5, the handler lands at 6, so errFunc is 6; the function goes to 7
		/// and the three arguments to 8, 9 and 10. lua_pcall(L, 3, 0, 6) pops slots 7 through 10,
		/// and settop(5) then drops the handler.
		/// </summary>
		public void __Gen_Delegate_Imp568(object p0, int p1, ItemEnum p2)
		{
		    // The raw state is read from luaEnv on each call, so the call runs on whatever state
		    // luaEnv holds at that moment.
		    RealStatePtr L = luaEnv.rawL;
		    // The returned index is the handler's stack slot. lua_pcall receives it as its message
		    // handler, and every later index in the method is computed relative to it.
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            // Pushes the value registered under luaReference. It sits directly above the handler,
            // at errFunc + 1, and becomes the callee of lua_pcall.
            LuaAPI.lua_getref(L, luaReference);
			// PushAny picks the Lua representation from the runtime type of p0, because its static
			// type is only object.
			translator_gen.PushAny(L, p0);
			// The int goes through the native integer push directly, without the translator.
			LuaAPI.xlua_pushinteger(L, p1);
			// Enums go through the translator's typed Push rather than PushAny, so the declared
			// type ItemEnum decides the conversion.
			translator_gen.Push(L, p2);
			
            // The 3 must equal the number of values pushed after the function; otherwise Lua would
            // take the wrong slots as the callee and its arguments. A result count of 0 makes Lua
            // discard whatever the function returns.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            // A non-zero status means the Lua call raised an error; the level just below the
            // handler, errFunc - 1, is passed along with it.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Truncating to errFunc - 1 removes the handler and anything the call left behind,
            // returning the stack to its height on entry.
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Same layout with one argument and one result; the ItemMenuType returned comes from the
		/// Lua value at errFunc + 1.
		/// </summary>
		public ItemMenuType __Gen_Delegate_Imp569(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            // Asking for exactly 1 result makes Lua pad with nil or drop extra return values, so
            // after success errFunc + 1 holds exactly one value.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result must be read before the settop on the next line discards it; for this
            // enum, Get fills an out variable instead of a cast.
            ItemMenuType __gen_ret;translator_gen.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes four arguments: object, object, ItemMenuType, object. The push order makes them
		/// the Lua function's first through fourth parameters.
		/// </summary>
		public void __Gen_Delegate_Imp570(object p0, object p1, ItemMenuType p2, object p3)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.Push(L, p2);
			translator_gen.PushAny(L, p3);
			
            // 4 matches the four pushes above; adding or removing a parameter means changing this
            // count too.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Converts one object argument into an ItemFlag returned from Lua.
		/// </summary>
		public ItemFlag __Gen_Delegate_Imp571(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The value is read at errFunc + 1 before truncation, the same as in every method here
            // that returns a value.
            ItemFlag __gen_ret;translator_gen.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes an object and an ItemFlag and expects no result back.
		/// </summary>
		public void __Gen_Delegate_Imp572(object p0, ItemFlag p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			// The ItemFlag is pushed through the typed Push, not PushAny.
			translator_gen.Push(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Takes six arguments, mixing an object, four floats and a bool.
		/// </summary>
		public void __Gen_Delegate_Imp573(object p0, float p1, float p2, bool p3, float p4, float p5)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			// Floats go out through lua_pushnumber, which stores a Lua number; the bool two lines
			// down becomes a Lua true or false.
			LuaAPI.lua_pushnumber(L, p1);
			LuaAPI.lua_pushnumber(L, p2);
			LuaAPI.lua_pushboolean(L, p3);
			LuaAPI.lua_pushnumber(L, p4);
			LuaAPI.lua_pushnumber(L, p5);
			
            // 6 = one object, four numbers and one boolean, in push order.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Returns a BagComposeView built from the Lua result.
		/// </summary>
		public BagComposeView __Gen_Delegate_Imp574(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Reference results are fetched with GetObject for the target type and then cast
            // explicitly. A returned object that is not a BagComposeView fails right here with an
            // InvalidCastException.
            BagComposeView __gen_ret = (BagComposeView)translator_gen.GetObject(L, errFunc + 1, typeof(BagComposeView));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Same path as the method above, but the result is converted to EquipComposeView.
		/// </summary>
		public EquipComposeView __Gen_Delegate_Imp575(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast result is held in a local so it survives the stack truncation that follows.
            EquipComposeView __gen_ret = (EquipComposeView)translator_gen.GetObject(L, errFunc + 1, typeof(EquipComposeView));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes an object and a BagTab, and reads back a bool.
		/// </summary>
		public bool __Gen_Delegate_Imp576(object p0, BagTab p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.Push(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truthiness: nil and false give false, and any other value,
            // including the number 0, gives true. Because lua_pcall pads to one result, a Lua
            // function that returns nothing yields false.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Passes five objects, each through PushAny, and expects no result.
		/// </summary>
		public void __Gen_Delegate_Imp577(object p0, object p1, object p2, object p3, object p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			translator_gen.PushAny(L, p3);
			translator_gen.PushAny(L, p4);
			
            // 5 matches the five PushAny calls.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Takes seven arguments: three objects, two floats, then a TipCloseOptions and an
		/// ItemMenuType.
		/// </summary>
		public void __Gen_Delegate_Imp578(object p0, object p1, object p2, float p3, float p4, TipCloseOptions p5, ItemMenuType p6)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			LuaAPI.lua_pushnumber(L, p3);
			LuaAPI.lua_pushnumber(L, p4);
			// The two enums go after the numbers, so they arrive as the sixth and seventh Lua
			// parameters.
			translator_gen.Push(L, p5);
			translator_gen.Push(L, p6);
			
            // 7 = three objects, two numbers and two enums.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Same as the method above without the two floats, so the enums become the fourth and
		/// fifth parameters.
		/// </summary>
		public void __Gen_Delegate_Imp579(object p0, object p1, object p2, TipCloseOptions p3, ItemMenuType p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			translator_gen.Push(L, p3);
			translator_gen.Push(L, p4);
			
            // The count drops to 5 along with the two omitted floats.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// The ref Vector2 is sent to Lua and then replaced by the Lua function's return value.
		/// </summary>
		public void __Gen_Delegate_Imp580(object p0, object p1, ref UnityEngine.Vector2 p2, float p3)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			// Vector2 is pushed by a translator method dedicated to that struct type, not by the
			// generic Push.
			translator_gen.PushUnityEngineVector2(L, p2);
			LuaAPI.lua_pushnumber(L, p3);
			
            // One result is requested even though the method returns void, because that result
            // becomes the new value of the ref parameter.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Get writes the Lua return value into p2. The caller sees what the function returned,
            // not changes Lua made to the pushed copy.
            translator_gen.Get(L, errFunc + 1, out p2);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Reads a TipCloseOptions back from a Lua function called with one object.
		/// </summary>
		public TipCloseOptions __Gen_Delegate_Imp581(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The out-style Get is used for this enum result, as for the other enums here.
            TipCloseOptions __gen_ret;translator_gen.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes an object and a TipCloseOptions and expects no result.
		/// </summary>
		public void __Gen_Delegate_Imp582(object p0, TipCloseOptions p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.Push(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// UnityEngine.LogType goes through the same typed Push as the game's own enums.
		/// </summary>
		public void __Gen_Delegate_Imp583(object p0, object p1, object p2, UnityEngine.LogType p3)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			translator_gen.Push(L, p3);
			
            // 4 = three objects plus the LogType.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// The two ints sit between object arguments and are pushed as Lua integers in third and
		/// fourth position.
		/// </summary>
		public void __Gen_Delegate_Imp584(object p0, object p1, int p2, int p3, object p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			LuaAPI.xlua_pushinteger(L, p2);
			LuaAPI.xlua_pushinteger(L, p3);
			translator_gen.PushAny(L, p4);
			
            // 5 = three objects and two integers.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Argument order is object, int, two floats, ItemMenuType, TipCloseOptions.
		/// </summary>
		public void __Gen_Delegate_Imp585(object p0, int p1, float p2, float p3, ItemMenuType p4, TipCloseOptions p5)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			LuaAPI.lua_pushnumber(L, p2);
			LuaAPI.lua_pushnumber(L, p3);
			translator_gen.Push(L, p4);
			translator_gen.Push(L, p5);
			
            // 6 matches the six pushes.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Same as the method above without the floats.
		/// </summary>
		public void __Gen_Delegate_Imp586(object p0, int p1, ItemMenuType p2, TipCloseOptions p3)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			translator_gen.Push(L, p2);
			translator_gen.Push(L, p3);
			
            // 4 = object, integer and two enums.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Like the variant above that starts with an int, but the second argument is an object
		/// pushed through PushAny.
		/// </summary>
		public void __Gen_Delegate_Imp587(object p0, object p1, float p2, float p3, ItemMenuType p4, TipCloseOptions p5)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			LuaAPI.lua_pushnumber(L, p2);
			LuaAPI.lua_pushnumber(L, p3);
			translator_gen.Push(L, p4);
			translator_gen.Push(L, p5);
			
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Two objects followed by two enums; no result.
		/// </summary>
		public void __Gen_Delegate_Imp588(object p0, object p1, ItemMenuType p2, TipCloseOptions p3)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.Push(L, p2);
			translator_gen.Push(L, p3);
			
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Returns a UnityEngine.RectTransform taken from the Lua result.
		/// </summary>
		public UnityEngine.RectTransform __Gen_Delegate_Imp589(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject with typeof(RectTransform) followed by a cast, read before truncation.
            UnityEngine.RectTransform __gen_ret = (UnityEngine.RectTransform)translator_gen.GetObject(L, errFunc + 1, typeof(UnityEngine.RectTransform));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes three objects, an int, a float and a final object.
		/// </summary>
		public void __Gen_Delegate_Imp590(object p0, object p1, object p2, int p3, float p4, object p5)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			LuaAPI.xlua_pushinteger(L, p3);
			LuaAPI.lua_pushnumber(L, p4);
			translator_gen.PushAny(L, p5);
			
            // 6 = four objects, one integer and one number.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Same as the method above without the last object, so the count becomes 5.
		/// </summary>
		public void __Gen_Delegate_Imp591(object p0, object p1, object p2, int p3, float p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			LuaAPI.xlua_pushinteger(L, p3);
			LuaAPI.lua_pushnumber(L, p4);
			
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Returns an int computed by the Lua function from its five arguments.
		/// </summary>
		public int __Gen_Delegate_Imp592(object p0, object p1, int p2, object p3, object p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			LuaAPI.xlua_pushinteger(L, p2);
			translator_gen.PushAny(L, p3);
			translator_gen.PushAny(L, p4);
			
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // xlua_tointeger converts the Lua value at errFunc + 1 into the C# int returned below.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes two objects, two ints and two more objects, with no result.
		/// </summary>
		public void __Gen_Delegate_Imp593(object p0, object p1, int p2, int p3, object p4, object p5)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			LuaAPI.xlua_pushinteger(L, p2);
			LuaAPI.xlua_pushinteger(L, p3);
			translator_gen.PushAny(L, p4);
			translator_gen.PushAny(L, p5);
			
            // 6 matches the six pushes.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Passes five objects and returns an int read the same way as in the variant above.
		/// </summary>
		public int __Gen_Delegate_Imp594(object p0, object p1, object p2, object p3, object p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			translator_gen.PushAny(L, p3);
			translator_gen.PushAny(L, p4);
			
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The integer is read before settop removes it.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// The Color in third position travels by its own dedicated push, as the Vector2 does
		/// above.
		/// </summary>
		public void __Gen_Delegate_Imp595(object p0, object p1, UnityEngine.Color p2, object p3, object p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			// Color uses the translator's dedicated method for that struct type.
			translator_gen.PushUnityEngineColor(L, p2);
			translator_gen.PushAny(L, p3);
			translator_gen.PushAny(L, p4);
			
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Returns an int from two objects, an int and an object.
		/// </summary>
		public int __Gen_Delegate_Imp596(object p0, object p1, int p2, object p3)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			LuaAPI.xlua_pushinteger(L, p2);
			translator_gen.PushAny(L, p3);
			
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Converted at errFunc + 1 like the other int results.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes two objects and an ItemMenuType, with no result.
		/// </summary>
		public void __Gen_Delegate_Imp597(object p0, object p1, ItemMenuType p2)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.Push(L, p2);
			
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Returns a UnityEngine.UI.Text, with an int as the second argument.
		/// </summary>
		public UnityEngine.UI.Text __Gen_Delegate_Imp598(object p0, int p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is fetched as UI.Text and cast; a different type fails at the cast.
            UnityEngine.UI.Text __gen_ret = (UnityEngine.UI.Text)translator_gen.GetObject(L, errFunc + 1, typeof(UnityEngine.UI.Text));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Takes four objects and a trailing int.
		/// </summary>
		public void __Gen_Delegate_Imp599(object p0, object p1, object p2, object p3, int p4)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			translator_gen.PushAny(L, p2);
			translator_gen.PushAny(L, p3);
			LuaAPI.xlua_pushinteger(L, p4);
			
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Returns an ItemMenu chosen from an object and an ItemMenuType.
		/// </summary>
		public ItemMenu __Gen_Delegate_Imp600(object p0, ItemMenuType p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.Push(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject plus a cast, the same as for the other class-typed results.
            ItemMenu __gen_ret = (ItemMenu)translator_gen.GetObject(L, errFunc + 1, typeof(ItemMenu));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Reads a RefreshState back from a call with one object.
		/// </summary>
		public RefreshState __Gen_Delegate_Imp601(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            RefreshState __gen_ret;translator_gen.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Sends a RefreshState along with an object, with no result.
		/// </summary>
		public void __Gen_Delegate_Imp602(object p0, RefreshState p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.Push(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Takes no input and hands a List&lt;int&gt; back through an out parameter.
		/// </summary>
		public void __Gen_Delegate_Imp603(out System.Collections.Generic.List<int> p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			
            // With 0 arguments the function sits alone above the handler, and its single result
            // lands in the function's slot at errFunc + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // C# requires p0 to be assigned before a normal return, and it is set from the Lua
            // return value converted to List<int>.
            p0 = (System.Collections.Generic.List<int>)translator_gen.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Returns the Lua result as a byte array.
		/// </summary>
		public byte[] __Gen_Delegate_Imp604(object p0, object p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.PushAny(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_tobytes reads the Lua value at errFunc + 1 as bytes before the stack is
            // truncated.
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Reads a SingRecordState back from a call with one object.
		/// </summary>
		public SingRecordState __Gen_Delegate_Imp605(object p0)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SingRecordState __gen_ret;translator_gen.Get(L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
		
		/// <summary>
		/// Sends a SingRecordState along with an object, with no result.
		/// </summary>
		public void __Gen_Delegate_Imp606(object p0, SingRecordState p1)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			translator_gen.Push(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		/// <summary>
		/// Takes an object, a uint and two ints.
		/// </summary>
		public void __Gen_Delegate_Imp607(object p0, uint p1, int p2, int p3)
		{
		    RealStatePtr L = luaEnv.rawL;
		    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
		    
            ObjectTranslator translator_gen = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator_gen.PushAny(L, p0);
			// The uint has its own push, so a value above int.MaxValue, such as 3000000000,
			// reaches Lua without passing through an int.
			LuaAPI.xlua_pushuint(L, p1);
			LuaAPI.xlua_pushinteger(L, p2);
			LuaAPI.xlua_pushinteger(L, p3);
			
            // 4 = object, unsigned value and two integers.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
		}
		
		
	}
}
