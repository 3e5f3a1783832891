/*
 * Turns the function keyword of an NPC dialog option into a client action: opening a window,
 * showing a popup or confirmation, or sending an enter, exchange or other request through a model
 * or control. TalkFunLogic is one long chain of exact string comparisons, and several branches
 * read their argument from strParts[1]. DoFuncDesAction splits a "func:arg" menu string on ':' and
 * feeds it into that chain with no NPC object and a fresh ShowDialogData. ShowTalkModel is a
 * separate helper that builds or reuses a DyeRoleDisplay to show the NPC model. Many branches
 * check the player's level or team state first and stop with a tip when the check fails.
 */
using System;
using System.Collections.Generic;
using game_common;
using UnityEngine;
using BRIBETEC;

/// <summary>
/// Npc对话 界面，可响应的逻辑
/// </summary>
public class LogicNpcTalk
{
    #region setNpcTalk 界面的响应事件
    /// <summary>
    /// Comparisons are case-sensitive, and a keyword that matches no branch falls through to the
    /// final return false with no effect. The bool is true only on some early exits, such as a
    /// missing view, a refused level check in some branches, or a confirmation that was shown.
    /// Every other path ends at the final false, so the value does not mean success in general.
    /// strParts is the whole colon-split string, so strParts[1] is the first argument, and a branch
    /// that reads it needs at least two parts.
    /// </summary>
    public static bool TalkFunLogic(string func, string[] strParts, string _name, RoleNpcBase _npcBaseX, uint _uid, ShowDialogData showNpcData, int _npcId)

