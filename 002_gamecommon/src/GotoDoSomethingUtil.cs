/*
 * Runs a game action chosen by a command string such as "Key:args". The text before the first
 * colon picks the case, and most cases split the second colon segment on commas to get their
 * arguments. Actions include showing or hiding windows, walking to NPCs, using items, joining
 * activities and opening URLs. Unknown keys go to a Lua check, and the key is returned. The two
 * static fields hold treasure-use state: TreasureDeployHandler sets useTreasureType before it
 * calls UseTreasure, and UseTreasure sets useTreasureCategory.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PROTO = game_common.net_msg;

public class GotoDoSomethingUtil
{
    /// <summary>
    /// Static state shared by all callers, so it must be set right before UseTreasure is called.
    /// </summary>
    public static UseTreasureType useTreasureType;
    /// <summary>
    /// UseTreasure sets this from the item's template id. It stays unchanged when the id matches
    /// neither treasure map type.
    /// </summary>
    public static CurUseTreasureCategory useTreasureCategory;
    /// <summary>
    /// Returns the command key, even when the action was refused. It returns "" for null or empty
    /// input and for hiding a window that exists only on the Lua side.
    /// </summary>
    public static string ToDo(string content)
    {
        if (string.IsNullOrEmpty(content))
            return "";

        string key = "";

        // The string is split on every colon, so most cases read only splitKey[1]. Any case that
        // reads splitKey[1] throws when the input has no colon, and only GoGamble checks the
        // length first.
        string[] splitKey = content.Split(':');
        key = splitKey[0];

        switch (splitKey[0])
        {
            case "OpenWnd":
                // For example, "OpenWnd:WndStore,2,3,4" gives keys ["WndStore","2","3","4"],
                // wndKey "WndStore" and extend "2".
                string[] keys = splitKey[1].Split(',');
                string wndKey = keys[0];
                string extend = keys.Length > 1 ? keys[1] : "0";

                // A null result means ViewManager returned no WndBase for this key, so the window
                // is opened through Lua instead.
                WndBase wnd = ViewManager.Get(wndKey) as WndBase;
                if (wnd == null)
                {
                    string param = "";
                    // If the arguments contain a dot, Lua gets the text from the first dot onward,
                    // dot included. For "LuaWnd,3.7" that is ".7". Otherwise Lua gets extend.
                    int paramSplitIndex = splitKey[1].IndexOf('.');
                    if (-1 != paramSplitIndex)
                    {
                        param = splitKey[1].Substring(paramSplitIndex);
                    }
                    else
                    {
                        param = extend;
                    }
                    LuaManager.Instance.ShowByParam(wndKey, param);
                    break;
                }
                else
                {
                    // Each branch maps the comma entries to that window's own Show or Open. Some
                    // branches read keys[2] or keys[3] with no length check, so their commands
                    // need that many entries.
                    if (wnd is WndRole)
                    {
                        (wnd as WndRole).Show(StringUtil.Str2Int(extend));
                    }
                    else if (wnd is WndEquip)
                    {
                        // The third entry is the equipment index and defaults to 0.
                        int equipIndex = keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : 0;
                        (wnd as WndEquip).Open(StringUtil.Str2Int(extend), equipIndex);
                    }
                    else if (wnd is WndSkillLearn)
                    {
                        (wnd as WndSkillLearn).Show(StringUtil.Str2Int(extend), 0);
                        // keys[1] is the same entry as extend, so SetIndex gets the value already
                        // passed to Show.
                        if (keys.Length>1)
                        (wnd as WndSkillLearn).SetIndex(StringUtil.Str2Int(keys[1]));
                        break;
                    }
                    else if (wnd is WndDailyActivites)
                    {
                        (wnd as WndDailyActivites).Open(StringUtil.Str2Int(extend));
                    }
                    else if (wnd is WndSeasonRank)
                    {
                        (wnd as WndSeasonRank).Show(StringUtil.Str2Int(extend));
                    }
                    else if (wnd is WndStore)
                    {
                        (wnd as WndStore).Show(StringUtil.Str2Int(extend), StringUtil.Str2Int(keys[2]), StringUtil.Str2Int(keys[3]), keys.Length > 4 ? StringUtil.Str2Int(keys[4]) : 0);
                    }
                    else if (wnd is WndGuild)
                    {
                        (wnd as WndGuild).Show(StringUtil.Str2Int(extend));
                    }
                    else if (wnd is WndBag)
                    {
                        (wnd as WndBag).Open(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0, keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : 0);
                    }
                    else if (wnd is WndTransaction)
                    {
                        (wnd as WndTransaction).Show(StringUtil.Str2Int(extend), StringUtil.Str2Int(keys[2]), keys.Length > 3 ? StringUtil.Str2Int(keys[3]) : 1, keys.Length > 4 ? StringUtil.Str2Int(keys[4]) : 1070);
                    }
                    else if (wnd is WndPetNew)
                    {
                        // The third entry is the pet index and defaults to 0.
                        int petIndex = keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : 0;
                        (wnd as WndPetNew).Show(StringUtil.Str2Int(extend), petIndex);
                        break;
                    }
                    else if (wnd is WndPartner)
                    {
                        (wnd as WndPartner).IsVisible = true;
                    }
                    else if (wnd is WndShape)
                    {
                        // This is opened through UIManager with up to two numeric arguments, not
                        // through the instance found above.
                        UIManager.Instance.ShowWnd<WndShape>(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0, keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : 0);
                    }
                    else if (wnd is WndShapeChange)
                    {
                        UIManager.Instance.ShowWnd<WndShapeChange>(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0, keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : 0);
                    }
                    else if (wnd is WndShanHaiZhi)
                    {
                        // The tab index defaults to 0 when no second entry is given.
                        int tabIndex = 0;
                        if (keys.Length > 1)
                        {
                            tabIndex = StringUtil.Str2Int(keys[1]);
                        }

                        UIManager.Instance.GetWndIntance<WndShanHaiZhi>().Show(tabIndex);
                    }
                    else if (wnd is WndBossGraphGroup)
                    {
                        UIManager.Instance.ShowWnd<WndBossGraphGroup>();
                    }
                    else if (wnd is WndBossGraphFragmentBox)
                    {
                        UIManager.Instance.ShowWnd<WndBossGraphFragmentBox>();
                    }
                    else if (wnd is WndRankList)
                    {
                        (wnd as WndRankList).Show();
                    }
                    else if (wnd is WndTask)
                    {
                        (wnd as WndTask).IsVisible = true;
                    }
                    else if (wnd is WndPopup)
                    {
                        // keys[2] is read below, so three entries are needed.
                        if (keys.Length <= 2)
                            break;
                        (wnd as WndPopup).Show(StringUtil.Str2Int(extend), StringUtil.Str2Int(keys[2]));
                    }
                    else if (wnd is WndPopupII)
                    {
                        // Same guard as WndPopup: without a third entry nothing is shown.
                        if (keys.Length <= 2)
                            break;
                        (wnd as WndPopupII).Show(StringUtil.Str2Int(extend), StringUtil.Str2Int(keys[2]));
                    }
                    else if (wnd is WndGuildTask)
                    {
                        (wnd as WndGuildTask).IsVisible = true;
                    }
                    else if (wnd is WndGuildShop)
                    {
                        // The guild shop opens only while the player is in a guild. Otherwise the
                        // switch is left with nothing shown.
                        if (!ControlManager.Get<GuildControl>().DoCheckInGuild())
                        {
                            break;
                        }
                        wnd.IsVisible = true;
                    }
                    else if (wnd is WndReward)
                    {
                        (wnd as WndReward).Show(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0);
                    }
                    else if (wnd is WndMoneyChange)
                    {
                        // The second entry is cast straight to MoneyChangeTabIndex. Without it,
                        // the Recharge tab is shown.
                        if (keys.Length > 1)
                        {
                            int moneyChangeTabIndex = StringUtil.Str2Int(keys[1]);
                            (wnd as WndMoneyChange).Show((MoneyChangeTabIndex)moneyChangeTabIndex, MoneyChangeType.Recharge);
                        }
                        else
                        {
                            (wnd as WndMoneyChange).Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                        }
                    }
                    else if (wnd is WndLegendRoad)
                    {
                        // An out-of-date stage shows a tip and does not open the window.
                        if (ModelManager.Get<LegendRoadModel>().StageHelper.IsOutOfDate)
                        {
                            QuickTips.ShowMsg(LanguageManager.GetWord(1000148));
                            break;
                        }
                        (wnd as WndLegendRoad).Show(StringUtil.Str2Int(keys[1]));
                        break;
                    }
                    else if (wnd is WndWorldBoss)
                    {
                        (wnd as WndWorldBoss).Show(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0, keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : 0);
                        break;
                    }
                    else if (wnd is WndCopy)
                    {
                        (wnd as WndCopy).Show(StringUtil.Str2Int(keys[1]));
                        break;
                    }
                    else if (wnd is WndTeamCopy)
                    {
                        // A team copy command also shows WndCopy with the same index, before the
                        // team copy window.
                        ViewManager.Get<WndCopy>().Show(StringUtil.Str2Int(keys[1]));
                        (wnd as WndTeamCopy).Show(StringUtil.Str2Int(keys[1]));
                        break;
                    }
                    else if (wnd is WndMarryMainView)
                    {
                        (wnd as WndMarryMainView).Show(StringUtil.Str2Int(extend), keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : 0);
                        break;
                    }
                    else if (wnd is WndGuildManorTemple)
                    {
                        (wnd as WndGuildManorTemple).Show(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0);
                    }
                    else if (wnd is WndBigDipperView)
                    {
                        (wnd as WndBigDipperView).Open(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0, keys.Length > 2 ? StringUtil.Str2Int(keys[2]) : -1);
                    }
                    else if (wnd is WndRedPackage)
                    {
                        // A player outside a guild gets the guild window instead of the red
                        // package window.
                        if (ModelManager.Get<GuildModel>().IsInGuildByGuildId())
                        {
                            (wnd as WndRedPackage).IsVisible = true;
                        }
                        else
                        {
                            UIManager.Instance.ShowWnd<WndGuild>();
                        }
                    }
                    else if (wnd is WndInterServiceBoss)
                    {
                        (wnd as WndInterServiceBoss).Show(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0);
                    }
                    else if (wnd is WndPetNewEquip)
                    {
                        UIManager.Instance.ShowWnd<WndPetNewEquip>(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0);
                    }
                    else if (wnd is WndMountEquip)
                    {
                        UIManager.Instance.ShowWnd<WndMountEquip>(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0);
                    }
                    else if (wnd is WndFashion)
                    {
                        (wnd as WndFashion).ShowFashionTabView(keys.Length > 1 ? StringUtil.Str2Int(keys[1]) : 0);
                    }
                    else
                    {
                        // Fallback for any other window: it is made visible and the extra entries
                        // are ignored.
                        wnd.IsVisible = true;
                    }
                }
                break;
            // If a task is tied to this NPC, a transform-to-task event is sent for it and the case
            // ends there. Otherwise the player walks to the NPC.
            case "WalkNpc":
                {
                    int npcId = int.Parse(splitKey[1]);
                    TaskItemInfo taskInfo = TaskUtil.GetTaskItemInfoByNpcId(npcId);
                    if (taskInfo != null)
                    {
                        taskInfo.evt.Send(InsideEventType.TransformToTask, taskInfo.taskId);
                        break;
                    }
                }
                // This is reached only when no task matched; the walk callback does nothing.
                WalkUtil.WalkToNpcByWnd(int.Parse(splitKey[1]), (obj) => { });
                break;
            case "Task":
                int type = StringUtil.Str2Int(splitKey[1]);
                // Only type 2 does anything. Other values still return "Task".
                if (type == 2)//日常任务
                {
                    TaskUtil.GotoDoDailyTask();
                }

                break;
            case "HangUp":
                FunctionIcon.DoHangAction();
                break;
            case "WndDailyActivites":
                // Builds one menu button for each current seal-demon entry whose ShowType is
                // ShowAtDaily.
                List<ConfigSealdemon> configSealList = ModelManager.Get<SealDemonModel>().GetCurSealDemo();
                List<MenuBtnInfo> InfoList = new List<MenuBtnInfo>();
                foreach (ConfigSealdemon data in configSealList)
                {
                    if (data.ShowType == (int)SealDemonModel.SealDemonShowType.ShowAtDaily)
                    {
                        MenuBtnInfo btnInfoItem = new MenuBtnInfo();
                        btnInfoItem.text = data.ShowDesc;
                        // C# foreach gives a fresh data variable on each pass, so each button's
                        // closure keeps its own MapId.
                        btnInfoItem.clickCallBack = (obj) =>
                        {
                            // The player is moved only when a current scene exists and it is a
                            // different map. Otherwise, including when there is no current scene,
                            // a tip is shown.
                            if (SceneControl.CurScene != null && SceneControl.CurScene.SceneId != data.MapId)
                            {
                                SceneModel sceneModel = ModelManager.Get<SceneModel>();
                                sceneModel.PassPlayer(data.MapId, Vector3.zero, null, ScenePassPlayerType.Normal, false);
                            }
                            else
                            {
                                QuickTips.ShowMsg(LanguageManager.GetWord(1000380));
                            }
                        };
                        InfoList.Add(btnInfoItem);
                    }
                }
                UIManager.Instance.GetWndIntance<WndButtonsMenu>().Show(null, InfoList, 235f, 100f);
                break;
            case "Ship":
                // With no boat data, or a boat whose playerstate is 0, the player walks to the NPC
                // in the argument. A boat in any other state requests the boat list instead.
                PROTO.SyncPlayerBoatData boatState = ModelManager.Get<ShipModel>().playerBoatData;
                if (boatState != null)
                {
                    if (boatState.playerstate == 0)//静止
                    {
                        WalkUtil.WalkToNpcByWnd(int.Parse(splitKey[1]), (obj) => { });
                    }
                    else
                    {
                        ModelManager.Get<ShipModel>().MsgRequestBoatList(RoleModel.PlayerId);
                    }
                }
                else
                {
                    WalkUtil.WalkToNpcByWnd(int.Parse(splitKey[1]), (obj) => { });
                }
                break;
            case "Chess":
                ModelManager.Get<ChessGameModel>().MatchChessRequest(0);
                break;
            case "url":
                // The URL is everything after the first colon, so colons inside the URL are kept,
                // which splitKey would have broken up.
                string value = content.Substring(content.IndexOf(':') + 1);
                Application.OpenURL(value);
                break;
            case "GuildChuangong":
                ControlManager.Get<GuildControl>().GotoGuildChuangongNpc();
                break;
            case "GuildActivity":
                // The numeric argument is cast straight to GuildActivityType.
                ModelManager.Get<GuildModel>().ActivityHelper.Do((GuildActivityType)int.Parse(splitKey[1]));
                break;
            case "Useitem":
                // The format is "Useitem:templateId[,count]", and count defaults to 1.
                string[] parms = splitKey[1].Split(',');
                int templateId = int.Parse(parms[0]);
                int count = parms.Length > 1 ? int.Parse(parms[1]) : 1;
                ItemInfo item = ModelManager.Get<BagModel>().Pack.GetItemByItemID((uint)templateId);
                // If the item is not in the bag, a formatted tip with the configured item name is
                // shown and nothing is used.
                if (item == null)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000381), ConfigManager.GetConfig<ConfigItemBase>(templateId).ItemName));
                    break;
                }
                ItemUseUtil.UseItem(item, count);
                break;
            case "JoinDailyActivity":
                int dailyActivityId = int.Parse(splitKey[1]);
                ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(dailyActivityId);
                DailyactivitesState state = DailyActivitesUtil.GetActivityStateByOnlyTime(dailyActivityId);
                // The level check runs before the activity state is looked at, so a player below
                // level gets the level tip even for an expired activity.
                if (RoleControl.SelfPlayerData.level < config.MinLevel)
                {
                    QuickTips.ShowMsg(29002);//等级不足
                    break;
                }
                // Only an activity that is running or always open shows the window. Any other
                // state gets the expired tip.
                switch (state)
                {
                    case DailyactivitesState.STARTING:
                    case DailyactivitesState.ALLTIME:
                        UIManager.Instance.ShowWnd<WndDailyActivites>(dailyActivityId, dailyActivityId);
                        break;
                    default:
                        QuickTips.ShowMsg(29001);//MainUi 活动已过期
                        break;
                }
                break;
            case "CheckDailyActivity":
                UIManager.Instance.ShowWnd<WndDailyActivites>(int.Parse(splitKey[1]));
                break;
            case "quickTips":
                QuickTips.ShowMsg(StringUtil.Str2Int(splitKey[1]));
                break;
            case "GoGamble":
                WndGamble gamble = UIManager.Instance.GetWndIntance<WndGamble>();
                int gambleType;
                // This is the only case that works without a colon argument. The gamble type then
                // comes from GambleModel.
                if (splitKey.Length <= 1)
                {
                    gambleType = ModelManager.Get<GambleModel>().GetReaonableGambleType();
                }
                else
                {
                    gambleType = StringUtil.Str2Int(splitKey[1]);
                }
                gamble.Show(gambleType);
                break;
            case "HideWnd":
                string[] parm = splitKey[1].Split(',');
                string hideWndKey = parm[0];
                WndBase hidWnd = ViewManager.Get(hideWndKey) as WndBase;
                // A window that ViewManager does not know is hidden on the Lua side, and "" is
                // returned instead of the key.
                if (hidWnd == null)
                {
                    LuaManager.Instance.SetLuaWndVisible(hideWndKey, false);
                    return "";
                }
                else
                {
                    hidWnd.IsVisible = false;
                }
                break;
            case "DoRest":
                ModelManager.Get<RestModel>().StartRest();
                break;
            default:
                // Unknown keys pass the whole content string to Lua, and the key is still
                // returned.
                Util.CheckLuaFunc("GotoDoSomethingUtil:ToDo", content);
                break;
        }

        return key;
    }

    /// <summary>
    /// True for windows of type NeedBg or any of the listed window classes.
    /// </summary>
    static bool NeedBack(WndBase wnd)
    {
        return wnd.wndType == WndType.NeedBg || wnd is WndSendGift ||
                wnd is WndEquip || wnd is WndBag || wnd is WndRole || wnd is WndGuide || wnd is WndSkillLearn || wnd is WndDailyActivites
                || wnd is WndStore || wnd is WndTransaction;
    }

    /// <summary>
    /// Hides the bag on first use and refuses with a tip when the scene disallows transfer.
    /// Otherwise it records the item in TreasureMapUtil and sets useTreasureCategory from its
    /// template id.
    /// </summary>
    public static void UseTreasure(ItemInfo itemInfo, bool isFirstUse = false)
    {
        if (isFirstUse)
        {
            // The bag is hidden before the transfer check, so it closes even when the refusal tip
            // follows.
            UIManager.Instance.HideWnd<WndBag>();
        }
        if (!SceneControl.CanTransfer())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000382));
            return;
        }
        // The item is stored only after the transfer check passes.
        TreasureMapUtil.lastUseTreasureMapItemInfo = itemInfo;
        if (itemInfo.templateId == (uint)TreasureMapType.NormalTreasureMapType)
        {
            useTreasureCategory = CurUseTreasureCategory.NormalTreasure;
        }
        else if (itemInfo.templateId == (uint)TreasureMapType.SuperTreasureMapType)
        {
            useTreasureCategory = CurUseTreasureCategory.SuperTreasure;
        }
    }
}
