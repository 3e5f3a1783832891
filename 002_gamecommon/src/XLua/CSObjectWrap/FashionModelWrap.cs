/*
 * Exposes FashionModel to Lua through xLua. __Register fills the instance method, getter and
 * setter tables for the type, and a class table whose call is handled by __CreateInstance. Every
 * callback follows one pattern: it finds the ObjectTranslator bound to the Lua state, takes the
 * FashionModel receiver from stack slot 1, reads any arguments from slot 2 onward, calls the
 * matching member and pushes the result. Each callback returns the number of values it pushed. The
 * callbacks keep no state of their own; all state they read or write lives on the FashionModel
 * instance. Any C# exception is caught and raised as a Lua error whose message carries the
 * exception text, so Lua code can trap it with pcall.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
using System;
using System.Collections.Generic;
using XLua;
using System.Collections.Generic;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members: the registration routine and one native-callable callback per
    /// exposed member. Each callback takes the Lua state pointer and returns how many values it
    /// left on the Lua stack.
    /// </summary>
    public class FashionModelWrap
    {
        /// <summary>
        /// Installs the FashionModel bindings into the Lua state L. The object half
        /// (BeginObjectRegister to EndObjectRegister) fills the tables consulted when Lua indexes
        /// or assigns a field on an instance. The class half fills the table Lua treats as the type
        /// itself, and calling that table builds a new instance. Each quoted name is the exact key
        /// Lua code uses, so renaming a C# member without changing its string leaves Lua looking up
        /// the old key.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is looked up from the state pointer, so each Lua state resolves to
			// its own translator; every callback below repeats this lookup rather than caching it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The same Type object keys both the object and the class registration, so the two
			// halves describe one Lua-side type.
			System.Type type = typeof(FashionModel);
			// The trailing numbers match the registrations below: 0 metamethods, 56 methods, 31
			// getters and 15 setters. When a registration is added or removed, change the matching
			// count so the tables are sized for it.
			Utils.BeginObjectRegister(type, L, translator, 0, 56, 31, 15);
			
			
			// Methods go under METHOD_IDX, and Lua calls them with colon syntax. For example,
			// model:GetFashionItemInfoByFashionID(101) puts the instance in slot 1 and 101 in slot
			// 2, which is the layout every _m_ callback reads.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFashionItemInfoByFashionID", _m_GetFashionItemInfoByFashionID);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWeaponItemInfoByWeaponId", _m_GetWeaponItemInfoByWeaponId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWingItemInfoByWingId", _m_GetWingItemInfoByWingId);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRoleHeadBgItemInfoById", _m_GetRoleHeadBgItemInfoById);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChatBubbleItemInfoById", _m_GetChatBubbleItemInfoById);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHeadIconItemInfoById", _m_GetHeadIconItemInfoById);
			// The five reset entries, like Init above, take nothing past the receiver; their
			// callbacks push nothing and return 0.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetFashionDefaultSelectInfo", _m_ResetFashionDefaultSelectInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetFashionWingDefaultSelectInfo", _m_ResetFashionWingDefaultSelectInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetFashionRoleHeadBgDefaultSelectInfo", _m_ResetFashionRoleHeadBgDefaultSelectInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetFashionChatBubbleDefaultSelectInfo", _m_ResetFashionChatBubbleDefaultSelectInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetFashionHeadIconDefaultSelectInfo", _m_ResetFashionHeadIconDefaultSelectInfo);
			// The Check entries all answer with one Lua boolean. The first four also read an int
			// from slot 2, and the rest read nothing past the receiver.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckClothHasUnlock", _m_CheckClothHasUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckWeaponColorHasUnlock", _m_CheckWeaponColorHasUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckWingColorHasUnlock", _m_CheckWingColorHasUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckClothIsFirstUnlock", _m_CheckClothIsFirstUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckBeforeCurSelectClothHasNotUnlockCloth", _m_CheckBeforeCurSelectClothHasNotUnlockCloth);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasFashionCanUnlock", _m_CheckHasFashionCanUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasClothCanColoring", _m_CheckHasClothCanColoring);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasWeaponCanUnlock", _m_CheckHasWeaponCanUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasWaponFashionCanColoring", _m_CheckHasWaponFashionCanColoring);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasWingCanUnlock", _m_CheckHasWingCanUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasWingFashionCanColoring", _m_CheckHasWingFashionCanColoring);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasRoleHeadBgCanUnlock", _m_CheckHasRoleHeadBgCanUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasRoleHeadBgFashionCanUpgradeStar", _m_CheckHasRoleHeadBgFashionCanUpgradeStar);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasChatBubbleCanUnlock", _m_CheckHasChatBubbleCanUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasChatBubbleFashionCanUpgradeStar", _m_CheckHasChatBubbleFashionCanUpgradeStar);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasHeadIconCanUnlock", _m_CheckHasHeadIconCanUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckHasHeadIconFashionCanUpgradeStar", _m_CheckHasHeadIconFashionCanUpgradeStar);
			// Of this pair, one hands back a List<AttriInfo> through the translator and the other
			// a plain Lua string.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AllUnlockFashionAttriInfoList", _m_AllUnlockFashionAttriInfoList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AllUnlockFashionAttriInfoStr", _m_AllUnlockFashionAttriInfoStr);
			// Every MsgRequest callback returns 0 values to Lua. They differ only in what they
			// read: ids and positions as ints, three colour components as numbers, or a whole item
			// list.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUseFashion", _m_MsgRequestUseFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestClothesColorUnlock", _m_MsgRequestClothesColorUnlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUseWeaponFashion", _m_MsgRequestUseWeaponFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUnlockWeaponFashionColor", _m_MsgRequestUnlockWeaponFashionColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUseWingFashion", _m_MsgRequestUseWingFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUnlockWingFashionColor", _m_MsgRequestUnlockWingFashionColor);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUseRoleHeadBgFashion", _m_MsgRequestUseRoleHeadBgFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUnlockOrUpgradeRoleHeadBgFashion", _m_MsgRequestUnlockOrUpgradeRoleHeadBgFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUseChatBubbleFashion", _m_MsgRequestUseChatBubbleFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUnlockOrUpgradeChatBubbleFashion", _m_MsgRequestUnlockOrUpgradeChatBubbleFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUseHeadIconFashion", _m_MsgRequestUseHeadIconFashion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestUnlockOrUpgradeHeadIconFashion", _m_MsgRequestUnlockOrUpgradeHeadIconFashion);
			// The two colour-change entries are the only callbacks here that read floating-point
			// arguments; the HSV fields themselves are exposed read-only further down.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestHairColorChange", _m_MsgRequestHairColorChange);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestOrnamentColorChange", _m_MsgRequestOrnamentColorChange);
			// This is the only method whose argument is a C# collection rather than a number, so
			// it goes through translator.GetObject instead of an integer read.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "MsgRequestResolveItem", _m_MsgRequestResolveItem);
			// The six TransMax checks and IsTransFullLevel all answer with a boolean.
			// IsTransFullLevel alone takes two ints.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FashionItemTransMax", _m_FashionItemTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WeaponFashionItemTransMax", _m_WeaponFashionItemTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WingFashionItemTransMax", _m_WingFashionItemTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HeadIconFashionItemTransMax", _m_HeadIconFashionItemTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RoleHeadBgItemTransMax", _m_RoleHeadBgItemTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChatBubbleItemTransMax", _m_ChatBubbleItemTransMax);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsTransFullLevel", _m_IsTransFullLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FashionDissBoxItemInfoList", _m_FashionDissBoxItemInfoList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FashionNeedShowRedPoint", _m_FashionNeedShowRedPoint);
			// Takes no arguments and returns nothing to Lua, like the resets.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearOnChangeRole", _m_ClearOnChangeRole);
            
			
			// Getters go under GETTER_IDX and run when Lua reads a field, as in local id =
			// model.curUsingFashionId. Int fields are pushed as Lua integers and everything else
			// goes through translator.Push.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingFashionId", _g_get_curUsingFashionId);
			// hairColorHSV and ornamentColorHSV have no setter entry below, so Lua can read them
			// but cannot assign them through this binding.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "hairColorHSV", _g_get_hairColorHSV);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ornamentColorHSV", _g_get_ornamentColorHSV);
			// The five item-info lists are also getter-only; Lua receives the list object the
			// field holds and cannot replace the field itself.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "fashionItemInfoList", _g_get_fashionItemInfoList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "weaponItemInfoList", _g_get_weaponItemInfoList);
			// The curSelect...ItemInfo fields appear in both the getter and the setter tables, so
			// Lua can read and reassign the current selection for each category.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectWeaponItemInfo", _g_get_curSelectWeaponItemInfo);
			// The curUsing... ids are getter-only, so Lua can see them but cannot write them
			// through this binding.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingWeaponFashionId", _g_get_curUsingWeaponFashionId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingWeaponColorId", _g_get_curUsingWeaponColorId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "wingItemInfoList", _g_get_wingItemInfoList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectWingItemInfo", _g_get_curSelectWingItemInfo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingWingFashionId", _g_get_curUsingWingFashionId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingWingColorId", _g_get_curUsingWingColorId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "roleHeadBgItemInfoList", _g_get_roleHeadBgItemInfoList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectFashionRoleHeadBgItemInfo", _g_get_curSelectFashionRoleHeadBgItemInfo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingRoleHeadBgId", _g_get_curUsingRoleHeadBgId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "chatBubbleItemInfoList", _g_get_chatBubbleItemInfoList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectFashionChatBubbleItemInfo", _g_get_curSelectFashionChatBubbleItemInfo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingChatBubbleId", _g_get_curUsingChatBubbleId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "headIconItemInfoList", _g_get_headIconItemInfoList);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectFashionHeadIconItemInfo", _g_get_curSelectFashionHeadIconItemInfo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curUsingHeadIconId", _g_get_curUsingHeadIconId);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectFashionItemInfo", _g_get_curSelectFashionItemInfo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "fashionBoxItemInfo", _g_get_fashionBoxItemInfo);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectFashionDressDataCfg", _g_get_curSelectFashionDressDataCfg);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectWeaponFashionDressDataCfg", _g_get_curSelectWeaponFashionDressDataCfg);
			// The five ...OpenLv ints are readable here and writable through the setter table,
			// each as a plain Lua integer.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "weaponOpenLv", _g_get_weaponOpenLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "curSelectWingFashionDressDataCfg", _g_get_curSelectWingFashionDressDataCfg);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "wingOpenLv", _g_get_wingOpenLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "roleHeadBgOpenLv", _g_get_roleHeadBgOpenLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "fashionChatBubbleOpenLv", _g_get_fashionChatBubbleOpenLv);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "fashionHeadIconOpenLv", _g_get_fashionHeadIconOpenLv);
			
			// Setters go under SETTER_IDX and run on an assignment such as model.weaponOpenLv =
			// 30. Only the 15 names listed here can be written from Lua; the read-only getters
			// above have no entry.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectWeaponItemInfo", _s_set_curSelectWeaponItemInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectWingItemInfo", _s_set_curSelectWingItemInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectFashionRoleHeadBgItemInfo", _s_set_curSelectFashionRoleHeadBgItemInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectFashionChatBubbleItemInfo", _s_set_curSelectFashionChatBubbleItemInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectFashionHeadIconItemInfo", _s_set_curSelectFashionHeadIconItemInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectFashionItemInfo", _s_set_curSelectFashionItemInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "fashionBoxItemInfo", _s_set_fashionBoxItemInfo);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectFashionDressDataCfg", _s_set_curSelectFashionDressDataCfg);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectWeaponFashionDressDataCfg", _s_set_curSelectWeaponFashionDressDataCfg);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "weaponOpenLv", _s_set_weaponOpenLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "curSelectWingFashionDressDataCfg", _s_set_curSelectWingFashionDressDataCfg);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "wingOpenLv", _s_set_wingOpenLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "roleHeadBgOpenLv", _s_set_roleHeadBgOpenLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "fashionChatBubbleOpenLv", _s_set_fashionChatBubbleOpenLv);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "fashionHeadIconOpenLv", _s_set_fashionHeadIconOpenLv);
            
			// The null arguments supply no custom index or newindex handlers, so instance lookups
			// rely only on the tables filled above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its call handler. The two zeros mean no
		    // static getters and no static setters are registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			// Completes the class table begun on the line above; the Begin and End calls must be
			// paired in this order.
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// Runs when Lua calls the FashionModel class table. The class table itself occupies slot
		/// 1, so a top of 1 means no arguments were passed and the parameterless constructor is
		/// used. With one argument, as in FashionModel(5), the top is 2, no branch matches, and
		/// control falls to the "invalid arguments" error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					FashionModel __cl_gen_ret = new FashionModel();
					// Pushing through the translator gives Lua a handle to the new C# object; the
					// return value 1 reports that single result.
					translator.Push(L, __cl_gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception __gen_e) {
				// Concatenating the exception calls Exception.ToString, so the Lua error message
				// contains the exception type, message and stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
			
            // Reached only when the argument count did not match. This path raises a Lua error
            // rather than returning nil, so the caller never receives a half-made object.
            return LuaAPI.luaL_error(L, "invalid arguments to FashionModel constructor!");
            
        }
        
        
        /// <summary>
        /// Forwards model:Init() to the instance. No slot past 1 is read, so any extra Lua
        /// arguments are ignored without complaint.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    // FastGetCSObj resolves slot 1 to its C# object. If that object is not a
			    // FashionModel the cast throws; if it is null the call below throws. Both cases
			    // end in the catch.
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.Init(  );

                    
                    // Zero results, so the Lua call evaluates to nothing.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // The same catch shape appears in every callback: the exception text becomes a Lua
                // error instead of escaping into native code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a fashion id from slot 2 and pushes whatever FashionItemInfo the instance returns
        /// for it. For model:GetFashionItemInfoByFashionID(101), slot 2 holds 101.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetFashionItemInfoByFashionID(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        // xlua_tointeger does not validate its input: a value Lua cannot convert to an
			        // integer reads as 0 instead of raising.
			        int _fashionID = LuaAPI.xlua_tointeger(L, 2);
                    FashionItemInfo gen_ret = gen_to_be_invoked.GetFashionItemInfoByFashionID( _fashionID );
                    // The returned object goes through translator.Push, so Lua receives it as a C#
                    // object handle rather than a table copy.
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Same flow as the fashion lookup, but the slot 2 integer is a weapon id and the pushed
        /// object is a WeaponItemInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetWeaponItemInfoByWeaponId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        // A missing second argument also reads as 0 here, so
			        // model:GetWeaponItemInfoByWeaponId() queries id 0 instead of failing.
			        int _weaponId = LuaAPI.xlua_tointeger(L, 2);
                    WeaponItemInfo gen_ret = gen_to_be_invoked.GetWeaponItemInfoByWeaponId( _weaponId );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a wing id from slot 2 and pushes the WingItemInfo returned for it, giving Lua one
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetWingItemInfoByWingId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _wingId = LuaAPI.xlua_tointeger(L, 2);
                    WingItemInfo gen_ret = gen_to_be_invoked.GetWingItemInfoByWingId( _wingId );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads an id from slot 2 and pushes the RoleHeadBgItemInfo the instance returns. The
        /// argument and result shape match the other item-info lookups above.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetRoleHeadBgItemInfoById(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    RoleHeadBgItemInfo gen_ret = gen_to_be_invoked.GetRoleHeadBgItemInfoById( _id );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads an id from slot 2 and pushes the ChatBubbleItemInfo returned for it through the
        /// translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetChatBubbleItemInfoById(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    ChatBubbleItemInfo gen_ret = gen_to_be_invoked.GetChatBubbleItemInfoById( _id );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads an id from slot 2 and pushes the HeadIconItemInfo returned for it. This is the
        /// last of the six id-to-info lookups, all of which return exactly one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetHeadIconItemInfoById(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    HeadIconItemInfo gen_ret = gen_to_be_invoked.GetHeadIconItemInfoById( _id );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Calls the reset on the receiver with no arguments. Nothing is pushed, so Lua sees any
        /// effect only through later reads of the instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetFashionDefaultSelectInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.ResetFashionDefaultSelectInfo(  );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free and result-free like the other resets; the receiver in slot 1 is the only
        /// thing read from the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetFashionWingDefaultSelectInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.ResetFashionWingDefaultSelectInfo(  );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Another argument-free reset. Any effect shows up only through later reads of the
        /// instance, because the callback returns 0 values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetFashionRoleHeadBgDefaultSelectInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.ResetFashionRoleHeadBgDefaultSelectInfo(  );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reset with no inputs and no outputs; extra Lua arguments are ignored because only slot 1
        /// is read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetFashionChatBubbleDefaultSelectInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.ResetFashionChatBubbleDefaultSelectInfo(  );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Last of the five resets. The callback shape is identical to the other four: fetch the
        /// receiver, call, return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ResetFashionHeadIconDefaultSelectInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.ResetFashionHeadIconDefaultSelectInfo(  );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a fashion id from slot 2 and returns the instance's answer as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckClothHasUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _fashionID = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.CheckClothHasUnlock( _fashionID );
                    // lua_pushboolean always pushes true or false, never nil, so Lua can test the
                    // result directly.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a colour id from slot 2 and pushes the weapon-colour answer as one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckWeaponColorHasUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _colorId = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.CheckWeaponColorHasUnlock( _colorId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Same as the weapon-colour check, but the slot 2 colour id is checked against wing
        /// colours; one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckWingColorHasUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _colorId = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.CheckWingColorHasUnlock( _colorId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a fashion id from slot 2 and returns one boolean. A non-numeric id reads as 0 and
        /// is checked like any other id.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckClothIsFirstUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _fashionID = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.CheckClothIsFirstUnlock( _fashionID );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes nothing past the receiver, so the boolean depends only on the instance's state,
        /// such as its current cloth selection.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckBeforeCurSelectClothHasNotUnlockCloth(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckBeforeCurSelectClothHasNotUnlockCloth(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check; the single boolean comes straight from the instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasFashionCanUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasFashionCanUnlock(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check returning one boolean. Only the receiver slot is read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasClothCanColoring(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasClothCanColoring(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Pushes the instance's boolean answer for weapons. No argument is read beyond slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasWeaponCanUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasWeaponCanUnlock(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The Lua key repeats the C# spelling "Wapon", so Lua code must use that exact spelling to
        /// reach this callback. The result is one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasWaponFashionCanColoring(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasWaponFashionCanColoring(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for wings; one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasWingCanUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasWingCanUnlock(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for wing colouring; one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasWingFashionCanColoring(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasWingFashionCanColoring(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for role head backgrounds; one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasRoleHeadBgCanUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasRoleHeadBgCanUnlock(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for role head background star upgrades; the answer is pushed as a
        /// Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasRoleHeadBgFashionCanUpgradeStar(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasRoleHeadBgFashionCanUpgradeStar(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for chat bubbles; one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasChatBubbleCanUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasChatBubbleCanUnlock(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for chat bubble star upgrades; one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasChatBubbleFashionCanUpgradeStar(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasChatBubbleFashionCanUpgradeStar(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for head icons; one boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasHeadIconCanUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasHeadIconCanUnlock(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Argument-free check for head icon star upgrades, the last of the Check callbacks; one
        /// boolean is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckHasHeadIconFashionCanUpgradeStar(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.CheckHasHeadIconFashionCanUpgradeStar(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Pushes the List&lt;AttriInfo&gt; returned by the instance as a single C# object handle.
        /// Lua indexes and iterates it through the translator rather than as a native Lua table.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AllUnlockFashionAttriInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    System.Collections.Generic.List<AttriInfo> gen_ret = gen_to_be_invoked.AllUnlockFashionAttriInfoList(  );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Pushes the string returned by the instance as one Lua string value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AllUnlockFashionAttriInfoStr(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    string gen_ret = gen_to_be_invoked.AllUnlockFashionAttriInfoStr(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads the fashion id from slot 2 and the position from slot 3, in that order. For
        /// example, model:MsgRequestUseFashion(101, 2) passes fashionID 101 and pos 2. Both are
        /// plain integers, so swapped arguments are not detected here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUseFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _fashionID = LuaAPI.xlua_tointeger(L, 2);
			        int _pos = LuaAPI.xlua_tointeger(L, 3);
                    // The call's outcome is not returned to Lua; the callback always reports 0
                    // results when it gets past this line.
                    gen_to_be_invoked.MsgRequestUseFashion( _fashionID, _pos );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads one fashion id from slot 2 and forwards it; nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestClothesColorUnlock(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _fashionID = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestClothesColorUnlock( _fashionID );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads the weapon id from slot 2 and the position from slot 3, mirroring the fashion
        /// version, and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUseWeaponFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _weaponId = LuaAPI.xlua_tointeger(L, 2);
			        int _pos = LuaAPI.xlua_tointeger(L, 3);
                    gen_to_be_invoked.MsgRequestUseWeaponFashion( _weaponId, _pos );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a weapon id from slot 2 and forwards it; the callback pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUnlockWeaponFashionColor(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _weaponId = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUnlockWeaponFashionColor( _weaponId );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads the wing id from slot 2 and the position from slot 3. A missing position reads as
        /// 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUseWingFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _wingId = LuaAPI.xlua_tointeger(L, 2);
			        int _pos = LuaAPI.xlua_tointeger(L, 3);
                    gen_to_be_invoked.MsgRequestUseWingFashion( _wingId, _pos );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a wing id from slot 2 and forwards it; nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUnlockWingFashionColor(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _wingId = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUnlockWingFashionColor( _wingId );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads one id from slot 2. Unlike the weapon and wing versions, no position argument is
        /// read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUseRoleHeadBgFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUseRoleHeadBgFashion( _id );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads one id from slot 2 and forwards it; Lua receives no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUnlockOrUpgradeRoleHeadBgFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUnlockOrUpgradeRoleHeadBgFashion( _id );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a single id from slot 2, with no position argument, and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUseChatBubbleFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUseChatBubbleFashion( _id );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads one id from slot 2 and forwards it; the callback returns 0 values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUnlockOrUpgradeChatBubbleFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUnlockOrUpgradeChatBubbleFashion( _id );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a single id from slot 2, with no position argument, and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUseHeadIconFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUseHeadIconFashion( _id );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads one id from slot 2 and forwards it; no result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestUnlockOrUpgradeHeadIconFashion(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.MsgRequestUnlockOrUpgradeHeadIconFashion( _id );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads h, s and v from slots 2 to 4, in that order, as Lua numbers and forwards them.
        /// Nothing is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestHairColorChange(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        // lua_tonumber yields a double that is narrowed to float, so 0.123456789
			        // arrives as roughly 0.12345679; a missing component reads as 0.
			        float _h = (float)LuaAPI.lua_tonumber(L, 2);
			        float _s = (float)LuaAPI.lua_tonumber(L, 3);
			        float _v = (float)LuaAPI.lua_tonumber(L, 4);
                    gen_to_be_invoked.MsgRequestHairColorChange( _h, _s, _v );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Same three-number layout as the hair colour request: h in slot 2, s in slot 3, v in slot
        /// 4, each narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestOrnamentColorChange(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        float _h = (float)LuaAPI.lua_tonumber(L, 2);
			        float _s = (float)LuaAPI.lua_tonumber(L, 3);
			        float _v = (float)LuaAPI.lua_tonumber(L, 4);
                    gen_to_be_invoked.MsgRequestOrnamentColorChange( _h, _s, _v );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes a list of ItemInfo from slot 2 and forwards it; nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_MsgRequestResolveItem(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        // GetObject converts slot 2 toward List<ItemInfo>; if the value it yields is
			        // some other type, the explicit cast throws and the catch reports it to Lua.
			        System.Collections.Generic.List<ItemInfo> _itemList = (System.Collections.Generic.List<ItemInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<ItemInfo>));
                    gen_to_be_invoked.MsgRequestResolveItem( _itemList );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a fashion id from slot 2 and returns the instance's answer as one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FashionItemTransMax(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _fashionID = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.FashionItemTransMax( _fashionID );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a weapon id from slot 2 and returns one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WeaponFashionItemTransMax(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _weaponId = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.WeaponFashionItemTransMax( _weaponId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a wing id from slot 2 and returns one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WingFashionItemTransMax(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _wingId = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.WingFashionItemTransMax( _wingId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a head icon id from slot 2 and pushes the boolean answer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HeadIconFashionItemTransMax(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.HeadIconFashionItemTransMax( _id );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a role head background id from slot 2 and pushes the boolean answer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RoleHeadBgItemTransMax(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.RoleHeadBgItemTransMax( _id );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads a chat bubble id from slot 2 and pushes the boolean answer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ChatBubbleItemTransMax(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _id = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_ret = gen_to_be_invoked.ChatBubbleItemTransMax( _id );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Reads the clothes id from slot 2 and the transition id from slot 3, in that order. For
        /// example, model:IsTransFullLevel(101, 3) checks clothes 101 with transition 3 and returns
        /// one boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsTransFullLevel(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
			        int _clothesId = LuaAPI.xlua_tointeger(L, 2);
			        int _transitionId = LuaAPI.xlua_tointeger(L, 3);
                    bool gen_ret = gen_to_be_invoked.IsTransFullLevel( _clothesId, _transitionId );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Pushes the List&lt;ItemInfo&gt; returned by the instance as a single C# object handle.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FashionDissBoxItemInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    System.Collections.Generic.List<ItemInfo> gen_ret = gen_to_be_invoked.FashionDissBoxItemInfoList(  );
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Takes no arguments and pushes one boolean from the instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FashionNeedShowRedPoint(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    bool gen_ret = gen_to_be_invoked.FashionNeedShowRedPoint(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Calls ClearOnChangeRole with no arguments and returns nothing. Any state it clears is
        /// seen by Lua only on later reads.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearOnChangeRole(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.ClearOnChangeRole(  );

                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Getter for curUsingFashionId. The int is pushed as a Lua integer, so Lua sees a whole
        /// number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingFashionId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingFashionId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This return sits after the try, so it runs only when the push succeeded; the failure
            // path has already returned through luaL_error.
            return 1;
        }
        
        /// <summary>
        /// Getter for hairColorHSV. The value goes through translator.Push, so its Lua form depends
        /// on how the translator maps the field's type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_hairColorHSV(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.hairColorHSV);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for ornamentColorHSV, read and pushed exactly like the hair colour.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_ornamentColorHSV(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.ornamentColorHSV);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter for fashionItemInfoList. Lua receives a handle to the list object the field
        /// currently holds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_fashionItemInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.fashionItemInfoList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the weaponItemInfoList field through the translator as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_weaponItemInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.weaponItemInfoList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current weapon selection. Its setter counterpart is
        /// _s_set_curSelectWeaponItemInfo further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectWeaponItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectWeaponItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curUsingWeaponFashionId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingWeaponFashionId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingWeaponFashionId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curUsingWeaponColorId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingWeaponColorId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingWeaponColorId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the wingItemInfoList field through the translator as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_wingItemInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.wingItemInfoList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current wing selection; Lua can also assign it through
        /// _s_set_curSelectWingItemInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectWingItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectWingItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curUsingWingFashionId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingWingFashionId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingWingFashionId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curUsingWingColorId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingWingColorId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingWingColorId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the roleHeadBgItemInfoList field as one translator value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_roleHeadBgItemInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.roleHeadBgItemInfoList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current role head background selection, which also has a setter below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectFashionRoleHeadBgItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectFashionRoleHeadBgItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curUsingRoleHeadBgId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingRoleHeadBgId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingRoleHeadBgId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the chatBubbleItemInfoList field as one translator value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_chatBubbleItemInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.chatBubbleItemInfoList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current chat bubble selection, which also has a setter below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectFashionChatBubbleItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectFashionChatBubbleItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curUsingChatBubbleId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingChatBubbleId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingChatBubbleId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the headIconItemInfoList field as one translator value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_headIconItemInfoList(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.headIconItemInfoList);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current head icon selection, which also has a setter below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectFashionHeadIconItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectFashionHeadIconItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes curUsingHeadIconId as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curUsingHeadIconId(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.curUsingHeadIconId);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current fashion item selection through the translator; it is writable through
        /// _s_set_curSelectFashionItemInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectFashionItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectFashionItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the fashionBoxItemInfo field through the translator; it has a matching setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_fashionBoxItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.fashionBoxItemInfo);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the selected fashion dress config object; its setter expects a
        /// ConfigFashiondressdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectFashionDressDataCfg(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectFashionDressDataCfg);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the selected weapon dress config object; its setter expects a
        /// ConfigFashionweapondata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectWeaponFashionDressDataCfg(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectWeaponFashionDressDataCfg);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes weaponOpenLv as a Lua integer. Lua can also overwrite this field through
        /// _s_set_weaponOpenLv.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_weaponOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.weaponOpenLv);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the selected wing dress config object; its setter expects a
        /// ConfigFashionwingdata.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_curSelectWingFashionDressDataCfg(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curSelectWingFashionDressDataCfg);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes wingOpenLv as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_wingOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.wingOpenLv);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes roleHeadBgOpenLv as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_roleHeadBgOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.roleHeadBgOpenLv);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes fashionChatBubbleOpenLv as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_fashionChatBubbleOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.fashionChatBubbleOpenLv);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes fashionHeadIconOpenLv as a Lua integer. This is the last getter; each getter
        /// returns exactly one value on success.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_fashionHeadIconOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.fashionHeadIconOpenLv);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        /// <summary>
        /// Runs on model.curSelectWeaponItemInfo = v. Slot 1 is the instance and slot 2 is the
        /// right-hand side.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectWeaponItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward WeaponItemInfo; if it yields another type the
                // cast throws and the field keeps its old value.
                gen_to_be_invoked.curSelectWeaponItemInfo = (WeaponItemInfo)translator.GetObject(L, 2, typeof(WeaponItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Assignment produces no Lua value, so every setter returns 0.
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to WingItemInfo, to the instance's wing selection.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectWingItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectWingItemInfo = (WingItemInfo)translator.GetObject(L, 2, typeof(WingItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to RoleHeadBgItemInfo, to the role head background selection.
        /// A wrong type raises a Lua error through the catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectFashionRoleHeadBgItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectFashionRoleHeadBgItemInfo = (RoleHeadBgItemInfo)translator.GetObject(L, 2, typeof(RoleHeadBgItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to ChatBubbleItemInfo, to the chat bubble selection.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectFashionChatBubbleItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectFashionChatBubbleItemInfo = (ChatBubbleItemInfo)translator.GetObject(L, 2, typeof(ChatBubbleItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to HeadIconItemInfo, to the head icon selection.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectFashionHeadIconItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectFashionHeadIconItemInfo = (HeadIconItemInfo)translator.GetObject(L, 2, typeof(HeadIconItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to FashionItemInfo, to the current fashion selection. This is
        /// the field read back by _g_get_curSelectFashionItemInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectFashionItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectFashionItemInfo = (FashionItemInfo)translator.GetObject(L, 2, typeof(FashionItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to FashionBoxItemInfo, to fashionBoxItemInfo.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_fashionBoxItemInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.fashionBoxItemInfo = (FashionBoxItemInfo)translator.GetObject(L, 2, typeof(FashionBoxItemInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2 to curSelectFashionDressDataCfg. The value must convert to
        /// ConfigFashiondressdata, or the cast fails and the error goes back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectFashionDressDataCfg(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectFashionDressDataCfg = (ConfigFashiondressdata)translator.GetObject(L, 2, typeof(ConfigFashiondressdata));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to ConfigFashionweapondata, to the selected weapon dress
        /// config.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectWeaponFashionDressDataCfg(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectWeaponFashionDressDataCfg = (ConfigFashionweapondata)translator.GetObject(L, 2, typeof(ConfigFashionweapondata));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores slot 2 in weaponOpenLv as an int. A value Lua cannot convert to an integer is
        /// stored as 0 with no error, so model.weaponOpenLv = "x" silently sets 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_weaponOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.weaponOpenLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns slot 2, converted to ConfigFashionwingdata, to the selected wing dress config.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_curSelectWingFashionDressDataCfg(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.curSelectWingFashionDressDataCfg = (ConfigFashionwingdata)translator.GetObject(L, 2, typeof(ConfigFashionwingdata));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores slot 2 in wingOpenLv through xlua_tointeger, so a non-numeric value becomes 0
        /// rather than raising.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_wingOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.wingOpenLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores slot 2 in roleHeadBgOpenLv. The integer conversion does not range-check, so Lua
        /// is free to write negative levels.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_roleHeadBgOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.roleHeadBgOpenLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores slot 2 in fashionChatBubbleOpenLv as an int; a non-numeric value becomes 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_fashionChatBubbleOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.fashionChatBubbleOpenLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores slot 2 in fashionHeadIconOpenLv as an int. This is the last setter; like the
        /// others it pushes nothing and returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_fashionHeadIconOpenLv(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    FashionModel gen_to_be_invoked = (FashionModel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.fashionHeadIconOpenLv = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