    {

        // The argument has the form "wndName[,para[,p2[,p3]]]". For example, "WndStore,5,2" gives
        // wndName "WndStore", wndPara "5" and parameters[2] "2".
        if (func == "OpenWnd")
        {
            // strParts[1] must exist here, or the indexer throws before any window is looked up.
            string[] parameters = strParts[1].Split(',');
            string wndName = parameters[0];
            string wndPara = string.Empty;
            // Only the first comma field is required, and wndPara stays empty when the second is
            // missing.
            if (parameters.Length >= 2)
                wndPara = parameters[1];

            // The window is looked up by the name string taken from the dialog data, not by type.
            ViewBase v = ViewManager.Get(wndName);
            if (v == null)
            {
                Log.LogError("null == viewBase: " + wndName);
                // An unknown window name is logged and reported as true, unlike a view that is not
                // a WndBase, which returns false.
                return true;
            }

            // Window types matched below each decide how to show themselves. Some never set
            // IsVisible, and any WndBase that is not matched is simply made visible in the final
            // else.
            WndBase wnd = v as WndBase;
            if (null == wnd)
            {
                Log.LogError("null == wndBase");
                return false;
            }
            // The NPC name is set as the store description before Show is called in the next
            // branch.
            if (v is WndStore)
                ((WndStore)v).SetDesText(_name);

            // Missing third and fourth fields become 0. For example, "WndStore,5,2" calls Show(5,
            // 2, 0, 0).
            if (wnd is WndStore)
                ((WndStore)wnd).Show(StringUtil.Str2Int(wndPara), parameters.Length > 2 ? StringUtil.Str2Int(parameters[2]) : 0, parameters.Length > 3 ? StringUtil.Str2Int(parameters[3]) : 0, 0);
            else if (wnd is WndGuild)
                ((WndGuild)wnd).Show(StringUtil.Str2Int(wndPara));
            else if (wnd is WndSingNpcTalk)
            {
                SpecialActivityType type;
                // An empty parameter selects SpecialActivityType.None, and any other value is cast
                // from its integer to the enum.
                if (string.IsNullOrEmpty(wndPara))
                {
                    type = SpecialActivityType.None;
                }
                else
                {
                    type = (SpecialActivityType)StringUtil.Str2Int(wndPara);
                }
                ((WndSingNpcTalk)wnd).Show(type);
            }
            else if (wnd is WndPopup)
            {
                // wndPara is a ConfigLanguage id, and the popup opens only when that entry exists.
                // It is shown through ViewManager.Get<WndPopup>() rather than through the wnd
                // reference.
                ConfigLanguage langConfig = ConfigManager.GetConfig<ConfigLanguage>(StringUtil.Str2Int(wndPara));
                if (null != langConfig)
                    ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001423), langConfig.Descript);
            }
            else if (wnd is WndPopupWithBg)
            {
                // The language text is split on '$' into separate lines. For example, "a$b"
                // becomes two content entries, drawn with the fixed width and height passed below.
                string content = ConfigManager.GetConfig<ConfigLanguage>(StringUtil.Str2Int(wndPara)).Descript;
                List<string> contents = BRIBETEC.Linq.Linq.ToList(content.Split('$'));
                UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(
                    LanguageManager.GetWord(1001003),
                    contents,
                    780f, 500);
            }
            else if (wnd is WndMarryEntrance)
            {
                // wndPara is parsed and passed to the entrance window's Show.
                ViewManager.Get<WndMarryEntrance>().Show(StringUtil.Str2Int(wndPara));
            }
            else if (wnd is WndDownDesc)
            {
                // wndPara is a daily activity id, and a missing entry shows an empty description
                // instead of failing.
                var currData = ConfigManager.GetConfig<ConfigDailyactivites>(StringUtil.Str2Int(wndPara));
                ((WndDownDesc)wnd).ShowDesc(currData == null ?  string.Empty : currData.Desc);
            }
            else if (wnd is WndMobaPlay)
            {

            }
            else if (wnd is WndThreeReward)
            {
                // Choosing this window does not make it visible here. It asks the reward model to
                // fetch the lead task instead.
                ModelManager.Get<ThreeRewardModel>().QuickGetThreeRewardTaskForLead();
            }
            else if (wnd is WndGuildEliteBattleData)
            {
                // Opens the battle data window directly on tab 3.
                UIManager.Instance.GetWndIntance<WndGuildEliteBattleData>().ShowDataTab(3);
            }
            else if (wnd is WndDyePet)
            {
                // The pet dye window has a fixed level gate of 30. A level 29 player gets error
                // tip 610000, and level 30 or higher opens the window.
                int playerLv = RoleControl.SelfData.SyncData.player.level;
                int openLv = 30;
                if(playerLv>=openLv)
                {
                    wnd.IsVisible = true;
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetError(610000));
                }
            }
            else if (wnd is WndAlertWithItem)
            {
                if (parameters.Length > 2)
                    StringUtil.Str2Int(parameters[2]);
            }
            else if (wnd is WndNewDemonTower)
            {
                #region 封妖塔等级限制
                // The gate level comes from daily activity 11's MinLevel. If that config is
                // missing, nothing is shown and no tip is given.
                var selfLevel = RoleControl.SelfData.SyncData.player.level;
                var currData= ConfigManager.GetConfig<ConfigDailyactivites>(11);
                if(null!=currData)
                {
                    var minLevel = currData.MinLevel;
                    if (selfLevel >= minLevel)
                    {
                        wnd.IsVisible = true;
                    }
                    else
                    {
                        QuickTips.ShowMsg(LanguageManager.GetError(14003));
                    }
                }
                #endregion
            }
            else if (wnd is WndSingleChallenge)
            {
                #region 世界之王等级限制
                // Same gate as above, using daily activity 61. The refusal tip is two language
                // words with the required level placed between them.
                var selfLevel = RoleControl.SelfData.SyncData.player.level;
                var currData= ConfigManager.GetConfig<ConfigDailyactivites>(61);
                if(null!=currData)
                {
                    var minLevel = currData.MinLevel;
                    if (selfLevel >= minLevel)
                    {
                        wnd.IsVisible = true;
                    }
                    else
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1001424) + minLevel + LanguageManager.GetWord(1001425));
                    }
                }
                #endregion
            }
            else
                wnd.IsVisible = true;
        }
        else if (func == "EnterTeamPve")
        {
            // Dungeon 3 is used only for the team tip panel. The dungeon actually requested comes
            // from strParts[1] and is parsed only when the player confirms.
            int dungeonId = 3;

            // The callback captures strParts, so the argument is parsed when OK is pressed rather
            // than now.
            Action okCallBack = () =>
            {
                // 进入副本请求
                ModelManager.Get<TeamPveWaitingModel>().ReqLeaderEnterDungeonRequest(StringUtil.Str2Int(strParts[1]));
            };

            TeamUtil.ShowCreateTipPanel(dungeonId,null, okCallBack);
        }
        else if (func == "EnterPve")
        {
            // NPC show id 3401 goes through the team tip panel for dungeon 35 before entering. Any
            // other NPC enters its CopyId at once.
            int npcId = showNpcData.npcShowId;
            if (3401 == npcId)
            {
                int dungeonId = 35;

                Action okCallBack = () =>
                {
                    ModelManager.Get<DungeonModel>().RequestEnterCopy(showNpcData.CopyId);
                };

                TeamUtil.ShowCreateTipPanel(dungeonId, null, okCallBack);

            }
            else
            {
                ModelManager.Get<DungeonModel>().RequestEnterCopy(showNpcData.CopyId);
            }

        }
        else if (func == "EnterSyncPvp")
        {
           // While team matching is running, the player must confirm. Matching is then stopped
           // before the PVP entry request is sent, so both never run together. Without matching,
           // the request goes out directly.
           Action okCallBack = null;
            TeamModel teamModel = ModelManager.Get<TeamModel>();
            if (teamModel.IsMatching())
            {
                string title = LanguageManager.GetWord(1000042);
                string des = LanguageManager.GetWord(1001426);
                okCallBack = () =>
                {
                    teamModel.StopMatching();
                    // 进入校场pvp
                    ModelManager.Get<SyncPvpModel>().RequestEnterPvp(StringUtil.Str2Int(strParts[1]));
                };
                WndCommonConfirm.ShowConfirm(title, des, okCallBack);
            }
            else
            {
                // 进入校场pvp
                ModelManager.Get<SyncPvpModel>().RequestEnterPvp(StringUtil.Str2Int(strParts[1]));
            }
        }
        else if (func == "GuildHep")
        {
            // The single help event id comes from strParts[1]. A player outside a guild is offered
            // the guild window and the branch returns true without sending anything.
            Action<int> cb = null;
            List<int> allEventIds = new List<int>();
            allEventIds.Add(StringUtil.Str2Int(strParts[1]));
            bool isInGuild = ModelManager.Get<GuildModel>().IsInGuildByGuildId();
            if (!isInGuild)
            {
                UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000079), () =>
                {
                    ViewManager.Get<WndGuild>().IsVisible = true;
                },null,0,0 );
                return true;
            }

            // A team member sends the help chat request immediately.
            if (ModelManager.Get<TeamModel>().IsInTeam())
            {
                ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest(1, allEventIds, new List<string>(), 4, 0, 1);
            }
            else
            {
                // A player without a team first requests team creation. The same chat request is
                // then registered on a 0.5-second timer, so it is sent after the creation request
                // rather than in the same call.
                ModelManager.Get<TeamModel>().ReqCreateTeam(null);
                float waitTime = 0.5f;
                cb = index =>
                {
                    ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest(1, allEventIds, new List<string>(), 4, 0, 1);
                };
                TimerManager.Regist(waitTime, cb, 1);
            }
        }
        else if (func == "TransPortXY")
        {
            // Teleports to the NPC target stored in the dialog data.
            ModelManager.Get<DungeonModel>().RequestTransferNpc(showNpcData.NpcToId);
        }
        else if (func == "SyncPvpGetAward")
        {
            ModelManager.Get<SyncPvpModel>().MsgRequestPVPDailyAward();
        }
        else if (func == "Introduce")
        {
            // Three fixed language entries, 14050 to 14052, are combined by
            // WndSyncPvpFight.formatStr into the popup text.
            ConfigLanguage config= ConfigManager.GetConfig<ConfigLanguage>(14050);
            ConfigLanguage config1 = ConfigManager.GetConfig<ConfigLanguage>(14051); ConfigLanguage config2 = ConfigManager.GetConfig<ConfigLanguage>(14052);
            string content = WndSyncPvpFight.formatStr(config.Descript, config1.Descript, config2.Descript);
            ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1000343), content);
        }
        else if (func == "TrialNpcFunBtn")//处理NPC的触发事件
        {
            // The button action comes from the trial model. Actions 0 and 1 both request the fight
            // map, and action 2 walks to the reward box. Any other value does nothing.
            TrialModel model = ModelManager.Get<TrialModel>();
            game_common.net_msg.SyncTrialData syncTrialData = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
            int action = model.GetTrialNpcBtnAction;
            if (action == 0)//显示模式1
            {
                model.MsgRequestTrialEnterFightMap();
            }
            else if (action == 1)//显示模式2
            {
                model.MsgRequestTrialEnterFightMap();
            }
            else if (action == 2)//显示模式3
            {
                int missionCroChallNum = syncTrialData.mission_num;
                // A mission number of -1 means no box can be matched. It is logged, and the branch
                // returns true.
                if (missionCroChallNum == -1)
                {
                    Log.LogError("试炼的关卡-宝箱数据不对应！");
                    return true;
                }
                // The box is chosen by the current mission number and the hard-mode flag, and the
                // player walks to it on the trial ready map.
                ConfigTrialbox boxConfig =  model.GetTrialBoxData(missionCroChallNum, syncTrialData.ishard);
                WalkUtil.WalkToInters(0, boxConfig.TrialBoxId, SceneConst.Trial_Ready_Map_Id, null);
            }
        }
        else if (func == "StartCatchGhost")
        {
            // Only one ghost-catching task may be active, so an existing one is refused with a tip
            // and false.
            if (ModelManager.Get<TaskModel>().taskItemInfoList.CurCatchGhostTask != null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001427));
                return false;
            }
            // Const 7011's ConstValue is the minimum level. If that config is missing, the level
            // check is skipped.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(7011);
            if (null != config && RoleControl.MainRole.RoleBaseData._level < config.ConstValue)
            {
                QuickTips.ShowMsg(19010);
                return false;
            }
            ModelManager.Get<CatchGhostModel>().MsgRequestCGhostAccept(); 
        }
        else if (func == "EasyTeam")
        {
            // The argument has the form "tips,questId,activityId". With fewer than three fields,
            // the defaults 19010 and 4 are used. For example, "x,20001,7" checks activity 7 and
            // shows language word 20001 when refused.
            string[] items = strParts[1].Split(',');
            string tips = "";
            int questId = 19010;           
            int activityId = 4;

            if (items.Length >= 3)
            {
                 tips = items[0];
                 questId = StringUtil.Str2Int(items[1]);
                 activityId = StringUtil.Str2Int(items[2]);
            }

            ConfigActivity cActivity = ConfigManager.GetConfig<ConfigActivity>(activityId);
            // The questId word is used as a format string, with the activity's MinLevel filled in.
            // The level check is skipped if the activity config is missing.
            if (cActivity != null && RoleControl.MainRole.RoleBaseData._level < cActivity.MinLevel)
            {
                    string str = LanguageManager.GetWord(questId);
                    str = string.Format(str, cActivity.MinLevel);
                    QuickTips.ShowMsg(str);
                 return true;
            }

            TeamUtil.DoTeamChallenge(activityId, null);
        }
        else if (func == "CrossServer")
        {
            // strParts[1] is a language id for the confirmation text. The cross-server call
            // happens only when the player confirms.
            int id = StringUtil.Str2Int(strParts[1]);
            string des = LanguageManager.GetWord(id);
            ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042),des,
            () =>
            {
                ModelManager.Get<CrossServerModel>().CrossServer();
            });
        }
        else if (func == "CallHelper")//抓鬼队长伙伴
        {
            // Uses the same const 7011 level gate as StartCatchGhost, but a refusal here returns
            // true.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(7011);
            if (null != config && RoleControl.MainRole.RoleBaseData._level < config.ConstValue)
            {
                QuickTips.ShowMsg(19010);
                return true;
            }
            TeamModel teamModel = ModelManager.Get<TeamModel>();
            // Language 19009 is formatted with const 7010's value to build the confirmation text.
            string str = ConfigManager.GetConfig<ConfigLanguage>(19009).Descript;
            ConfigConstconfig callsingconfig = ConfigManager.GetConfig<ConfigConstconfig>(7010);
            str = string.Format(str, callsingconfig.ConstValue);
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), str, () =>
            {
                // Inside the callback, team creation, when needed, and the employ request are sent
                // back to back.
                if (teamModel.IsNotInTeam())
                {
                    teamModel.ReqCreateTeam(null);
                }
                ModelManager.Get<CatchGhostModel>().MsgRequestCGhostEmploy();
            });
            return true;
        }  
        else if (func == "SealDemon")
        {
            // The monster logic state stays at its default unless the dialog data marks the NPC as
            // a monster.
            Monster_Logic_State lstate = Monster_Logic_State.nomal;
            if (showNpcData.IsNpcMonster)
            {
                lstate = showNpcData.monster_logic_state;
            }

            // paramInt 1 routes to the big boss copy through TreasureMapUtil. Any other value uses
            // the ordinary seal demon entry, and both receive the template id and the NPC uid.
            if (showNpcData.paramInt == 1)
            {
                TreasureMapUtil.EnterBigBossCopy(showNpcData.templateId, _uid, lstate);
            }
            else
            {
                ModelManager.Get<SealDemonModel>().ReqEnterSealDemon(showNpcData.templateId, _uid);
            }
        }
        else if (func == "SealDemonBOSSRandom")
        {
           ModelManager.Get<SealDemonModel>().ReqEnterSealDemonRandom();

        }
        else if (func == "GuildRobber")
        {
            // The NPC uid selects the guild dungeon to go to.
            ModelManager.Get<GuildModel>().GotoGuildDungeon(_uid);
        }
        else if (func == "FunDesc")
        {
            // strParts[1] is a language id shown as the body of the description popup.
            ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001430), LanguageManager.GetWord(StringUtil.Str2Int(strParts[1])));
        }
        else if (func == "Plough")
        {
            // When the stored challenge count is 0, the player confirms first. Otherwise the same
            // ReqEnterPlough call is sent directly, with CopyId, the uid and strParts[1].
            int dayChallengePLough = CommonDataManager.Get(CommonDataEnum.OnTianGangChallengeTimes).int_value;
            if (dayChallengePLough == 0)
            {
                string str1 = LanguageManager.GetWord(1000042);
                string str2 = LanguageManager.GetWord(1001431);
                Action okCallBack = () =>
                {
                    ModelManager.Get<PloughModel>().ReqEnterPlough(showNpcData.CopyId, _uid, StringUtil.Str2Int(strParts[1]));
                };
                WndCommonConfirm.ShowConfirm(str1, str2, okCallBack);

            }
            else
                ModelManager.Get<PloughModel>().ReqEnterPlough(showNpcData.CopyId, _uid, StringUtil.Str2Int(strParts[1]));
        }
        else if (func == "fightRareAnimals")
        {

            // This branch needs a real _npcBaseX. It returns false when the NPC has no sync data,
            // and otherwise sends the NPC's dungeon uid cast to int.
            game_common.net_msg.SceneNpc selfNpc= _npcBaseX.RoleBaseData.SyncData;
            if (selfNpc == null)
            {
                return false;
            }

            RareAnimalsModel rareAnimalsModel = ModelManager.Get<RareAnimalsModel>();
            rareAnimalsModel.RequestEnterDungeon((int)selfNpc.dungeon_uid);
        }
        else if (func == "observer")
        {
            // Observing uses the NPC uid as the target.
            ModelManager.Get<PloughModel>().ReqEnterObserver(_uid);
        }
        else if (func == "herobattlefield")
        {
            // strParts[1] is passed as the second value, together with the NPC template id.
            ModelManager.Get<HeroBattleFieldModel>().ReqEnterCopyFight(showNpcData.templateId, StringUtil.Str2Int(strParts[1]));
        }
        else if (func == "entermap")
        {

            ModelManager.Get<PloughModel>().ReqEnterOtherMap(StringUtil.Str2Int(strParts[1]));
        }


        else if (func == "StartShip")
        {
            // Asks for the boat list of the local player's own id.
            ModelManager.Get<ShipModel>().MsgRequestBoatList(RoleModel.PlayerId, true);
        }
        else if (func == "ExchangeSpecialPet" || func == "ExchangeGodPet" || func == "BreedPet" || func == "BreedPetTeam" || func == "GetBreedPet")
        {
        }
        else if (func == "GuildBossIntroduce")
        {
            var guildBossModel = ModelManager.Get<GuildBossModel>();
            var guildModel = ModelManager.Get<GuildModel>();
            // The guild level config supplies the weekly allowance. callBossLeftTimes is
            // subtracted from it, so it counts calls already used.
            var guildLevelCfg = ConfigManager.GetConfig<ConfigGuildlevelconfig>(guildModel.selfGuildData.guild_level);

            var calledTimes = guildBossModel.callBossLeftTimes;
            // For example, with ActTimesPerWeek 3 and a called value of 1, this gives 2, shown as
            // "2/3".
            var leftTimes = guildLevelCfg.ActTimesPerWeek - calledTimes;

            var myContribution = guildModel.selfGuildData.prestige;
            var costContribution = guildBossModel.GetGuildBossCost(guildBossModel.bossId, calledTimes);

            // The contribution text is colored b50d0d when contribution is at most the cost, for
            // example 100 against 120, and 153a60 when it is higher. Both strings are passed with
            // id 25202 to GetWord.
            ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001432),
                LanguageManager.GetWord(25202,
                string.Format("{0}/{1}", leftTimes, guildLevelCfg.ActTimesPerWeek),
                string.Format("<color=#{2}>{0}</color>/{1}", myContribution, costContribution,myContribution<=costContribution? "b50d0d":"153a60")));
        }
        else if (func == "OpenGuildBoss")
        {
            ModelManager.Get<GuildBossModel>().TryCallBoss();
        }
        else if(func== "GuildBOssIntroduce")
        {
            // Differs from "GuildBossIntroduce" only in letter case. Since matching is exact, this
            // is a separate keyword that shows a plain text popup.
            ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001432),
               LanguageManager.GetWord(25201));
        }
        else if(func== "GuildBossEnter")
        {
            ModelManager.Get<GuildBossModel>().RequestEnterGuildBossDungeon();
        }
        else if(func== "GuildBossCall")
        {
            // Without a team, a team is created and system message 12018 is sent automatically. A
            // captain only sends the message. Other members get tip 14071.
            var teamModel = ModelManager.Get<TeamModel>();
            if (!teamModel.IsInTeam())
            {
                var callTeamMsg = ConfigManager.GetConfig<ConfigSystemmessage>(12018);
                teamModel.CreateTeamAndAutoSendMsg(callTeamMsg.Context, 4, 0);
            }
            else if (teamModel.IsCaptain)
            {
                var callTeamMsg = ConfigManager.GetConfig<ConfigSystemmessage>(12018);
                teamModel.ReqAutoSendMessage(callTeamMsg.Context, 4, 0);
            }
            else
            {
                //非队长
                QuickTips.ShowMsg(14071);
            }
        }
        else if(func== "GuildChuangong")
        {
          // Passes the request to the guild control with no arguments.
          ControlManager.Get<GuildControl>().RequestGuildChuanGong();
        }
        else if (func == "MasterBuduBattle")
        {
            ControlManager.Get<MasterBudoControl>().DoEnterMasterBudoBattle();
        }
        else if (func == "MasterBudoRule")
        {
            // The rule text of language 230001 is split on '$' into popup lines, the same way as
            // the WndPopupWithBg branch of OpenWnd.
            var buf = ConfigManager.GetConfig<ConfigLanguage>(230001).Descript;
            var contents = BRIBETEC.Linq.Linq.ToList(buf.Split('$'));
            UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(
                LanguageManager.GetWord(1001434),
                contents,
                780f, 500);
        }
        else if (func == "MasterBudoLastBattleInfo")
        {
            // Past battle info is refused while either activity 58 or activity 67 is running by
            // time alone.
            if (DailyactivitesState.STARTING == DailyActivitesUtil.GetActivityStateByOnlyTime(58) || DailyactivitesState.STARTING == DailyActivitesUtil.GetActivityStateByOnlyTime(67))
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(680008).ErrorStr);
            }
            else
            {
                UIManager.Instance.ShowWnd<WndMasterBudoInfo>(true);
            }
        }
        else if (func == "ExchangeNewYear")
        {
            // strParts[1] is the exchange item id. A missing config does nothing and falls through
            // to false.
            ConfigExchangeitemconfig itemCfg = ConfigManager.GetConfig<ConfigExchangeitemconfig>(StringUtil.Str2Int(strParts[1]));
            if (null != itemCfg)
            {
                NewYearModel model = ModelManager.Get<NewYearModel>();
                // ExchangeType 2 uses the normal remaining count, and any other type uses the
                // advanced count. A count of 0 or less is refused with false.
                int haveTimes = 2 == itemCfg.ExchangeType ? model.NumExchangeLeft : model.NumExchangeAdvLeft;
                if (haveTimes <= 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001435));
                    return false;
                }
                model.ReqExchange(itemCfg.ID, 2);
            }
        }
        else if (func == "EnterActivityMap")
        {
            // Only config ID 2 or ActivityId 23 enters the New Year map. Other valid configs do
            // nothing, and an unknown id shows a tip.
            int actityId = StringUtil.Str2Int(strParts[1]);
            ConfigGameactivity actCfg = ConfigManager.GetConfig<ConfigGameactivity>(actityId);
            if (null == actCfg)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001436));
            }
            else if (2 == actCfg.ID || 23 == actCfg.ActivityId)
            {
                ModelManager.Get<NewYearModel>().ReqEnterNewYearMap(actCfg.ID);
            }
        }
        else if (func == "ActivitySealDemon")
        {
            ModelManager.Get<GameActivityManager>().ReqEnterActivityDemon(showNpcData.templateId, _uid);
        }
        else if (func == "EnterGuildBattle")
        {
            ModelManager.Get<GuildBattleModel>().TryToEnterGuildCptPublicScene();
        }
        else if (func == "GuildBattleIntroduce")
        {
            UIManager.Instance.ShowWnd<WndGuildBattleRankList>();
        }
        else if (func == "LeaveGuildBattleScene")
        {
            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        }
        else if(func== "GuildHealth")
        {
            ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001437),
                LanguageManager.GetWord(6251, ModelManager.Get<GuildModel>().GuildHealth.ToString()));
        }
        else if (func == "StartGuildWanted")
        {
            if (ModelManager.Get<TaskModel>().taskItemInfoList.CurGuildWantedTask != null)
            {
                QuickTips.ShowMsg(6110);
                return false;
            }

            ModelManager.Get<GuildWantedModel>().MsgRequestGuildRewardAccept();
        }
        else if (func == "Propose")
        {
            ViewManager.Get<WndLove>().IsVisible = true;
        }
        //神秘秘境
        else if (func == "SecretAreaIntroduce")
        {
            var wnd = ViewManager.Get<WndPopup>();
            wnd.Show(LanguageManager.GetWord(1001440), LanguageManager.GetWord(90002));
        }
        else if (func == "EnterSecretAreaActivityScene")
        {
            // Without enough team members, the player confirms before entering the first floor,
            // and the branch returns true whether or not they confirm.
            if (!ModelManager.Get<SecretAreaModel>().EnoughTeamer())
            {
                //组队
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(90001),
                    () => { ModelManager.Get<SecretAreaModel>().EnterFloor(EnterFloorType.EnterFirstFloor); });
                return true;
            }
            ModelManager.Get<SecretAreaModel>().EnterFloor(EnterFloorType.EnterFirstFloor);
        }
        else if (func == "SecretAreaEnterJumpFloor")
        {
            // Without enough team members, an alert offers the prepare scene instead. Otherwise
            // strParts[1] is cast to the floor-entry type.
            if (!ModelManager.Get<SecretAreaModel>().EnoughTeamer())
            {
                //组队
                UIManager.Instance.GetWndIntance<WndAlert>().Show(ConfigManager.GetConfig<ConfigLanguage>(90003).Descript, LanguageManager.GetWord(1001441), LanguageManager.GetWord(1001442), () =>
                {
                    ModelManager.Get<SecretAreaModel>().MsgRequestEnterSecretAreaPrepareScene();
                });
            }
            else
            {
                ModelManager.Get<SecretAreaModel>().EnterFloor((EnterFloorType)(StringUtil.Str2Int(strParts[1])));
            }
        }
        else if (func == "RequestEnterInception")
        {
            #region 宗门挑战等级判断

            // Daily activity 21 allows levels from MinLevel to MaxLevel inclusive. For example,
            // with limits 40 and 80, level 39 or 81 gets error 860001 and level 40 enters.
            int DailyType = 21;
            ConfigDailyactivites cActivity = ConfigManager.GetConfig<ConfigDailyactivites>(DailyType);
            int selfLevel = RoleControl.SelfData._level;
            bool isLeige = true;
            if (selfLevel < cActivity.MinLevel || selfLevel > cActivity.MaxLevel)
            {
                ConfigErrorcode config = ConfigManager.GetConfig<ConfigErrorcode>(860001);
                QuickTips.ShowMsg(config.ErrorStr);
                isLeige = false;
            }

            if (isLeige)
            {
                ModelManager.Get<SceneModel>().RequestEnterInception();
            }

            #endregion 
        }
        else if (func == "SecretAreaBackToPrepareScene")
        {
            // Returns the player to the prepare scene.
            ModelManager.Get<SecretAreaModel>().MsgRequestEnterSecretAreaPrepareScene();
        }
        else if (func == "SecretAreaFight")
        {
            // 挑战
            ModelManager.Get<SecretAreaModel>().MsgReqestFightSecretArenaEnemy(_uid);
        }
        else if(func == "GetRedPackage" || func == "SendRedPackage" || func == "myGetRedPackage" || func == "mySendRedPackage")
        {
        }
        else if (func == "FightYearMonster")
        {
            // Goes through the guild boss model to enter the New Year boss dungeon.
            ModelManager.Get<GuildBossModel>().ReqEnterGuildNewYearBossDungeon();
        }
        else if (func == "GetTask" || func == "EnterSpringCopy")
        {
        }
        else if (func == "CatchPet")
        {
            // 捕获      
            game_common.net_msg.SceneNpc selfNpc = _npcBaseX.RoleBaseData.SyncData;
            if (selfNpc == null)
            {
                return false;
            }
        }
        else if (func == "SendTeamInChatWorld")
        {
            // Works like GuildBossCall, but the message id comes from strParts[1] and channel 5 is
            // used. The creator path passes 0 as the last value, and the captain path passes 1.
            TeamModel teamModel = ModelManager.Get<TeamModel>();
            if (!teamModel.IsInTeam())
            {
                // int.Parse throws FormatException if the argument is not a plain integer.
                var callTeamMsg = ConfigManager.GetConfig<ConfigSystemmessage>(int.Parse(strParts[1]));

                teamModel.CreateTeamAndAutoSendMsg(callTeamMsg.Context, 5, 0);
            }
            else if (teamModel.IsCaptain)
            {
                var callTeamMsg = ConfigManager.GetConfig<ConfigSystemmessage>(int.Parse(strParts[1]));
                teamModel.ReqAutoSendMessage(callTeamMsg.Context, 5, 1);
            }
            else
            {
                //非队长
                QuickTips.ShowMsg(14071);
            }
        }
        else if (func == "EnterAnwserScene")
        {

            //检测队伍有没有
            if (ModelManager.Get<TeamModel>().IsInTeam())
            {
                // Players in a team are refused and the branch returns true. The scene is entered
                // alone.
                QuickTips.ShowMsg(LanguageManager.GetWord(1001443));
                return true;
            }

            // Activity 30's state decides the result. STARTING moves the player to the lantern
            // scene, END shows one tip, and any other state shows another.
            DailyactivitesState rst = ModelManager.Get<DailyActivitesModel>().GetCurActivityState(30, true);
            if (rst == DailyactivitesState.STARTING)
            {
                ModelManager.Get<SceneModel>().PassPlayer(SceneConst.Scene_LanternFestival, Vector3.zero, null);

            }
            else if (rst == DailyactivitesState.END)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001444));

            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001445));

            }
        }
        else if (func == "ExchangeLantern")
        {
            // The argument is parsed into an int list that needs at least two entries. The second
            // entry is the exchange config id, and the first is passed as ReqExchange's second
            // value.
            List<int> list = StringUtil.FormatStr2IntList(strParts[1]);
            ConfigExchangeitemconfig itemCfg = ConfigManager.GetConfig<ConfigExchangeitemconfig>(list[1]);
            if (null != itemCfg)
            {
                NewYearModel model = ModelManager.Get<NewYearModel>();
                // The remaining-count check is the same as in ExchangeNewYear.
                int haveTimes = 2 == itemCfg.ExchangeType ? model.NumExchangeLeft : model.NumExchangeAdvLeft;
                if (haveTimes <= 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001435));
                    return false;
                }
                model.ReqExchange(itemCfg.ID, list[0]);
            }
        }else if (func == "MarrigeIntroduce")
        {
            var wnd = ViewManager.Get<WndPopup>();
            wnd.Show(LanguageManager.GetWord(1001446), LanguageManager.GetWord(103015));
        }
        else if (func == "MarrigeConduct")
        {
            // The first callback only hides the window. The second sends the hold-wedding request
            // and then hides it.
            WndCommonMarry wnd = ViewManager.Get<WndCommonMarry>();
            wnd.Show(LanguageManager.GetWord(103041), LanguageManager.GetWord(1001447), LanguageManager.GetWord(1001448), (obj) => {
                wnd.IsVisible = false;
            }, (obj) => {
                ModelManager.Get<MarryModel>().MsgHoldWeddingRequest();
                wnd.IsVisible = false;
            });
        }
        else if (func == "MarrigeEnter")
        {
            // Asks for the wedding list.
            ModelManager.Get<MarryModel>().MsgWeddingListRequest();
        }
        else if (func == "MarrigeBook")
        {
            ModelManager.Get<MarryModel>().MsgRequestOrderWeddingList();
        }
        else if (func == "MarrigeInvite")
        {
            ModelManager.Get<MarryModel>().MsgRequestWeddingInviteList();
        }
        else if (func == "MarrigeScreenTalk")
        {
            ViewManager.Get<WndMarrigeScreenTalkInput>().IsVisible = true;
        }
        else if (func == "MarrigeFire")
        {
            // Const 96103's ConstList is read as "itemId,count". The item's name and the count
            // fill language 103025 for the confirmation, and the fireworks request is sent only on
            // confirm.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(96103);
            if (null != config)
            {
                List<int> list = StringUtil.FormatStr2IntList(config.ConstList, ',');
                int itemId    = list[0];
                int itemCount = list[1];

                ConfigItemmoney itemConfig = ConfigManager.GetConfig<ConfigItemmoney>(itemId);
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(103025), itemConfig.ItemName, list[1]),
                                             () => { ModelManager.Get<MarryModel>().MsgRequestWeddingFireWorks(); });
                return true;
            }
            else
            {
                // Without the config, the error is logged and the branch falls through to false.
                Log.LogError("ConstConfig表不存在ID为：" + 96103 + "的数据");
            }
        }
        else if (func == "MarrigeSugar")
        {
            // Same pattern as MarrigeFire, using const 96102 and language 103024, with the candy
            // request sent on confirm.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(96102);
            if (null != config)
            {
                List<int> list = StringUtil.FormatStr2IntList(config.ConstList, ',');
                int itemId    = list[0];
                int itemCount = list[1];

                ConfigItemmoney itemConfig = ConfigManager.GetConfig<ConfigItemmoney>(itemId);
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(103024), itemConfig.ItemName, itemCount),
                                             () => { ModelManager.Get<MarryModel>().MsgSendCandyRequest(); });
                return true;
            }
            else
            {
                Log.LogError("ConstConfig表不存在ID为：" + 96102 + "的数据");
            }
        }
        else if (func == "MarrigeRedPacket")
        {

        }
        else if (func == "ExitMobaMap")
        {
            // Asks the model to leave the map.
            ModelManager.Get<MobaModel>().ReqExitMobaMap();
        }
        else if (func == "EnterWomanDungeon")
        {
            int dungeonId = StringUtil.Str2Int(strParts[1]);
            // strParts[1] is the dungeon id, sent together with the NPC uid.
            ModelManager.Get<WomanDayModel>().ReqEnterWomanDungeon(_uid, dungeonId);
        }
        else if (func == "RevertDye")
        {
            ModelManager.Get<WomanDayModel>().ReqRevertDye();
        }
        else if (func == "EnterEliteRaceWaitScene")
        {
            ModelManager.Get<GuildEliteBattleModel>().RequestEnterEliteRaceWaitScene();
        }
        else if (func == "HunteDefend")
        {
            // Nothing is done unless both the local player data and the NPC object exist.
            if (RoleControl.SelfData != null && _npcBaseX != null)
            {
                // An NPC in the player's own camp is defended. One in another camp is attacked,
                // with 0 as the second value.
                bool isSameCamp = _npcBaseX.IsSameCamp(RoleControl.MainRole);
                if (isSameCamp)
                {
                    ModelManager.Get<HunteModel>().MsgRequestProtectPatronSaint(_uid);
                    //选择怪物防守
                }
                else
                {
                    ModelManager.Get<HunteModel>().MsgRequestAttackPatronSaint(_uid, 0);
                    //挑战此人的怪物
                }
            }
        }
        else if (func == "EnterHunte")
        {
            // Opens the entrance window on its Hunte sub-page.
            ViewManager.Get<WndMobaEntrance>().Open(EntranceSubPageType.Hunte);
        }
        else if (func == "HunteFightMonster")
        {
            // The NPC uid identifies the monster to attack.
            ModelManager.Get<HunteModel>().MsgRequestAttackHuntWarFieldMonster(_uid);
        }
        else if (func == "HunteDefendList")
        {
            // The window is given the tower uid before the defense list request is sent.
            ViewManager.Get<WndHunteDefendList>().SetTowerId(_uid);

            ModelManager.Get<HunteModel>().MsgRequestGetPatronSaintDefenseTeamList(_uid);
        }
        else if (func == "HunteRecoverSpirit")
        {
            // The Spirit and Job keywords open the same window on different sub-pages.
            ViewManager.Get<WndHunteChangeJob>().OpenSubPage(WndHunteChangeJob.PageType.Spirit);
        }
        else if (func == "HunteOpenChangeJob")
        {
            ViewManager.Get<WndHunteChangeJob>().OpenSubPage(WndHunteChangeJob.PageType.Job);
        }
        else if (func == "HunteInspire")
        {
            // HunteInspire and HunteGuide show the same word, 1001207.
            ViewManager.Get<QuickTips>().ShowMessage(LanguageManager.GetWord(1001207));
        }
        else if (func == "HunteGuide")
        {
            ViewManager.Get<QuickTips>().ShowMessage(LanguageManager.GetWord(1001207));
        }
        else if (func == "HunteBuyPermissionItem")
        {
            var buyPerimissionMoneyCfg = ConfigManager.GetConfig<ConfigConstconfig>(19335);
            // The price is const 19335's ConstValue, cut to an int before it is formatted into
            // language 14479.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(14479), (int)(buyPerimissionMoneyCfg.ConstValue)),() =>
            {
                ModelManager.Get<HunteModel>().MsgRequestBuyHuntWarToken();
            });
        }
        else if (func == "HunteExit")
        {
            // Moves the player to the main city at Vector3.zero.
            ModelManager.Get<SceneModel>().PassPlayer(SceneConst.Scene_Main_City, Vector3.zero, null);
        }
        else if(func == "GetTackHolidayReward")
        {
            // paramInt from the dialog data selects the reward.
            ModelManager.Get<DailyActivitesModel>().RequestGetTackHolidayReward(showNpcData.paramInt);
        }
        else if (func == "MentorScore")
        {
            // Const 19514's ConstList holds language ids, and each one found becomes one popup
            // line. Missing ids are logged and skipped, and a missing config gives an empty popup.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(19514);
            List<string> content = new List<string>();
            if (null != config)
            {
                List<int> rule = StringUtil.FormatStr2IntList(config.ConstList);
                for (int i = 0; i < rule.Count; i++)
                {
                    ConfigLanguage l = ConfigManager.GetConfig<ConfigLanguage>(rule[i]);
                    if (null == l)
                    {
                        Debug.LogError("ConfigLanguage==null:" + rule[i]);
                        continue;
                    }
                    content.Add(l.Descript);
                }
            }
            UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(
                LanguageManager.GetWord(1001003),
                content,
                780f, 500);
        }
        else if (func == "DemonTowerNpcFunBtn")//处理NPC的触发事件
        {
            // Actions 0 and 1 both send the fight request. Action 2 walks to the box for the
            // current floor, but only when its id is not 0.
            DemonTowerModel model = ModelManager.Get<DemonTowerModel>();
            int action = model.GetDemonTowerNpcBtnAction;
            if (action == 0)//显示挑战参加节目
            {
                model.MsgFightDemonTowerRequest();
            }
            else if (action == 1)//显示继续挑战
            {
                model.MsgFightDemonTowerRequest();
            }
            else if (action == 2)//显示宝箱领取页面
            {
                int boxId = model.GetBoxId(model.cur_floor);
                if (boxId != 0)
                {
                    WalkUtil.WalkToInters(0, boxId, SceneConst.Scene_Demon_Tower_Ready, null);
                }
            }
        }

        // Every branch without its own return ends here with false.
        return false;
    }
    #endregion
    #region 公用方法
    /** 
    * @brief 展示传送NPC的Npc模型 
    */
    public static DyeRoleDisplay ShowTalkModel(RoleNpcBase _npcBase, DyeRoleDisplay dyeRoleDisplay, string _modelResUrl, GameObject _goRiChar, int resId, float scaleValue)
    {
        // A resource URL containing "shengdanshu" returns the display unchanged, without building
        // or disposing any model.
        if (_modelResUrl.Contains("shengdanshu"))
        {
            return dyeRoleDisplay;
        }
        // A scale of 0 is treated as 1.
        if (scaleValue == 0)
            scaleValue = 1f;

        //在释放之前模型还有可能生成
        if (null == dyeRoleDisplay)
        {
            // A new display is created on _goRiChar. An existing display that still holds a model
            // is disposed first, so the old model is cleared before a new one is added.
            dyeRoleDisplay = new DyeRoleDisplay(_goRiChar);
        }
        else
        {
            if (null != dyeRoleDisplay._uiModel)
            {
                dyeRoleDisplay.Dispose();
            }
        }

        if (null == _modelResUrl)
        {
            Log.LogError("null == _modelResUrl");
        }

        // The model config comes from resId, not from the URL. When it is missing, the display is
        // returned without a model.
        ConfigResmodel modelResmodel = ConfigManager.GetConfig<ConfigResmodel>(resId);
        if (modelResmodel == null)
        {
            Log.LogError("resId对应的ConfigResmodel不存在:resID=" + resId);
            return dyeRoleDisplay;
        }

        var dyeData = RoleUtil.GetDyeDataByRes(resId);
        // The dye data for this resId is applied as the model is added, using fixed size and
        // offset values and the given scale.
        dyeRoleDisplay.ReAddModelThenDye(dyeData, resId, 0, 15, null, 800, 600, new Vector3(0f, -50f, 0f), scaleValue);

        return dyeRoleDisplay;
    }
    #endregion

    /// <summary>
    /// 点击NPC菜单事件
    /// </summary>
    public static void DoFuncDesAction(string funDesc, string _name, uint _id, uint paramUint)
    {
        // The menu string is split on ':'. For example, "OpenWnd:WndStore,5" gives func "OpenWnd",
        // and strArr[1] "WndStore,5" becomes the argument.
        string strCallback = funDesc;
        string[] strArr = strCallback.Split(':');
        string func = strArr[0];

        // Only paramUInt is set on the new dialog data. Branches that read other fields, such as
        // CopyId or templateId, see whatever the new object holds.
        ShowDialogData npcData = new ShowDialogData();
        npcData.paramUInt = paramUint;

        // The NPC object passed is null and npcId is 0. The returned bool is ignored.
        LogicNpcTalk.TalkFunLogic(func, strArr, _name, null, _id, npcData,0);
    }
}
