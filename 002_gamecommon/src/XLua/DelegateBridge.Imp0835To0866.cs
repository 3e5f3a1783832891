/*
 * Each method calls one Lua function, the one held by luaReference in luaEnv, from C#. It pushes
 * luaEnv's error handler, then that function, then its arguments in parameter order, and runs
 * lua_pcall. A nonzero status becomes a C# exception. Any results are converted to C# values, and
 * the stack is cut back. All methods share luaEnv's raw state and its translator, so two calls on
 * one state must not overlap. Each method ends by setting the top to errFunc - 1, which leaves the
 * stack as high as it was before the call.
 */
using System.Collections.Generic;
using game_common.net_msg;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Sends p0 through PushAny, so its Lua form follows its runtime type, and sends p1 as a
        /// Lua integer; it asks for one result and converts it to RoleHeadBgItemInfo.
        /// </summary>
        public RoleHeadBgItemInfo __Gen_Delegate_Imp835(object p0, int p1)
        {
            // rawL is the native state; every push, call and read in this method goes to this one
            // stack.
            RealStatePtr L = luaEnv.rawL;
            // The handler is pushed first and errFunc is its stack index; with an empty stack,
            // errFunc is 1, and every later position below is counted from it.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function lands at errFunc + 1 (slot 2 in the empty-stack case), directly below
            // the arguments, which is where lua_pcall expects it.
            LuaDLL.Lua.lua_getref(L, luaReference);
            // Arguments follow in parameter order, so the Lua function sees p0 first; here p0
            // takes slot 3 and p1 slot 4.
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // With 2 arguments and 1 result, lua_pcall pops the function and both arguments and
            // leaves the one result at errFunc + 1; the handler at errFunc stays in place either
            // way.
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            // Any nonzero status is an error; errFunc - 1 is the stack height before the handler
            // was pushed (0 in the example), and it is passed on to the exception builder.
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result sits at errFunc + 1 because it replaced the function slot;
            // GetObject is asked for the declared return type before the cast.
            RoleHeadBgItemInfo result = (RoleHeadBgItemInfo)translator.GetObject(L, errFunc + 1, typeof(RoleHeadBgItemInfo));
            // This runs only after the result has been read, because cutting the stack to errFunc
            // - 1 removes both the handler and the result slot.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Same two-argument, one-result pattern as the method above, but the result is converted
        /// to ChatBubbleItemInfo.
        /// </summary>
        public ChatBubbleItemInfo __Gen_Delegate_Imp836(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // The argument count 2 must equal the number of values pushed after the function, p0
            // and p1.
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // If the Lua function returned nothing, the one requested result is nil, and that nil
            // is what GetObject converts.
            ChatBubbleItemInfo result = (ChatBubbleItemInfo)translator.GetObject(L, errFunc + 1, typeof(ChatBubbleItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Same two-argument, one-result pattern again, with the result converted to
        /// HeadIconItemInfo.
        /// </summary>
        public HeadIconItemInfo __Gen_Delegate_Imp837(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is read from errFunc + 1 while the handler below it is still on the
            // stack.
            HeadIconItemInfo result = (HeadIconItemInfo)translator.GetObject(L, errFunc + 1, typeof(HeadIconItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Takes a single argument and returns FashionItemInfo, so the stack during the call is
        /// handler, function, p0.
        /// </summary>
        public FashionItemInfo __Gen_Delegate_Imp838(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // One argument and one result: with errFunc 1, p0 sits at slot 3 and the result comes
            // back at slot 2.
            int error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            FashionItemInfo result = (FashionItemInfo)translator.GetObject(L, errFunc + 1, typeof(FashionItemInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Returns nothing, so no result is requested and none is read.
        /// </summary>
        public void __Gen_Delegate_Imp839(object p0, ShowColoringType p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The enum goes through translator.Push, not through the integer push used for int
            // parameters.
            translator.Push(L, p1);
            // Zero results are requested, so anything the Lua function returns is dropped by
            // lua_pcall.
            int error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Even with no results, this still removes the handler pushed before the call.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Eight arguments: p0 as any object, p1 to p5 as integers, and p6 and p7 as booleans, in
        /// that order.
        /// </summary>
        public void __Gen_Delegate_Imp840(object p0, int p1, int p2, int p3, int p4, int p5, bool p6, bool p7)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            LuaDLL.Lua.xlua_pushinteger(L, p5);
            // Booleans use lua_pushboolean, so the Lua side receives true or false, not numbers.
            LuaDLL.Lua.lua_pushboolean(L, p6);
            LuaDLL.Lua.lua_pushboolean(L, p7);
            // 8 is p0, plus five integers, plus two booleans; with errFunc 1, the arguments fill
            // slots 3 to 10.
            int error = LuaDLL.Lua.lua_pcall(L, 8, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes an object, a DyeType enum and an integer, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp841(object p0, DyeType p1, int p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // DyeType is pushed through the translator, so its Lua form is decided there rather
            // than by a plain integer push.
            translator.Push(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            // The count 3 matches the three pushes on the lines above.
            int error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes five values through PushAny and one DyeType in fifth position; the order must
        /// match the Lua function's parameter list.
        /// </summary>
        public void __Gen_Delegate_Imp842(object p0, object p1, object p2, object p3, DyeType p4, object p5)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            translator.Push(L, p4);
            translator.PushAny(L, p5);
            // Six arguments, no results.
            int error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Nine arguments, including a Vector3 and a float, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp843(object p0, object p1, int p2, int p3, UnityEngine.Vector3 p4, bool p5, float p6, object p7, int p8)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            // The Vector3 has its own translator push, not the general PushAny.
            translator.PushUnityEngineVector3(L, p4);
            LuaDLL.Lua.lua_pushboolean(L, p5);
            // The float goes through lua_pushnumber, which takes Lua's number type, so the float
            // is widened, not rounded to an integer.
            LuaDLL.Lua.lua_pushnumber(L, p6);
            translator.PushAny(L, p7);
            LuaDLL.Lua.xlua_pushinteger(L, p8);
            // 9 counts p0 through p8; with errFunc 1 they fill slots 3 to 11.
            int error = LuaDLL.Lua.lua_pcall(L, 9, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Twelve arguments with no result; the objects, integers, Vector3, float, bool and
        /// trailing integer keep their parameter order on the stack.
        /// </summary>
        public void __Gen_Delegate_Imp844(object p0, object p1, int p2, int p3, int p4, object p5, int p6, int p7, UnityEngine.Vector3 p8, float p9, bool p10, int p11)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            translator.PushAny(L, p5);
            LuaDLL.Lua.xlua_pushinteger(L, p6);
            LuaDLL.Lua.xlua_pushinteger(L, p7);
            // p8 is the Vector3 and goes through the Vector3 push; the float p9 follows it as a
            // Lua number.
            translator.PushUnityEngineVector3(L, p8);
            LuaDLL.Lua.lua_pushnumber(L, p9);
            LuaDLL.Lua.lua_pushboolean(L, p10);
            LuaDLL.Lua.xlua_pushinteger(L, p11);
            // 12 counts every pushed argument; with errFunc 1, the function is at slot 2 and the
            // last argument at slot 14.
            int error = LuaDLL.Lua.lua_pcall(L, 12, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Eleven arguments with no result; this is the method above without its second object
        /// parameter, so every later value moves up one slot.
        /// </summary>
        public void __Gen_Delegate_Imp845(object p0, int p1, int p2, int p3, object p4, int p5, int p6, UnityEngine.Vector3 p7, float p8, bool p9, int p10)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            LuaDLL.Lua.xlua_pushinteger(L, p5);
            LuaDLL.Lua.xlua_pushinteger(L, p6);
            translator.PushUnityEngineVector3(L, p7);
            LuaDLL.Lua.lua_pushnumber(L, p8);
            LuaDLL.Lua.lua_pushboolean(L, p9);
            LuaDLL.Lua.xlua_pushinteger(L, p10);
            // 11 arguments: p0 to p10.
            int error = LuaDLL.Lua.lua_pcall(L, 11, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Nine arguments, with objects in first, second and fourth position, and no result.
        /// </summary>
        public void __Gen_Delegate_Imp846(object p0, object p1, int p2, object p3, int p4, int p5, UnityEngine.Vector3 p6, float p7, bool p8)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            LuaDLL.Lua.xlua_pushinteger(L, p5);
            translator.PushUnityEngineVector3(L, p6);
            LuaDLL.Lua.lua_pushnumber(L, p7);
            LuaDLL.Lua.lua_pushboolean(L, p8);
            // The count 9 covers p0 to p8; changing a parameter list means changing this count as
            // well.
            int error = LuaDLL.Lua.lua_pcall(L, 9, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Fifteen arguments, the longest list in this group, ending with an AnimationType enum and
        /// an object, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp847(object p0, int p1, int p2, int p3, int p4, object p5, int p6, int p7, UnityEngine.Vector3 p8, float p9, float p10, int p11, bool p12, UIComModel.AnimationType p13, object p14)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            translator.PushAny(L, p5);
            LuaDLL.Lua.xlua_pushinteger(L, p6);
            LuaDLL.Lua.xlua_pushinteger(L, p7);
            translator.PushUnityEngineVector3(L, p8);
            LuaDLL.Lua.lua_pushnumber(L, p9);
            // Both floats p9 and p10 go as Lua numbers, one after the other.
            LuaDLL.Lua.lua_pushnumber(L, p10);
            LuaDLL.Lua.xlua_pushinteger(L, p11);
            LuaDLL.Lua.lua_pushboolean(L, p12);
            // The nested enum UIComModel.AnimationType is pushed through the translator, like the
            // other enums here.
            translator.Push(L, p13);
            translator.PushAny(L, p14);
            // 15 counts p0 to p14; with errFunc 1, the stack holds 17 slots at the moment of the
            // call: the handler, the function and the arguments.
            int error = LuaDLL.Lua.lua_pcall(L, 15, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Six arguments ending in a Vector3 and a bool, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp848(object p0, object p1, int p2, int p3, UnityEngine.Vector3 p4, bool p5)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            translator.PushUnityEngineVector3(L, p4);
            LuaDLL.Lua.lua_pushboolean(L, p5);
            // Six arguments, zero results.
            int error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes an object, a DyeType and two more objects, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp849(object p0, DyeType p1, object p2, object p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            // Four arguments, matching the four pushes above.
            int error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Returns a Material array, taken from the one result the Lua function leaves.
        /// </summary>
        public UnityEngine.Material[] __Gen_Delegate_Imp850(object p0, bool p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The bool is pushed as a Lua boolean right after p0.
            LuaDLL.Lua.lua_pushboolean(L, p1);
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // GetObject is given the array type so the translator can convert the Lua value to
            // Material[] before the cast.
            UnityEngine.Material[] result = (UnityEngine.Material[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Material[]));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// One argument, one result, converted to DyeWardRobeItem.
        /// </summary>
        public DyeWardRobeItem __Gen_Delegate_Imp851(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result slot is errFunc + 1, slot 2 when the stack started empty.
            DyeWardRobeItem result = (DyeWardRobeItem)translator.GetObject(L, errFunc + 1, typeof(DyeWardRobeItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Five arguments with no result: object, two integers, object, bool.
        /// </summary>
        public void __Gen_Delegate_Imp852(object p0, int p1, int p2, object p3, bool p4)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            LuaDLL.Lua.lua_pushboolean(L, p4);
            // 5 matches p0 to p4.
            int error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// An object and an integer in, EquipStrengCell out.
        /// </summary>
        public EquipStrengCell __Gen_Delegate_Imp853(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Read before the stack is cut back, since lua_settop discards this slot.
            EquipStrengCell result = (EquipStrengCell)translator.GetObject(L, errFunc + 1, typeof(EquipStrengCell));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// One object in, RoleModel out.
        /// </summary>
        public RoleModel __Gen_Delegate_Imp854(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast applies to whatever GetObject returns for the requested RoleModel type.
            RoleModel result = (RoleModel)translator.GetObject(L, errFunc + 1, typeof(RoleModel));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Unlike most methods here, the first argument is an integer rather than an object, so no
        /// PushAny call is made.
        /// </summary>
        public List<ConfigItemequip> __Gen_Delegate_Imp855(int p0, int p1, int p2, bool p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.lua_pushboolean(L, p3);
            // Four arguments: three integers and a bool; one result.
            int error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result is asked for as a List of ConfigItemequip, so the translator converts it
            // to that generic type.
            List<ConfigItemequip> result = (List<ConfigItemequip>)translator.GetObject(L, errFunc + 1, typeof(List<ConfigItemequip>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// One object in, a three-level nested integer list out.
        /// </summary>
        public List<List<List<int>>> __Gen_Delegate_Imp856(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The full nested type is passed to GetObject so the conversion targets
            // List<List<List<int>>>.
            List<List<List<int>>> result = (List<List<List<int>>>)translator.GetObject(L, errFunc + 1, typeof(List<List<List<int>>>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Takes no arguments; only the handler and the function are pushed before the call.
        /// </summary>
        public Dictionary<int, int> __Gen_Delegate_Imp857()
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            // With zero arguments, the function itself is the top slot, and its one result
            // replaces it at errFunc + 1.
            int error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Converted to a Dictionary with integer keys and values.
            Dictionary<int, int> result = (Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, int>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// One object in, a list of MsgResponseRefresh out.
        /// </summary>
        public List<MsgResponseRefresh> __Gen_Delegate_Imp858(object p0)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Read at errFunc + 1 like every other single-result method here.
            List<MsgResponseRefresh> result = (List<MsgResponseRefresh>)translator.GetObject(L, errFunc + 1, typeof(List<MsgResponseRefresh>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Passes an object, an int and a uint; the uint has its own push.
        /// </summary>
        public ConfigStrengthequipconfig __Gen_Delegate_Imp859(object p0, int p1, uint p2)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // xlua_pushuint keeps the unsigned range, so a value such as 3000000000 is not sent as
            // a negative number, as an int push would make it.
            LuaDLL.Lua.xlua_pushuint(L, p2);
            // Three arguments, one result.
            int error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigStrengthequipconfig result = (ConfigStrengthequipconfig)translator.GetObject(L, errFunc + 1, typeof(ConfigStrengthequipconfig));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// An object and an integer in, ConfigEquipsuitmake out.
        /// </summary>
        public ConfigEquipsuitmake __Gen_Delegate_Imp860(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The cast runs before lua_settop so the value is taken while its slot still exists.
            ConfigEquipsuitmake result = (ConfigEquipsuitmake)translator.GetObject(L, errFunc + 1, typeof(ConfigEquipsuitmake));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Returns ConfigEquipzhuling from two arguments; the method below returns the same type
        /// from four.
        /// </summary>
        public ConfigEquipzhuling __Gen_Delegate_Imp861(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigEquipzhuling result = (ConfigEquipzhuling)translator.GetObject(L, errFunc + 1, typeof(ConfigEquipzhuling));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Same return type as the method above, but with three integers after p0.
        /// </summary>
        public ConfigEquipzhuling __Gen_Delegate_Imp862(object p0, int p1, int p2, int p3)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            // Four arguments: p0 and three integers.
            int error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ConfigEquipzhuling result = (ConfigEquipzhuling)translator.GetObject(L, errFunc + 1, typeof(ConfigEquipzhuling));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// An object and an integer in, ConfigEquipduanhun out.
        /// </summary>
        public ConfigEquipduanhun __Gen_Delegate_Imp863(object p0, int p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Converted from the one result at errFunc + 1.
            ConfigEquipduanhun result = (ConfigEquipduanhun)translator.GetObject(L, errFunc + 1, typeof(ConfigEquipduanhun));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Hands Lua three inputs and gets three integers back through out parameters instead of a
        /// return value.
        /// </summary>
        public void __Gen_Delegate_Imp864(object p0, int p1, int p2, out int p3, out int p4, out int p5)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            // Three results are requested; Lua pads missing ones with nil and drops extras, so
            // exactly three slots follow the handler.
            int error = LuaDLL.Lua.lua_pcall(L, 3, 3, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Results sit in return order at errFunc + 1 to errFunc + 3; with errFunc 1, those are
            // slots 2, 3 and 4.
            p3 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            p4 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 2);
            p5 = LuaDLL.Lua.xlua_tointeger(L, errFunc + 3);
            // The out values are set before the cut, because all three result slots are removed
            // here.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Two objects in, PlayerChatShowEquipGridAllData out.
        /// </summary>
        public PlayerChatShowEquipGridAllData __Gen_Delegate_Imp865(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // Two arguments, both pushed through PushAny.
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            PlayerChatShowEquipGridAllData result = (PlayerChatShowEquipGridAllData)translator.GetObject(L, errFunc + 1, typeof(PlayerChatShowEquipGridAllData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }

        /// <summary>
        /// Two objects in, a list of ItemEquipInfo out.
        /// </summary>
        public List<ItemEquipInfo> __Gen_Delegate_Imp866(object p0, object p1)
        {
            RealStatePtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Converted to List<ItemEquipInfo> from the one result slot; the stack is restored on
            // the next line.
            List<ItemEquipInfo> result = (List<ItemEquipInfo>)translator.GetObject(L, errFunc + 1, typeof(List<ItemEquipInfo>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return result;
        }
    }
}
