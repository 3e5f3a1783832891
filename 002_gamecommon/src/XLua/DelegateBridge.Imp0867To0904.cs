/*
 * Lets C# code call Lua functions through typed entry points, each wrapping the Lua function held
 * by luaReference so it can serve as the target of one delegate signature. Every method runs the
 * same sequence on the shared raw state luaEnv.rawL: push the error handler named by errorFuncRef,
 * push the function, push the arguments in parameter order, run lua_pcall, convert the results,
 * then cut the stack back with lua_settop. The stack index returned by load_error_func anchors
 * every later position: the handler sits there, the function and then its first result sit one
 * above, and the level to restore is one below. Object and custom-typed values go through
 * luaEnv.translator, while ints, uints, doubles, booleans and strings use direct LuaDLL calls.
 */
using RealStatePtr = System.IntPtr;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Calls the Lua function with an object and an int and returns its single result as an
		/// Image. Trace with 3 values already on the stack: the handler lands at 4, so __gen_error
		/// is 4; the function goes to 5, p0 to 6 and p1 to 7. lua_pcall with 2 arguments and 1
		/// result replaces slots 5 to 7 with the result at 5, which is __gen_error + 1, and
		/// lua_settop(L, 3) leaves the stack as it was before the call.
		/// </summary>
		public UnityEngine.UI.Image __Gen_Delegate_Imp867(object p0, int p1)
		{
			RealStatePtr L = luaEnv.rawL;
			// The returned index is where the handler now sits. lua_pcall needs it as its message
			// handler position, and every result and restore position below is computed from it,
			// so it must be taken before the function is pushed.
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			// Puts the referenced Lua function directly above the handler, because lua_pcall
			// expects the function just below its arguments.
			LuaDLL.Lua.lua_getref(L, luaReference);
			// PushAny picks the Lua representation from the runtime type of p0.
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
			
			// The counts must match the pushes: 2 arguments, and 1 result, which Lua pads with nil
			// or trims if the function returns a different number of values.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
			// A nonzero status means the call raised an error, and the level just below the
			// handler is passed to ThrowExceptionFromError.
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			// The explicit cast throws InvalidCastException if GetObject yields an object of
			// another type, and a null result passes through as null.
			UnityEngine.UI.Image __gen_ret_value = (UnityEngine.UI.Image)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.UI.Image));
			// Results must be read before this line. Setting the top to one below the handler
			// drops both the handler and the result, and skipping it would leave two extra slots
			// on the shared stack after every call.
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Same object-and-int shape as the Image variant, differing only in the type the result is
		/// converted to.
		/// </summary>
		public EquipSmallStoneItem __Gen_Delegate_Imp868(object p0, int p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			EquipSmallStoneItem __gen_ret_value = (EquipSmallStoneItem)translator.GetObject(L, __gen_error + 1, typeof(EquipSmallStoneItem));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Only one argument is pushed, so lua_pcall is told 1. The result is still read at
		/// __gen_error + 1 because Lua reuses the function slot for the first result.
		/// </summary>
		public TemplateItemCell __Gen_Delegate_Imp869(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			TemplateItemCell __gen_ret_value = (TemplateItemCell)translator.GetObject(L, __gen_error + 1, typeof(TemplateItemCell));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Object-and-int call returning an EquipSubView. A three-argument overload of this return
		/// type follows below.
		/// </summary>
		public EquipSubView __Gen_Delegate_Imp870(object p0, int p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			EquipSubView __gen_ret_value = (EquipSubView)translator.GetObject(L, __gen_error + 1, typeof(EquipSubView));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Returns two values from one Lua call: the first result is the bool return value and the
		/// second fills the out parameter.
		/// </summary>
		public bool __Gen_Delegate_Imp871(object p0, out int p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			// Asks for 2 results, so after the call the first sits at __gen_error + 1 and the
			// second at __gen_error + 2. If the Lua function returns only one value, the second
			// slot is nil.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 2, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			// Both results are read before lua_settop discards them. The out value comes from the
			// second slot, one above the return value.
			p1 = LuaDLL.Lua.xlua_tointeger(L, __gen_error + 2);
			// lua_toboolean follows Lua truth rules: only nil and false read as false, so a Lua
			// function returning 0 yields true.
			bool __gen_ret_value = LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// The two ints are pushed after the object in parameter order, because Lua receives them
		/// positionally. Swapping p1 and p2 here would swap them in the Lua function.
		/// </summary>
		public EquipSubView __Gen_Delegate_Imp872(object p0, int p1, int p2)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			
			
			// Three pushes after the function, so the argument count is 3.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			EquipSubView __gen_ret_value = (EquipSubView)translator.GetObject(L, __gen_error + 1, typeof(EquipSubView));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Single-object call whose result is converted through the translator.
		/// </summary>
		public RuneItemInfo __Gen_Delegate_Imp873(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			RuneItemInfo __gen_ret_value = (RuneItemInfo)translator.GetObject(L, __gen_error + 1, typeof(RuneItemInfo));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Takes only an int, yet still fetches the translator, because the result is a class
		/// instance that needs GetObject.
		/// </summary>
		public game_common.net_msg.QuickBuyData __Gen_Delegate_Imp874(int p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			// xlua_pushinteger pushes the int without going through the translator.
			LuaDLL.Lua.xlua_pushinteger(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			game_common.net_msg.QuickBuyData __gen_ret_value = (game_common.net_msg.QuickBuyData)translator.GetObject(L, __gen_error + 1, typeof(game_common.net_msg.QuickBuyData));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// The translator turns the Lua result into a List of WeekDayTotalPay. Any other non-null
		/// object makes the cast throw.
		/// </summary>
		public System.Collections.Generic.List<game_common.net_msg.WeekDayTotalPay> __Gen_Delegate_Imp875(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			System.Collections.Generic.List<game_common.net_msg.WeekDayTotalPay> __gen_ret_value = (System.Collections.Generic.List<game_common.net_msg.WeekDayTotalPay>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<game_common.net_msg.WeekDayTotalPay>));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Object-and-int call returning one WeekDayTotalPay.
		/// </summary>
		public game_common.net_msg.WeekDayTotalPay __Gen_Delegate_Imp876(object p0, int p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			game_common.net_msg.WeekDayTotalPay __gen_ret_value = (game_common.net_msg.WeekDayTotalPay)translator.GetObject(L, __gen_error + 1, typeof(game_common.net_msg.WeekDayTotalPay));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Returns a List of ConfigPaydailylevelone converted from the single Lua result.
		/// </summary>
		public System.Collections.Generic.List<ConfigPaydailylevelone> __Gen_Delegate_Imp877(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			System.Collections.Generic.List<ConfigPaydailylevelone> __gen_ret_value = (System.Collections.Generic.List<ConfigPaydailylevelone>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<ConfigPaydailylevelone>));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Mirrors the previous method for the ConfigPaydailyleveltwo element type.
		/// </summary>
		public System.Collections.Generic.List<ConfigPaydailyleveltwo> __Gen_Delegate_Imp878(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			System.Collections.Generic.List<ConfigPaydailyleveltwo> __gen_ret_value = (System.Collections.Generic.List<ConfigPaydailyleveltwo>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.List<ConfigPaydailyleveltwo>));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Object-and-int call returning one ConfigPaydailylevelone.
		/// </summary>
		public ConfigPaydailylevelone __Gen_Delegate_Imp879(object p0, int p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			ConfigPaydailylevelone __gen_ret_value = (ConfigPaydailylevelone)translator.GetObject(L, __gen_error + 1, typeof(ConfigPaydailylevelone));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Object-and-int call returning one ConfigPaydailyleveltwo.
		/// </summary>
		public ConfigPaydailyleveltwo __Gen_Delegate_Imp880(object p0, int p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			ConfigPaydailyleveltwo __gen_ret_value = (ConfigPaydailyleveltwo)translator.GetObject(L, __gen_error + 1, typeof(ConfigPaydailyleveltwo));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Void call with five mixed arguments. Each value type uses its own push: ints through
		/// xlua_pushinteger and the bool through lua_pushboolean.
		/// </summary>
		public void __Gen_Delegate_Imp881(object p0, int p1, bool p2, int p3, int p4)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.lua_pushboolean(L, p2);
			LuaDLL.Lua.xlua_pushinteger(L, p3);
			LuaDLL.Lua.xlua_pushinteger(L, p4);
			
			
			// Zero results are requested, so a successful call leaves nothing above the handler.
			// lua_settop still has to remove the handler itself.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 5, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			// Without this reset, each call would leave the error handler behind on the shared
			// stack.
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Void call whose two doubles go through lua_pushnumber rather than the integer push.
		/// </summary>
		public void __Gen_Delegate_Imp882(object p0, double p1, double p2, bool p3)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.lua_pushnumber(L, p1);
			LuaDLL.Lua.lua_pushnumber(L, p2);
			LuaDLL.Lua.lua_pushboolean(L, p3);
			
			
			// Four pushes: the object, two numbers and the bool.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// One-argument counterpart of the first Image method.
		/// </summary>
		public UnityEngine.UI.Image __Gen_Delegate_Imp883(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			UnityEngine.UI.Image __gen_ret_value = (UnityEngine.UI.Image)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.UI.Image));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Void call with two objects, two uints, an int and a bool. The uints use xlua_pushuint
		/// instead of the signed integer push.
		/// </summary>
		public void __Gen_Delegate_Imp884(object p0, object p1, uint p2, uint p3, int p4, bool p5)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			LuaDLL.Lua.xlua_pushuint(L, p2);
			LuaDLL.Lua.xlua_pushuint(L, p3);
			LuaDLL.Lua.xlua_pushinteger(L, p4);
			LuaDLL.Lua.lua_pushboolean(L, p5);
			
			
			// Six arguments pushed, no results wanted.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 6, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Same argument list as the previous method, without the trailing bool.
		/// </summary>
		public void __Gen_Delegate_Imp885(object p0, object p1, uint p2, uint p3, int p4)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			LuaDLL.Lua.xlua_pushuint(L, p2);
			LuaDLL.Lua.xlua_pushuint(L, p3);
			LuaDLL.Lua.xlua_pushinteger(L, p4);
			
			
			// Five arguments here, one fewer than the six-argument variant above.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 5, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Single-object call returning a FightBuffIcon through GetObject and a cast.
		/// </summary>
		public FightBuffIcon __Gen_Delegate_Imp886(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			FightBuffIcon __gen_ret_value = (FightBuffIcon)translator.GetObject(L, __gen_error + 1, typeof(FightBuffIcon));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Returns a string, which is read directly from the stack instead of through the
		/// translator.
		/// </summary>
		public string __Gen_Delegate_Imp887(object p0, int p1, int p2)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			// lua_tostring reads the first result at __gen_error + 1 before the stack is cut back.
			string __gen_ret_value = LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Single-object call returning a ConfigSkillconfig.
		/// </summary>
		public ConfigSkillconfig __Gen_Delegate_Imp888(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			ConfigSkillconfig __gen_ret_value = (ConfigSkillconfig)translator.GetObject(L, __gen_error + 1, typeof(ConfigSkillconfig));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Unlike the class-typed methods, the result is filled by translator.Get through an out
		/// parameter instead of casting GetObject.
		/// </summary>
		public FingerType __Gen_Delegate_Imp889(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			FingerType __gen_ret_value;
			// Get writes straight into the local, so there is no cast step.
			translator.Get(L, __gen_error + 1, out __gen_ret_value);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Void call that pushes the FingerType with translator.Push and the bool with
		/// lua_pushboolean.
		/// </summary>
		public void __Gen_Delegate_Imp890(object p0, FingerType p1, bool p2)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			// The typed Push overload is used for FingerType rather than PushAny.
			translator.Push(L, p1);
			LuaDLL.Lua.lua_pushboolean(L, p2);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Two-argument form of the previous call, without the bool.
		/// </summary>
		public void __Gen_Delegate_Imp891(object p0, FingerType p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.Push(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Passes a FormationRedPoint.RedPointType to Lua through the typed Push overload.
		/// </summary>
		public void __Gen_Delegate_Imp892(object p0, FormationRedPoint.RedPointType p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.Push(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Reads a RedPointType result with translator.Get, the counterpart of the previous method.
		/// </summary>
		public FormationRedPoint.RedPointType __Gen_Delegate_Imp893(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			FormationRedPoint.RedPointType __gen_ret_value;
			// The result slot is __gen_error + 1, as in every single-result method here.
			translator.Get(L, __gen_error + 1, out __gen_ret_value);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Single-object call returning a TeamPlayer through GetObject.
		/// </summary>
		public game_common.net_msg.TeamPlayer __Gen_Delegate_Imp894(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			game_common.net_msg.TeamPlayer __gen_ret_value = (game_common.net_msg.TeamPlayer)translator.GetObject(L, __gen_error + 1, typeof(game_common.net_msg.TeamPlayer));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Returns a FormationTypeItem.FormationTypeData filled by translator.Get instead of a
		/// cast.
		/// </summary>
		public FormationTypeItem.FormationTypeData __Gen_Delegate_Imp895(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			FormationTypeItem.FormationTypeData __gen_ret_value;
			// Read before lua_settop, which would otherwise discard the result slot.
			translator.Get(L, __gen_error + 1, out __gen_ret_value);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Passes a FormationTypeData to Lua with the typed Push overload and expects no result.
		/// </summary>
		public void __Gen_Delegate_Imp896(object p0, FormationTypeItem.FormationTypeData p1)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.Push(L, p1);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Needs no translator: the three ints and the string result all use direct LuaDLL calls.
		/// </summary>
		public string __Gen_Delegate_Imp897(int p0, int p1, int p2)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			// The function goes directly above the handler, followed by the ints in parameter
			// order.
			LuaDLL.Lua.lua_getref(L, luaReference);
			LuaDLL.Lua.xlua_pushinteger(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			string __gen_ret_value = LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Single-object call returning a FormationTypeItem.
		/// </summary>
		public FormationTypeItem __Gen_Delegate_Imp898(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			FormationTypeItem __gen_ret_value = (FormationTypeItem)translator.GetObject(L, __gen_error + 1, typeof(FormationTypeItem));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Four arguments of mixed kinds. The int is pushed between objects so that Lua sees them
		/// in the declared parameter order.
		/// </summary>
		public FormationTypeItem __Gen_Delegate_Imp899(object p0, int p1, object p2, object p3)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			translator.PushAny(L, p2);
			translator.PushAny(L, p3);
			
			
			// Four pushes after the function, so the argument count is 4.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 4, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			FormationTypeItem __gen_ret_value = (FormationTypeItem)translator.GetObject(L, __gen_error + 1, typeof(FormationTypeItem));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Void call whose Vector2 is pushed with the dedicated PushUnityEngineVector2 method.
		/// </summary>
		public void __Gen_Delegate_Imp900(object p0, object p1, UnityEngine.Vector2 p2)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			translator.PushAny(L, p1);
			translator.PushUnityEngineVector2(L, p2);
			
			
			// Three arguments, no results.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
		}
		
		/// <summary>
		/// Takes no arguments, so only the function is pushed and lua_pcall is given an argument
		/// count of 0.
		/// </summary>
		public FriendGroupItemInfo __Gen_Delegate_Imp901()
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			
			
			// With no arguments, the single result replaces the function at __gen_error + 1.
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 0, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			FriendGroupItemInfo __gen_ret_value = (FriendGroupItemInfo)translator.GetObject(L, __gen_error + 1, typeof(FriendGroupItemInfo));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Single-object call returning a FriendStruct.
		/// </summary>
		public game_common.net_msg.FriendStruct __Gen_Delegate_Imp902(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			game_common.net_msg.FriendStruct __gen_ret_value = (game_common.net_msg.FriendStruct)translator.GetObject(L, __gen_error + 1, typeof(game_common.net_msg.FriendStruct));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Returns a Dictionary keyed by uint, converted from the Lua result by the translator. Any
		/// other non-null object makes the cast throw.
		/// </summary>
		public System.Collections.Generic.Dictionary<uint, game_common.net_msg.FriendGroupData> __Gen_Delegate_Imp903(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			System.Collections.Generic.Dictionary<uint, game_common.net_msg.FriendGroupData> __gen_ret_value = (System.Collections.Generic.Dictionary<uint, game_common.net_msg.FriendGroupData>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<uint, game_common.net_msg.FriendGroupData>));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
		/// <summary>
		/// Same as the previous method, with FriendItemInfo values in place of FriendGroupData.
		/// </summary>
		public System.Collections.Generic.Dictionary<uint, FriendItemInfo> __Gen_Delegate_Imp904(object p0)
		{
			RealStatePtr L = luaEnv.rawL;
			int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
			ObjectTranslator translator = luaEnv.translator;
			LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			
			int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
			if (__gen_ret != 0)
				luaEnv.ThrowExceptionFromError(__gen_error - 1);
			
			System.Collections.Generic.Dictionary<uint, FriendItemInfo> __gen_ret_value = (System.Collections.Generic.Dictionary<uint, FriendItemInfo>)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.Generic.Dictionary<uint, FriendItemInfo>));
			LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			return __gen_ret_value;
		}
		
	}
}
