/*
 * Exposes MarryMainModel to Lua scripts through XLua. __Register builds the instance metatable,
 * with 62 methods, 8 getters and 6 setters, and the class table, with a constructor and the static
 * MAX_STAR field. Each static callback below is what Lua reaches when it calls or indexes one of
 * those names. Every callback follows the same path: find the ObjectTranslator for the Lua state,
 * take the receiver from stack slot 1, read arguments from slot 2 onward, call the model, push any
 * result, and return how many values it pushed. Any exception from argument conversion or from the
 * model is caught and raised into Lua as an error carrying the exception text.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no fields, so one copy serves every Lua state. All
    /// per-state context arrives through the RealStatePtr argument, and the matching
    /// ObjectTranslator is looked up from it on each call.
    /// </summary>
    public class MarryMainModelWrap
    {
        /// <summary>
        /// Must run for a Lua state before scripts touch MarryMainModel, because until then none of
        /// the names below exist in that state's tables. It binds the callbacks in two groups:
        /// instance members, reached through an object's metatable, and class members, reached
        /// through the type's own table.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is the bridge between Lua stack slots and C# objects for this state.
			// Every callback repeats the same lookup because it receives only the raw state
			// pointer.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MarryMainModel);

			// The trailing counts describe the tables being filled: 0 meta functions, 62 methods,
			// 8 getters and 6 setters. These match the RegisterFunc calls that follow, so adding
			// or removing a registration should keep these numbers in step.
			Utils.BeginObjectRegister(type, L, translator, 0, 62, 8, 6);
			
			// Each string is the exact name Lua uses. Scripts are expected to call these with
			// colon syntax, such as model:Init(), so the object itself lands in stack slot 1,
			// where every method callback reads it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMsgRequestImmortalInfo", _m_OnMsgRequestImmortalInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMsgRequestChildUpLevel", _m_OnMsgRequestChildUpLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMsgRequestChildOpen", _m_OnMsgRequestChildOpen);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMsgRequestChangeChild", _m_OnMsgRequestChangeChild);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMsgRequestHandleChildShow", _m_OnMsgRequestHandleChildShow);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestMarryInfo", _m_MsgRequestMarryInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestLoverBox", _m_MsgRequestLoverBox);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestLoverReward", _m_MsgRequestLoverReward);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestBuyLoverBox", _m_MsgRequestBuyLoverBox);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestNoticeLoverBox", _m_MsgRequestNoticeLoverBox);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestImmortalUpStart", _m_MsgRequestImmortalUpStart);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestImmortalBreak", _m_MsgRequestImmortalBreak);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestImmortalShow", _m_MsgRequestImmortalShow);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestChangeImmortal", _m_MsgRequestChangeImmortal);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestWish", _m_MsgRequestWish);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestBuyWish", _m_MsgRequestBuyWish);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestLoverBuyWish", _m_MsgRequestLoverBuyWish);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestGatherFruit", _m_MsgRequestGatherFruit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestImmortalTrans", _m_MsgRequestImmortalTrans);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestConfirmWish", _m_MsgRequestConfirmWish);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestAnswerWish", _m_MsgRequestAnswerWish);
			// The two marry-gift names are registered without the Msg prefix the neighbouring
			// request names use. Lua must use them exactly as written here, since lookups are by
			// string.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RequestGetTakenMarryGift", _m_RequestGetTakenMarryGift);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RequestTakeMarryGift", _m_RequestTakeMarryGift);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMsgResponseImmortalInfo", _m_OnMsgResponseImmortalInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RequestGiftImmortalItems", _m_RequestGiftImmortalItems);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnResponseGiftImmortalItems", _m_OnResponseGiftImmortalItems);
			// From here on, most callbacks return a value to Lua. They push one result and return
			// 1, whereas the request and handler callbacks above push nothing and return 0.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetImmortalTransDynamic", _m_GetImmortalTransDynamic);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetImmortalTransData", _m_GetImmortalTransData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetImmortalMaxGrade", _m_GetImmortalMaxGrade);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetImmortalMinGrade", _m_GetImmortalMinGrade);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalHaveOneChange", _m_IsImmortalHaveOneChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalCanChange", _m_IsImmortalCanChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalTransMax", _m_IsImmortalTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckGatherFruitRewards", _m_CheckGatherFruitRewards);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWishTreeAttri", _m_GetWishTreeAttri);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsMarryMainCanDo", _m_IsMarryMainCanDo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalCanHandel", _m_IsImmortalCanHandel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalCanBless", _m_IsImmortalCanBless);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalCanGetFruit", _m_IsImmortalCanGetFruit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsMarryBoxCanGet", _m_IsMarryBoxCanGet);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsMarryBoxCanGetOnce", _m_IsMarryBoxCanGetOnce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsMarryBoxCanGetDaily", _m_IsMarryBoxCanGetDaily);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsNeedToBuyLoverBox", _m_IsNeedToBuyLoverBox);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalCanUpgrade", _m_IsImmortalCanUpgrade);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalCanBreak", _m_IsImmortalCanBreak);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalMaxStar", _m_IsImmortalMaxStar);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalMaxBreak", _m_IsImmortalMaxBreak);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AnyRewardGetable", _m_AnyRewardGetable);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChildAdvanceBaseData", _m_GetChildAdvanceBaseData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsChildFullLevel", _m_IsChildFullLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanChildLevelUp", _m_CanChildLevelUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasChildCanLevelUp", _m_HasChildCanLevelUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChildTrans", _m_GetChildTrans);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChildOpenSkillList", _m_GetChildOpenSkillList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTransChildAttriAddToPlayerList", _m_GetTransChildAttriAddToPlayerList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeListListIntToDict", _m_ChangeListListIntToDict);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCanHuaXingChild", _m_IsCanHuaXingChild);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChildActivationType", _m_ChildActivationType);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasChildCanHuaXing", _m_HasChildCanHuaXing);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSkillActiveLevel", _m_GetSkillActiveLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsImmortalChildActivation", _m_IsImmortalChildActivation);
			
			
			// Getters run when Lua reads a field, such as model.GiftList. ImmortalData and
			// ImmortalChildData have getters but no setters in the list below, so through this
			// wrapper Lua can read those two but has no registered way to assign them.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ImmortalData", _g_get_ImmortalData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ImmortalChildData", _g_get_ImmortalChildData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "marryMainData", _g_get_marryMainData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "marryBoxData", _g_get_marryBoxData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "listFruitRewards", _g_get_listFruitRewards);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GiftList", _g_get_GiftList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mateStarLvl", _g_get_mateStarLvl);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mateBreakLvl", _g_get_mateBreakLvl);
            
			// Setters run when Lua assigns a field, such as model.mateStarLvl = 3. The object
			// arrives in slot 1 and the new value in slot 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "marryMainData", _s_set_marryMainData);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "marryBoxData", _s_set_marryBoxData);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "listFruitRewards", _s_set_listFruitRewards);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GiftList", _s_set_GiftList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mateStarLvl", _s_set_mateStarLvl);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mateBreakLvl", _s_set_mateBreakLvl);
            
			// Finishes the instance metatable. The null arguments supply no custom indexers and no
			// base type, so lookups on an instance resolve only through the names registered
			// above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table. __CreateInstance is installed as the constructor, and the
		    // three counts (1, 1, 1) correspond to the one static member, MAX_STAR, with its
		    // single getter and single setter.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			// MAX_STAR is read from the class table rather than from an instance, so its getter
			// takes no object from the stack.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "MAX_STAR", _g_get_MAX_STAR);
            
			// Assigning MAX_STAR on the class table changes the static value that every
			// MarryMainModel instance sees, not just the object a script happens to hold.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "MAX_STAR", _s_set_MAX_STAR);
            
			// Completes the class table. Only after this can scripts construct the type or touch
			// MAX_STAR.
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructor reached when Lua calls the class table. The call arrives with the class
        /// table itself in slot 1, so a stack height of exactly 1 means the script passed no
        /// arguments. For example, calling the type with no arguments gives height 1 and builds an
        /// object, while calling it with any argument gives height 2 and falls through to the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only the parameterless constructor is exposed. Any other stack height skips this
				// block, leaves the try normally, and reaches the error return at the end.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					// The new object is pushed through the translator, so Lua receives a handle to
					// this C# instance. Returning 1 tells Lua that one value is on the stack.
					MarryMainModel gen_ret = new MarryMainModel();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				// Catches failures from the constructor itself and turns them into a Lua error,
				// prefixed with "c# exception:" and followed by the exception text.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count did not match. The error names the type so the
            // failing script call is easy to trace.
            return LuaAPI.luaL_error(L, "invalid arguments to MarryMainModel constructor!");
            
        }
        
		
        
		/// <summary>
		/// Calls Init on the object in slot 1 with no arguments. If slot 1 is not a MarryMainModel,
		/// the cast throws, and the catch below turns that into a Lua error instead of letting the
		/// exception cross into native code.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // FastGetCSObj fetches the C# object behind slot 1. This is why scripts must use
			    // colon syntax; a dot call would put the first real argument in slot 1 instead of
			    // the object.
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    // Zero results are returned because Init is void; Lua sees the call as
                    // returning nothing.
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Forwards a parameterless call to OnMsgRequestImmortalInfo. Any extra Lua arguments are
		/// ignored, because this callback never looks beyond slot 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnMsgRequestImmortalInfo(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.OnMsgRequestImmortalInfo(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Reads three integers from slots 2, 3 and 4, in the order immortalId, childIndex,
		/// childId. The Lua types are not checked first, so a script that swaps or omits arguments
		/// still reaches the model with whatever the integer conversion yields.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnMsgRequestChildUpLevel(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Slot order fixes the parameter mapping. For example,
                    // model:OnMsgRequestChildUpLevel(7, 0, 12) passes immortalId 7, childIndex 0
                    // and childId 12.
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    int childIndex = LuaAPI.xlua_tointeger(L, 3);
                    int childId = LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.OnMsgRequestChildUpLevel( immortalId, childIndex, childId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes immortalId from slot 2 and childId from slot 3 and forwards both. Unlike the
		/// level-up request, no child index is passed here.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnMsgRequestChildOpen(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    int childId = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.OnMsgRequestChildOpen( immortalId, childId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Passes a single integer immortalId from slot 2 and returns nothing to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnMsgRequestChangeChild(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.OnMsgRequestChangeChild( immortalId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Uses Lua truthiness for slot 2: only nil and false become false. A number such as 0, or
		/// any string, becomes true, and an omitted argument reads as nil, so it becomes false.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnMsgRequestHandleChildShow(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Because lua_toboolean never fails, a wrong argument type here produces a
                    // value rather than an error.
                    bool isShow = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.OnMsgRequestHandleChildShow( isShow );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless request forwarded as is; the method returns nothing, so Lua gets no values
		/// back.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestMarryInfo(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.MsgRequestMarryInfo(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless request for the lover box; the callback returns 0 results.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestLoverBox(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.MsgRequestLoverBox(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// The id is read as an unsigned integer, unlike most ids in this wrapper, which are read
		/// as int. The Lua number must be one that converts to a uint.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestLoverReward(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The variable name carries a trailing underscore, but the value is passed to
                    // MsgRequestLoverReward unchanged.
                    uint id_ = LuaAPI.xlua_touint(L, 2);
                    
                    gen_to_be_invoked.MsgRequestLoverReward( id_ );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless buy request; nothing is pushed back, so any result of the purchase must
		/// reach Lua some other way than this call's return.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestBuyLoverBox(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.MsgRequestBuyLoverBox(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless notice request, forwarded and returning no values.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestNoticeLoverBox(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.MsgRequestNoticeLoverBox(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Reads immortalId from slot 2 and levelId from slot 3, both as int, and forwards them in
		/// that order.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestImmortalUpStart(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    int levelId = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.MsgRequestImmortalUpStart( immortalId, levelId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Single integer argument read from slot 2; the local's capitalisation differs from the
		/// other immortalId reads but the conversion is the same.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestImmortalBreak(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int immortalID = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.MsgRequestImmortalBreak( immortalID );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless show request; Lua receives no values.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestImmortalShow(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.MsgRequestImmortalShow(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Reads immortalId and rank as integers from slots 2 and 3. The same pair of values also
		/// drives the two-argument form of GetImmortalTransData further down.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestChangeImmortal(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    int rank = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.MsgRequestChangeImmortal( immortalId, rank );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless wish request returning 0 results.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestWish(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.MsgRequestWish(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// The wish id is read here as a signed int. The confirm-wish callback below reads its wish
		/// id as a uint, so the two calls convert the same kind of Lua number differently.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestBuyWish(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int wishId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.MsgRequestBuyWish( wishId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless, so any Lua arguments after the object are ignored.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestLoverBuyWish(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.MsgRequestLoverBuyWish(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Forwards the integer in slot 2 as the pick argument with no range check at this layer;
		/// whatever limits apply are enforced, if at all, inside MsgRequestGatherFruit.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestGatherFruit(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int pick = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.MsgRequestGatherFruit( pick );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Single integer immortalId from slot 2, forwarded with no return value.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestImmortalTrans(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.MsgRequestImmortalTrans( immortalId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// The wish id is converted to an unsigned integer. A script that passes the same id to
		/// MsgRequestAnswerWish gets a signed conversion there instead.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestConfirmWish(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    uint wishId = LuaAPI.xlua_touint(L, 2);
                    
                    gen_to_be_invoked.MsgRequestConfirmWish( wishId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Signed integer wish id from slot 2, forwarded unchanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MsgRequestAnswerWish(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int wishId = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.MsgRequestAnswerWish( wishId );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless gift query; the result is not returned here, so Lua gets nothing on the
		/// stack from this call.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RequestGetTakenMarryGift(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.RequestGetTakenMarryGift(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// The index in slot 2 is passed as is, and the wrapper does not adjust it between Lua's
		/// 1-based convention and any 0-based list inside the model. For example, passing 1 hands
		/// the model the value 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RequestTakeMarryGift(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    int index = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.RequestTakeMarryGift( index );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Lets Lua drive a response handler directly. Slot 2 must hold a ProtoBuf.Net.Msg and slot
		/// 3 a BaseConnector, both converted through the translator by their declared types.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnMsgResponseImmortalInfo(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    // GetObject converts by the requested type. If slot 2 holds something that is
                    // not a Msg, the cast throws and the catch reports it to Lua.
                    ProtoBuf.Net.Msg data = (ProtoBuf.Net.Msg)translator.GetObject(L, 2, typeof(ProtoBuf.Net.Msg));
                    BaseConnector con = (BaseConnector)translator.GetObject(L, 3, typeof(BaseConnector));
                    
                    gen_to_be_invoked.OnMsgResponseImmortalInfo( data, con );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Slot 2 is converted to a List of ImmortalItems by the translator, which lets Lua pass
		/// such a list to the gift request. The method returns nothing.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RequestGiftImmortalItems(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    System.Collections.Generic.List<game_common.net_msg.ImmortalItems> itemList = (System.Collections.Generic.List<game_common.net_msg.ImmortalItems>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<game_common.net_msg.ImmortalItems>));
                    
                    gen_to_be_invoked.RequestGiftImmortalItems( itemList );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same shape as the immortal-info response: a message in slot 2 and a connector in slot 3,
		/// passed to OnResponseGiftImmortalItems.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnResponseGiftImmortalItems(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    ProtoBuf.Net.Msg data = (ProtoBuf.Net.Msg)translator.GetObject(L, 2, typeof(ProtoBuf.Net.Msg));
                    BaseConnector con = (BaseConnector)translator.GetObject(L, 3, typeof(BaseConnector));
                    
                    gen_to_be_invoked.OnResponseGiftImmortalItems( data, con );
                    
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Returns the ImmortalTrans record for the integer immortalId in slot 2. The record is
		/// pushed through the translator as one value, so Lua receives whatever object, or nil, the
		/// model returns.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetImmortalTransDynamic(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    
                        // The result is pushed before returning 1. The return count must match the
                        // number of pushed values, or Lua would read the wrong stack slots.
                        game_common.net_msg.ImmortalTrans gen_ret = gen_to_be_invoked.GetImmortalTransDynamic( immortalId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Overloaded: dispatches on the stack height and on the Lua types. Height 3 with two
		/// numbers calls the (immortalId, rank) form, height 2 with one number calls the
		/// immortalId-only form, and anything else falls through to the invalid-arguments error at
		/// the end.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetImmortalTransData(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
            
			    // The height includes the object in slot 1. For example,
			    // model:GetImmortalTransData(5, 2) gives a height of 3, and
			    // model:GetImmortalTransData(5) gives 2.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Types are checked with lua_type before converting, so a numeric string such as
                // "5" fails this test; it is a string, not a number. With a string in slot 3 the
                // height is still 3, so the second branch also fails, and the call errors.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    int rank = LuaAPI.xlua_tointeger(L, 3);
                    
                        ConfigImmortaltransconfig gen_ret = gen_to_be_invoked.GetImmortalTransData( immortalId, rank );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Tried only after the three-argument form has been ruled out. The two tests
                // cannot both match, since they require different stack heights.
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigImmortaltransconfig gen_ret = gen_to_be_invoked.GetImmortalTransData( immortalId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when neither overload matched. Unlike the catch above, the message names the
            // method rather than carrying exception text.
            return LuaAPI.luaL_error(L, "invalid arguments to MarryMainModel.GetImmortalTransData!");
        }
        
		/// <summary>
		/// Takes a star value as int and returns the ConfigImmortalgrade the model picks as the
		/// maximum for it, pushed as one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetImmortalMaxGrade(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int star = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigImmortalgrade gen_ret = gen_to_be_invoked.GetImmortalMaxGrade( star );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Mirror of GetImmortalMaxGrade for the minimum grade; same argument slot and the same
		/// single pushed result.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetImmortalMinGrade(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int star = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigImmortalgrade gen_ret = gen_to_be_invoked.GetImmortalMinGrade( star );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Pushes the model's bool as a Lua boolean, so scripts get true or false rather than a C#
		/// object.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalHaveOneChange(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalHaveOneChange(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes immortalId from slot 2 and pushes the bool answer as one Lua boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalCanChange(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalCanChange( immortalId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same shape as IsImmortalCanChange: one int argument and one boolean result.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalTransMax(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalTransMax( immortalId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Void call with no arguments. Any effect it has lands in model state, such as the
		/// listFruitRewards field, that Lua can read through the getters below.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CheckGatherFruitRewards(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.CheckGatherFruitRewards(  );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes an integer attriKinds and pushes the returned C# string as a Lua string, returning
		/// one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetWishTreeAttri(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int attriKinds = LuaAPI.xlua_tointeger(L, 2);
                    
                        string gen_ret = gen_to_be_invoked.GetWishTreeAttri( attriKinds );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless check returning a Lua boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsMarryMainCanDo(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsMarryMainCanDo(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless check; the method name's spelling must be kept exactly, because Lua looks
		/// it up by this string.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalCanHandel(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalCanHandel(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// No arguments; one boolean result.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalCanBless(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalCanBless(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// No arguments; one boolean result pushed with lua_pushboolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalCanGetFruit(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalCanGetFruit(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// General box check; the Once and Daily variants below are separate model calls, and this
		/// wrapper does not combine their results.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsMarryBoxCanGet(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsMarryBoxCanGet(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Returns the model's bool for the once variant of the box check.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsMarryBoxCanGetOnce(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsMarryBoxCanGetOnce(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Returns the model's bool for the daily variant of the box check.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsMarryBoxCanGetDaily(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsMarryBoxCanGetDaily(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless; pushes one boolean for whether the lover box must be bought.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsNeedToBuyLoverBox(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsNeedToBuyLoverBox(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless; pushes one boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalCanUpgrade(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalCanUpgrade(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless; pushes one boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalCanBreak(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalCanBreak(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless boolean check. How the model compares against MAX_STAR is not visible
		/// here, but MAX_STAR can be changed from Lua through the class setter.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalMaxStar(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalMaxStar(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless; pushes one boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalMaxBreak(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalMaxBreak(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless aggregate check returning a Lua boolean. Lua gets one answer rather than
		/// the individual reward checks above.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AnyRewardGetable(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.AnyRewardGetable(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Overloaded like GetImmortalTransData. Three slots holding two numbers select
		/// (childTeachLevelId, teachChildId), and two slots holding one number select
		/// childTeachLevelId alone. Any other shape raises the invalid-arguments error.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetChildAdvanceBaseData(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Checked first, so model:GetChildAdvanceBaseData(3, 8) reaches the two-argument
                // form. model:GetChildAdvanceBaseData(3) has a height of 2 and skips to the next
                // test.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    int childTeachLevelId = LuaAPI.xlua_tointeger(L, 2);
                    int teachChildId = LuaAPI.xlua_tointeger(L, 3);
                    
                        ConfigImmortalchildadvance gen_ret = gen_to_be_invoked.GetChildAdvanceBaseData( childTeachLevelId, teachChildId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Only reached when the height is not 3 or the types did not match. Both tests
                // require real Lua numbers, not numeric strings.
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    int childTeachLevelId = LuaAPI.xlua_tointeger(L, 2);
                    
                        ConfigImmortalchildadvance gen_ret = gen_to_be_invoked.GetChildAdvanceBaseData( childTeachLevelId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Error for argument shapes neither overload accepts, including a call with no
            // arguments beyond the object.
            return LuaAPI.luaL_error(L, "invalid arguments to MarryMainModel.GetChildAdvanceBaseData!");
        }
        
		/// <summary>
		/// Slot 2 must hold an ImmortalChildTrans. A script usually obtains one from GetChildTrans
		/// and passes it back here; the result is pushed as a Lua boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsChildFullLevel(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    game_common.net_msg.ImmortalChildTrans child = (game_common.net_msg.ImmortalChildTrans)translator.GetObject(L, 2, typeof(game_common.net_msg.ImmortalChildTrans));
                    
                        bool gen_ret = gen_to_be_invoked.IsChildFullLevel( child );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same argument as IsChildFullLevel, an ImmortalChildTrans in slot 2, with the model's
		/// level-up answer returned as a boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CanChildLevelUp(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    game_common.net_msg.ImmortalChildTrans child = (game_common.net_msg.ImmortalChildTrans)translator.GetObject(L, 2, typeof(game_common.net_msg.ImmortalChildTrans));
                    
                        bool gen_ret = gen_to_be_invoked.CanChildLevelUp( child );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless variant that asks about children in general rather than about one passed
		/// in; pushes one boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HasChildCanLevelUp(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.HasChildCanLevelUp(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Looks up a child by integer id and pushes the ImmortalChildTrans result through the
		/// translator. That object can then be handed to IsChildFullLevel or CanChildLevelUp.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetChildTrans(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int childId = LuaAPI.xlua_tointeger(L, 2);
                    
                        game_common.net_msg.ImmortalChildTrans gen_ret = gen_to_be_invoked.GetChildTrans( childId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes a child id and pushes the returned List of ints through the translator as one
		/// value.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetChildOpenSkillList(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int childId = LuaAPI.xlua_tointeger(L, 2);
                    
                        System.Collections.Generic.List<int> gen_ret = gen_to_be_invoked.GetChildOpenSkillList( childId );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Overloaded by argument kind rather than by count alone. Two numbers (childId,
		/// skinActiveLevel) select one form; a single ConfigImmortalchildadvance object selects the
		/// other. Both return a Dictionary from int to int, pushed as one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTransChildAttriAddToPlayerList(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The numeric form needs both slots 2 and 3 to be Lua numbers. A call passing a
                // config object and a number has height 3 but fails the type test, and since the
                // height is not 2 it also misses the next branch.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    int childId = LuaAPI.xlua_tointeger(L, 2);
                    int skinActiveLevel = LuaAPI.xlua_tointeger(L, 3);
                    
                        System.Collections.Generic.Dictionary<int, int> gen_ret = gen_to_be_invoked.GetTransChildAttriAddToPlayerList( childId, skinActiveLevel );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Assignable checks that slot 2 can become a ConfigImmortalchildadvance before
                // converting it, so a number in slot 2 with height 2 is rejected here and reaches
                // the error below.
                if(gen_param_count == 2&& (translator.Assignable<ConfigImmortalchildadvance>(L, 2)))
                {
                    ConfigImmortalchildadvance childAdvance = (ConfigImmortalchildadvance)translator.GetObject(L, 2, typeof(ConfigImmortalchildadvance));
                    
                        System.Collections.Generic.Dictionary<int, int> gen_ret = gen_to_be_invoked.GetTransChildAttriAddToPlayerList( childAdvance );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Raised when the call matches neither the two-number form nor the single-config form.
            return LuaAPI.luaL_error(L, "invalid arguments to MarryMainModel.GetTransChildAttriAddToPlayerList!");
        }
        
		/// <summary>
		/// Converts slot 2 to a List of List of int through the translator, passes it to the model,
		/// and pushes the resulting Dictionary from int to int. How each inner list maps to a key
		/// and value is decided inside the model, not in this wrapper.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChangeListListIntToDict(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    System.Collections.Generic.List<System.Collections.Generic.List<int>> outList = (System.Collections.Generic.List<System.Collections.Generic.List<int>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.List<int>>));
                    
                        System.Collections.Generic.Dictionary<int, int> gen_ret = gen_to_be_invoked.ChangeListListIntToDict( outList );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Slot 2 must convert to a ConfigImmortalchild; the model's bool answer is pushed as a Lua
		/// boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsCanHuaXingChild(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    ConfigImmortalchild childConfig = (ConfigImmortalchild)translator.GetObject(L, 2, typeof(ConfigImmortalchild));
                    
                        bool gen_ret = gen_to_be_invoked.IsCanHuaXingChild( childConfig );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same ConfigImmortalchild argument as IsCanHuaXingChild, but the result is an int, pushed
		/// as a Lua integer.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChildActivationType(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    ConfigImmortalchild childConfig = (ConfigImmortalchild)translator.GetObject(L, 2, typeof(ConfigImmortalchild));
                    
                        int gen_ret = gen_to_be_invoked.ChildActivationType( childConfig );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Parameterless; pushes one boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_HasChildCanHuaXing(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                        bool gen_ret = gen_to_be_invoked.HasChildCanHuaXing(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes a child id and pushes the returned int level. That value fits the skinActiveLevel
		/// parameter of the numeric GetTransChildAttriAddToPlayerList form.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSkillActiveLevel(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int childId = LuaAPI.xlua_tointeger(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.GetSkillActiveLevel( childId );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes an immortalId and pushes the bool answer as a Lua boolean.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsImmortalChildActivation(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
            
            
                {
                    int immortalId = LuaAPI.xlua_tointeger(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.IsImmortalChildActivation( immortalId );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Getter for ImmortalData. It pushes the current field value through the translator on
        /// every read, so Lua sees whatever the model holds at that moment.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ImmortalData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                // The push sits inside the try, while the return of 1 sits after it. The error
                // path returns from the catch, so the final return is reached only after a
                // successful push.
                translator.Push(L, gen_to_be_invoked.ImmortalData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for ImmortalChildData; like ImmortalData it has no matching setter registered, so
        /// it is read-only from Lua through this wrapper.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ImmortalChildData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ImmortalChildData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for marryMainData. The matching setter below expects a MsgResponseMarryInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_marryMainData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.marryMainData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for marryBoxData. The matching setter expects a MsgResponseLoverBox.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_marryBoxData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.marryBoxData);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for listFruitRewards, the field that CheckGatherFruitRewards may affect inside
        /// the model.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_listFruitRewards(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.listFruitRewards);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for GiftList, pushed through the translator like the other collection fields.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_GiftList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GiftList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static getter: there is no receiver object, so it does not look up a translator, and it
        /// pushes MAX_STAR as a Lua integer straight from the class.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MAX_STAR(RealStatePtr L)
        {
		    try {
                LuaAPI.xlua_pushinteger(L, MarryMainModel.MAX_STAR);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// mateStarLvl is pushed with the unsigned-integer push, and its setter reads it back as a
        /// uint, so both directions use the same unsigned conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mateStarLvl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.mateStarLvl);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Unsigned getter for mateBreakLvl, paired with an unsigned setter below.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mateBreakLvl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.mateBreakLvl);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Replaces marryMainData with the value in slot 2, converted to MsgResponseMarryInfo.
        /// Returning 0 is the setter convention: nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_marryMainData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                // A value in slot 2 that cannot be cast to MsgResponseMarryInfo makes the cast
                // throw, and the catch turns that into a Lua error without changing the field.
                gen_to_be_invoked.marryMainData = (game_common.net_msg.MsgResponseMarryInfo)translator.GetObject(L, 2, typeof(game_common.net_msg.MsgResponseMarryInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces marryBoxData with slot 2 converted to MsgResponseLoverBox.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_marryBoxData(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.marryBoxData = (game_common.net_msg.MsgResponseLoverBox)translator.GetObject(L, 2, typeof(game_common.net_msg.MsgResponseLoverBox));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces listFruitRewards with slot 2 converted to a List of FruitItem; the assignment
        /// swaps the whole list rather than editing items in it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_listFruitRewards(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.listFruitRewards = (System.Collections.Generic.List<game_common.net_msg.FruitItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<game_common.net_msg.FruitItem>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces GiftList with slot 2 converted to a List of int.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_GiftList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GiftList = (System.Collections.Generic.List<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Static setter: with no object on the stack, the new value sits in slot 1. Instance
        /// setters read it from slot 2, after the object.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MAX_STAR(RealStatePtr L)
        {
		    try {
                
			    // Converted with xlua_tointeger and no type check, so the assigned Lua value is
			    // used as that conversion produces it. The new value is shared by every instance,
			    // as MAX_STAR is static.
			    MarryMainModel.MAX_STAR = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets mateStarLvl from slot 2 using the unsigned conversion that matches its getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mateStarLvl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.mateStarLvl = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets mateBreakLvl from slot 2 as a uint, the same way as mateStarLvl.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mateBreakLvl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MarryMainModel gen_to_be_invoked = (MarryMainModel)translator.FastGetCSObj(L, 1);
                // Assigns the field directly, so whatever value the uint conversion yields is
                // stored without any bounds check at this layer.
                gen_to_be_invoked.mateBreakLvl = LuaAPI.xlua_touint(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
