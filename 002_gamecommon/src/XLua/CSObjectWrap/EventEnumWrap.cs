/*
 * Makes the values of EventEnum readable from Lua scripts through XLua. When __Register runs for a
 * Lua state, it first opens and closes an empty instance metatable for EventEnum. It then builds a
 * class table holding one field per enum value, keyed by the quoted string beside it, plus one
 * function field named __CastFrom. The calls must stay in this order. Every RegisterObject and
 * RegisterFunc writes into the class table that BeginClassRegister leaves on the Lua stack at
 * CLS_IDX, and EndClassRegister closes that table once all fields are in place.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public partial class EventEnumWrap
    {
        /// <summary>
        /// Takes the raw Lua state pointer and registers everything into that one state only, so
        /// each separate Lua state needs its own call. It returns nothing and makes no checks on L.
        /// It depends on the translator found for L and on the stack layout that the Begin and End
        /// calls set up around the field writes.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // Fetches the ObjectTranslator tied to this Lua state once and reuses it for every
            // call below. The same translator has to serve the begin, fill and end steps, because
            // RegisterObject uses it to push each C# enum value onto this state's stack.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Opens the instance-side registration for EventEnum. The four zeros give empty meta,
            // method, getter and setter counts, matching the fact that nothing is registered
            // between this call and EndObjectRegister.
            Utils.BeginObjectRegister(typeof(EventEnum), L, translator, 0, 0, 0, 0, -1);
            
			// Closes the instance side with every remaining argument null, so no field indexer,
			// new-indexer, base type or array hooks are installed. An EventEnum value read from
			// Lua therefore carries no instance members from this method.
			Utils.EndObjectRegister(typeof(EventEnum), L, translator, null, null,
			    null, null, null);

            // Opens the class table that Lua sees for EventEnum and leaves it at CLS_IDX for the
            // writes below. The null creator gives Lua no constructor for EventEnum. The 1021 only
            // presizes the table: the calls below add 1018 values and one function, 1019 fields in
            // all, and a presized count is a capacity, not a limit or a check. The two zeros mean
            // no static getters or setters.
            Utils.BeginClassRegister(typeof(EventEnum), L, null, 1021, 0, 0);
			
			            // Each RegisterObject pushes the enum value through the translator and
			            // stores it in the class table under the quoted string. That string is the
			            // only name Lua ever sees. Renaming the C# member while keeping the string
			            // leaves Lua code working; editing the string breaks every Lua lookup of
			            // the old spelling. Reading the None field from the class table returns
			            // the value set here.
			            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", EventEnum.None);
            // Lua table keys are case-sensitive, so this field is found only as
            // "OnSocketDisconnected" with a capital O. A lowercase spelling finds no field set by
            // this method. The keys in this list start sometimes with "On" and sometimes with
            // "on", and each must be used exactly as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSocketDisconnected", EventEnum.OnSocketDisconnected);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnServerClose", EventEnum.OnServerClose);
            // The second argument, EventEnum.onResponseLogin, is checked by the C# compiler.
            // Removing or renaming that enum member stops this file from building until the line
            // is changed. The quoted string next to it gets no such check, so a typo there
            // compiles and only shows up as a missing field in Lua.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onResponseLogin", EventEnum.onResponseLogin);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onResponseCreateRoleSuccess", EventEnum.onResponseCreateRoleSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCreateSameName", EventEnum.onCreateSameName);
            // "loadLevel" and "loadLevelAsync" are separate keys holding separate values. One key
            // being a prefix of another means nothing in a Lua table, so code asking for one never
            // receives the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "loadLevel", EventEnum.loadLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "loadLevelAsync", EventEnum.loadLevelAsync);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onLoadingSceneAsset", EventEnum.onLoadingSceneAsset);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onInstantiateScene", EventEnum.onInstantiateScene);
            // The order of these calls has no effect on lookup, since each value is stored by key.
            // Iterating the class table with pairs in Lua does not return fields in the order
            // written here, because Lua leaves pairs order unspecified.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSceneLoaded", EventEnum.onSceneLoaded);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onLoadedHideWndLoading", EventEnum.onLoadedHideWndLoading);
            // "onJoystickChange" is a different key from "OnJoyStickMove", registered much further
            // down. They differ in the case of the first letter and of the S as well as in the
            // last word, so each must be typed exactly.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onJoystickChange", EventEnum.onJoystickChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAttckTrigger", EventEnum.onAttckTrigger);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onEditModeAttackTrigger", EventEnum.onEditModeAttackTrigger);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "releaseSkill", EventEnum.releaseSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgMapUrl", EventEnum.onMsgMapUrl);
            // "onPlayerMove", "onRoleBaseMove" and, later on, "onRoleMove", "OnSelfMove" and
            // "onMainRoleRun" are all distinct fields with their own enum values. A Lua script
            // that works with more than one of them has to read each field separately.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onPlayerMove", EventEnum.onPlayerMove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRoleBaseMove", EventEnum.onRoleBaseMove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onPlayerUseSkill", EventEnum.onPlayerUseSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onPlayerHurt", EventEnum.onPlayerHurt);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onPlayerHurtSingle", EventEnum.onPlayerHurtSingle);
            // Each call writes its field by key, so if the same quoted key appeared twice in this
            // method, the later value would replace the earlier one. When adding a member, use a
            // string not already in this list, or the older entry becomes unreachable from Lua.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "addPreloadAsset", EventEnum.addPreloadAsset);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWndLoadingShow", EventEnum.onWndLoadingShow);
            // "onWndLoadingShow" and "onWndLoadingHide" form a pair of separate keys. Registering
            // only one of a pair leaves the other missing from Lua, so add or remove them together
            // if the enum changes.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWndLoadingHide", EventEnum.onWndLoadingHide);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAllAssetsPreLoaded", EventEnum.onAllAssetsPreLoaded);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onLoadingProgressUpdate", EventEnum.onLoadingProgressUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "bagUpdate", EventEnum.bagUpdate);
            // The value stored here is a C# enum pushed through the translator, not a Lua number.
            // Lua's == never consults a metamethod when the two operands have different types, so
            // comparing this field with a plain number is always false. Compare against fields
            // read from this table instead.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnResponseSelfPlayerData", EventEnum.OnResponseSelfPlayerData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPushChatResponse", EventEnum.OnPushChatResponse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPushSystemResponse", EventEnum.OnPushSystemResponse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUpdateCampSkillData", EventEnum.onUpdateCampSkillData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSkillLevelInfoChange", EventEnum.onSkillLevelInfoChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowSkillUpgradeEff", EventEnum.OnShowSkillUpgradeEff);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNeedUpgradeSoulSkill", EventEnum.OnNeedUpgradeSoulSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateSkillTypeResponse", EventEnum.OnUpdateSkillTypeResponse);
            // A new EventEnum member stays invisible to Lua until a line like these is added for
            // it. Until then, the class table has no field of that name and a lookup by it finds
            // nothing set here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AfterMainCameraUpdate", EventEnum.AfterMainCameraUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStoryInputClick", EventEnum.OnStoryInputClick);
            // The four keys starting "OnChatSend" differ only in their last word ("Item", "Chat",
            // "Emotion", "DisplayTask"). Lua code must match that last word exactly to get the
            // intended value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChatSendItem", EventEnum.OnChatSendItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChatSendChat", EventEnum.OnChatSendChat);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChatSendEmotion", EventEnum.OnChatSendEmotion);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChatSendDisplayTask", EventEnum.OnChatSendDisplayTask);
            // "SyncPlayerAdd", "SyncObjAdd", "addSyncObj", "removeSyncObj", "syncSelfAdd" and
            // "SyncObjDel" are six separate keys. They differ in word order and in first-letter
            // case; for example "SyncObjAdd" and "addSyncObj" hold two different values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SyncPlayerAdd", EventEnum.SyncPlayerAdd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SyncObjAdd", EventEnum.SyncObjAdd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SyncPlayerRun", EventEnum.SyncPlayerRun);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "selfPlayerCreated", EventEnum.selfPlayerCreated);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "addSyncObj", EventEnum.addSyncObj);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "removeSyncObj", EventEnum.removeSyncObj);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "syncSelfAdd", EventEnum.syncSelfAdd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SyncObjDel", EventEnum.SyncObjDel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSkillDataInit", EventEnum.OnSkillDataInit);
            // The team-related keys from here on are each their own field. Lua must spell
            // "OnBeInivitedToTeam" exactly as quoted, because a key that differs by even one
            // letter is a different key and finds nothing set here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPersonTeamStateChange", EventEnum.OnPersonTeamStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfTeamInfoUpdate", EventEnum.OnSelfTeamInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfTeamMemberUpdate", EventEnum.OnSelfTeamMemberUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnApplyListInfoUpdate", EventEnum.OnApplyListInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeInivitedToTeam", EventEnum.OnBeInivitedToTeam);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMatchingTeamListUpdate", EventEnum.OnMatchingTeamListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWaitingTeamInfoUpdate", EventEnum.OnWaitingTeamInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTeamTargetInfoUpdate", EventEnum.OnTeamTargetInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTeamApplyListAdd", EventEnum.OnTeamApplyListAdd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTeamExpRateUpdate", EventEnum.OnTeamExpRateUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowLeaderIcon", EventEnum.OnShowLeaderIcon);
            // "OnMatchListUpdate" and the earlier "OnMatchingTeamListUpdate" are distinct keys
            // despite the shared words. Picking the wrong one gives a valid but different enum
            // value, not an error.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMatchListUpdate", EventEnum.OnMatchListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddFollowRole", EventEnum.OnAddFollowRole);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveFollowRole", EventEnum.OnRemoveFollowRole);
            // The name string and the enum member always match letter for letter in this file.
            // Keeping that one-to-one match when editing makes it possible to check a Lua key
            // against the C# source by a plain text search.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SeasonRankListUpdate", EventEnum.SeasonRankListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskDetailInfoUpdate", EventEnum.OnTaskDetailInfoUpdate);
            // "onSceneInited", "onSceneDispose" and "afterSceneDispose" are separate keys, and
            // none of them is the same as "onSceneLoaded" or "onLoadScene" registered elsewhere.
            // Each resolves to its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSceneInited", EventEnum.onSceneInited);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSceneDispose", EventEnum.onSceneDispose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "afterSceneDispose", EventEnum.afterSceneDispose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SynSkillCdUpdate", EventEnum.SynSkillCdUpdate);
            // "OnMouseClickDown" has no matching "OnMouseClickUp". The key paired with it by name
            // is "OnMouseUp", so Lua code must use these two keys exactly as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMouseClickDown", EventEnum.OnMouseClickDown);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMouseUp", EventEnum.OnMouseUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAnyKeyDown", EventEnum.OnAnyKeyDown);
            // "OnDownArrow" and "OnUpArrow" are not the same fields as "OnDown" and "OnUp", which
            // are registered much later. Reading the shorter key returns that later value, never
            // this one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDownArrow", EventEnum.OnDownArrow);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpArrow", EventEnum.OnUpArrow);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEnter", EventEnum.OnEnter);
            // "OnSkillKeyDown" and "OnSkillKeyUp" form a pair. "OnKeySpaceDown" puts "Key" before
            // "Space", the reverse of where "Key" sits in the two skill keys, so a pattern built
            // from one does not give the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSkillKeyDown", EventEnum.OnSkillKeyDown);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSkillKeyUp", EventEnum.OnSkillKeyUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnKeySpaceDown", EventEnum.OnKeySpaceDown);
            // From here the keys ending in "Click" each name their own value. "OnPlayerClick" and
            // "OnPlayerBodyClick" are different keys, as are "OnSelfClick" and "OnPlayerClick".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFloorClick", EventEnum.OnFloorClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddItem", EventEnum.OnAddItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPlayerClick", EventEnum.OnPlayerClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPlayerBodyClick", EventEnum.OnPlayerBodyClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNpcClick", EventEnum.OnNpcClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMonsterClick", EventEnum.OnMonsterClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetClick", EventEnum.OnPetClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfClick", EventEnum.OnSelfClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFurnitureClick", EventEnum.OnFurnitureClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRankInfoUpdate", EventEnum.OnRankInfoUpdate);
            // "GoNextDeploy" and "GoNextFinishDeply" must be spelled exactly as quoted. The second
            // does not contain "Deploy", so a search for that word alone misses it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DoTask", EventEnum.DoTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AutoTaskStart", EventEnum.AutoTaskStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoNextDeploy", EventEnum.GoNextDeploy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoNextFinishDeply", EventEnum.GoNextFinishDeply);
            // The keys starting "OnTask" that follow are each distinct. For example,
            // "OnTaskItemInfoUpdate", "OnTaskItemInfoAdd" and "OnTaskItemInfoRemove" share a stem
            // but hold three separate values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskModelInited", EventEnum.OnTaskModelInited);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskItemInfoUpdate", EventEnum.OnTaskItemInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskItemInfoAdd", EventEnum.OnTaskItemInfoAdd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnClientFinishTask", EventEnum.OnClientFinishTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskItemFinish", EventEnum.OnTaskItemFinish);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskSubmitFinish", EventEnum.OnTaskSubmitFinish);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskItemInfoRemove", EventEnum.OnTaskItemInfoRemove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskRingUpdate", EventEnum.OnTaskRingUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskAttMonsterUpdate", EventEnum.OnTaskAttMonsterUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddedTaskToPanelDone", EventEnum.OnAddedTaskToPanelDone);
            // "OnEquipRefreshed" and "OnConfirmEquipRefresh" differ in word order. Lua code
            // reading the wrong one gets a valid but unrelated value rather than nil.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEquipRefreshed", EventEnum.OnEquipRefreshed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnConfirmEquipRefresh", EventEnum.OnConfirmEquipRefresh);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEquipStrengthSuccess", EventEnum.OnEquipStrengthSuccess);
            // "onWndBgShow" and "onWndBgHide" start with a lowercase "on", unlike "OnRefreshBg"
            // registered later. Case matters for every key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWndBgShow", EventEnum.onWndBgShow);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWndBgHide", EventEnum.onWndBgHide);
            // Friend-related keys such as "OnRecommendFriendInfoRecived" and "OnAddFriendSucess"
            // are matched character for character, so Lua must reproduce each spelling as quoted
            // here to reach these values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInitedFriendInfoList", EventEnum.OnInitedFriendInfoList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRecommendFriendInfoRecived", EventEnum.OnRecommendFriendInfoRecived);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddFriendSucess", EventEnum.OnAddFriendSucess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateFriend", EventEnum.OnUpdateFriend);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateFriendInfo", EventEnum.OnUpdateFriendInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveFriendSuccess", EventEnum.OnRemoveFriendSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInitedBlackList", EventEnum.OnInitedBlackList);
            // "OnAddBlackListSuccess" and "OnRemoveBlackListSuccess" form a pair of separate
            // fields. Removing one enum member means deleting only its own line here; the partner
            // stays registered.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddBlackListSuccess", EventEnum.OnAddBlackListSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveBlackListSuccess", EventEnum.OnRemoveBlackListSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSearchPlayer", EventEnum.OnSearchPlayer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRecentlyConnectFriendOnlineState", EventEnum.OnRecentlyConnectFriendOnlineState);
            // "OnPushPrivateChatMsg", "OnDisplayPrivateChatMsg", "OnPrivateChatInfo" and the later
            // "OnLookPrivateChatMsg" are four separate keys. Each gives its own enum value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPushPrivateChatMsg", EventEnum.OnPushPrivateChatMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDisplayPrivateChatMsg", EventEnum.OnDisplayPrivateChatMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPrivateChatInfo", EventEnum.OnPrivateChatInfo);
            // "OnReciveGift" and "OnLookedRecivedGift" use the spellings quoted here. Lua code
            // written with other spellings would find no field set by this method.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReciveGift", EventEnum.OnReciveGift);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLookedRecivedGift", EventEnum.OnLookedRecivedGift);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCheckIsFriend", EventEnum.OnCheckIsFriend);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSendGiftResponse", EventEnum.OnSendGiftResponse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSendItemResponse", EventEnum.OnSendItemResponse);
            // "OnPushOfflineChatInfo" and the much later "OnOfflineChatInfoRecive" are different
            // keys, so the order of the words "Push" and "Recive" relative to "OfflineChatInfo"
            // decides which value Lua gets.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPushOfflineChatInfo", EventEnum.OnPushOfflineChatInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateFriendIcon", EventEnum.OnUpdateFriendIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLookPrivateChatMsg", EventEnum.OnLookPrivateChatMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSendMsg", EventEnum.OnSendMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReadAllMessager", EventEnum.OnReadAllMessager);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAllServerPlayGiftEffect", EventEnum.OnAllServerPlayGiftEffect);
            // The enemy keys that follow ("OnReciveNewKillEnemy", "OnAddEnemy", "OnRemoveEnemy",
            // "OnEnemyDataInited") are distinct from "OnResponseKillEnemies" near the end of the
            // list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReciveNewKillEnemy", EventEnum.OnReciveNewKillEnemy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddEnemy", EventEnum.OnAddEnemy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveEnemy", EventEnum.OnRemoveEnemy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEnemyDataInited", EventEnum.OnEnemyDataInited);
            // The mail keys below include "OnHasNotReadMail" and "OnAllMailHasReaded". As with
            // every entry, the quoted text is the exact Lua key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInitMailList", EventEnum.OnInitMailList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddMailSuccess", EventEnum.OnAddMailSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateMailView", EventEnum.OnUpdateMailView);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveMail", EventEnum.OnRemoveMail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHasNotReadMail", EventEnum.OnHasNotReadMail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAllMailHasReaded", EventEnum.OnAllMailHasReaded);
            // "onCreatedChar" and "onDelChar" start with a lowercase "on". They are separate from
            // "onResponseCreateRoleSuccess" near the top, which has its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCreatedChar", EventEnum.onCreatedChar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onDelChar", EventEnum.onDelChar);
            // "OnCreateMonster" and the later "OnMonterCreated" are two separate keys, the second
            // spelled exactly as quoted. Each resolves to its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCreateMonster", EventEnum.OnCreateMonster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCreateMobaTower", EventEnum.OnCreateMobaTower);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCreateMobaNormalMonster", EventEnum.OnCreateMobaNormalMonster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCreateMobaBigMonster", EventEnum.OnCreateMobaBigMonster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNpcLoaded", EventEnum.OnNpcLoaded);
            // "OnMobaTowerDestroy" and "OnMonsterDead" here are unrelated to "AttackTower" and
            // "onRoleDead" elsewhere in the list. Similar words in two keys give no link between
            // their values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMobaTowerDestroy", EventEnum.OnMobaTowerDestroy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMonsterDead", EventEnum.OnMonsterDead);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuideBossDead", EventEnum.OnGuideBossDead);
            // The keys starting "onChar" that follow each hold a separate value, and "onDescShow"
            // is distinct from "onCharDescShow". Dropping the "Char" part gives a different field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCharDivHp", EventEnum.onCharDivHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCharDescShow", EventEnum.onCharDescShow);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onDescShow", EventEnum.onDescShow);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCharHpUpdate", EventEnum.onCharHpUpdate);
            // "onSelfHpUpdate" differs from "onCharHpUpdate" by one word. A Lua script that
            // listens for both has to read both fields; neither key stands in for the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSelfHpUpdate", EventEnum.onSelfHpUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCharEnergyUpdate", EventEnum.onCharEnergyUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCharAbosorbUpdate", EventEnum.onCharAbosorbUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMainDestroy", EventEnum.onMainDestroy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTargetSelected", EventEnum.OnTargetSelected);
            // "EscapeAllNameLayer" is distinct from the six "EscapeAll…" keys registered further
            // on. In all, seven keys start with "EscapeAll", and each has its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EscapeAllNameLayer", EventEnum.EscapeAllNameLayer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InitAllRole", EventEnum.InitAllRole);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onServerAIControlStateChanged", EventEnum.onServerAIControlStateChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "autoFindMonster", EventEnum.autoFindMonster);
            // "onBuffChange" and the later "OnSelfBuffStateChange" are separate keys with
            // different case at the start, so each must be written as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBuffChange", EventEnum.onBuffChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnForged", EventEnum.OnForged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGMRecive", EventEnum.OnGMRecive);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetOtherPlayerDetailInfo", EventEnum.OnGetOtherPlayerDetailInfo);
            // The keys starting "OnGuild" below are each separate fields. The list registers many
            // such keys spread across the file, so grouping by name gives no hint of where a given
            // key sits.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateGuildList", EventEnum.OnUpdateGuildList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfGuildDataUpdate", EventEnum.OnSelfGuildDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildHasNewApply", EventEnum.OnGuildHasNewApply);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBonusUpdate", EventEnum.OnGuildBonusUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildWelfareRedpoint", EventEnum.OnGuildWelfareRedpoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildApplyListUpdate", EventEnum.OnGuildApplyListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEventUpdate", EventEnum.OnGuildEventUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildActRewardUpdate", EventEnum.OnGuildActRewardUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildMemberListUpdate", EventEnum.OnGuildMemberListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildSeekInfoUpdate", EventEnum.OnGuildSeekInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfGuildSeekInfoUpdate", EventEnum.OnSelfGuildSeekInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildActivityStart", EventEnum.OnGuildActivityStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildActivityEnd", EventEnum.OnGuildActivityEnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildActivityRedPointChange", EventEnum.OnGuildActivityRedPointChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildRedWalletNotice", EventEnum.OnGuildRedWalletNotice);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildAutoClearUpdate", EventEnum.OnGuildAutoClearUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRefreshBg", EventEnum.OnRefreshBg);
            // "ChangeFoucesPlayer" and "ChangeFouces" must be used exactly as quoted. The shorter
            // key is not a prefix lookup of the longer one; they are two separate fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChangeFoucesPlayer", EventEnum.ChangeFoucesPlayer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChangeFouces", EventEnum.ChangeFouces);
            // "AutoFight", "OnHangUpClick" and the later "OnHandup" are three distinct keys. Being
            // close together in the list has no effect on lookup.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AutoFight", EventEnum.AutoFight);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHangUpClick", EventEnum.OnHangUpClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCheckObserverSide", EventEnum.OnCheckObserverSide);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ShowNpcTalk", EventEnum.ShowNpcTalk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChangeTargetNpc", EventEnum.ChangeTargetNpc);
            // "NeedDaymicCreateNPCBtn" is matched exactly, including its uppercase "NPC". Lua
            // would not find this value under a different capitalisation such as "Npc".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NeedDaymicCreateNPCBtn", EventEnum.NeedDaymicCreateNPCBtn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNpcHeroState", EventEnum.OnNpcHeroState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMainRoleFightModeChanged", EventEnum.onMainRoleFightModeChanged);
            // These six "EscapeAll…" keys come in three pairs, one key with a "Name" suffix and
            // one without. "EscapeAllMonster" and "EscapeAllMonsterName" are separate fields with
            // separate values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EscapeAllMonster", EventEnum.EscapeAllMonster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EscapeAllPlayer", EventEnum.EscapeAllPlayer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EscapeAllNpc", EventEnum.EscapeAllNpc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EscapeAllMonsterName", EventEnum.EscapeAllMonsterName);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EscapeAllPlayerName", EventEnum.EscapeAllPlayerName);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EscapeAllNpcName", EventEnum.EscapeAllNpcName);
            // "showBgStory" and "showBgStroySkilOnly" are different keys. The second must be typed
            // exactly as quoted, so code copied from the first key and then extended would not
            // match it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCharPopupTalk", EventEnum.onCharPopupTalk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "showBgStory", EventEnum.showBgStory);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "showBgStroySkilOnly", EventEnum.showBgStroySkilOnly);
            // "hideBloodAndEnergy", "hideRoleName" and "hideRoleFightIcon" are lowercase-initial
            // keys. "OnNpcStateChange" and "OnNpcUIDStateChange" between them are distinct from
            // each other and from "OnTaskNPCState", which is written with an uppercase "NPC".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "hideBloodAndEnergy", EventEnum.hideBloodAndEnergy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "hideRoleName", EventEnum.hideRoleName);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNpcStateChange", EventEnum.OnNpcStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNpcUIDStateChange", EventEnum.OnNpcUIDStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "hideRoleFightIcon", EventEnum.hideRoleFightIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EnterTeamMove", EventEnum.EnterTeamMove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBtnClicked", EventEnum.onBtnClicked);
            // "onRoleSelfDead", "onRoleDead" and "onSelfDead" are three separate keys. Which one
            // Lua reads depends only on the exact string used.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRoleSelfDead", EventEnum.onRoleSelfDead);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnOpenNewFunction", EventEnum.OnOpenNewFunction);
            // "OnMsgArenaInfoResponse", "OnMsgArenaEnemy" and "OnMsgRespChallengeArenaEnemy" start
            // with "OnMsg", but "onMsgArenaVipBugTimes" starts with "onMsg". The first-letter case
            // has to match each key individually.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMsgArenaInfoResponse", EventEnum.OnMsgArenaInfoResponse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMsgArenaEnemy", EventEnum.OnMsgArenaEnemy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMsgRespChallengeArenaEnemy", EventEnum.OnMsgRespChallengeArenaEnemy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgArenaVipBugTimes", EventEnum.onMsgArenaVipBugTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TeamPveStateChange", EventEnum.TeamPveStateChange);
            // "AddDrop" and "ClientRoleDel" carry no "On" prefix. Keys here follow no single
            // naming pattern, so a Lua lookup cannot be built by adding a prefix to a shared stem.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AddDrop", EventEnum.AddDrop);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ClientRoleDel", EventEnum.ClientRoleDel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TeamPveResult", EventEnum.TeamPveResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TeamPveReward", EventEnum.TeamPveReward);
            // "OnUpdateMainUIRedPoint" and "OnRemoveMainUIRedPoint" form a pair.
            // "OnUpdatePetWndTabRedPoint" is separate from both even though all three end in
            // "RedPoint".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateMainUIRedPoint", EventEnum.OnUpdateMainUIRedPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveMainUIRedPoint", EventEnum.OnRemoveMainUIRedPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdatePetWndTabRedPoint", EventEnum.OnUpdatePetWndTabRedPoint);
            // "MoneyUpdate" is not the same key as "OnMobaMoneyUpdate" or
            // "OnMobaMoneyInSelfUpdate" registered later. Each returns its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MoneyUpdate", EventEnum.MoneyUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfMove", EventEnum.OnSelfMove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfEnterIdle", EventEnum.OnSelfEnterIdle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRoleMove", EventEnum.onRoleMove);
            // "onWndOpen" and "onWndClose" are lowercase-initial keys distinct from
            // "openMainUIWnd" near the end. Word order and case both separate them.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWndOpen", EventEnum.onWndOpen);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWndClose", EventEnum.onWndClose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "firstLoadedScene", EventEnum.firstLoadedScene);
            // "onAbilityStateChange" and "onSceneAbilityStateChange" are separate fields. Adding
            // "Scene" produces a different key, not a narrower version of the first one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAbilityStateChange", EventEnum.onAbilityStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAbilityUpgradeSuccess", EventEnum.onAbilityUpgradeSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSceneAbilityStateChange", EventEnum.onSceneAbilityStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onHeadIdChange", EventEnum.onHeadIdChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRoleDead", EventEnum.onRoleDead);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSelfDead", EventEnum.onSelfDead);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OpenBag", EventEnum.OpenBag);
            // "OnTaskCreateNpc" and "OnTaskRemoveNpc" use "Npc", while "OnTaskNPCState" uses
            // "NPC". Lua must match the case used in each string.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeginCollectTask", EventEnum.OnBeginCollectTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskCreateNpc", EventEnum.OnTaskCreateNpc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskRemoveNpc", EventEnum.OnTaskRemoveNpc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskNPCState", EventEnum.OnTaskNPCState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSkillWaitStart", EventEnum.OnSkillWaitStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSkillWaitEnd", EventEnum.OnSkillWaitEnd);
            // The PvP keys below mix "Pvp" and "PVP" in their names, for example
            // "OnUpdatePvpTeamInfo" and "OnUpdatePVPFightInfo". Since keys are case-sensitive,
            // each must be written as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowPvpMainView", EventEnum.OnShowPvpMainView);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdatePvpTeamInfo", EventEnum.OnUpdatePvpTeamInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdatePvpMatchState", EventEnum.OnUpdatePvpMatchState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdatePvpLoadingProgress", EventEnum.OnUpdatePvpLoadingProgress);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceivePVPEndInfo", EventEnum.OnReceivePVPEndInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdatePVPFightInfo", EventEnum.OnUpdatePVPFightInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPVPStartFight", EventEnum.OnPVPStartFight);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPVPOpenLoadingView", EventEnum.OnPVPOpenLoadingView);
            // "OnGuildEliteBattleOpenLoadingView" and "OnPVPOpenLoadingView" share an ending but
            // are separate keys. Each leads to its own enum value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEliteBattleOpenLoadingView", EventEnum.OnGuildEliteBattleOpenLoadingView);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnKillNoticeUpdate", EventEnum.OnKillNoticeUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPVPWaitReborn", EventEnum.OnPVPWaitReborn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPVPInviteResult", EventEnum.OnPVPInviteResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPVPReceiveLoadingData", EventEnum.OnPVPReceiveLoadingData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPVPTotalMatchNumUpdate", EventEnum.OnPVPTotalMatchNumUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPVPAwardInfoUpdate", EventEnum.OnPVPAwardInfoUpdate);
            // "OnStoryPlayTrigger", "OnStoryEnd" and "OnStoryEndEd" are three keys. "OnStoryEnd"
            // and "OnStoryEndEd" differ only by a two-letter suffix and still hold different
            // values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStoryPlayTrigger", EventEnum.OnStoryPlayTrigger);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStoryEnd", EventEnum.OnStoryEnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStoryEndEd", EventEnum.OnStoryEndEd);
            // "getRoleId" holds an enum value like every other RegisterObject field, not a
            // function. Only "__CastFrom", registered after this list, is a callable field in this
            // class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "getRoleId", EventEnum.getRoleId);
            // "skipStory" and "skipGuide" are two separate lowercase-initial keys. Capitalising
            // either would find no field set here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "skipStory", EventEnum.skipStory);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "skipGuide", EventEnum.skipGuide);
            // "SendAIState" and "SendObserverAIState" are separate keys. "OnCheckObserverSide" and
            // the later "OnSelfObserverChange" are two more distinct keys containing "Observer".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SendAIState", EventEnum.SendAIState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SendObserverAIState", EventEnum.SendObserverAIState);
            // "OnCampChange" and "OnSelfCampChange" are a pair of separate keys.
            // "onUpdateCampSkillData" near the top is unrelated to either in this table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCampChange", EventEnum.OnCampChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfCampChange", EventEnum.OnSelfCampChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDungeonIdChange", EventEnum.OnDungeonIdChange);
            // "OnDungeSoreChange" and the "OnDungeChaotic…" keys that follow must be spelled as
            // quoted. They are distinct from "OnDungeonIdChange", which uses the longer spelling
            // "Dungeon".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDungeSoreChange", EventEnum.OnDungeSoreChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDungeChaoticCountUpdate", EventEnum.OnDungeChaoticCountUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDungeChaoticInfoChange", EventEnum.OnDungeChaoticInfoChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDungeChaoticExpUpdate", EventEnum.OnDungeChaoticExpUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnActivityChange", EventEnum.OnActivityChange);
            // The keys starting "OnPetSync" are three separate fields. "OnPetFightChange" and
            // "OnBattlePetChange" after them are further separate keys despite their similar
            // wording.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetSyncDataInit", EventEnum.OnPetSyncDataInit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetSyncDataChange", EventEnum.OnPetSyncDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetSyncPetIdChange", EventEnum.OnPetSyncPetIdChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetFightChange", EventEnum.OnPetFightChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBattlePetChange", EventEnum.OnBattlePetChange);
            // "EXIT_COPY_CLICK" is the only all-capitals key with underscores. Lua matches it only
            // in that exact form; "exit_copy_click" or "ExitCopyClick" would find no field set
            // here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIT_COPY_CLICK", EventEnum.EXIT_COPY_CLICK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RaidInfoUpdate", EventEnum.RaidInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDailyTaskClear", EventEnum.OnDailyTaskClear);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRaidSuccess", EventEnum.OnRaidSuccess);
            // The keys starting "OnGuide" and "OnNewbieGuide" here are separate from
            // "OnFinishGuide", "OnGetGuideAward" and "OnAddNewGuideTask" registered later. Shared
            // words do not link fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuideError", EventEnum.OnGuideError);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuideInSkillMove", EventEnum.OnGuideInSkillMove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuideFilterSkillListChange", EventEnum.OnGuideFilterSkillListChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNewbieGuideStepFinish", EventEnum.OnNewbieGuideStepFinish);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNewbieGuideChooseState", EventEnum.OnNewbieGuideChooseState);
            // "OnAutoWalk", "OnHandup" and "OnRemoveHandupOrAutoWalk" are three keys. The combined
            // key is its own value, not a mix of the other two.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAutoWalk", EventEnum.OnAutoWalk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHandup", EventEnum.OnHandup);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveHandupOrAutoWalk", EventEnum.OnRemoveHandupOrAutoWalk);
            // "OnGamePause" and "OnGameResume" are a pair. "OnGameStartuped" further down is
            // another separate key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGamePause", EventEnum.OnGamePause);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGameResume", EventEnum.OnGameResume);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInCrossServer", EventEnum.OnInCrossServer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCrossServerClearData", EventEnum.OnCrossServerClearData);
            // "OnReConnection" uses a capital C inside the word. Lua keys must keep that capital
            // to match.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReConnection", EventEnum.OnReConnection);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGoToLoginWnd", EventEnum.OnGoToLoginWnd);
            // "OnNoticeUpdate" and "OnShowNoticeRedPoint" are distinct from
            // "OnOneOperateNoticeEnd" and "OnAllOperateNoticeEnd" later in the list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNoticeUpdate", EventEnum.OnNoticeUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowNoticeRedPoint", EventEnum.OnShowNoticeRedPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSkillUseSuc", EventEnum.OnSkillUseSuc);
            // The three "OnStore…"/"OnShowStoreEffect" keys and the seven "OnStall…" keys after
            // them are all separate fields. The "OnStallNew…" keys registered much later are a
            // different set again.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStoreLimitNumChange", EventEnum.OnStoreLimitNumChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStoreBuySuccess", EventEnum.OnStoreBuySuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowStoreEffect", EventEnum.OnShowStoreEffect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallSellItemsUpdate", EventEnum.OnStallSellItemsUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallSelfItemsUpdate", EventEnum.OnStallSelfItemsUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallItemPriceUpdate", EventEnum.OnStallItemPriceUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallSellItemsRefresh", EventEnum.OnStallSellItemsRefresh);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallTimeRefresh", EventEnum.OnStallTimeRefresh);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallEquipInfoUpdate", EventEnum.OnStallEquipInfoUpdate);
            // "OnStallHasSelled" must be written exactly as quoted. Like every entry, its spelling
            // is checked only against Lua code, never by the compiler.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallHasSelled", EventEnum.OnStallHasSelled);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMarketItemRefresh", EventEnum.OnMarketItemRefresh);
            // "OnNotReadTitleUpdate", "OnTitleInfoUpdate", "OnSelfPlayerTitleUpdate" and
            // "OnPlayerTitleUpdate" are four separate keys. The last two differ only by "Self".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNotReadTitleUpdate", EventEnum.OnNotReadTitleUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTitleInfoUpdate", EventEnum.OnTitleInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfPlayerTitleUpdate", EventEnum.OnSelfPlayerTitleUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPlayerTitleUpdate", EventEnum.OnPlayerTitleUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPlayerNameChanged", EventEnum.OnPlayerNameChanged);
            // "OnShowDailyActivityRedPoint" and "OnShowDailyActivityUIRedPoint" differ only by
            // "UI". They are still separate fields with separate values.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowDailyActivityRedPoint", EventEnum.OnShowDailyActivityRedPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowDailyActivityUIRedPoint", EventEnum.OnShowDailyActivityUIRedPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHideDailyActivityRedPoint", EventEnum.OnHideDailyActivityRedPoint);
            // "OnChangeMyLevel" and "OnChangeMyMobaLevel" are separate keys. So are
            // "OnChangeMyLife", "OnChangeMyCurLife" and "OnChangeMyPetLife" below.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeMyLevel", EventEnum.OnChangeMyLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeMyMobaLevel", EventEnum.OnChangeMyMobaLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStayPointChange", EventEnum.OnStayPointChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeMyLife", EventEnum.OnChangeMyLife);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeMyCurLife", EventEnum.OnChangeMyCurLife);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDoubleActivityChange", EventEnum.OnDoubleActivityChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSaveExpChange", EventEnum.OnSaveExpChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeMyPetLife", EventEnum.OnChangeMyPetLife);
            // "OnAddGrowGuideTask" and "OnRemoveGrowGuideTask" form a pair of keys. Each enum
            // member keeps its own line, so removing one member never touches the other's
            // registration.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddGrowGuideTask", EventEnum.OnAddGrowGuideTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveGrowGuideTask", EventEnum.OnRemoveGrowGuideTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReturnTreasure", EventEnum.OnReturnTreasure);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowSealDemo", EventEnum.OnShowSealDemo);
            // "RewardUpdate" and "RushLevelRewardUpdate" share an ending but are separate fields.
            // A lookup by the shorter key never returns the longer key's value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RewardUpdate", EventEnum.RewardUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLineGiftIdUpdate", EventEnum.OnLineGiftIdUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShortUrlUpdate", EventEnum.OnShortUrlUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RushLevelRewardUpdate", EventEnum.RushLevelRewardUpdate);
            // The seven keys starting "OnSing" follow. "OnSingCompetionInfoReturn" must be spelled
            // as quoted for Lua to find it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingCompetionInfoReturn", EventEnum.OnSingCompetionInfoReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingFindReturn", EventEnum.OnSingFindReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingSaveFileReturn", EventEnum.OnSingSaveFileReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingRecordStateChange", EventEnum.OnSingRecordStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingListDataReturn", EventEnum.OnSingListDataReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingReceiveFlowersReturn", EventEnum.OnSingReceiveFlowersReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingVoteNumChange", EventEnum.OnSingVoteNumChange);
            // The seven "OnBeauty…" keys follow. "OnBeautyVoteNunChange" is matched exactly as
            // quoted, and it is distinct from "OnSingVoteNumChange" above.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeautyCompetionInfoReturn", EventEnum.OnBeautyCompetionInfoReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeautyFindReturn", EventEnum.OnBeautyFindReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeautyListDataReturn", EventEnum.OnBeautyListDataReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeautyVoteNunChange", EventEnum.OnBeautyVoteNunChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeautyUploadImgChange", EventEnum.OnBeautyUploadImgChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeautyRecordStateChange", EventEnum.OnBeautyRecordStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeautyImageWallTotalNumReturn", EventEnum.OnBeautyImageWallTotalNumReturn);
            // "OnMsgKickPlayer", "onGetWorldLevelInfo" and "showWorldIcon" each have their own
            // first-letter case. "onWorldLevelChanged" later is another distinct key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMsgKickPlayer", EventEnum.OnMsgKickPlayer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onGetWorldLevelInfo", EventEnum.onGetWorldLevelInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "showWorldIcon", EventEnum.showWorldIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfObserverChange", EventEnum.OnSelfObserverChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfBuffStateChange", EventEnum.OnSelfBuffStateChange);
            // "PlaySound", "PlayGuideSound", "PlayAudioClip" and "PlayVoiceSound" are separate
            // keys. "StopGuideSound" pairs by name only with "PlayGuideSound".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlaySound", EventEnum.PlaySound);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayGuideSound", EventEnum.PlayGuideSound);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "StopGuideSound", EventEnum.StopGuideSound);
            // "SetSoundVolume" and "ResetSoundVolume" differ by a two-letter prefix. They are
            // still two separate fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SetSoundVolume", EventEnum.SetSoundVolume);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ResetSoundVolume", EventEnum.ResetSoundVolume);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SignInUpdate", EventEnum.SignInUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayAudioClip", EventEnum.PlayAudioClip);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayVoiceSound", EventEnum.PlayVoiceSound);
            // "OnAddNewGuideTask" here and "OnAddNewGuideTaskInfo" a little later are separate
            // keys. The longer one is not a sub-field of the shorter one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFinishGuide", EventEnum.OnFinishGuide);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetGuideAward", EventEnum.OnGetGuideAward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddNewGuideTask", EventEnum.OnAddNewGuideTask);
            // "OnBeginTreasureMap" and "OnEndTreasureMap" are a pair, distinct from
            // "OnReturnTreasure" registered earlier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBeginTreasureMap", EventEnum.OnBeginTreasureMap);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEndTreasureMap", EventEnum.OnEndTreasureMap);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCatchGhostEmployeeTime", EventEnum.OnCatchGhostEmployeeTime);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetNewAutoTask", EventEnum.OnGetNewAutoTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWorldLevelChanged", EventEnum.onWorldLevelChanged);
            // "willShowWndCreateRole", "willShowWndLogin" and "showLogin" start in lowercase.
            // "willShowWndLogin" and "showLogin" are separate keys even though both mention login.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "willShowWndCreateRole", EventEnum.willShowWndCreateRole);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "willShowWndLogin", EventEnum.willShowWndLogin);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "showLogin", EventEnum.showLogin);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCreateRoleBack", EventEnum.onCreateRoleBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddItemToDisplaySystem", EventEnum.OnAddItemToDisplaySystem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddNewGuideTaskInfo", EventEnum.OnAddNewGuideTaskInfo);
            // "OnBagAddItem" and "OnBagComposeSuccess" are distinct from "OnAddItem" and
            // "bagUpdate" near the top. Word order and case both matter.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBagAddItem", EventEnum.OnBagAddItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBagComposeSuccess", EventEnum.OnBagComposeSuccess);
            // "OnEffectSoundVolumeChange" is separate from "onSoundEffectValueChanged" near the
            // end. The two swap "Effect" and "Sound" and differ in case.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEffectSoundVolumeChange", EventEnum.OnEffectSoundVolumeChange);
            // The three "OnNeedItem…" keys are separate. "OnNeedItemChange" and
            // "OnNeedItemSingleNumChange" are not the same field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNeedItemChange", EventEnum.OnNeedItemChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNeedItemUpdateNeedState", EventEnum.OnNeedItemUpdateNeedState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNeedItemSingleNumChange", EventEnum.OnNeedItemSingleNumChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowPlayerChange", EventEnum.OnShowPlayerChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShipDataChange", EventEnum.OnShipDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddUpgradeIcon", EventEnum.OnAddUpgradeIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveUpgradeIcon", EventEnum.OnRemoveUpgradeIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBuyStayPointSuccess", EventEnum.OnBuyStayPointSuccess);
            // The five keys for audio begin and end ("onAutoPlayAudio" through "onEndRecordAudio")
            // start in lowercase, unlike "PlayAudioClip" above.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAutoPlayAudio", EventEnum.onAutoPlayAudio);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBeginPlayAudio", EventEnum.onBeginPlayAudio);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onEndPlayAudio", EventEnum.onEndPlayAudio);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBeginRecordAudio", EventEnum.onBeginRecordAudio);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onEndRecordAudio", EventEnum.onEndRecordAudio);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddSpecialDynamicNpc", EventEnum.OnAddSpecialDynamicNpc);
            // "OnEnterCatchPetCopy" is followed by nineteen keys that all start with "OnPet". Each
            // of the nineteen is its own field, with no grouping in the table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEnterCatchPetCopy", EventEnum.OnEnterCatchPetCopy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetDyeItemSelect", EventEnum.OnPetDyeItemSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetItemSelect", EventEnum.OnPetItemSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetPreviewItemSelect", EventEnum.OnPetPreviewItemSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetModelSyncDataChange", EventEnum.OnPetModelSyncDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetBattledBtnClick", EventEnum.OnPetBattledBtnClick);
            // "OnPetMergeItemSelect" and "OnPetMergeItemDelete" are a pair. Deleting one enum
            // member requires removing only its own registration line.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetMergeItemSelect", EventEnum.OnPetMergeItemSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetMergeItemDelete", EventEnum.OnPetMergeItemDelete);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetAttachFormationSelect", EventEnum.OnPetAttachFormationSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetGrowSkillItemSelect", EventEnum.OnPetGrowSkillItemSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetAttachPetItemSelect", EventEnum.OnPetAttachPetItemSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetAttachPillAddSelect", EventEnum.OnPetAttachPillAddSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetAttachPillIconSelect", EventEnum.OnPetAttachPillIconSelect);
            // "OnPetBreedWillModelDelete" and "OnPetBreedWildItemSelect" differ in the middle
            // word. They must be typed exactly, as a near match finds nothing.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetBreedWildItemSelect", EventEnum.OnPetBreedWildItemSelect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetBreedWillModelDelete", EventEnum.OnPetBreedWillModelDelete);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetBreedTeamRefresh", EventEnum.OnPetBreedTeamRefresh);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetBreedAttachPillSelect", EventEnum.OnPetBreedAttachPillSelect);
            // The three "OnPetEquip…" keys are mirrored by three "OnMountEquip…" keys right after.
            // Each of the six is a separate field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetEquipGridList", EventEnum.OnPetEquipGridList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetEquipDressOrUnDress", EventEnum.OnPetEquipDressOrUnDress);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPetEquipGridDataChange", EventEnum.OnPetEquipGridDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMountEquipGridList", EventEnum.OnMountEquipGridList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMountEquipDressOrUnDress", EventEnum.OnMountEquipDressOrUnDress);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMountEquipGridDataChange", EventEnum.OnMountEquipGridDataChange);
            // "OnGuildMemberSiegeWarDataUpate" is spelled exactly as quoted. It is distinct from
            // "OnReceiveGuildSiegeData" and "OnUpdateGuildSiegeTopInfo".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveGuildSiegeData", EventEnum.OnReceiveGuildSiegeData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateGuildSiegeTopInfo", EventEnum.OnUpdateGuildSiegeTopInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildMemberSiegeWarDataUpate", EventEnum.OnGuildMemberSiegeWarDataUpate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildTerritoryDataUpdate", EventEnum.OnGuildTerritoryDataUpdate);
            // "RefuseThreeRewardPlayer" and "RefuseWardRobe" carry no "On" prefix. They are still
            // ordinary value fields like the rest.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RefuseThreeRewardPlayer", EventEnum.RefuseThreeRewardPlayer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RefuseWardRobe", EventEnum.RefuseWardRobe);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ExchangeItemSuccess", EventEnum.ExchangeItemSuccess);
            // "OnReceiveHurtData" and "OnReceiveUseSkillData" are distinct from "onPlayerHurt" and
            // "onUseSkill" registered elsewhere in the list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveHurtData", EventEnum.OnReceiveHurtData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveUseSkillData", EventEnum.OnReceiveUseSkillData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChangeGrayscaleEffect", EventEnum.ChangeGrayscaleEffect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChangeSight", EventEnum.ChangeSight);
            // "PayActivityUpdate", "Payed" and "OnPayEventChange" are three keys. "Payed" is a
            // complete key by itself, not a prefix of anything here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PayActivityUpdate", EventEnum.PayActivityUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Payed", EventEnum.Payed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPayEventChange", EventEnum.OnPayEventChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMainRoleMoveByPoints", EventEnum.onMainRoleMoveByPoints);
            // "OnDailyRechargeInfoUpdate" and "OnWeekDayRechargeInfoUpdate" are separate keys.
            // "OnWeekDayRechargeInfoUpdate" keeps a capital D inside "WeekDay".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDailyRechargeInfoUpdate", EventEnum.OnDailyRechargeInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWeekDayRechargeInfoUpdate", EventEnum.OnWeekDayRechargeInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMonterCreated", EventEnum.OnMonterCreated);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGameStartuped", EventEnum.OnGameStartuped);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBossBirthEffect", EventEnum.OnBossBirthEffect);
            // "OnFormationIdChange", "OnFormationInfo", and later "OnFormationDataChange" and
            // "OnFormationLevupResult" are four separate keys.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFormationIdChange", EventEnum.OnFormationIdChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFormationInfo", EventEnum.OnFormationInfo);
            // "onConnectorStageChanged" and "onFightConnectorStageChanged" are distinct fields.
            // Adding "Fight" gives a new key, not a filter on the first.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onConnectorStageChanged", EventEnum.onConnectorStageChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onFightConnectorStageChanged", EventEnum.onFightConnectorStageChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Rename", EventEnum.Rename);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInstructorChange", EventEnum.OnInstructorChange);
            // The five "OnGuildBoss…"/"ReceiveGuildBossCallTimes" keys follow.
            // "OnGuildBossDamageVisibleChanged" later in the list is another separate key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBossBloodChange", EventEnum.OnGuildBossBloodChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBossRankDataChange", EventEnum.OnGuildBossRankDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBossStateChange", EventEnum.OnGuildBossStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBossEnterCD", EventEnum.OnGuildBossEnterCD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveGuildBossCallTimes", EventEnum.ReceiveGuildBossCallTimes);
            // Seven keys start with "OnMoments" and the four after them start with "OnMoment"
            // without the s. That one letter makes them separate sets, so Lua must match it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentsUpdate", EventEnum.OnMomentsUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentsSingleDataUpdate", EventEnum.OnMomentsSingleDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentsCommentUpdate", EventEnum.OnMomentsCommentUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentsPlayerInfoUpdate", EventEnum.OnMomentsPlayerInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentsNoticeNumUpdate", EventEnum.OnMomentsNoticeNumUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentsRedPointUpdate", EventEnum.OnMomentsRedPointUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentsRecvGift", EventEnum.OnMomentsRecvGift);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentRecordStateChange", EventEnum.OnMomentRecordStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentLocationReturn", EventEnum.OnMomentLocationReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentUploadImgChange", EventEnum.OnMomentUploadImgChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMomentThumbDowned", EventEnum.OnMomentThumbDowned);
            // "OnHeadIconChange" and "onHeadIdChange" are different keys. They differ in
            // first-letter case and in "Icon" against "Id".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHeadIconChange", EventEnum.OnHeadIconChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLocationChange", EventEnum.OnLocationChange);
            // "OnServerHttpAddressReturn" is an ordinary value field. Nothing in this method reads
            // or checks the text of its key beyond storing it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnServerHttpAddressReturn", EventEnum.OnServerHttpAddressReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFormationDataChange", EventEnum.OnFormationDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFormationLevupResult", EventEnum.OnFormationLevupResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChristmasUpdate", EventEnum.ChristmasUpdate);
            // The four "OnCareerTransfer…" keys are separate fields. "OnCareerTransferSuc" and
            // "OnCareerTransferLightSuc" differ only by "Light".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCareerTransferChange", EventEnum.OnCareerTransferChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCareerTransferTipUpdate", EventEnum.OnCareerTransferTipUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCareerTransferSuc", EventEnum.OnCareerTransferSuc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCareerTransferLightSuc", EventEnum.OnCareerTransferLightSuc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGodBookDataUpdate", EventEnum.OnGodBookDataUpdate);
            // "OnDivorceUpdate" here and "UpdateDivorce" later are two separate keys that swap
            // their words. Each resolves to its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDivorceUpdate", EventEnum.OnDivorceUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMarryMainDataUpdate", EventEnum.OnMarryMainDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnImmortalDataChange", EventEnum.OnImmortalDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWishDataChange", EventEnum.OnWishDataChange);
            // "OnSelectWish" and "OnStopWish" are distinct from "OnWishDataChange" just above.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelectWish", EventEnum.OnSelectWish);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStopWish", EventEnum.OnStopWish);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMarryBoxDataUpdate", EventEnum.OnMarryBoxDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMarryMateImmortalStar", EventEnum.OnMarryMateImmortalStar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUseResetAttriChange", EventEnum.OnUseResetAttriChange);
            // "UnlockAttendant", "SetAttendantFightState", "HasNewPartnerCanGet" and
            // "MyPartnerChange" lack the "On" prefix. "PartnerInfoUpdate" later is another
            // separate key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnlockAttendant", EventEnum.UnlockAttendant);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SetAttendantFightState", EventEnum.SetAttendantFightState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HasNewPartnerCanGet", EventEnum.HasNewPartnerCanGet);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MyPartnerChange", EventEnum.MyPartnerChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRequestNoTeamInfoUpdate", EventEnum.OnRequestNoTeamInfoUpdate);
            // "OnWeaponChange" and "OnWeaponChangeSucess" are separate keys. The second must be
            // spelled as quoted for Lua to match it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWeaponChange", EventEnum.OnWeaponChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWeaponChangeSucess", EventEnum.OnWeaponChangeSucess);
            // "NewDay" and the later "TomorrowIsComing" are separate keys, as is
            // "OnServerDayUpdate". Each returns its own enum value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NewDay", EventEnum.NewDay);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SelectMultiPlayer", EventEnum.SelectMultiPlayer);
            // The three "OnGuildBattle…" keys and the two "GuildBattlePlayerCd" keys are five
            // separate fields. Only the first three begin with "On".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBattleInfoUpdate", EventEnum.OnGuildBattleInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBattleRankVsData", EventEnum.OnGuildBattleRankVsData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBattleRankHistoryData", EventEnum.OnGuildBattleRankHistoryData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildBattlePlayerCdChange", EventEnum.GuildBattlePlayerCdChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveGuildBattlePlayerCd", EventEnum.ReceiveGuildBattlePlayerCd);
            // "BeProposed", "ProposeSuc", "ProposeFail" and "AcceptPropose" are four separate
            // keys. They share no prefix, so they cannot be looked up by a pattern.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LoveUpdate", EventEnum.LoveUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BeProposed", EventEnum.BeProposed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ProposeSuc", EventEnum.ProposeSuc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ProposeFail", EventEnum.ProposeFail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AcceptPropose", EventEnum.AcceptPropose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpdateDivorce", EventEnum.UpdateDivorce);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FollowTaskItemViewReposition", EventEnum.FollowTaskItemViewReposition);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPlayerTeamNumChange", EventEnum.OnPlayerTeamNumChange);
            // Keys such as "OnCheck120SecondNoAnyOpreation" contain digits after the first
            // character. They are still valid Lua identifiers, so dot access to the field works.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCheckTenSecondNoAnyOpreation", EventEnum.OnCheckTenSecondNoAnyOpreation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCheck120SecondNoAnyOpreation", EventEnum.OnCheck120SecondNoAnyOpreation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCheckGiveTaskGuideNoAnyOpreation", EventEnum.OnCheckGiveTaskGuideNoAnyOpreation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayerMateNameChange", EventEnum.PlayerMateNameChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLevelPetAwardInfoUpdate", EventEnum.OnLevelPetAwardInfoUpdate);
            // "OnReceiveRollItem" and "OnReceiveRollItemWithUID" are separate keys. The longer one
            // is not reached through the shorter one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveRollDice", EventEnum.OnReceiveRollDice);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveRollItem", EventEnum.OnReceiveRollItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveRollItemWithUID", EventEnum.OnReceiveRollItemWithUID);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveKeyData", EventEnum.OnReceiveKeyData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSecretAreaStateChange", EventEnum.OnSecretAreaStateChange);
            // "OnAddPetLevelAwardIcon", "OnRemovePetLevelAwardIcon" and "OnSetPetAwardIcon" are
            // three keys. The last lacks "Level", so it is not a variant of the others.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnIsShowLevelAwardIconEffect", EventEnum.OnIsShowLevelAwardIconEffect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSetFunctionIconEnergyTxt", EventEnum.OnSetFunctionIconEnergyTxt);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddPetLevelAwardIcon", EventEnum.OnAddPetLevelAwardIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemovePetLevelAwardIcon", EventEnum.OnRemovePetLevelAwardIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSetPetAwardIcon", EventEnum.OnSetPetAwardIcon);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMsgRecActivitySpecialEffect", EventEnum.OnMsgRecActivitySpecialEffect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMsgTakeRedPacketSuccess", EventEnum.OnMsgTakeRedPacketSuccess);
            // The keys starting "Moba" with no "On" prefix follow. They are separate from the
            // "OnMoba…" keys a few lines below, so Lua must include or omit the prefix exactly.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaStatusUpdate", EventEnum.MobaStatusUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EnterMobaMap", EventEnum.EnterMobaMap);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaMapLoaded", EventEnum.MobaMapLoaded);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaRoomUpdate", EventEnum.MobaRoomUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaTeamerUpdate", EventEnum.MobaTeamerUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaBeInvited", EventEnum.MobaBeInvited);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaResult", EventEnum.MobaResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaResultBefore", EventEnum.MobaResultBefore);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaRealTimeInfo", EventEnum.MobaRealTimeInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaBattleDataUpdate", EventEnum.MobaBattleDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaFightStateChange", EventEnum.MobaFightStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaAchievementUpdate", EventEnum.MobaAchievementUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaShowAction", EventEnum.MobaShowAction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChangeSignal", EventEnum.ChangeSignal);
            // "OnMobaStateChange" and "OnMobaStateChangeEd" are separate keys with separate
            // values. The "Ed" suffix alone is enough to tell them apart.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMobaStateChange", EventEnum.OnMobaStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMobaStateChangeEd", EventEnum.OnMobaStateChangeEd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRoleOutSight", EventEnum.OnRoleOutSight);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMobaMoneyUpdate", EventEnum.OnMobaMoneyUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMobaMoneyInSelfUpdate", EventEnum.OnMobaMoneyInSelfUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMobaMoneyEquipUpdate", EventEnum.OnMobaMoneyEquipUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfBeAttack", EventEnum.OnSelfBeAttack);
            // "OnActivitesOpen" and "OnActivitesClose" are spelled exactly as quoted. They differ
            // from "OnActivityChange" and "OnActivityCntUpdate" elsewhere.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnActivitesOpen", EventEnum.OnActivitesOpen);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnActivitesClose", EventEnum.OnActivitesClose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDianZanReturn", EventEnum.OnDianZanReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTeamFormationRedPointChange", EventEnum.OnTeamFormationRedPointChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSetTeamFormationRedPointState", EventEnum.OnSetTeamFormationRedPointState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNewYearBossStateChange", EventEnum.OnNewYearBossStateChange);
            // "EquipMaterialPriceUpdate" and "OnTransactionHide" come just before the
            // "OnStallNew…" keys. Those new-stall keys are separate from the earlier "OnStall…"
            // set.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipMaterialPriceUpdate", EventEnum.EquipMaterialPriceUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTransactionHide", EventEnum.OnTransactionHide);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewTypeInfoChange", EventEnum.OnStallNewTypeInfoChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewItemInfoChange", EventEnum.OnStallNewItemInfoChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewTypeItemClicked", EventEnum.OnStallNewTypeItemClicked);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewItemCellClicked", EventEnum.OnStallNewItemCellClicked);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnResponseNewStallSelfList", EventEnum.OnResponseNewStallSelfList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewSelfBagItemClicked", EventEnum.OnStallNewSelfBagItemClicked);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewBuyItemSuccess", EventEnum.OnStallNewBuyItemSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewResponseStallItemPet", EventEnum.OnStallNewResponseStallItemPet);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallNewResponseStallItemEquip", EventEnum.OnStallNewResponseStallItemEquip);
            // The four auction keys are separate. "OnAuctionItemBidSuccess" and
            // "OnAuctionItemBuySuccess" differ in a single word.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveAuctionInfoList", EventEnum.OnReceiveAuctionInfoList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAuctionItemBidSuccess", EventEnum.OnAuctionItemBidSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAuctionItemBuySuccess", EventEnum.OnAuctionItemBuySuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAuctionRefreshCurrentList", EventEnum.OnAuctionRefreshCurrentList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnStallHolyItemEntranceUpdate", EventEnum.OnStallHolyItemEntranceUpdate);
            // "OnReqeustBuySelectTypeListUpdate" is spelled differently from the "OnRequestBuy…"
            // keys after it. Lua must use each spelling exactly, or the lookup finds no field set
            // here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReqeustBuySelectTypeListUpdate", EventEnum.OnReqeustBuySelectTypeListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRequestBuySelectItemClicked", EventEnum.OnRequestBuySelectItemClicked);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRequestBuyListUpdate", EventEnum.OnRequestBuyListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMyRequestBuyListUpdate", EventEnum.OnMyRequestBuyListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRequestBuyHolyItemEntranceUpdate", EventEnum.OnRequestBuyHolyItemEntranceUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRecChangeFightPet", EventEnum.OnRecChangeFightPet);
            // "SelectPlayer" and "SelectMonster" are separate keys from "SelectMultiPlayer" above.
            // Each holds its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SelectPlayer", EventEnum.SelectPlayer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SelectMonster", EventEnum.SelectMonster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveScreenTalk", EventEnum.OnReceiveScreenTalk);
            // The keys starting "Equip" with no "On" prefix are separate from the "OnEquip…" keys
            // elsewhere. "EquipInfoUpdate" and "EquipInfoChange" are two distinct fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipInfoUpdate", EventEnum.EquipInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipGridUpdate", EventEnum.EquipGridUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipInfoChange", EventEnum.EquipInfoChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipSuitUpdate", EventEnum.EquipSuitUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipComposeUpdate", EventEnum.EquipComposeUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipAdvanceUpdate", EventEnum.EquipAdvanceUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipOtherPlayerDynamicDataUpdate", EventEnum.EquipOtherPlayerDynamicDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PartnerEquipUpdate", EventEnum.PartnerEquipUpdate);
            // Keys such as "MarrigeReceiveSelectMenber" and "OnMarraySkillGetEd" must be spelled
            // exactly as quoted. They are separate from the "OnMarry…" keys registered earlier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarrigeReceiveSelectMenber", EventEnum.MarrigeReceiveSelectMenber);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveMarrigeWeddingList", EventEnum.OnReceiveMarrigeWeddingList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveMarrigeWeddingInvitedList", EventEnum.OnReceiveMarrigeWeddingInvitedList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMarraySkillGetEd", EventEnum.OnMarraySkillGetEd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMarrayGiftGetEd", EventEnum.OnMarrayGiftGetEd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMarrayGetGift", EventEnum.OnMarrayGetGift);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveWeddingEndTime", EventEnum.ReceiveWeddingEndTime);
            // "OnSyncPvpFinish" uses "Pvp", not "PVP". Since case matters, only this spelling
            // finds the value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSyncPvpFinish", EventEnum.OnSyncPvpFinish);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PartnerEquipRefineResult", EventEnum.PartnerEquipRefineResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarrigeBookReceive", EventEnum.MarrigeBookReceive);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarrigeReadyStart", EventEnum.MarrigeReadyStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarrigeInfoReceive", EventEnum.MarrigeInfoReceive);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarrigeFireReceive", EventEnum.MarrigeFireReceive);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarrigeBuyInviteNum", EventEnum.MarrigeBuyInviteNum);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarrigeGetSugarReceive", EventEnum.MarrigeGetSugarReceive);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PartnerInfoUpdate", EventEnum.PartnerInfoUpdate);
            // "OnGotMailAttach" and "OnMailAddNoticeClicked" are separate from the earlier
            // "…Mail…" keys and from "OnLookMail" later.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGotMailAttach", EventEnum.OnGotMailAttach);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMailAddNoticeClicked", EventEnum.OnMailAddNoticeClicked);
            // "MobaBaseBeAttackOver50PercentHp" and "MobaBaseBeAttackLower50PercentHp" differ by
            // one word. They keep the digits 50 inside the key and are valid Lua identifiers.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaMatchingCountUpdate", EventEnum.MobaMatchingCountUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaBaseBeAttackOver50PercentHp", EventEnum.MobaBaseBeAttackOver50PercentHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaBaseBeAttackLower50PercentHp", EventEnum.MobaBaseBeAttackLower50PercentHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaNextWaveMonster", EventEnum.MobaNextWaveMonster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaShowTips", EventEnum.MobaShowTips);
            // The keys for wings include "WingChangTab" and "OnWingSocreChange", which must be
            // used as quoted. They are distinct from "PutOnWing".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WingStoneBuyDataUpdate", EventEnum.WingStoneBuyDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WingStoneBuyNumUpdate", EventEnum.WingStoneBuyNumUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PutOnWing", EventEnum.PutOnWing);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WingChangTab", EventEnum.WingChangTab);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWingDetailUpdate", EventEnum.OnWingDetailUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWingSkillUpdate", EventEnum.OnWingSkillUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWingSocreChange", EventEnum.OnWingSocreChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWingItemUseCntUpdate", EventEnum.OnWingItemUseCntUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWingStateChange", EventEnum.OnWingStateChange);
            // The four "OnMagicWeapon…" keys are separate fields. "OnMagicWeaponChangerUpdate"
            // contains "Changer", not "Change".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMagicWeaponInfoUpdate", EventEnum.OnMagicWeaponInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMagicWeaponItemUseUpdate", EventEnum.OnMagicWeaponItemUseUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMagicWeaponChangerUpdate", EventEnum.OnMagicWeaponChangerUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMagicWeaponStateChange", EventEnum.OnMagicWeaponStateChange);
            // "OnRunesTAB2Made" mixes capitals and a digit. It matches only with that exact
            // casing, and it remains a valid Lua identifier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRunesChange", EventEnum.OnRunesChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRunesPointChange", EventEnum.OnRunesPointChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRunesInlayChange", EventEnum.OnRunesInlayChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRunesTAB2Made", EventEnum.OnRunesTAB2Made);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRunesSelResolved", EventEnum.OnRunesSelResolved);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHideAllRunesView", EventEnum.OnHideAllRunesView);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBackToAllAttriView", EventEnum.OnBackToAllAttriView);
            // "OnPoughLimitLvChange" and "OnTopSmallChat" are ordinary value fields. Their names
            // link them to no other field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPoughLimitLvChange", EventEnum.OnPoughLimitLvChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTopSmallChat", EventEnum.OnTopSmallChat);
            // The five "OnChess…" keys are separate. "OnChessPlayChat" and "OnChessPlayChatSelf"
            // differ only by "Self".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChessDataShow", EventEnum.OnChessDataShow);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChessMoveBack", EventEnum.OnChessMoveBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChessPlayChat", EventEnum.OnChessPlayChat);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChessPlayChatSelf", EventEnum.OnChessPlayChatSelf);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChessPlayResult", EventEnum.OnChessPlayResult);
            // "StartDamageInfoRecord", "StopDamageInfoRecord" and "UpdateDamageInfo" are three
            // keys. They are distinct from the "OnRecord…" keys much later.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "StartDamageInfoRecord", EventEnum.StartDamageInfoRecord);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "StopDamageInfoRecord", EventEnum.StopDamageInfoRecord);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpdateDamageInfo", EventEnum.UpdateDamageInfo);
            // The four "Achieve…" keys are separate from "MentorAchieveUpdate" and
            // "MentorTeachAchieveResult" later in the list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AchieveUpdate", EventEnum.AchieveUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AchieveTipUpdate", EventEnum.AchieveTipUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GetNewAchieve", EventEnum.GetNewAchieve);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AchieveTaskUpdate", EventEnum.AchieveTaskUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaBaseHpUpdateInLastWave", EventEnum.MobaBaseHpUpdateInLastWave);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUnloadUnusedAssets", EventEnum.OnUnloadUnusedAssets);
            // "StoneInlayOrUpgrade" and "TattooStoneInlayOrUpgrade" are separate keys. The longer
            // one is not reached through the shorter one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "StoneInlayOrUpgrade", EventEnum.StoneInlayOrUpgrade);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TattooStoneInlayOrUpgrade", EventEnum.TattooStoneInlayOrUpgrade);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SelfFightValueChange", EventEnum.SelfFightValueChange);
            // The "OnGuildElite…" keys are separate from "OnGuildEliteBattleOpenLoadingView"
            // registered earlier. "OnSetTeamLeader" sits among them as an unrelated key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEliteLoadMsg", EventEnum.OnGuildEliteLoadMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSetTeamLeader", EventEnum.OnSetTeamLeader);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEliteMsg", EventEnum.OnGuildEliteMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEliteMsgOther", EventEnum.OnGuildEliteMsgOther);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEliteTeamRank", EventEnum.OnGuildEliteTeamRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEliteGuildRank", EventEnum.OnGuildEliteGuildRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildEliteVS", EventEnum.OnGuildEliteVS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "StoryShowDesc", EventEnum.StoryShowDesc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaSelectEquipClickUse", EventEnum.MobaSelectEquipClickUse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobaSelectEquipShowTip", EventEnum.MobaSelectEquipShowTip);
            // The furniture keys that follow mix "Furniture" and "Furn" ("OnRemoveFurn",
            // "OnChangeFurnAdd"). Each is matched as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowYardFurnitureList", EventEnum.OnShowYardFurnitureList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnShowHouseFurnitureList", EventEnum.OnShowHouseFurnitureList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnToMoveFurniture", EventEnum.OnToMoveFurniture);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnToChangeAngleFurniture", EventEnum.OnToChangeAngleFurniture);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ChangePutNodeState", EventEnum.ChangePutNodeState);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveFurn", EventEnum.OnRemoveFurn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeFurnAdd", EventEnum.OnChangeFurnAdd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeFurnDel", EventEnum.OnChangeFurnDel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LockRoleFurniture", EventEnum.LockRoleFurniture);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LockRoleOtherFurniture", EventEnum.LockRoleOtherFurniture);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddFurnChangeNode", EventEnum.OnAddFurnChangeNode);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OpenPutUI", EventEnum.OpenPutUI);
            // "OnChangeFLoor" and "OnRemoveFLoor" keep the capital L. Lua code written with
            // "Floor" would find no field set here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLookPlant", EventEnum.OnLookPlant);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemovePlantSucess", EventEnum.OnRemovePlantSucess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeFLoor", EventEnum.OnChangeFLoor);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRemoveFLoor", EventEnum.OnRemoveFLoor);
            // "OnEnterSameScene", "onLoadScene" and the later "onChangeScene" are three separate
            // keys, none the same as "loadLevel" near the top.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEnterSameScene", EventEnum.OnEnterSameScene);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onLoadScene", EventEnum.onLoadScene);
            // "OnHomeStateChange" and "OnHomeSceneNameChange" begin with "On", but
            // "HomeFoodFormulasUpdate" and the keys after it do not.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHomeStateChange", EventEnum.OnHomeStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHomeSceneNameChange", EventEnum.OnHomeSceneNameChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HomeFoodFormulasUpdate", EventEnum.HomeFoodFormulasUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HomeFoodComposeResult", EventEnum.HomeFoodComposeResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HomeMakeWishTreeSuc", EventEnum.HomeMakeWishTreeSuc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HousePetGridUpdate", EventEnum.HousePetGridUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HomeYardExtendSuc", EventEnum.HomeYardExtendSuc);
            // The keys containing "Hunte" follow, spelled exactly as quoted. Some start with
            // "Receive", one with "On" and two with "Self", so there is no single prefix to search
            // for.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHuntePermission", EventEnum.ReceiveHuntePermission);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHunteDefendList", EventEnum.ReceiveHunteDefendList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHunteSceneInfoUpdate", EventEnum.OnHunteSceneInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHunteMedicineLeft", EventEnum.ReceiveHunteMedicineLeft);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHuntePlayerScoreList", EventEnum.ReceiveHuntePlayerScoreList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHunteGuildScoreList", EventEnum.ReceiveHunteGuildScoreList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHunteActivityStateChange", EventEnum.ReceiveHunteActivityStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHunteCampList", EventEnum.ReceiveHunteCampList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SelfHunteStateChange", EventEnum.SelfHunteStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SelfHunteJobChange", EventEnum.SelfHunteJobChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHunteFreeSpiritCd", EventEnum.ReceiveHunteFreeSpiritCd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReceiveHunteTeamList", EventEnum.ReceiveHunteTeamList);
            // "AttackTower", "HomeStarUpdate" and "FirstGetPet" lack the "On" prefix and are
            // separate ordinary value fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AttackTower", EventEnum.AttackTower);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HomeStarUpdate", EventEnum.HomeStarUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FirstGetPet", EventEnum.FirstGetPet);
            // "OnGotGotKeyboardHeight" is matched exactly as quoted, including the repeated "Got".
            // It is separate from "OnOpenKeyboard" and "OnCloseKeyboard".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigLoudSpeakerUpdate", EventEnum.OnBigLoudSpeakerUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHalfInputMessage", EventEnum.OnHalfInputMessage);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHalfInputCommitInput", EventEnum.OnHalfInputCommitInput);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHalfInputClick", EventEnum.OnHalfInputClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHalfCancelInput", EventEnum.OnHalfCancelInput);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnOpenKeyboard", EventEnum.OnOpenKeyboard);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCloseKeyboard", EventEnum.OnCloseKeyboard);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGotGotKeyboardHeight", EventEnum.OnGotGotKeyboardHeight);
            // "OpenWndLoadingForLoading" is separate from "onWndLoadingShow" near the top.
            // "OnNetConncetTimeOut" must be spelled as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OpenWndLoadingForLoading", EventEnum.OpenWndLoadingForLoading);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNetConncetTimeOut", EventEnum.OnNetConncetTimeOut);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnOfflineChatInfoRecive", EventEnum.OnOfflineChatInfoRecive);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateFriendGroup", EventEnum.OnUpdateFriendGroup);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPushFriendSystem", EventEnum.OnPushFriendSystem);
            // The keys starting "Mentor" are separate fields. "OnImgSelectReturn" sits among them
            // as an unrelated key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorRelationshipUpdate", EventEnum.MentorRelationshipUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnImgSelectReturn", EventEnum.OnImgSelectReturn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorPostingUpdate", EventEnum.MentorPostingUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorPrivatePostingUpdate", EventEnum.MentorPrivatePostingUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorOtherHomeInfoUpdate", EventEnum.MentorOtherHomeInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorAchieveUpdate", EventEnum.MentorAchieveUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorPicUpdate", EventEnum.MentorPicUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorBillboardUpdate", EventEnum.MentorBillboardUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MentorTeachAchieveResult", EventEnum.MentorTeachAchieveResult);
            // "OnLeftSilder" and "OnRightSilder" are a pair of keys spelled exactly as quoted.
            // Neither is reached through the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDailyActvityIn", EventEnum.OnDailyActvityIn);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLeftSilder", EventEnum.OnLeftSilder);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRightSilder", EventEnum.OnRightSilder);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OpenServerYuanbao", EventEnum.OpenServerYuanbao);
            // "OnUpdateNewMsg", "OnLookPulicChatMsg" and "OnLookMail" are three distinct keys.
            // "OnLookPulicChatMsg" must be typed exactly as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateNewMsg", EventEnum.OnUpdateNewMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLookPulicChatMsg", EventEnum.OnLookPulicChatMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLookMail", EventEnum.OnLookMail);
            // "OnReceiveMultiRollData" and "OnMultiRollRolled" are separate from the
            // "OnReceiveRoll…" keys registered earlier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveMultiRollData", EventEnum.OnReceiveMultiRollData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMultiRollRolled", EventEnum.OnMultiRollRolled);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnChangeServer", EventEnum.OnChangeServer);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPreviewCanUseItemSelect", EventEnum.OnPreviewCanUseItemSelect);
            // The "…Artifact…" keys are three separate fields. "OnClickArtifactItem" reverses the
            // word order used in most click keys, so it must be typed as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveArtifactInfo", EventEnum.OnReceiveArtifactInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveArtifactUpProp", EventEnum.OnReceiveArtifactUpProp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnClickArtifactItem", EventEnum.OnClickArtifactItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUIScrollItemSelect", EventEnum.OnUIScrollItemSelect);
            // "OnReceiveAddictionData" and "OnAntiaddictionTimeChange" are separate keys with
            // different capitalisation of "addiction".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveAddictionData", EventEnum.OnReceiveAddictionData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveVerifyResult", EventEnum.OnReceiveVerifyResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveDemonTowerInfo", EventEnum.OnReceiveDemonTowerInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAntiaddictionTimeChange", EventEnum.OnAntiaddictionTimeChange);
            // "OnLockEquipRefineItem" and "OnUnLockEquipRefineItem" are a pair. The second keeps a
            // capital L in "UnLock".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLockEquipRefineItem", EventEnum.OnLockEquipRefineItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUnLockEquipRefineItem", EventEnum.OnUnLockEquipRefineItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHolyEquipIdChange", EventEnum.OnHolyEquipIdChange);
            // The "OnGuildChuangong…", "OnGuildTask…" and "OnGuildBonfire…" keys are each separate
            // fields, with no grouping in the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildRedpointUpdate", EventEnum.OnGuildRedpointUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildChuangongStart", EventEnum.OnGuildChuangongStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildChuangongExpUpdate", EventEnum.OnGuildChuangongExpUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildChuangongEnd", EventEnum.OnGuildChuangongEnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildTaskUpdate", EventEnum.OnGuildTaskUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildTaskClick", EventEnum.OnGuildTaskClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildTaskTake", EventEnum.OnGuildTaskTake);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildTaskSalaryTask", EventEnum.OnGuildTaskSalaryTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBonfireInfoUpdate", EventEnum.OnGuildBonfireInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBonfireLvUpdate", EventEnum.OnGuildBonfireLvUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnActivityCntUpdate", EventEnum.OnActivityCntUpdate);
            // The four "OnLegendRoad…" keys are separate. "OnLegendRoadStageTaskUpdate" and
            // "OnLegendRoadStageRewardUpdate" differ by one word.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLegendRoadStart", EventEnum.OnLegendRoadStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLegendRoadTabClick", EventEnum.OnLegendRoadTabClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLegendRoadStageTaskUpdate", EventEnum.OnLegendRoadStageTaskUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnLegendRoadStageRewardUpdate", EventEnum.OnLegendRoadStageRewardUpdate);
            // "OnReceiveNewTowerDemonInfo" and "OnReceiveTowerDemonBox" are separate from
            // "OnReceiveDemonTowerInfo" above, which swaps "Tower" and "Demon".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveNewTowerDemonInfo", EventEnum.OnReceiveNewTowerDemonInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveRaidResponse", EventEnum.OnReceiveRaidResponse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReceiveTowerDemonBox", EventEnum.OnReceiveTowerDemonBox);
            // "onMsgRespArenaFightReport" and "onMsgRespArenaGetAward" start in lowercase, unlike
            // "OnMsgRespChallengeArenaEnemy" near the top.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgRespArenaFightReport", EventEnum.onMsgRespArenaFightReport);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgRespArenaGetAward", EventEnum.onMsgRespArenaGetAward);
            // The eight keys starting "OnMasterBudo" follow. Each is a separate field, so dropping
            // a word such as "Battle" names a different key.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoRankUpdate", EventEnum.OnMasterBudoRankUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoBattleInfoUpdate", EventEnum.OnMasterBudoBattleInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoBattleWatchListUpdate", EventEnum.OnMasterBudoBattleWatchListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoBattleMatchInfoUpdate", EventEnum.OnMasterBudoBattleMatchInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoBattleMatchFail", EventEnum.OnMasterBudoBattleMatchFail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoBattleStart", EventEnum.OnMasterBudoBattleStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoMatchLuckyWin", EventEnum.OnMasterBudoMatchLuckyWin);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMasterBudoOver", EventEnum.OnMasterBudoOver);
            // The three "OnWhoIsKing…" keys are separate fields, matched exactly with the capitals
            // as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWhoIsKingBattleInfoUpdate", EventEnum.OnWhoIsKingBattleInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWhoIsKingRewardInfoUpdate", EventEnum.OnWhoIsKingRewardInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWhoIsKingRankInfoUpdate", EventEnum.OnWhoIsKingRankInfoUpdate);
            // The "OnGuildManor…" keys are separate from the "OnInterGuildManor…" keys after them.
            // "OnGuildManorStatusUpdate" and "OnGuildManorStateUpdate" differ in one word.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildManorCityClick", EventEnum.OnGuildManorCityClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildManorCityStatusUpdate", EventEnum.OnGuildManorCityStatusUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildManorStatusUpdate", EventEnum.OnGuildManorStatusUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildManorStateUpdate", EventEnum.OnGuildManorStateUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildManorTempleUpdate", EventEnum.OnGuildManorTempleUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildManorFightInfoUpdate", EventEnum.OnGuildManorFightInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildManorOver", EventEnum.OnGuildManorOver);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterGuildManorInfoUpdate", EventEnum.OnInterGuildManorInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterGuildManorFightInfoUpdate", EventEnum.OnInterGuildManorFightInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterGuildManorOrderClick", EventEnum.OnInterGuildManorOrderClick);
            // "OnExchangeMoneySuccess" is separate from "ExchangeItemSuccess" earlier. The two
            // differ in prefix and in the middle word.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnExchangeMoneySuccess", EventEnum.OnExchangeMoneySuccess);
            // The four "…Record…" keys here are separate from the "Record" keys elsewhere in the
            // list, for example "OnMomentRecordStateChange".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRecordDataInit", EventEnum.OnRecordDataInit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRecordDataUpdate", EventEnum.OnRecordDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRecordCanFeed", EventEnum.OnRecordCanFeed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAddRecord", EventEnum.OnAddRecord);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRunesFightValueChange", EventEnum.OnRunesFightValueChange);
            // "TomorrowIsComing" and "NewDay" are two separate keys, each giving its own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TomorrowIsComing", EventEnum.TomorrowIsComing);
            // The four "onMsgResponse…" keys start in lowercase. "onMsgResponseNoticeHurtValue"
            // later is another separate key with the same prefix.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgResponseRareInfo", EventEnum.onMsgResponseRareInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgResponseRank", EventEnum.onMsgResponseRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgResponseNpcInfo", EventEnum.onMsgResponseNpcInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgResponseRemoveNpc", EventEnum.onMsgResponseRemoveNpc);
            // The fashion keys that follow begin in lowercase. Keys with and without "Using" are
            // separate, for example "onWingFashionDataUpdate" and "onUsingWingFashionDataUpdate".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onFashionDataUpdate", EventEnum.onFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCurUsingFashionUpdate", EventEnum.onCurUsingFashionUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingFashionDataUpdate", EventEnum.onUsingFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onClientChangeFashion", EventEnum.onClientChangeFashion);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSelfColoringDataChange", EventEnum.onSelfColoringDataChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onFashionBoxLvChange", EventEnum.onFashionBoxLvChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onFashionBoxExpChange", EventEnum.onFashionBoxExpChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onTransformItemDissBack", EventEnum.onTransformItemDissBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWeaponFashionDataUpdate", EventEnum.onWeaponFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingWeaponFashionDataUpdate", EventEnum.onUsingWeaponFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingWeaponFashionColorDataUpdate", EventEnum.onUsingWeaponFashionColorDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onWingFashionDataUpdate", EventEnum.onWingFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingWingFashionDataUpdate", EventEnum.onUsingWingFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingWingFashionColorDataUpdate", EventEnum.onUsingWingFashionColorDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRoleHeadBgFashionDataUpdate", EventEnum.onRoleHeadBgFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingRoleHeadBgFashionDataUpdate", EventEnum.onUsingRoleHeadBgFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onChatBubbleFashionDataUpdate", EventEnum.onChatBubbleFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingChatBubbleFashionDataUpdate", EventEnum.onUsingChatBubbleFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onHeadIconFashionDataUpdate", EventEnum.onHeadIconFashionDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUsingHeadIconFashionDataUpdate", EventEnum.onUsingHeadIconFashionDataUpdate);
            // "UpdateTxtName" lacks any "on" prefix. It is looked up only by this exact string.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpdateTxtName", EventEnum.UpdateTxtName);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMsgResponseNoticeHurtValue", EventEnum.onMsgResponseNoticeHurtValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRespDailyActivityBackList", EventEnum.OnRespDailyActivityBackList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAllOpenFunctionAnimationFinish", EventEnum.onAllOpenFunctionAnimationFinish);
            // The keys starting "OnWorldBoss" are separate from the "OnBossDrop…" keys among them.
            // "OnBossDropChanged" and "OnBossDropListUpdate" are two distinct fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnReliveTimeUpdate", EventEnum.OnReliveTimeUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossInfoUpdate", EventEnum.OnWorldBossInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossHitKillInfoUpdate", EventEnum.OnWorldBossHitKillInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossDropInfoUpdate", EventEnum.OnWorldBossDropInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossInfoClick", EventEnum.OnWorldBossInfoClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossHitKillClick", EventEnum.OnWorldBossHitKillClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossFocusClick", EventEnum.OnWorldBossFocusClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossRewardChanceAddClick", EventEnum.OnWorldBossRewardChanceAddClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossRollInfoUpdate", EventEnum.OnWorldBossRollInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBossDropChanged", EventEnum.OnBossDropChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnWorldBossPersonInfoUpdate", EventEnum.OnWorldBossPersonInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBossDropListUpdate", EventEnum.OnBossDropListUpdate);
            // The keys starting "OnInterService…" are separate from the world-boss keys above. For
            // example, "OnInterServiceBossDropChanged" is distinct from "OnBossDropChanged".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossInfoClick", EventEnum.OnInterServiceBossInfoClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceStatueInfoClick", EventEnum.OnInterServiceStatueInfoClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossInfoUpdate", EventEnum.OnInterServiceBossInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceStatueInfoUpdate", EventEnum.OnInterServiceStatueInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossHitKillClick", EventEnum.OnInterServiceBossHitKillClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossFocusClick", EventEnum.OnInterServiceBossFocusClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossHitKillInfoUpdate", EventEnum.OnInterServiceBossHitKillInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossDropInfoUpdate", EventEnum.OnInterServiceBossDropInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossDropChanged", EventEnum.OnInterServiceBossDropChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceBossFloorGroupUpdate", EventEnum.OnInterServiceBossFloorGroupUpdate);
            // The keys starting "PetNew…" have no "On" prefix and are separate from the "OnPet…"
            // keys earlier. Lua must use the prefix as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PetNewEquipCellSelected", EventEnum.PetNewEquipCellSelected);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PetNewChangePetItemSelected", EventEnum.PetNewChangePetItemSelected);
            // "onChangeScene" and "searchPath" are lowercase-initial keys. "onChangeScene" is
            // separate from "OnChangeServer" and from "change2NotLoadedScene".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onChangeScene", EventEnum.onChangeScene);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "searchPath", EventEnum.searchPath);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PetNewPreviewItemSelected", EventEnum.PetNewPreviewItemSelected);
            // The "OnRune…" keys here use the singular "Rune". They are separate from the
            // "OnRunes…" keys registered earlier, for example "OnRunesFightValueChange".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRuneItemInfoUpdate", EventEnum.OnRuneItemInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRuneHoleItemInfoUpdate", EventEnum.OnRuneHoleItemInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRuneFightValueUpdate", EventEnum.OnRuneFightValueUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDeleteRuneItem", EventEnum.OnDeleteRuneItem);
            // The four "OnGuildStorage…" keys are separate from "OnGambleStorageItemClick" below,
            // even though both groups end in "StorageItemClick".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildStorageInfoUpdate", EventEnum.OnGuildStorageInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildStorageDonate", EventEnum.OnGuildStorageDonate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildStorageDestroy", EventEnum.OnGuildStorageDestroy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildStorageItemClick", EventEnum.OnGuildStorageItemClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnOfflineInfoUpdate", EventEnum.OnOfflineInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEquipTypeItemSelect", EventEnum.OnEquipTypeItemSelect);
            // "OnGmableTypeUpdate" is matched exactly as quoted and is separate from the
            // "OnGamble…" keys around it. "DoGambleAgain" also stands alone.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGambleResult", EventEnum.OnGambleResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGambleDrawKeyAutoBuyStateUpdate", EventEnum.OnGambleDrawKeyAutoBuyStateUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGambleServerRecordUpdate", EventEnum.OnGambleServerRecordUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGamblePersonRecordUpdate", EventEnum.OnGamblePersonRecordUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGambleStorageItemClick", EventEnum.OnGambleStorageItemClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGambleCntUpdate", EventEnum.OnGambleCntUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGmableTypeUpdate", EventEnum.OnGmableTypeUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DoGambleAgain", EventEnum.DoGambleAgain);
            // "OnMonsterHitByMainRole" and "OnHitByMainRole" are separate keys. The shorter one is
            // not a general form of the longer.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBossInfoBloodEmpty", EventEnum.OnBossInfoBloodEmpty);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMonsterHitByMainRole", EventEnum.OnMonsterHitByMainRole);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnHitByMainRole", EventEnum.OnHitByMainRole);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildBossDamageVisibleChanged", EventEnum.OnGuildBossDamageVisibleChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnOpenServicesActivityUpdate", EventEnum.OnOpenServicesActivityUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnOpenServicesRankClick", EventEnum.OnOpenServicesRankClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSortingOrderUpdate", EventEnum.OnSortingOrderUpdate);
            // "OnDown" and "OnUp" are complete keys of their own. They are unrelated in this table
            // to "OnDownArrow" and "OnUpArrow" near the top.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDown", EventEnum.OnDown);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUp", EventEnum.OnUp);
            // The four VIP keys include "OnBuyVipCardRespose" and "OnBuyVipPrivligeRespose", which
            // must be spelled exactly as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnVipInfoUpdate", EventEnum.OnVipInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBuyVipCardRespose", EventEnum.OnBuyVipCardRespose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBuyVipPrivligeRespose", EventEnum.OnBuyVipPrivligeRespose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnVipExpPoolUpdate", EventEnum.OnVipExpPoolUpdate);
            // The three "OnEquipComposeSelect…" keys are separate from "EquipComposeUpdate"
            // earlier. Adding "Extra" gives yet another field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEquipComposeSelectSubClass", EventEnum.OnEquipComposeSelectSubClass);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEquipComposeSelectEquipMat", EventEnum.OnEquipComposeSelectEquipMat);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEquipComposeSelectExtraEquipMat", EventEnum.OnEquipComposeSelectExtraEquipMat);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMsgPlayerViewResponse", EventEnum.OnMsgPlayerViewResponse);
            // "OnMainUIStateChange" and "OnZone2IconRedPointChange" are ordinary value fields. The
            // digit inside the second key keeps it a valid Lua identifier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMainUIStateChange", EventEnum.OnMainUIStateChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnZone2IconRedPointChange", EventEnum.OnZone2IconRedPointChange);
            // "onHidePlayerValueChanged" and "onHideMonsterValueChanged" are separate keys,
            // distinct from "hideRoleName" and the other "hide…" keys earlier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onHidePlayerValueChanged", EventEnum.onHidePlayerValueChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onHideMonsterValueChanged", EventEnum.onHideMonsterValueChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRestStateChanged", EventEnum.onRestStateChanged);
            // "onMainRoleRun" and "onMainRoleEnterIdle" are separate from "OnSelfEnterIdle"
            // earlier, even though both pairs mention entering idle.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMainRoleRun", EventEnum.onMainRoleRun);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMainRoleEnterIdle", EventEnum.onMainRoleEnterIdle);
            // The four keys starting "OnDionysia" are separate from "OnDionysiaLimitDataUpdate"
            // later. "OnDionysiaGuildManroRewardUpdate" is spelled as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDionysiaGuildRewardChanged", EventEnum.OnDionysiaGuildRewardChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDionysiaGuildRewardUpdated", EventEnum.OnDionysiaGuildRewardUpdated);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDionysiaGuildManroRewardUpdate", EventEnum.OnDionysiaGuildManroRewardUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDionysiaHighInfoUpdate", EventEnum.OnDionysiaHighInfoUpdate);
            // "onAttackModeChanged", "onPlayMoveMsg" and "OnPlayAnimation" have mixed first-letter
            // case. Each must be used as quoted.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAttackModeChanged", EventEnum.onAttackModeChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onPlayMoveMsg", EventEnum.onPlayMoveMsg);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPlayAnimation", EventEnum.OnPlayAnimation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnOneOperateNoticeEnd", EventEnum.OnOneOperateNoticeEnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAllOperateNoticeEnd", EventEnum.OnAllOperateNoticeEnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTaskTeamDisplayStateUpdate", EventEnum.OnTaskTeamDisplayStateUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSingleChallengeInfoUpdate", EventEnum.OnSingleChallengeInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCopyRedPointUpdate", EventEnum.OnCopyRedPointUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnVeinsUpdate", EventEnum.OnVeinsUpdate);
            // The red-package keys include "OnGuildRedPakcageUpdate" and "OnNoticeNewRedPckage".
            // They are matched exactly, so a corrected spelling in Lua would find no field set
            // here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSendRedPackageUpdate", EventEnum.OnSendRedPackageUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGuildRedPakcageUpdate", EventEnum.OnGuildRedPakcageUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNoticeNewRedPckage", EventEnum.OnNoticeNewRedPckage);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTakeGuildRedPackageUpdate", EventEnum.OnTakeGuildRedPackageUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRedPackageDetailUpdate", EventEnum.OnRedPackageDetailUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRedPackageRankUpdate", EventEnum.OnRedPackageRankUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFullServerRedPackageUpdate", EventEnum.OnFullServerRedPackageUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnTakeFullServerRedPackageUpdate", EventEnum.OnTakeFullServerRedPackageUpdate);
            // The keys for the "BigDipper" and "Dipper" names are separate fields.
            // "OnDipperBagItemAdd" lacks "Big", so it is not part of the "OnBigDipper…" set by
            // name.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigDipperItemClicked", EventEnum.OnBigDipperItemClicked);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBattleNumChanged", EventEnum.OnBattleNumChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigDipperChanged", EventEnum.OnBigDipperChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDipperBagItemAdd", EventEnum.OnDipperBagItemAdd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDipperBagItemRemove", EventEnum.OnDipperBagItemRemove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDipperBagItemUpdate", EventEnum.OnDipperBagItemUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigDipperDressSucces", EventEnum.OnBigDipperDressSucces);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigDipperUnDressSucces", EventEnum.OnBigDipperUnDressSucces);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigDipperWakeUp", EventEnum.OnBigDipperWakeUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigDipperStreagthSuccess", EventEnum.OnBigDipperStreagthSuccess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBigDipperPreviewUpdate", EventEnum.OnBigDipperPreviewUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetNewBigDipperItem", EventEnum.OnGetNewBigDipperItem);
            // "OnGetRewardFromAsgardDungeun" is spelled as quoted and is separate from
            // "OnUpdateAsgardBossInfo" and "OnEnterNextFloorAsgard".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetRewardFromAsgardDungeun", EventEnum.OnGetRewardFromAsgardDungeun);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnUpdateAsgardBossInfo", EventEnum.OnUpdateAsgardBossInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnEnterNextFloorAsgard", EventEnum.OnEnterNextFloorAsgard);
            // "OnGetDungeonLeftTime", "OnIncreaseKillNum" and "OnMoveToNextSpawnPoint" are
            // separate ordinary value fields with no shared prefix.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetDungeonLeftTime", EventEnum.OnGetDungeonLeftTime);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnIncreaseKillNum", EventEnum.OnIncreaseKillNum);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMoveToNextSpawnPoint", EventEnum.OnMoveToNextSpawnPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDesertChallengeCountUpdate", EventEnum.OnDesertChallengeCountUpdate);
            // The three "…SoulTower…" keys are separate. "OnSelectSoulTowerLevel" and
            // "OnPassSoulTower" each give their own value.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetSoulTowerInfo", EventEnum.OnGetSoulTowerInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelectSoulTowerLevel", EventEnum.OnSelectSoulTowerLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnPassSoulTower", EventEnum.OnPassSoulTower);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetLostSkyRuinData", EventEnum.OnGetLostSkyRuinData);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInceptionRankUpdate", EventEnum.OnInceptionRankUpdate);
            // "OnGetLimitShopList" and "OnBuyLimitShopItemResult" are a pair of separate keys,
            // distinct from the "OnMysteryShop…" keys later.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetLimitShopList", EventEnum.OnGetLimitShopList);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnBuyLimitShopItemResult", EventEnum.OnBuyLimitShopItemResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNotEnoughLoveValue", EventEnum.OnNotEnoughLoveValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGetMarryReward", EventEnum.OnGetMarryReward);
            // "onUseSkill", "willUseSkill" and the earlier "OnPlayerUseSkill" and "releaseSkill"
            // are four separate keys. Lua must choose the exact one it means.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUseSkill", EventEnum.onUseSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onMainSkillLogicEnd", EventEnum.onMainSkillLogicEnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onHitedTrackStateChanged", EventEnum.onHitedTrackStateChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "beginHitedTrack", EventEnum.beginHitedTrack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "stopHitedTrack", EventEnum.stopHitedTrack);
            // The "on…Skill" keys here pair up as add and remove: "onAddSkill" with
            // "onRemoveSkill", and "onAddFightSkill" with "onRemoveFightSkill". Each of the four
            // is a separate field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAddSkill", EventEnum.onAddSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAddFightSkill", EventEnum.onAddFightSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRemoveFightSkill", EventEnum.onRemoveFightSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRemoveSkill", EventEnum.onRemoveSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onUpdateSkill", EventEnum.onUpdateSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onChangeSkill", EventEnum.onChangeSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "addFightFigure", EventEnum.addFightFigure);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "willUseSkill", EventEnum.willUseSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "willMove", EventEnum.willMove);
            // The five keys ending "StateChanged" are separate fields. Sharing a suffix gives them
            // no common entry in the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onStunStateChanged", EventEnum.onStunStateChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onTauntStateChanged", EventEnum.onTauntStateChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSilentStateChanged", EventEnum.onSilentStateChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onFixedStateChanged", EventEnum.onFixedStateChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onFreezeStateChanged", EventEnum.onFreezeStateChanged);
            // The "OnCommonActivity…" keys follow, including four with "Type20". The digits are
            // part of each key and keep it a valid Lua identifier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityUpdate", EventEnum.OnCommonActivityUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityDetailUpdate", EventEnum.OnCommonActivityDetailUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityNewYearRecordUpdate", EventEnum.OnCommonActivityNewYearRecordUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityNewYearLightRespone", EventEnum.OnCommonActivityNewYearLightRespone);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityType20WaveInfoUpdate", EventEnum.OnCommonActivityType20WaveInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityType20BossLeftUpdate", EventEnum.OnCommonActivityType20BossLeftUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityType20RankInfoUpdate", EventEnum.OnCommonActivityType20RankInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityType20End", EventEnum.OnCommonActivityType20End);
            // "onServerOpenStatusChanged" and "onServerUpdatingStatusChanged" differ in one word
            // and are two separate keys.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onServerOpenStatusChanged", EventEnum.onServerOpenStatusChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onServerUpdatingStatusChanged", EventEnum.onServerUpdatingStatusChanged);
            // "OnSendSystemMessage" is separate from "OnPushSystemResponse" near the top.
            // "OnMatrixItemUseUpdate" and "OnMatrixDetailUpdate" after it are a further pair.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSendSystemMessage", EventEnum.OnSendSystemMessage);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMatrixItemUseUpdate", EventEnum.OnMatrixItemUseUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMatrixDetailUpdate", EventEnum.OnMatrixDetailUpdate);
            // The four sound keys pair "Switched" with "ValueChanged" for both "SoundEffect" and
            // "BGM". Each of the four is a separate field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSoundEffectSwitched", EventEnum.onSoundEffectSwitched);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBGMSwitched", EventEnum.onBGMSwitched);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSoundEffectValueChanged", EventEnum.onSoundEffectValueChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBGMValueChanged", EventEnum.onBGMValueChanged);
            // "OnDoubleRestQustionInfo" is spelled as quoted. It and "OnFirstRestAnswerResult" are
            // separate from "OnAnswerResult" between them.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnServerDayUpdate", EventEnum.OnServerDayUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDoubleRestQustionInfo", EventEnum.OnDoubleRestQustionInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAnswerResult", EventEnum.OnAnswerResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnFirstRestAnswerResult", EventEnum.OnFirstRestAnswerResult);
            // "OnJoyStickMove", "OnSelfMoveEnd" and "OnSelfMoveBreak" are separate keys.
            // "OnSelfMoveEnd" is also distinct from "OnSelfMove" registered earlier.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnJoyStickMove", EventEnum.OnJoyStickMove);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfMoveEnd", EventEnum.OnSelfMoveEnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSelfMoveBreak", EventEnum.OnSelfMoveBreak);
            // "dumpLoadedAbPaths" is an ordinary value field like the rest. It is stored in the
            // class table, not run, when this method registers it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "dumpLoadedAbPaths", EventEnum.dumpLoadedAbPaths);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnAiTargetRefresh", EventEnum.OnAiTargetRefresh);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnSettingListUpdate", EventEnum.OnSettingListUpdate);
            // "change2NotLoadedScene" has a digit inside the key. That is still a valid Lua
            // identifier, so dot access to it works.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "change2NotLoadedScene", EventEnum.change2NotLoadedScene);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onEffectLevelChanged", EventEnum.onEffectLevelChanged);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnRolePlayerTeamIdChanged", EventEnum.OnRolePlayerTeamIdChanged);
            // "loadLackAsset" and "onHotUpdateExtStateChanged" start in lowercase.
            // "OnDionysiaLimitDataUpdate" between them starts with "On".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "loadLackAsset", EventEnum.loadLackAsset);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnDionysiaLimitDataUpdate", EventEnum.OnDionysiaLimitDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onHotUpdateExtStateChanged", EventEnum.onHotUpdateExtStateChanged);
            // The three "…AnswerQuestion…" keys start in lowercase. "curAnswerQuestionInfoUpdate"
            // is separate from "answerQuestionInfoUpdate" despite containing it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "answerQuestionInfoUpdate", EventEnum.answerQuestionInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "curAnswerQuestionInfoUpdate", EventEnum.curAnswerQuestionInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "curAnswerQuestionReturnResult", EventEnum.curAnswerQuestionReturnResult);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "openSystemAwardInfoUpdate", EventEnum.openSystemAwardInfoUpdate);
            // "OnMountIdChange" is separate from the "OnMountEquip…" keys earlier. The two
            // "OnMysteryShop…" keys after it are separate from each other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMountIdChange", EventEnum.OnMountIdChange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMysteryShopListUpdate", EventEnum.OnMysteryShopListUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnMysteryShopRedDotUpdate", EventEnum.OnMysteryShopRedDotUpdate);
            // "onRequestKeFuResponse" and "onCommitBugSuc" are ordinary value fields. Their keys
            // are matched exactly, including the capital F in "KeFu".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onRequestKeFuResponse", EventEnum.onRequestKeFuResponse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onCommitBugSuc", EventEnum.onCommitBugSuc);
            // The boss keys starting "on" are separate from "onShanHaiRecordUpgrade" and
            // "onBossCountResponse". "onActiveBossGraph" and "onActiveBossGraphGroup" are two
            // distinct fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBossDataInit", EventEnum.onBossDataInit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onActiveBossGraph", EventEnum.onActiveBossGraph);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onActiveBossGraphGroup", EventEnum.onActiveBossGraphGroup);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onShanHaiRecordUpgrade", EventEnum.onShanHaiRecordUpgrade);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onBossCountResponse", EventEnum.onBossCountResponse);
            // "openMainUIWnd", "onTalkHideAllUIWnd" and "onEndTalkOpenAllUIWnd" are three keys.
            // The second and third pair up by name only.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "openMainUIWnd", EventEnum.openMainUIWnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onTalkHideAllUIWnd", EventEnum.onTalkHideAllUIWnd);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onEndTalkOpenAllUIWnd", EventEnum.onEndTalkOpenAllUIWnd);
            // "OnInterServiceOpenDayUpdate" and "OnResponseKillEnemies" are separate from the
            // "OnInterServiceBoss…" and enemy keys earlier in the list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnInterServiceOpenDayUpdate", EventEnum.OnInterServiceOpenDayUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnResponseKillEnemies", EventEnum.OnResponseKillEnemies);
            // The five "OnNationWar…" keys are separate fields.
            // "OnNationWarServerWorldLevelUpdate" is distinct from "onWorldLevelChanged".
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNationWarInfoUpdate", EventEnum.OnNationWarInfoUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNationWarCityClick", EventEnum.OnNationWarCityClick);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNationWarDamageUpdate", EventEnum.OnNationWarDamageUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNationWarScoreUpdate", EventEnum.OnNationWarScoreUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnNationWarServerWorldLevelUpdate", EventEnum.OnNationWarServerWorldLevelUpdate);
            // "OnGashaponDrawResponse" and "OnCommonActivityGashaponDrawRecordUpdate" are separate
            // keys, the second being among the "OnCommonActivity" names.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnGashaponDrawResponse", EventEnum.OnGashaponDrawResponse);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OnCommonActivityGashaponDrawRecordUpdate", EventEnum.OnCommonActivityGashaponDrawRecordUpdate);
            // "onLoginAutoConnectCountOver", "onConnectServerSuc" and
            // "onSetDirectConnectBGPServer" are three separate lowercase-initial keys. The capital
            // "BGP" in the last one must be kept.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onLoginAutoConnectCountOver", EventEnum.onLoginAutoConnectCountOver);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onConnectServerSuc", EventEnum.onConnectServerSuc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSetDirectConnectBGPServer", EventEnum.onSetDirectConnectBGPServer);
            // The keys for skill configuration and priority are separate fields.
            // "onChangeSkillPrioritySuc" and "onChangeSkillConfigOperate" share only their first
            // word.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onConfigSkillPriorityDataUpdate", EventEnum.onConfigSkillPriorityDataUpdate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onChangeSkillPrioritySuc", EventEnum.onChangeSkillPrioritySuc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onChangeSkillConfigOperate", EventEnum.onChangeSkillConfigOperate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onSelectConfigSkill", EventEnum.onSelectConfigSkill);
            // This is the last of the 1018 value registrations. A member added to EventEnum can go
            // anywhere in this list, as long as it comes after BeginClassRegister and before
            // EndClassRegister.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "onAutoSkillTypeChanged", EventEnum.onAutoSkillTypeChanged);
			            
			// Registers the static __CastFrom member of this class as a callable field named
			// "__CastFrom" in the same class table. It is the only function field written here;
			// every other field holds an enum value.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			// Closes the class table and must follow every field write above. Those writes address
			// the table through its stack slot CLS_IDX, and a registration moved after this call
			// would no longer be aimed at the class table.
			Utils.EndClassRegister(typeof(EventEnum), L, translator);
        }

        
    }

}
