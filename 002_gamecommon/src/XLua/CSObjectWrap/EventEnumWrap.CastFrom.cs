/*
 * Converts one Lua argument into an EventEnum value and pushes it back to Lua, so Lua can cast
 * either a number or a member name to this enum. Lua calls the static callback with its state L.
 * The callback looks up the ObjectTranslator bound to that state and checks the type of argument
 * 1, then takes one of three paths. A number is cast straight to EventEnum. A string is compared
 * against a long chain of member names until one matches. Anything else, or a string no branch
 * lists, raises a Lua error. Each successful path pushes one value and falls through to the shared
 * return of 1.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using UnityEngine;
    using XLua;
    
    public partial class EventEnumWrap 
    {
        /// <summary>
        /// The attribute marks this static method as one native Lua code can call through a
        /// lua_CSFunction pointer. Ahead-of-time compiled builds need it to generate that native
        /// entry point, so removing it can break the binding there even when editor runs still
        /// work.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Each Lua state has its own translator, so it is looked up from L on every call
            // rather than kept in a field. PushEventEnum on this translator is the only way the
            // method places its result on L's stack.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only stack index 1 is read, and any further arguments are ignored. If Lua calls with
            // no argument, lua_type reports LUA_TNONE. That matches neither branch below and ends
            // in the type error at the bottom of the method.
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
            // Numbers and strings are told apart by Lua type, not by content. The Lua string "3"
            // is LUA_TSTRING, so it goes through name matching and fails there with the invalid
            // string error. The number 3 takes this branch.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without a range check, because a C# enum cast accepts any
                // value of the underlying type. A number that names no member is still pushed as
                // an EventEnum. This path depends on the enum's numeric values, while the string
                // path depends only on member names. Changing those values therefore changes what
                // Lua numbers mean, but not what Lua names mean.
                translator.PushEventEnum(L, (EventEnum)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // xlua_is_eq_str tests the string at index 1 for equality with the given text, so
                // a match needs the whole text, letter for letter and in the same case. Each
                // failed test falls through to the next else if. A lookup therefore costs one
                // comparison per name tested before the match, and if a name were listed twice
                // only its earlier branch could ever run.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    // "None" is the first name tested, so it costs a single comparison. In each
                    // branch the tested string is the name of the member pushed, so Lua code uses
                    // the C# member names unchanged.
                    translator.PushEventEnum(L, EventEnum.None);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSocketDisconnected"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSocketDisconnected);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnServerClose"))
                {
                    translator.PushEventEnum(L, EventEnum.OnServerClose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onResponseLogin"))
                {
                    translator.PushEventEnum(L, EventEnum.onResponseLogin);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onResponseCreateRoleSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.onResponseCreateRoleSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCreateSameName"))
                {
                    translator.PushEventEnum(L, EventEnum.onCreateSameName);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "loadLevel"))
                {
                    translator.PushEventEnum(L, EventEnum.loadLevel);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "loadLevelAsync"))
                {
                    translator.PushEventEnum(L, EventEnum.loadLevelAsync);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onLoadingSceneAsset"))
                {
                    translator.PushEventEnum(L, EventEnum.onLoadingSceneAsset);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onInstantiateScene"))
                {
                    translator.PushEventEnum(L, EventEnum.onInstantiateScene);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSceneLoaded"))
                {
                    // Letter case is part of the match. "onSceneLoaded" with a lower-case o
                    // reaches this push, while "OnSceneLoaded" passes every test and ends in the
                    // invalid string error.
                    translator.PushEventEnum(L, EventEnum.onSceneLoaded);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onLoadedHideWndLoading"))
                {
                    translator.PushEventEnum(L, EventEnum.onLoadedHideWndLoading);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onJoystickChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onJoystickChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAttckTrigger"))
                {
                    translator.PushEventEnum(L, EventEnum.onAttckTrigger);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onEditModeAttackTrigger"))
                {
                    translator.PushEventEnum(L, EventEnum.onEditModeAttackTrigger);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "releaseSkill"))
                {
                    // Names in this chain start with either case, as here and in neighbours such
                    // as "onPlayerMove" and "OnMouseUp", so Lua callers must copy each name
                    // exactly rather than follow one casing rule.
                    translator.PushEventEnum(L, EventEnum.releaseSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgMapUrl"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgMapUrl);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onPlayerMove"))
                {
                    translator.PushEventEnum(L, EventEnum.onPlayerMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRoleBaseMove"))
                {
                    translator.PushEventEnum(L, EventEnum.onRoleBaseMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onPlayerUseSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onPlayerUseSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onPlayerHurt"))
                {
                    translator.PushEventEnum(L, EventEnum.onPlayerHurt);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onPlayerHurtSingle"))
                {
                    translator.PushEventEnum(L, EventEnum.onPlayerHurtSingle);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "addPreloadAsset"))
                {
                    translator.PushEventEnum(L, EventEnum.addPreloadAsset);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWndLoadingShow"))
                {
                    translator.PushEventEnum(L, EventEnum.onWndLoadingShow);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWndLoadingHide"))
                {
                    translator.PushEventEnum(L, EventEnum.onWndLoadingHide);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAllAssetsPreLoaded"))
                {
                    translator.PushEventEnum(L, EventEnum.onAllAssetsPreLoaded);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onLoadingProgressUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onLoadingProgressUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "bagUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.bagUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnResponseSelfPlayerData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnResponseSelfPlayerData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPushChatResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPushChatResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPushSystemResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPushSystemResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUpdateCampSkillData"))
                {
                    translator.PushEventEnum(L, EventEnum.onUpdateCampSkillData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSkillLevelInfoChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onSkillLevelInfoChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowSkillUpgradeEff"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowSkillUpgradeEff);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNeedUpgradeSoulSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNeedUpgradeSoulSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateSkillTypeResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateSkillTypeResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AfterMainCameraUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.AfterMainCameraUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStoryInputClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStoryInputClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChatSendItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChatSendItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChatSendChat"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChatSendChat);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChatSendEmotion"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChatSendEmotion);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChatSendDisplayTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChatSendDisplayTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SyncPlayerAdd"))
                {
                    translator.PushEventEnum(L, EventEnum.SyncPlayerAdd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SyncObjAdd"))
                {
                    translator.PushEventEnum(L, EventEnum.SyncObjAdd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SyncPlayerRun"))
                {
                    translator.PushEventEnum(L, EventEnum.SyncPlayerRun);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "selfPlayerCreated"))
                {
                    translator.PushEventEnum(L, EventEnum.selfPlayerCreated);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "addSyncObj"))
                {
                    translator.PushEventEnum(L, EventEnum.addSyncObj);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "removeSyncObj"))
                {
                    translator.PushEventEnum(L, EventEnum.removeSyncObj);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "syncSelfAdd"))
                {
                    translator.PushEventEnum(L, EventEnum.syncSelfAdd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SyncObjDel"))
                {
                    translator.PushEventEnum(L, EventEnum.SyncObjDel);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSkillDataInit"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSkillDataInit);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPersonTeamStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPersonTeamStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfTeamInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfTeamInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfTeamMemberUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfTeamMemberUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnApplyListInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnApplyListInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeInivitedToTeam"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeInivitedToTeam);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMatchingTeamListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMatchingTeamListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWaitingTeamInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWaitingTeamInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTeamTargetInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTeamTargetInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTeamApplyListAdd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTeamApplyListAdd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTeamExpRateUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTeamExpRateUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowLeaderIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowLeaderIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMatchListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMatchListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddFollowRole"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddFollowRole);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveFollowRole"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveFollowRole);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SeasonRankListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.SeasonRankListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskDetailInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskDetailInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSceneInited"))
                {
                    translator.PushEventEnum(L, EventEnum.onSceneInited);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSceneDispose"))
                {
                    translator.PushEventEnum(L, EventEnum.onSceneDispose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "afterSceneDispose"))
                {
                    translator.PushEventEnum(L, EventEnum.afterSceneDispose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SynSkillCdUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.SynSkillCdUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMouseClickDown"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMouseClickDown);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMouseUp"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMouseUp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAnyKeyDown"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAnyKeyDown);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDownArrow"))
                {
                    // "OnDownArrow" and the later "OnDown" are separate branches. Whole-string
                    // equality means "OnDown" never stops here, and "OnDownArrow" never reaches
                    // the later branch.
                    translator.PushEventEnum(L, EventEnum.OnDownArrow);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpArrow"))
                {
                    // The same holds for "OnUpArrow" and the later "OnUp": neither string can
                    // match the other's branch, whatever their order in the chain.
                    translator.PushEventEnum(L, EventEnum.OnUpArrow);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEnter"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEnter);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSkillKeyDown"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSkillKeyDown);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSkillKeyUp"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSkillKeyUp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnKeySpaceDown"))
                {
                    translator.PushEventEnum(L, EventEnum.OnKeySpaceDown);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFloorClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFloorClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPlayerClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPlayerClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPlayerBodyClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPlayerBodyClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNpcClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNpcClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMonsterClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMonsterClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFurnitureClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFurnitureClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRankInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRankInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "DoTask"))
                {
                    translator.PushEventEnum(L, EventEnum.DoTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AutoTaskStart"))
                {
                    translator.PushEventEnum(L, EventEnum.AutoTaskStart);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "GoNextDeploy"))
                {
                    translator.PushEventEnum(L, EventEnum.GoNextDeploy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "GoNextFinishDeply"))
                {
                    translator.PushEventEnum(L, EventEnum.GoNextFinishDeply);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskModelInited"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskModelInited);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskItemInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskItemInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskItemInfoAdd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskItemInfoAdd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnClientFinishTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnClientFinishTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskItemFinish"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskItemFinish);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskSubmitFinish"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskSubmitFinish);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskItemInfoRemove"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskItemInfoRemove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskRingUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskRingUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskAttMonsterUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskAttMonsterUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddedTaskToPanelDone"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddedTaskToPanelDone);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEquipRefreshed"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEquipRefreshed);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnConfirmEquipRefresh"))
                {
                    translator.PushEventEnum(L, EventEnum.OnConfirmEquipRefresh);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEquipStrengthSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEquipStrengthSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWndBgShow"))
                {
                    translator.PushEventEnum(L, EventEnum.onWndBgShow);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWndBgHide"))
                {
                    translator.PushEventEnum(L, EventEnum.onWndBgHide);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInitedFriendInfoList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInitedFriendInfoList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRecommendFriendInfoRecived"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRecommendFriendInfoRecived);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddFriendSucess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddFriendSucess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateFriend"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateFriend);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateFriendInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateFriendInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveFriendSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveFriendSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInitedBlackList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInitedBlackList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddBlackListSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddBlackListSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveBlackListSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveBlackListSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSearchPlayer"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSearchPlayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRecentlyConnectFriendOnlineState"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRecentlyConnectFriendOnlineState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPushPrivateChatMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPushPrivateChatMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDisplayPrivateChatMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDisplayPrivateChatMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPrivateChatInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPrivateChatInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReciveGift"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReciveGift);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLookedRecivedGift"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLookedRecivedGift);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCheckIsFriend"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCheckIsFriend);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSendGiftResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSendGiftResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSendItemResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSendItemResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPushOfflineChatInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPushOfflineChatInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateFriendIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateFriendIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLookPrivateChatMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLookPrivateChatMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSendMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSendMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReadAllMessager"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReadAllMessager);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAllServerPlayGiftEffect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAllServerPlayGiftEffect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReciveNewKillEnemy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReciveNewKillEnemy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddEnemy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddEnemy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveEnemy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveEnemy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEnemyDataInited"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEnemyDataInited);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInitMailList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInitMailList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddMailSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddMailSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateMailView"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateMailView);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveMail"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveMail);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHasNotReadMail"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHasNotReadMail);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAllMailHasReaded"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAllMailHasReaded);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCreatedChar"))
                {
                    translator.PushEventEnum(L, EventEnum.onCreatedChar);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onDelChar"))
                {
                    translator.PushEventEnum(L, EventEnum.onDelChar);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCreateMonster"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCreateMonster);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCreateMobaTower"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCreateMobaTower);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCreateMobaNormalMonster"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCreateMobaNormalMonster);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCreateMobaBigMonster"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCreateMobaBigMonster);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNpcLoaded"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNpcLoaded);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMobaTowerDestroy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMobaTowerDestroy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMonsterDead"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMonsterDead);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuideBossDead"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuideBossDead);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCharDivHp"))
                {
                    translator.PushEventEnum(L, EventEnum.onCharDivHp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCharDescShow"))
                {
                    translator.PushEventEnum(L, EventEnum.onCharDescShow);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onDescShow"))
                {
                    translator.PushEventEnum(L, EventEnum.onDescShow);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCharHpUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onCharHpUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSelfHpUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onSelfHpUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCharEnergyUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onCharEnergyUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCharAbosorbUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onCharAbosorbUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMainDestroy"))
                {
                    translator.PushEventEnum(L, EventEnum.onMainDestroy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTargetSelected"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTargetSelected);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EscapeAllNameLayer"))
                {
                    translator.PushEventEnum(L, EventEnum.EscapeAllNameLayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "InitAllRole"))
                {
                    translator.PushEventEnum(L, EventEnum.InitAllRole);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onServerAIControlStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onServerAIControlStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "autoFindMonster"))
                {
                    translator.PushEventEnum(L, EventEnum.autoFindMonster);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBuffChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onBuffChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnForged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnForged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGMRecive"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGMRecive);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetOtherPlayerDetailInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetOtherPlayerDetailInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateGuildList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateGuildList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfGuildDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfGuildDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildHasNewApply"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildHasNewApply);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBonusUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBonusUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildWelfareRedpoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildWelfareRedpoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildApplyListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildApplyListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEventUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEventUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildActRewardUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildActRewardUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildMemberListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildMemberListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildSeekInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildSeekInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfGuildSeekInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfGuildSeekInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildActivityStart"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildActivityStart);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildActivityEnd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildActivityEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildActivityRedPointChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildActivityRedPointChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildRedWalletNotice"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildRedWalletNotice);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildAutoClearUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildAutoClearUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRefreshBg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRefreshBg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChangeFoucesPlayer"))
                {
                    // "ChangeFoucesPlayer" is tested before the shorter "ChangeFouces". Because
                    // the test is full equality, this order is harmless: passing "ChangeFouces"
                    // fails here and matches the next branch.
                    translator.PushEventEnum(L, EventEnum.ChangeFoucesPlayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChangeFouces"))
                {
                    // This branch is reached for "ChangeFouces" only after the longer name above
                    // has been rejected.
                    translator.PushEventEnum(L, EventEnum.ChangeFouces);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AutoFight"))
                {
                    translator.PushEventEnum(L, EventEnum.AutoFight);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHangUpClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHangUpClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCheckObserverSide"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCheckObserverSide);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ShowNpcTalk"))
                {
                    translator.PushEventEnum(L, EventEnum.ShowNpcTalk);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChangeTargetNpc"))
                {
                    translator.PushEventEnum(L, EventEnum.ChangeTargetNpc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "NeedDaymicCreateNPCBtn"))
                {
                    translator.PushEventEnum(L, EventEnum.NeedDaymicCreateNPCBtn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNpcHeroState"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNpcHeroState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMainRoleFightModeChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onMainRoleFightModeChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EscapeAllMonster"))
                {
                    translator.PushEventEnum(L, EventEnum.EscapeAllMonster);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EscapeAllPlayer"))
                {
                    translator.PushEventEnum(L, EventEnum.EscapeAllPlayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EscapeAllNpc"))
                {
                    translator.PushEventEnum(L, EventEnum.EscapeAllNpc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EscapeAllMonsterName"))
                {
                    translator.PushEventEnum(L, EventEnum.EscapeAllMonsterName);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EscapeAllPlayerName"))
                {
                    translator.PushEventEnum(L, EventEnum.EscapeAllPlayerName);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EscapeAllNpcName"))
                {
                    translator.PushEventEnum(L, EventEnum.EscapeAllNpcName);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCharPopupTalk"))
                {
                    translator.PushEventEnum(L, EventEnum.onCharPopupTalk);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "showBgStory"))
                {
                    translator.PushEventEnum(L, EventEnum.showBgStory);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "showBgStroySkilOnly"))
                {
                    translator.PushEventEnum(L, EventEnum.showBgStroySkilOnly);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "hideBloodAndEnergy"))
                {
                    translator.PushEventEnum(L, EventEnum.hideBloodAndEnergy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "hideRoleName"))
                {
                    translator.PushEventEnum(L, EventEnum.hideRoleName);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNpcStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNpcStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNpcUIDStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNpcUIDStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "hideRoleFightIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.hideRoleFightIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EnterTeamMove"))
                {
                    translator.PushEventEnum(L, EventEnum.EnterTeamMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBtnClicked"))
                {
                    translator.PushEventEnum(L, EventEnum.onBtnClicked);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRoleSelfDead"))
                {
                    // "onRoleSelfDead" is distinct from the later "onRoleDead" and "onSelfDead".
                    // All three match only their own exact text, so the longer name cannot be
                    // triggered by either shorter one.
                    translator.PushEventEnum(L, EventEnum.onRoleSelfDead);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnOpenNewFunction"))
                {
                    translator.PushEventEnum(L, EventEnum.OnOpenNewFunction);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMsgArenaInfoResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMsgArenaInfoResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMsgArenaEnemy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMsgArenaEnemy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMsgRespChallengeArenaEnemy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMsgRespChallengeArenaEnemy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgArenaVipBugTimes"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgArenaVipBugTimes);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "TeamPveStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.TeamPveStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AddDrop"))
                {
                    translator.PushEventEnum(L, EventEnum.AddDrop);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ClientRoleDel"))
                {
                    translator.PushEventEnum(L, EventEnum.ClientRoleDel);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "TeamPveResult"))
                {
                    translator.PushEventEnum(L, EventEnum.TeamPveResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "TeamPveReward"))
                {
                    translator.PushEventEnum(L, EventEnum.TeamPveReward);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateMainUIRedPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateMainUIRedPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveMainUIRedPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveMainUIRedPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdatePetWndTabRedPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdatePetWndTabRedPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MoneyUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MoneyUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfMove"))
                {
                    // "OnSelfMove" matches only itself. The later branches for "OnSelfMoveEnd" and
                    // "OnSelfMoveBreak" need their full suffixes, so those strings pass this test
                    // and go on down the chain.
                    translator.PushEventEnum(L, EventEnum.OnSelfMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfEnterIdle"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfEnterIdle);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRoleMove"))
                {
                    translator.PushEventEnum(L, EventEnum.onRoleMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWndOpen"))
                {
                    translator.PushEventEnum(L, EventEnum.onWndOpen);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWndClose"))
                {
                    translator.PushEventEnum(L, EventEnum.onWndClose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "firstLoadedScene"))
                {
                    translator.PushEventEnum(L, EventEnum.firstLoadedScene);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAbilityStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onAbilityStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAbilityUpgradeSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.onAbilityUpgradeSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSceneAbilityStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onSceneAbilityStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onHeadIdChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onHeadIdChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRoleDead"))
                {
                    translator.PushEventEnum(L, EventEnum.onRoleDead);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSelfDead"))
                {
                    translator.PushEventEnum(L, EventEnum.onSelfDead);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OpenBag"))
                {
                    translator.PushEventEnum(L, EventEnum.OpenBag);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeginCollectTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeginCollectTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskCreateNpc"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskCreateNpc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskRemoveNpc"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskRemoveNpc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskNPCState"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskNPCState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSkillWaitStart"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSkillWaitStart);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSkillWaitEnd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSkillWaitEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowPvpMainView"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowPvpMainView);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdatePvpTeamInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdatePvpTeamInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdatePvpMatchState"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdatePvpMatchState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdatePvpLoadingProgress"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdatePvpLoadingProgress);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceivePVPEndInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceivePVPEndInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdatePVPFightInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdatePVPFightInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPVPStartFight"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPVPStartFight);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPVPOpenLoadingView"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPVPOpenLoadingView);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEliteBattleOpenLoadingView"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEliteBattleOpenLoadingView);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnKillNoticeUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnKillNoticeUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPVPWaitReborn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPVPWaitReborn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPVPInviteResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPVPInviteResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPVPReceiveLoadingData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPVPReceiveLoadingData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPVPTotalMatchNumUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPVPTotalMatchNumUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPVPAwardInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPVPAwardInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStoryPlayTrigger"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStoryPlayTrigger);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStoryEnd"))
                {
                    // "OnStoryEnd" and the next "OnStoryEndEd" are separate exact matches. The
                    // shorter name stops here, while the longer one fails here and matches the
                    // following branch.
                    translator.PushEventEnum(L, EventEnum.OnStoryEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStoryEndEd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStoryEndEd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "getRoleId"))
                {
                    translator.PushEventEnum(L, EventEnum.getRoleId);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "skipStory"))
                {
                    translator.PushEventEnum(L, EventEnum.skipStory);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "skipGuide"))
                {
                    translator.PushEventEnum(L, EventEnum.skipGuide);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SendAIState"))
                {
                    translator.PushEventEnum(L, EventEnum.SendAIState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SendObserverAIState"))
                {
                    translator.PushEventEnum(L, EventEnum.SendObserverAIState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCampChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCampChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfCampChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfCampChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDungeonIdChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDungeonIdChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDungeSoreChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDungeSoreChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDungeChaoticCountUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDungeChaoticCountUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDungeChaoticInfoChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDungeChaoticInfoChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDungeChaoticExpUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDungeChaoticExpUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnActivityChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnActivityChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetSyncDataInit"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetSyncDataInit);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetSyncDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetSyncDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetSyncPetIdChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetSyncPetIdChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetFightChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetFightChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBattlePetChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBattlePetChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EXIT_COPY_CLICK"))
                {
                    // Upper case and underscores are part of this name, so Lua must pass
                    // "EXIT_COPY_CLICK" exactly.
                    translator.PushEventEnum(L, EventEnum.EXIT_COPY_CLICK);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "RaidInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.RaidInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDailyTaskClear"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDailyTaskClear);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRaidSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRaidSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuideError"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuideError);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuideInSkillMove"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuideInSkillMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuideFilterSkillListChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuideFilterSkillListChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNewbieGuideStepFinish"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNewbieGuideStepFinish);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNewbieGuideChooseState"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNewbieGuideChooseState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAutoWalk"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAutoWalk);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHandup"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHandup);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveHandupOrAutoWalk"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveHandupOrAutoWalk);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGamePause"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGamePause);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGameResume"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGameResume);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInCrossServer"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInCrossServer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCrossServerClearData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCrossServerClearData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReConnection"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReConnection);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGoToLoginWnd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGoToLoginWnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNoticeUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNoticeUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowNoticeRedPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowNoticeRedPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSkillUseSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSkillUseSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStoreLimitNumChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStoreLimitNumChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStoreBuySuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStoreBuySuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowStoreEffect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowStoreEffect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallSellItemsUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallSellItemsUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallSelfItemsUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallSelfItemsUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallItemPriceUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallItemPriceUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallSellItemsRefresh"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallSellItemsRefresh);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallTimeRefresh"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallTimeRefresh);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallEquipInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallEquipInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallHasSelled"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallHasSelled);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMarketItemRefresh"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMarketItemRefresh);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNotReadTitleUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNotReadTitleUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTitleInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTitleInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfPlayerTitleUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfPlayerTitleUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPlayerTitleUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPlayerTitleUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPlayerNameChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPlayerNameChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowDailyActivityRedPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowDailyActivityRedPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowDailyActivityUIRedPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowDailyActivityUIRedPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHideDailyActivityRedPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHideDailyActivityRedPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeMyLevel"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeMyLevel);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeMyMobaLevel"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeMyMobaLevel);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStayPointChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStayPointChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeMyLife"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeMyLife);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeMyCurLife"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeMyCurLife);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDoubleActivityChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDoubleActivityChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSaveExpChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSaveExpChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeMyPetLife"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeMyPetLife);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddGrowGuideTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddGrowGuideTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveGrowGuideTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveGrowGuideTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReturnTreasure"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReturnTreasure);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowSealDemo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowSealDemo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "RewardUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.RewardUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLineGiftIdUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLineGiftIdUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShortUrlUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShortUrlUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "RushLevelRewardUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.RushLevelRewardUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingCompetionInfoReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingCompetionInfoReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingFindReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingFindReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingSaveFileReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingSaveFileReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingRecordStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingRecordStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingListDataReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingListDataReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingReceiveFlowersReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingReceiveFlowersReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingVoteNumChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingVoteNumChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeautyCompetionInfoReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeautyCompetionInfoReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeautyFindReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeautyFindReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeautyListDataReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeautyListDataReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeautyVoteNunChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeautyVoteNunChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeautyUploadImgChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeautyUploadImgChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeautyRecordStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeautyRecordStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeautyImageWallTotalNumReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeautyImageWallTotalNumReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMsgKickPlayer"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMsgKickPlayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onGetWorldLevelInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.onGetWorldLevelInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "showWorldIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.showWorldIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfObserverChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfObserverChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfBuffStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfBuffStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlaySound"))
                {
                    translator.PushEventEnum(L, EventEnum.PlaySound);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayGuideSound"))
                {
                    translator.PushEventEnum(L, EventEnum.PlayGuideSound);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "StopGuideSound"))
                {
                    translator.PushEventEnum(L, EventEnum.StopGuideSound);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SetSoundVolume"))
                {
                    translator.PushEventEnum(L, EventEnum.SetSoundVolume);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ResetSoundVolume"))
                {
                    translator.PushEventEnum(L, EventEnum.ResetSoundVolume);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SignInUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.SignInUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayAudioClip"))
                {
                    translator.PushEventEnum(L, EventEnum.PlayAudioClip);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayVoiceSound"))
                {
                    translator.PushEventEnum(L, EventEnum.PlayVoiceSound);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFinishGuide"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFinishGuide);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetGuideAward"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetGuideAward);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddNewGuideTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddNewGuideTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBeginTreasureMap"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBeginTreasureMap);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEndTreasureMap"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEndTreasureMap);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCatchGhostEmployeeTime"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCatchGhostEmployeeTime);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetNewAutoTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetNewAutoTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWorldLevelChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onWorldLevelChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "willShowWndCreateRole"))
                {
                    translator.PushEventEnum(L, EventEnum.willShowWndCreateRole);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "willShowWndLogin"))
                {
                    translator.PushEventEnum(L, EventEnum.willShowWndLogin);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "showLogin"))
                {
                    translator.PushEventEnum(L, EventEnum.showLogin);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCreateRoleBack"))
                {
                    translator.PushEventEnum(L, EventEnum.onCreateRoleBack);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddItemToDisplaySystem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddItemToDisplaySystem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddNewGuideTaskInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddNewGuideTaskInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBagAddItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBagAddItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBagComposeSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBagComposeSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEffectSoundVolumeChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEffectSoundVolumeChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNeedItemChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNeedItemChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNeedItemUpdateNeedState"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNeedItemUpdateNeedState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNeedItemSingleNumChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNeedItemSingleNumChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowPlayerChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowPlayerChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShipDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShipDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddUpgradeIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddUpgradeIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveUpgradeIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveUpgradeIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBuyStayPointSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBuyStayPointSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAutoPlayAudio"))
                {
                    translator.PushEventEnum(L, EventEnum.onAutoPlayAudio);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBeginPlayAudio"))
                {
                    translator.PushEventEnum(L, EventEnum.onBeginPlayAudio);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onEndPlayAudio"))
                {
                    translator.PushEventEnum(L, EventEnum.onEndPlayAudio);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBeginRecordAudio"))
                {
                    translator.PushEventEnum(L, EventEnum.onBeginRecordAudio);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onEndRecordAudio"))
                {
                    translator.PushEventEnum(L, EventEnum.onEndRecordAudio);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddSpecialDynamicNpc"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddSpecialDynamicNpc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEnterCatchPetCopy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEnterCatchPetCopy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetDyeItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetDyeItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetPreviewItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetPreviewItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetModelSyncDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetModelSyncDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetBattledBtnClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetBattledBtnClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetMergeItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetMergeItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetMergeItemDelete"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetMergeItemDelete);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetAttachFormationSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetAttachFormationSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetGrowSkillItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetGrowSkillItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetAttachPetItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetAttachPetItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetAttachPillAddSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetAttachPillAddSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetAttachPillIconSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetAttachPillIconSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetBreedWildItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetBreedWildItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetBreedWillModelDelete"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetBreedWillModelDelete);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetBreedTeamRefresh"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetBreedTeamRefresh);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetBreedAttachPillSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetBreedAttachPillSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetEquipGridList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetEquipGridList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetEquipDressOrUnDress"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetEquipDressOrUnDress);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPetEquipGridDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPetEquipGridDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMountEquipGridList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMountEquipGridList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMountEquipDressOrUnDress"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMountEquipDressOrUnDress);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMountEquipGridDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMountEquipGridDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveGuildSiegeData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveGuildSiegeData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateGuildSiegeTopInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateGuildSiegeTopInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildMemberSiegeWarDataUpate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildMemberSiegeWarDataUpate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildTerritoryDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildTerritoryDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "RefuseThreeRewardPlayer"))
                {
                    translator.PushEventEnum(L, EventEnum.RefuseThreeRewardPlayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "RefuseWardRobe"))
                {
                    translator.PushEventEnum(L, EventEnum.RefuseWardRobe);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ExchangeItemSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.ExchangeItemSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveHurtData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveHurtData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveUseSkillData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveUseSkillData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChangeGrayscaleEffect"))
                {
                    translator.PushEventEnum(L, EventEnum.ChangeGrayscaleEffect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChangeSight"))
                {
                    translator.PushEventEnum(L, EventEnum.ChangeSight);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PayActivityUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.PayActivityUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Payed"))
                {
                    translator.PushEventEnum(L, EventEnum.Payed);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPayEventChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPayEventChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMainRoleMoveByPoints"))
                {
                    translator.PushEventEnum(L, EventEnum.onMainRoleMoveByPoints);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDailyRechargeInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDailyRechargeInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWeekDayRechargeInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWeekDayRechargeInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMonterCreated"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMonterCreated);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGameStartuped"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGameStartuped);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBossBirthEffect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBossBirthEffect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFormationIdChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFormationIdChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFormationInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFormationInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onConnectorStageChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onConnectorStageChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onFightConnectorStageChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onFightConnectorStageChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Rename"))
                {
                    translator.PushEventEnum(L, EventEnum.Rename);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInstructorChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInstructorChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBossBloodChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBossBloodChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBossRankDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBossRankDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBossStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBossStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBossEnterCD"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBossEnterCD);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveGuildBossCallTimes"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveGuildBossCallTimes);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentsUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentsUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentsSingleDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentsSingleDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentsCommentUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentsCommentUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentsPlayerInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentsPlayerInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentsNoticeNumUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentsNoticeNumUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentsRedPointUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentsRedPointUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentsRecvGift"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentsRecvGift);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentRecordStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentRecordStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentLocationReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentLocationReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentUploadImgChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentUploadImgChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMomentThumbDowned"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMomentThumbDowned);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHeadIconChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHeadIconChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLocationChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLocationChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnServerHttpAddressReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnServerHttpAddressReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFormationDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFormationDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFormationLevupResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFormationLevupResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChristmasUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.ChristmasUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCareerTransferChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCareerTransferChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCareerTransferTipUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCareerTransferTipUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCareerTransferSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCareerTransferSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCareerTransferLightSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCareerTransferLightSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGodBookDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGodBookDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDivorceUpdate"))
                {
                    // This member and the later "UpdateDivorce" are different EventEnum values. A
                    // string picks between them only by its exact text.
                    translator.PushEventEnum(L, EventEnum.OnDivorceUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMarryMainDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMarryMainDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnImmortalDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnImmortalDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWishDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWishDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelectWish"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelectWish);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStopWish"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStopWish);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMarryBoxDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMarryBoxDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMarryMateImmortalStar"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMarryMateImmortalStar);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUseResetAttriChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUseResetAttriChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "UnlockAttendant"))
                {
                    translator.PushEventEnum(L, EventEnum.UnlockAttendant);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SetAttendantFightState"))
                {
                    translator.PushEventEnum(L, EventEnum.SetAttendantFightState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HasNewPartnerCanGet"))
                {
                    translator.PushEventEnum(L, EventEnum.HasNewPartnerCanGet);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MyPartnerChange"))
                {
                    translator.PushEventEnum(L, EventEnum.MyPartnerChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRequestNoTeamInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRequestNoTeamInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWeaponChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWeaponChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWeaponChangeSucess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWeaponChangeSucess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "NewDay"))
                {
                    translator.PushEventEnum(L, EventEnum.NewDay);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SelectMultiPlayer"))
                {
                    translator.PushEventEnum(L, EventEnum.SelectMultiPlayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBattleInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBattleInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBattleRankVsData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBattleRankVsData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBattleRankHistoryData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBattleRankHistoryData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "GuildBattlePlayerCdChange"))
                {
                    translator.PushEventEnum(L, EventEnum.GuildBattlePlayerCdChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveGuildBattlePlayerCd"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveGuildBattlePlayerCd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "LoveUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.LoveUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BeProposed"))
                {
                    translator.PushEventEnum(L, EventEnum.BeProposed);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ProposeSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.ProposeSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ProposeFail"))
                {
                    translator.PushEventEnum(L, EventEnum.ProposeFail);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AcceptPropose"))
                {
                    translator.PushEventEnum(L, EventEnum.AcceptPropose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "UpdateDivorce"))
                {
                    translator.PushEventEnum(L, EventEnum.UpdateDivorce);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "FollowTaskItemViewReposition"))
                {
                    translator.PushEventEnum(L, EventEnum.FollowTaskItemViewReposition);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPlayerTeamNumChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPlayerTeamNumChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCheckTenSecondNoAnyOpreation"))
                {
                    // This is the 506th name in the chain, so matching it takes 505 failed
                    // comparisons first. Digits written in words here and as numerals in the next
                    // branch are simply part of each name's text.
                    translator.PushEventEnum(L, EventEnum.OnCheckTenSecondNoAnyOpreation);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCheck120SecondNoAnyOpreation"))
                {
                    // The digits in this name are matched as characters. Lua must pass the string
                    // "OnCheck120SecondNoAnyOpreation"; no number is parsed out of it.
                    translator.PushEventEnum(L, EventEnum.OnCheck120SecondNoAnyOpreation);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCheckGiveTaskGuideNoAnyOpreation"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCheckGiveTaskGuideNoAnyOpreation);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayerMateNameChange"))
                {
                    translator.PushEventEnum(L, EventEnum.PlayerMateNameChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLevelPetAwardInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLevelPetAwardInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveRollDice"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveRollDice);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveRollItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveRollItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveRollItemWithUID"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveRollItemWithUID);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveKeyData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveKeyData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSecretAreaStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSecretAreaStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnIsShowLevelAwardIconEffect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnIsShowLevelAwardIconEffect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSetFunctionIconEnergyTxt"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSetFunctionIconEnergyTxt);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddPetLevelAwardIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddPetLevelAwardIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemovePetLevelAwardIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemovePetLevelAwardIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSetPetAwardIcon"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSetPetAwardIcon);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMsgRecActivitySpecialEffect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMsgRecActivitySpecialEffect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMsgTakeRedPacketSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMsgTakeRedPacketSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaStatusUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaStatusUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EnterMobaMap"))
                {
                    translator.PushEventEnum(L, EventEnum.EnterMobaMap);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaMapLoaded"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaMapLoaded);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaRoomUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaRoomUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaTeamerUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaTeamerUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaBeInvited"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaBeInvited);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaResult"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaResultBefore"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaResultBefore);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaRealTimeInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaRealTimeInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaBattleDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaBattleDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaFightStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaFightStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaAchievementUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaAchievementUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaShowAction"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaShowAction);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChangeSignal"))
                {
                    translator.PushEventEnum(L, EventEnum.ChangeSignal);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMobaStateChange"))
                {
                    // "OnMobaStateChange" and the next "OnMobaStateChangeEd" differ only by a
                    // suffix. Exact equality keeps them apart, whatever order they are listed in.
                    translator.PushEventEnum(L, EventEnum.OnMobaStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMobaStateChangeEd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMobaStateChangeEd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRoleOutSight"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRoleOutSight);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMobaMoneyUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMobaMoneyUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMobaMoneyInSelfUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMobaMoneyInSelfUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMobaMoneyEquipUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMobaMoneyEquipUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfBeAttack"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfBeAttack);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnActivitesOpen"))
                {
                    translator.PushEventEnum(L, EventEnum.OnActivitesOpen);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnActivitesClose"))
                {
                    translator.PushEventEnum(L, EventEnum.OnActivitesClose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDianZanReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDianZanReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTeamFormationRedPointChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTeamFormationRedPointChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSetTeamFormationRedPointState"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSetTeamFormationRedPointState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNewYearBossStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNewYearBossStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipMaterialPriceUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipMaterialPriceUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTransactionHide"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTransactionHide);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewTypeInfoChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewTypeInfoChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewItemInfoChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewItemInfoChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewTypeItemClicked"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewTypeItemClicked);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewItemCellClicked"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewItemCellClicked);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnResponseNewStallSelfList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnResponseNewStallSelfList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewSelfBagItemClicked"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewSelfBagItemClicked);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewBuyItemSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewBuyItemSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewResponseStallItemPet"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewResponseStallItemPet);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallNewResponseStallItemEquip"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallNewResponseStallItemEquip);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveAuctionInfoList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveAuctionInfoList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAuctionItemBidSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAuctionItemBidSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAuctionItemBuySuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAuctionItemBuySuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAuctionRefreshCurrentList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAuctionRefreshCurrentList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnStallHolyItemEntranceUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnStallHolyItemEntranceUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReqeustBuySelectTypeListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReqeustBuySelectTypeListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRequestBuySelectItemClicked"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRequestBuySelectItemClicked);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRequestBuyListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRequestBuyListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMyRequestBuyListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMyRequestBuyListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRequestBuyHolyItemEntranceUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRequestBuyHolyItemEntranceUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRecChangeFightPet"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRecChangeFightPet);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SelectPlayer"))
                {
                    translator.PushEventEnum(L, EventEnum.SelectPlayer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SelectMonster"))
                {
                    translator.PushEventEnum(L, EventEnum.SelectMonster);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveScreenTalk"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveScreenTalk);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipGridUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipGridUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipInfoChange"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipInfoChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipSuitUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipSuitUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipComposeUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipComposeUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipAdvanceUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipAdvanceUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipOtherPlayerDynamicDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.EquipOtherPlayerDynamicDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PartnerEquipUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.PartnerEquipUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MarrigeReceiveSelectMenber"))
                {
                    translator.PushEventEnum(L, EventEnum.MarrigeReceiveSelectMenber);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveMarrigeWeddingList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveMarrigeWeddingList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveMarrigeWeddingInvitedList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveMarrigeWeddingInvitedList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMarraySkillGetEd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMarraySkillGetEd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMarrayGiftGetEd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMarrayGiftGetEd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMarrayGetGift"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMarrayGetGift);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveWeddingEndTime"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveWeddingEndTime);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSyncPvpFinish"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSyncPvpFinish);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PartnerEquipRefineResult"))
                {
                    translator.PushEventEnum(L, EventEnum.PartnerEquipRefineResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MarrigeBookReceive"))
                {
                    translator.PushEventEnum(L, EventEnum.MarrigeBookReceive);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MarrigeReadyStart"))
                {
                    translator.PushEventEnum(L, EventEnum.MarrigeReadyStart);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MarrigeInfoReceive"))
                {
                    translator.PushEventEnum(L, EventEnum.MarrigeInfoReceive);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MarrigeFireReceive"))
                {
                    translator.PushEventEnum(L, EventEnum.MarrigeFireReceive);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MarrigeBuyInviteNum"))
                {
                    translator.PushEventEnum(L, EventEnum.MarrigeBuyInviteNum);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MarrigeGetSugarReceive"))
                {
                    translator.PushEventEnum(L, EventEnum.MarrigeGetSugarReceive);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PartnerInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.PartnerInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGotMailAttach"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGotMailAttach);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMailAddNoticeClicked"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMailAddNoticeClicked);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaMatchingCountUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaMatchingCountUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaBaseBeAttackOver50PercentHp"))
                {
                    // This branch and the next differ only in the middle of the name. The
                    // comparison covers the whole string, so each Lua string selects exactly one
                    // of the two.
                    translator.PushEventEnum(L, EventEnum.MobaBaseBeAttackOver50PercentHp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaBaseBeAttackLower50PercentHp"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaBaseBeAttackLower50PercentHp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaNextWaveMonster"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaNextWaveMonster);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaShowTips"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaShowTips);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "WingStoneBuyDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.WingStoneBuyDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "WingStoneBuyNumUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.WingStoneBuyNumUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PutOnWing"))
                {
                    translator.PushEventEnum(L, EventEnum.PutOnWing);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "WingChangTab"))
                {
                    translator.PushEventEnum(L, EventEnum.WingChangTab);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWingDetailUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWingDetailUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWingSkillUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWingSkillUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWingSocreChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWingSocreChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWingItemUseCntUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWingItemUseCntUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWingStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWingStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMagicWeaponInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMagicWeaponInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMagicWeaponItemUseUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMagicWeaponItemUseUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMagicWeaponChangerUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMagicWeaponChangerUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMagicWeaponStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMagicWeaponStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRunesChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRunesChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRunesPointChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRunesPointChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRunesInlayChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRunesInlayChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRunesTAB2Made"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRunesTAB2Made);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRunesSelResolved"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRunesSelResolved);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHideAllRunesView"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHideAllRunesView);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBackToAllAttriView"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBackToAllAttriView);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPoughLimitLvChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPoughLimitLvChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTopSmallChat"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTopSmallChat);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChessDataShow"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChessDataShow);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChessMoveBack"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChessMoveBack);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChessPlayChat"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChessPlayChat);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChessPlayChatSelf"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChessPlayChatSelf);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChessPlayResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChessPlayResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "StartDamageInfoRecord"))
                {
                    translator.PushEventEnum(L, EventEnum.StartDamageInfoRecord);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "StopDamageInfoRecord"))
                {
                    translator.PushEventEnum(L, EventEnum.StopDamageInfoRecord);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "UpdateDamageInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.UpdateDamageInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AchieveUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.AchieveUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AchieveTipUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.AchieveTipUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "GetNewAchieve"))
                {
                    translator.PushEventEnum(L, EventEnum.GetNewAchieve);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AchieveTaskUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.AchieveTaskUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaBaseHpUpdateInLastWave"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaBaseHpUpdateInLastWave);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUnloadUnusedAssets"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUnloadUnusedAssets);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "StoneInlayOrUpgrade"))
                {
                    translator.PushEventEnum(L, EventEnum.StoneInlayOrUpgrade);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "TattooStoneInlayOrUpgrade"))
                {
                    translator.PushEventEnum(L, EventEnum.TattooStoneInlayOrUpgrade);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SelfFightValueChange"))
                {
                    translator.PushEventEnum(L, EventEnum.SelfFightValueChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEliteLoadMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEliteLoadMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSetTeamLeader"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSetTeamLeader);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEliteMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEliteMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEliteMsgOther"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEliteMsgOther);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEliteTeamRank"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEliteTeamRank);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEliteGuildRank"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEliteGuildRank);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildEliteVS"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildEliteVS);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "StoryShowDesc"))
                {
                    translator.PushEventEnum(L, EventEnum.StoryShowDesc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaSelectEquipClickUse"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaSelectEquipClickUse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MobaSelectEquipShowTip"))
                {
                    translator.PushEventEnum(L, EventEnum.MobaSelectEquipShowTip);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowYardFurnitureList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowYardFurnitureList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnShowHouseFurnitureList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnShowHouseFurnitureList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnToMoveFurniture"))
                {
                    translator.PushEventEnum(L, EventEnum.OnToMoveFurniture);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnToChangeAngleFurniture"))
                {
                    translator.PushEventEnum(L, EventEnum.OnToChangeAngleFurniture);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ChangePutNodeState"))
                {
                    translator.PushEventEnum(L, EventEnum.ChangePutNodeState);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveFurn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveFurn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeFurnAdd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeFurnAdd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeFurnDel"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeFurnDel);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "LockRoleFurniture"))
                {
                    translator.PushEventEnum(L, EventEnum.LockRoleFurniture);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "LockRoleOtherFurniture"))
                {
                    translator.PushEventEnum(L, EventEnum.LockRoleOtherFurniture);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddFurnChangeNode"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddFurnChangeNode);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OpenPutUI"))
                {
                    translator.PushEventEnum(L, EventEnum.OpenPutUI);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLookPlant"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLookPlant);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemovePlantSucess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemovePlantSucess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeFLoor"))
                {
                    // The capital L is part of the text, so "OnChangeFloor" in any other casing
                    // matches no branch and raises the invalid string error.
                    translator.PushEventEnum(L, EventEnum.OnChangeFLoor);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRemoveFLoor"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRemoveFLoor);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEnterSameScene"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEnterSameScene);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onLoadScene"))
                {
                    translator.PushEventEnum(L, EventEnum.onLoadScene);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHomeStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHomeStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHomeSceneNameChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHomeSceneNameChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HomeFoodFormulasUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.HomeFoodFormulasUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HomeFoodComposeResult"))
                {
                    translator.PushEventEnum(L, EventEnum.HomeFoodComposeResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HomeMakeWishTreeSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.HomeMakeWishTreeSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HousePetGridUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.HousePetGridUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HomeYardExtendSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.HomeYardExtendSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHuntePermission"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHuntePermission);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHunteDefendList"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHunteDefendList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHunteSceneInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHunteSceneInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHunteMedicineLeft"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHunteMedicineLeft);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHuntePlayerScoreList"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHuntePlayerScoreList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHunteGuildScoreList"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHunteGuildScoreList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHunteActivityStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHunteActivityStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHunteCampList"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHunteCampList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SelfHunteStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.SelfHunteStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "SelfHunteJobChange"))
                {
                    translator.PushEventEnum(L, EventEnum.SelfHunteJobChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHunteFreeSpiritCd"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHunteFreeSpiritCd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ReceiveHunteTeamList"))
                {
                    translator.PushEventEnum(L, EventEnum.ReceiveHunteTeamList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "AttackTower"))
                {
                    translator.PushEventEnum(L, EventEnum.AttackTower);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HomeStarUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.HomeStarUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "FirstGetPet"))
                {
                    translator.PushEventEnum(L, EventEnum.FirstGetPet);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigLoudSpeakerUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigLoudSpeakerUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHalfInputMessage"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHalfInputMessage);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHalfInputCommitInput"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHalfInputCommitInput);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHalfInputClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHalfInputClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHalfCancelInput"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHalfCancelInput);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnOpenKeyboard"))
                {
                    translator.PushEventEnum(L, EventEnum.OnOpenKeyboard);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCloseKeyboard"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCloseKeyboard);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGotGotKeyboardHeight"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGotGotKeyboardHeight);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OpenWndLoadingForLoading"))
                {
                    translator.PushEventEnum(L, EventEnum.OpenWndLoadingForLoading);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNetConncetTimeOut"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNetConncetTimeOut);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnOfflineChatInfoRecive"))
                {
                    translator.PushEventEnum(L, EventEnum.OnOfflineChatInfoRecive);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateFriendGroup"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateFriendGroup);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPushFriendSystem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPushFriendSystem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorRelationshipUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorRelationshipUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnImgSelectReturn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnImgSelectReturn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorPostingUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorPostingUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorPrivatePostingUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorPrivatePostingUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorOtherHomeInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorOtherHomeInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorAchieveUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorAchieveUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorPicUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorPicUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorBillboardUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorBillboardUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MentorTeachAchieveResult"))
                {
                    translator.PushEventEnum(L, EventEnum.MentorTeachAchieveResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDailyActvityIn"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDailyActvityIn);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLeftSilder"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLeftSilder);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRightSilder"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRightSilder);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OpenServerYuanbao"))
                {
                    translator.PushEventEnum(L, EventEnum.OpenServerYuanbao);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateNewMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateNewMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLookPulicChatMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLookPulicChatMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLookMail"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLookMail);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveMultiRollData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveMultiRollData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMultiRollRolled"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMultiRollRolled);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnChangeServer"))
                {
                    translator.PushEventEnum(L, EventEnum.OnChangeServer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPreviewCanUseItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPreviewCanUseItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveArtifactInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveArtifactInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveArtifactUpProp"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveArtifactUpProp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnClickArtifactItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnClickArtifactItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUIScrollItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUIScrollItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveAddictionData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveAddictionData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveVerifyResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveVerifyResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveDemonTowerInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveDemonTowerInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAntiaddictionTimeChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAntiaddictionTimeChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLockEquipRefineItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLockEquipRefineItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUnLockEquipRefineItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUnLockEquipRefineItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHolyEquipIdChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHolyEquipIdChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildRedpointUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildRedpointUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildChuangongStart"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildChuangongStart);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildChuangongExpUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildChuangongExpUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildChuangongEnd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildChuangongEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildTaskUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildTaskUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildTaskClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildTaskClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildTaskTake"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildTaskTake);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildTaskSalaryTask"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildTaskSalaryTask);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBonfireInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBonfireInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBonfireLvUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBonfireLvUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnActivityCntUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnActivityCntUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLegendRoadStart"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLegendRoadStart);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLegendRoadTabClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLegendRoadTabClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLegendRoadStageTaskUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLegendRoadStageTaskUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnLegendRoadStageRewardUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnLegendRoadStageRewardUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveNewTowerDemonInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveNewTowerDemonInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveRaidResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveRaidResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReceiveTowerDemonBox"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReceiveTowerDemonBox);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgRespArenaFightReport"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgRespArenaFightReport);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgRespArenaGetAward"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgRespArenaGetAward);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoRankUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoRankUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoBattleInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoBattleInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoBattleWatchListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoBattleWatchListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoBattleMatchInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoBattleMatchInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoBattleMatchFail"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoBattleMatchFail);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoBattleStart"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoBattleStart);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoMatchLuckyWin"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoMatchLuckyWin);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMasterBudoOver"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMasterBudoOver);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWhoIsKingBattleInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWhoIsKingBattleInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWhoIsKingRewardInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWhoIsKingRewardInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWhoIsKingRankInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWhoIsKingRankInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildManorCityClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildManorCityClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildManorCityStatusUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildManorCityStatusUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildManorStatusUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildManorStatusUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildManorStateUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildManorStateUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildManorTempleUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildManorTempleUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildManorFightInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildManorFightInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildManorOver"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildManorOver);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterGuildManorInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterGuildManorInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterGuildManorFightInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterGuildManorFightInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterGuildManorOrderClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterGuildManorOrderClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnExchangeMoneySuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnExchangeMoneySuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRecordDataInit"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRecordDataInit);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRecordDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRecordDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRecordCanFeed"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRecordCanFeed);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAddRecord"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAddRecord);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRunesFightValueChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRunesFightValueChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "TomorrowIsComing"))
                {
                    translator.PushEventEnum(L, EventEnum.TomorrowIsComing);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgResponseRareInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgResponseRareInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgResponseRank"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgResponseRank);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgResponseNpcInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgResponseNpcInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgResponseRemoveNpc"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgResponseRemoveNpc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCurUsingFashionUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onCurUsingFashionUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onClientChangeFashion"))
                {
                    translator.PushEventEnum(L, EventEnum.onClientChangeFashion);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSelfColoringDataChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onSelfColoringDataChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onFashionBoxLvChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onFashionBoxLvChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onFashionBoxExpChange"))
                {
                    translator.PushEventEnum(L, EventEnum.onFashionBoxExpChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onTransformItemDissBack"))
                {
                    translator.PushEventEnum(L, EventEnum.onTransformItemDissBack);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWeaponFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onWeaponFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingWeaponFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingWeaponFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingWeaponFashionColorDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingWeaponFashionColorDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onWingFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onWingFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingWingFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingWingFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingWingFashionColorDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingWingFashionColorDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRoleHeadBgFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onRoleHeadBgFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingRoleHeadBgFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingRoleHeadBgFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onChatBubbleFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onChatBubbleFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingChatBubbleFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingChatBubbleFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onHeadIconFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onHeadIconFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUsingHeadIconFashionDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onUsingHeadIconFashionDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "UpdateTxtName"))
                {
                    translator.PushEventEnum(L, EventEnum.UpdateTxtName);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMsgResponseNoticeHurtValue"))
                {
                    translator.PushEventEnum(L, EventEnum.onMsgResponseNoticeHurtValue);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRespDailyActivityBackList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRespDailyActivityBackList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAllOpenFunctionAnimationFinish"))
                {
                    translator.PushEventEnum(L, EventEnum.onAllOpenFunctionAnimationFinish);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnReliveTimeUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnReliveTimeUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossHitKillInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossHitKillInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossDropInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossDropInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossInfoClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossInfoClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossHitKillClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossHitKillClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossFocusClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossFocusClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossRewardChanceAddClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossRewardChanceAddClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossRollInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossRollInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBossDropChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBossDropChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnWorldBossPersonInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnWorldBossPersonInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBossDropListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBossDropListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossInfoClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossInfoClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceStatueInfoClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceStatueInfoClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceStatueInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceStatueInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossHitKillClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossHitKillClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossFocusClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossFocusClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossHitKillInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossHitKillInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossDropInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossDropInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossDropChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossDropChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceBossFloorGroupUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceBossFloorGroupUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PetNewEquipCellSelected"))
                {
                    translator.PushEventEnum(L, EventEnum.PetNewEquipCellSelected);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PetNewChangePetItemSelected"))
                {
                    translator.PushEventEnum(L, EventEnum.PetNewChangePetItemSelected);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onChangeScene"))
                {
                    translator.PushEventEnum(L, EventEnum.onChangeScene);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "searchPath"))
                {
                    translator.PushEventEnum(L, EventEnum.searchPath);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PetNewPreviewItemSelected"))
                {
                    translator.PushEventEnum(L, EventEnum.PetNewPreviewItemSelected);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRuneItemInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRuneItemInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRuneHoleItemInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRuneHoleItemInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRuneFightValueUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRuneFightValueUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDeleteRuneItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDeleteRuneItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildStorageInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildStorageInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildStorageDonate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildStorageDonate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildStorageDestroy"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildStorageDestroy);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildStorageItemClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildStorageItemClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnOfflineInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnOfflineInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEquipTypeItemSelect"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEquipTypeItemSelect);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGambleResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGambleResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGambleDrawKeyAutoBuyStateUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGambleDrawKeyAutoBuyStateUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGambleServerRecordUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGambleServerRecordUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGamblePersonRecordUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGamblePersonRecordUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGambleStorageItemClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGambleStorageItemClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGambleCntUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGambleCntUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGmableTypeUpdate"))
                {
                    // The Lua string must be "OnGmableTypeUpdate" exactly as listed. Any other
                    // spelling falls through to the invalid string error at the end of the chain.
                    translator.PushEventEnum(L, EventEnum.OnGmableTypeUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "DoGambleAgain"))
                {
                    translator.PushEventEnum(L, EventEnum.DoGambleAgain);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBossInfoBloodEmpty"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBossInfoBloodEmpty);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMonsterHitByMainRole"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMonsterHitByMainRole);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnHitByMainRole"))
                {
                    translator.PushEventEnum(L, EventEnum.OnHitByMainRole);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildBossDamageVisibleChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildBossDamageVisibleChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnOpenServicesActivityUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnOpenServicesActivityUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnOpenServicesRankClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnOpenServicesRankClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSortingOrderUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSortingOrderUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDown"))
                {
                    // "OnDown" sits far down the chain and is reached only after 866 earlier names
                    // have been rejected. Names placed late cost more on every string cast,
                    // because the lookup is a linear scan with no index.
                    translator.PushEventEnum(L, EventEnum.OnDown);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUp"))
                {
                    // "OnUp" matches only this two-letter text. Lua strings that begin with it,
                    // such as "OnUpArrow" earlier, are already handled or rejected by their own
                    // exact tests.
                    translator.PushEventEnum(L, EventEnum.OnUp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnVipInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnVipInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBuyVipCardRespose"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBuyVipCardRespose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBuyVipPrivligeRespose"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBuyVipPrivligeRespose);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnVipExpPoolUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnVipExpPoolUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEquipComposeSelectSubClass"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEquipComposeSelectSubClass);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEquipComposeSelectEquipMat"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEquipComposeSelectEquipMat);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEquipComposeSelectExtraEquipMat"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEquipComposeSelectExtraEquipMat);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMsgPlayerViewResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMsgPlayerViewResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMainUIStateChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMainUIStateChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnZone2IconRedPointChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnZone2IconRedPointChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onHidePlayerValueChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onHidePlayerValueChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onHideMonsterValueChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onHideMonsterValueChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRestStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onRestStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMainRoleRun"))
                {
                    translator.PushEventEnum(L, EventEnum.onMainRoleRun);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMainRoleEnterIdle"))
                {
                    translator.PushEventEnum(L, EventEnum.onMainRoleEnterIdle);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDionysiaGuildRewardChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDionysiaGuildRewardChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDionysiaGuildRewardUpdated"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDionysiaGuildRewardUpdated);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDionysiaGuildManroRewardUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDionysiaGuildManroRewardUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDionysiaHighInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDionysiaHighInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAttackModeChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onAttackModeChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onPlayMoveMsg"))
                {
                    translator.PushEventEnum(L, EventEnum.onPlayMoveMsg);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPlayAnimation"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPlayAnimation);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnOneOperateNoticeEnd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnOneOperateNoticeEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAllOperateNoticeEnd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAllOperateNoticeEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTaskTeamDisplayStateUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTaskTeamDisplayStateUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSingleChallengeInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSingleChallengeInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCopyRedPointUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCopyRedPointUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnVeinsUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnVeinsUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSendRedPackageUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSendRedPackageUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGuildRedPakcageUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGuildRedPakcageUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNoticeNewRedPckage"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNoticeNewRedPckage);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTakeGuildRedPackageUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTakeGuildRedPackageUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRedPackageDetailUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRedPackageDetailUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRedPackageRankUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRedPackageRankUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFullServerRedPackageUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFullServerRedPackageUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnTakeFullServerRedPackageUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnTakeFullServerRedPackageUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigDipperItemClicked"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigDipperItemClicked);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBattleNumChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBattleNumChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigDipperChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigDipperChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDipperBagItemAdd"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDipperBagItemAdd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDipperBagItemRemove"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDipperBagItemRemove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDipperBagItemUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDipperBagItemUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigDipperDressSucces"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigDipperDressSucces);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigDipperUnDressSucces"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigDipperUnDressSucces);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigDipperWakeUp"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigDipperWakeUp);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigDipperStreagthSuccess"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigDipperStreagthSuccess);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBigDipperPreviewUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBigDipperPreviewUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetNewBigDipperItem"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetNewBigDipperItem);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetRewardFromAsgardDungeun"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetRewardFromAsgardDungeun);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnUpdateAsgardBossInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnUpdateAsgardBossInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnEnterNextFloorAsgard"))
                {
                    translator.PushEventEnum(L, EventEnum.OnEnterNextFloorAsgard);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetDungeonLeftTime"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetDungeonLeftTime);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnIncreaseKillNum"))
                {
                    translator.PushEventEnum(L, EventEnum.OnIncreaseKillNum);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMoveToNextSpawnPoint"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMoveToNextSpawnPoint);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDesertChallengeCountUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDesertChallengeCountUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetSoulTowerInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetSoulTowerInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelectSoulTowerLevel"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelectSoulTowerLevel);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnPassSoulTower"))
                {
                    translator.PushEventEnum(L, EventEnum.OnPassSoulTower);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetLostSkyRuinData"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetLostSkyRuinData);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInceptionRankUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInceptionRankUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetLimitShopList"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetLimitShopList);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnBuyLimitShopItemResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnBuyLimitShopItemResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNotEnoughLoveValue"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNotEnoughLoveValue);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGetMarryReward"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGetMarryReward);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUseSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onUseSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onMainSkillLogicEnd"))
                {
                    translator.PushEventEnum(L, EventEnum.onMainSkillLogicEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onHitedTrackStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onHitedTrackStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "beginHitedTrack"))
                {
                    translator.PushEventEnum(L, EventEnum.beginHitedTrack);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "stopHitedTrack"))
                {
                    translator.PushEventEnum(L, EventEnum.stopHitedTrack);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAddSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onAddSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAddFightSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onAddFightSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRemoveFightSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onRemoveFightSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRemoveSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onRemoveSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onUpdateSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onUpdateSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onChangeSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onChangeSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "addFightFigure"))
                {
                    translator.PushEventEnum(L, EventEnum.addFightFigure);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "willUseSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.willUseSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "willMove"))
                {
                    translator.PushEventEnum(L, EventEnum.willMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onStunStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onStunStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onTauntStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onTauntStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSilentStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onSilentStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onFixedStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onFixedStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onFreezeStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onFreezeStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityDetailUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityDetailUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityNewYearRecordUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityNewYearRecordUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityNewYearLightRespone"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityNewYearLightRespone);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityType20WaveInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityType20WaveInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityType20BossLeftUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityType20BossLeftUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityType20RankInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityType20RankInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityType20End"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityType20End);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onServerOpenStatusChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onServerOpenStatusChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onServerUpdatingStatusChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onServerUpdatingStatusChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSendSystemMessage"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSendSystemMessage);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMatrixItemUseUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMatrixItemUseUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMatrixDetailUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMatrixDetailUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSoundEffectSwitched"))
                {
                    translator.PushEventEnum(L, EventEnum.onSoundEffectSwitched);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBGMSwitched"))
                {
                    translator.PushEventEnum(L, EventEnum.onBGMSwitched);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSoundEffectValueChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onSoundEffectValueChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBGMValueChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onBGMValueChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnServerDayUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnServerDayUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDoubleRestQustionInfo"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDoubleRestQustionInfo);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAnswerResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAnswerResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnFirstRestAnswerResult"))
                {
                    translator.PushEventEnum(L, EventEnum.OnFirstRestAnswerResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnJoyStickMove"))
                {
                    translator.PushEventEnum(L, EventEnum.OnJoyStickMove);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfMoveEnd"))
                {
                    // This exact test is why "OnSelfMoveEnd" could never be caught by the earlier
                    // "OnSelfMove" branch: that branch compared the whole string and rejected it.
                    translator.PushEventEnum(L, EventEnum.OnSelfMoveEnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSelfMoveBreak"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSelfMoveBreak);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "dumpLoadedAbPaths"))
                {
                    // Mixed case inside a name is matched as written, so Lua must pass
                    // "dumpLoadedAbPaths" with the same capitals.
                    translator.PushEventEnum(L, EventEnum.dumpLoadedAbPaths);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnAiTargetRefresh"))
                {
                    translator.PushEventEnum(L, EventEnum.OnAiTargetRefresh);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnSettingListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnSettingListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "change2NotLoadedScene"))
                {
                    // The digit inside this name is matched as an ordinary character of the
                    // string.
                    translator.PushEventEnum(L, EventEnum.change2NotLoadedScene);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onEffectLevelChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onEffectLevelChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnRolePlayerTeamIdChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.OnRolePlayerTeamIdChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "loadLackAsset"))
                {
                    translator.PushEventEnum(L, EventEnum.loadLackAsset);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnDionysiaLimitDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnDionysiaLimitDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onHotUpdateExtStateChanged"))
                {
                    translator.PushEventEnum(L, EventEnum.onHotUpdateExtStateChanged);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "answerQuestionInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.answerQuestionInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "curAnswerQuestionInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.curAnswerQuestionInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "curAnswerQuestionReturnResult"))
                {
                    translator.PushEventEnum(L, EventEnum.curAnswerQuestionReturnResult);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "openSystemAwardInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.openSystemAwardInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMountIdChange"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMountIdChange);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMysteryShopListUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMysteryShopListUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnMysteryShopRedDotUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnMysteryShopRedDotUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onRequestKeFuResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.onRequestKeFuResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onCommitBugSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.onCommitBugSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBossDataInit"))
                {
                    translator.PushEventEnum(L, EventEnum.onBossDataInit);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onActiveBossGraph"))
                {
                    translator.PushEventEnum(L, EventEnum.onActiveBossGraph);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onActiveBossGraphGroup"))
                {
                    translator.PushEventEnum(L, EventEnum.onActiveBossGraphGroup);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onShanHaiRecordUpgrade"))
                {
                    translator.PushEventEnum(L, EventEnum.onShanHaiRecordUpgrade);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onBossCountResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.onBossCountResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "openMainUIWnd"))
                {
                    translator.PushEventEnum(L, EventEnum.openMainUIWnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onTalkHideAllUIWnd"))
                {
                    translator.PushEventEnum(L, EventEnum.onTalkHideAllUIWnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onEndTalkOpenAllUIWnd"))
                {
                    translator.PushEventEnum(L, EventEnum.onEndTalkOpenAllUIWnd);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnInterServiceOpenDayUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnInterServiceOpenDayUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnResponseKillEnemies"))
                {
                    translator.PushEventEnum(L, EventEnum.OnResponseKillEnemies);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNationWarInfoUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNationWarInfoUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNationWarCityClick"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNationWarCityClick);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNationWarDamageUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNationWarDamageUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNationWarScoreUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNationWarScoreUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnNationWarServerWorldLevelUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnNationWarServerWorldLevelUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnGashaponDrawResponse"))
                {
                    translator.PushEventEnum(L, EventEnum.OnGashaponDrawResponse);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OnCommonActivityGashaponDrawRecordUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.OnCommonActivityGashaponDrawRecordUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onLoginAutoConnectCountOver"))
                {
                    translator.PushEventEnum(L, EventEnum.onLoginAutoConnectCountOver);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onConnectServerSuc"))
                {
                    translator.PushEventEnum(L, EventEnum.onConnectServerSuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSetDirectConnectBGPServer"))
                {
                    translator.PushEventEnum(L, EventEnum.onSetDirectConnectBGPServer);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onConfigSkillPriorityDataUpdate"))
                {
                    translator.PushEventEnum(L, EventEnum.onConfigSkillPriorityDataUpdate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onChangeSkillPrioritySuc"))
                {
                    translator.PushEventEnum(L, EventEnum.onChangeSkillPrioritySuc);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onChangeSkillConfigOperate"))
                {
                    translator.PushEventEnum(L, EventEnum.onChangeSkillConfigOperate);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onSelectConfigSkill"))
                {
                    translator.PushEventEnum(L, EventEnum.onSelectConfigSkill);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "onAutoSkillTypeChanged"))
                {
                    // This is the last of 1018 names tested, so a string cast to it makes 1017
                    // failed comparisons first, the most expensive successful string lookup in the
                    // method.
                    translator.PushEventEnum(L, EventEnum.onAutoSkillTypeChanged);
                }
                
                else
                {
                    // Any string no branch lists lands here. That includes wrong letter case,
                    // surrounding spaces, and EventEnum member names that have no branch in this
                    // chain. Members without a branch can still be reached from Lua through the
                    // numeric path. luaL_error raises a Lua error with this message, and nothing
                    // is pushed.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for EventEnum!");
                }
            }
            else
            {
                // The message appends the LuaTypes value after the text "got + ". For a table
                // argument it ends in "got + LUA_TTABLE", and for a call with no argument in "got
                // + LUA_TNONE". Booleans, nil, tables, functions and userdata all end here, even
                // userdata already holding an EventEnum.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for EventEnum! Expect number or string, got + " + lua_type);
            }
            
            // Every successful branch above pushed exactly one value, so 1 tells Lua to take that
            // single result. Both error paths leave the method through their own returns and never
            // reach this line.
            return 1;
        }
        
        
        
    }
}
