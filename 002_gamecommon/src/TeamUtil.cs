/*
 * Static helpers for the team system. They check map and level before entering an activity's
 * dungeon alone or with a team, build the activity target list offered to the player, and hold the
 * shared menu button descriptors with their click handlers for teammate actions. Entry goes
 * through ShowCreateTipPanel or DirectEnterCopy. Both validate config, map and level, then hand
 * off to DoSingleChallenge or DoTeamChallenge, which make sure a team exists, cancel any running
 * match and run the caller's callback. Most handlers read state from TeamModel and send their
 * requests through it.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class TeamUtil
{
    public const float NoTeamStateMainUITeamHeight = 70;
    public const float MatchingStateMainUITeamHeight = 130f;
    /// <summary>
    /// Target id 0 matches the placeholder entry that GetActivityList inserts at index 0.
    /// </summary>
    public const int DefaultTargetId = 0;
    public const int DefaultTargetMinLevel = 0;
    public const int DefaultTargetMaxLevel = 100;

    public const float LeaveTeamAlpha = 0.4f;
    public const float DefaultAlpha = 1f;

    public const string ColorBrown = "#884b19";
    public const string ColorLightBlue = "#caf3ff";

    public const string AutoCrossServerKey = "{0}_autoCrossServer";

    /// <summary>
    /// 获取目标名字
    /// </summary>
    public static string GetTargetNames(int id)
    {
        // An id of -1 yields an empty name. An id with no activity config also yields an empty
        // string, because nothing is appended.
        if(-1 == id)
        {
            return "";
        }
        StringBuilder strBuilder = new StringBuilder();
        ConfigActivity activity = ConfigManager.GetConfig<ConfigActivity>(id);
        if(activity != null)
        {
            strBuilder.Append(activity.Name);
        }

        // For names longer than 11 characters, Remove(10, Length - 11) keeps the first ten
        // characters and the last one, then "..." is added. For example, a 15-character name
        // becomes 11 characters plus the three dots.
        if (strBuilder.Length > 11)
        {
            strBuilder.Remove(10, strBuilder.Length - 11);
            strBuilder.Append("...");
        }
        return strBuilder.ToString();
    }

    /// <summary>
    /// 获取星期几的下表
    /// </summary>
    /// <returns></returns>
    public static int GetDayOfWeek()
    {
        System.DateTime dt = Util.GetServerDataTime();
        // System DayOfWeek counts Sunday as 0. Remapping it to 7 gives Monday 1 through Sunday 7,
        // the range CheckWeekDay looks for in OpenDay.
        int dayOfWeek = (int)dt.DayOfWeek;

        if(dayOfWeek == 0)
        {
            dayOfWeek = 7;
        }
        return dayOfWeek;
    }


    /// <summary>
    /// 直接进入副本
    /// </summary>
    public static void DirectEnterCopy(int activityId, System.Action singleCallBack)
    {
        ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(activityId);

        if (null == config)
        {
            Log.LogError("ConfigActivity 为空! id: " + activityId);
            return;
        }

        // A map that forbids team travel blocks entry with error 680001 before any level check.
        if (TeamUtil.CheckTeamLeave())
        {
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(680001).ErrorStr);
            return;
        }

        TeamModel model = ModelManager.Get<TeamModel>();

        System.Action actionSingleChallenge = () => { DoSingleChallenge(activityId, singleCallBack); };


        // Below the activity's MinLevel only a tip is shown. At or above it, the solo path runs at
        // once with no team dialog.
        if (RoleControl.SelfData._level < config.MinLevel)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(860001));
        }
        else
        {
            actionSingleChallenge();
        }
    }

    /// <summary>
    /// 弹出 创建队伍 选择提示框
    /// </summary>
    public static void ShowCreateTipPanel(int activityId, System.Action teamCallBack, System.Action singleCallBack)
    {
        ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(activityId);

        if(null == config)
        {
            Log.LogError("ConfigActivity 为空! id: " + activityId);
            return;
        }

        if(TeamUtil.CheckTeamLeave())
        {
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(680001).ErrorStr);
            return;
        }

        TeamModel model = ModelManager.Get<TeamModel>();
        // The alert is fetched before the level check but only shown on the branch that offers the
        // choice.
        var alert = ViewManager.Get<WndAlert>();

        // The object argument is ignored; the direct call further down passes null only to fit the
        // signature.
        System.Action<object> actionSingleChallenge = (obj) => { DoSingleChallenge(activityId, singleCallBack); };
        System.Action actionTeamChallenge = () => { DoTeamChallenge(activityId, teamCallBack); };


        if(RoleControl.SelfData._level < config.MinLevel)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(860001));
        }
        else
        {
            // Players with no team, or alone in one, get a dialog offering both team and solo
            // actions. Anyone in a team with others goes straight to the solo path, which then
            // only runs singleCallBack after the transfer check.
            if(model.IsInTeam() == false || model.selfTeamPlayerList.Count == 1)
            {
                alert.Show(LanguageManager.GetWord(6108),
                           LanguageManager.GetWord(1001429),
                           LanguageManager.GetWord(1002153),
                           actionTeamChallenge,
                           actionSingleChallenge,false);
            }
            else
            {
                actionSingleChallenge(null);
            }
            
        }
        
        
    }


    /// <summary>
    /// 检查是否可以组队： 地图 组队传送:1-不允许组队 
    /// </summary>
    public static bool CheckTeamLeave()
    {
        // Returns true only when the current scene has a map config with TeamLeave 1. A scene with
        // no map config counts as allowed.
        int sceneId = SceneControl.CurScene.SceneId;
        var mapConfig = ConfigManager.GetConfig<ConfigMapconfig>(sceneId);

        if (mapConfig != null && mapConfig.TeamLeave == 1)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 单人挑战
    /// </summary>
    public static void DoSingleChallenge(int activityId, System.Action singleCallBack)
    {
        TeamModel model = ModelManager.Get<TeamModel>();

        // Without a team model nothing happens, including no callback.
        if(null == model)
        {
            return;
        }
        
        ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(activityId);

        if (null == config)
        {
            Log.LogError("ConfigActivity 为空! id: " + activityId);
            return;
        }

        // If already in a team, no target is set and only the transfer check guards
        // singleCallBack. Otherwise a team is created first and the rest runs in that request's
        // callback.
        if (model.IsInTeam())
        {
            if (singleCallBack != null)
            {
                //传送判断
                if(SceneControl.CanTransfer())
                {
                    singleCallBack();
                }
                else
                {
                    // Error 1018 is shown instead of running the callback when the scene does not
                    // allow transfer.
                    QuickTips.ShowErrorMsg(1018);
                }
            }
        }
        else
        {
            model.ReqCreateTeam(() =>
                {
                    if (null == config)
                    {
                        return;
                    }

                    // A running match is cancelled before the new target is set, and the flag is
                    // cleared locally right after the cancel request.
                    if (model.teamTargetInfo.isMatching)
                    {
                        model.ReqCanelTeamMatch();
                        model.teamTargetInfo.isMatching = false;
                    }
                    
                    // The new team's target is the activity's id together with its level band.
                    model.ReqSetTarget(config.ID, config.MinLevel, config.MaxLevel);

                    if (singleCallBack != null)
                    {
                        //传送判断
                        if (SceneControl.CanTransfer())
                        {
                            singleCallBack();
                        }
                        else
                        {
                            QuickTips.ShowErrorMsg(1018);
                        }
                    }

                });
        }
    }

    /// <summary>
    /// 组队挑战
    /// </summary>
    public static void  DoTeamChallenge(int activityId, System.Action teamCallBack)
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();

        // Any running match is cancelled before a window is chosen.
        if (teamModel.teamTargetInfo.isMatching)
        {
            teamModel.ReqCanelTeamMatch();
            teamModel.teamTargetInfo.isMatching = false;
        }

        // No team, or a one-person team, opens the match lobby for the activity. The captain of a
        // larger team opens the captain view, and other members of a larger team fall through to
        // the last branch.
        if (teamModel.IsInTeam() == false || (teamModel.IsInTeam() && teamModel.selfTeamPlayerList.Count == 1))
        {
            UIManager.Instance.ShowWnd<WndTeamMatchLobby>(activityId);
        }
        else if(teamModel.IsInTeam() && teamModel.IsCaptain)
        {
            UIManager.Instance.GetWndIntance<WndTeamPanel>().CaptainShow(activityId);
        }
        else
        {
            {
                // For a non-captain member of a larger team, ReqCreateTeam is sent. Its callback
                // reads the team state at that moment and shows the captain view, the plain panel
                // with 0, or the panel for the activity. It then requests the automatic message
                // for the activity.
                teamModel.ReqCreateTeam(new System.Action(() =>
                {
                    if(teamModel.IsInTeam())
                    {
                        if(teamModel.IsCaptain)
                        {
                            UIManager.Instance.GetWndIntance<WndTeamPanel>().CaptainShow(activityId);
                        }
                        else
                        {
                            UIManager.Instance.GetWndIntance<WndTeamPanel>().Show(0);
                        }
                    }
                    else
                    {
                        UIManager.Instance.GetWndIntance<WndTeamPanel>().Show(activityId);
                    }
                    
                    teamModel.ReqAutoSendMessage(activityId);

                }));

                // teamCallBack runs as soon as the ReqCreateTeam call returns, whether or not that
                // request's callback has run. The lobby and captain branches never call it.
                if (teamCallBack != null)
                {
                    teamCallBack();
                }
            }
        }
    }

    //-------------------------------------------------------------

    public static bool CheckTimeIsAvailable(ConfigActivity ac)
    {
        List<string> dayList = StringUtil.FormatStr2List(ac.OpenDay, ',');
        
        // A null or empty OpenClock means the activity is never treated as open.
        if(ac.OpenClock == null || ac.OpenClock.Count == 0)
        {
            return false;
        }

        // OpenClock entries 0 and 1 give the bounds of the first window. Entries 2 and 3 form a
        // second window, checked only when the first fails and there are at least four entries.
        bool isFreeTime = DateTimeChecker.Instance.WeekTimeChecker(dayList, ac.OpenClock[0][0], ac.OpenClock[0][1], ac.OpenClock[1][0], ac.OpenClock[1][1]);
        if (!isFreeTime && ac.OpenClock.Count >= 4)
        {
            isFreeTime = DateTimeChecker.Instance.WeekTimeChecker(dayList, ac.OpenClock[2][0], ac.OpenClock[2][1], ac.OpenClock[3][0], ac.OpenClock[3][1]);
        }

        return isFreeTime;
    }

    public static bool IsParnter(this game_common.net_msg.TeamPlayer player)
    {
        // A record with a positive attendant template id counts as a partner; 0 or below means a
        // normal teammate.
        return player.attendant_templateid > 0;
    }
    #region 个人队伍信息的功能按钮列表

    /// <summary>
    /// Static fields, including the button descriptors below, are initialised once in declaration
    /// order when TeamUtil is first used. Each descriptor's text is therefore looked up only then.
    /// inviteTeammateBtns must stay after the two handlers it lists, or it would hold nulls.
    /// </summary>
    public static float menuBtnWidth = 226f;
    public static float teamPanelWidth = 1024f;
    public static float menuBtnHeight = 52f;

    /// <summary>
    /// 私聊
    /// </summary>
    public static MenuBtnInfo SendMessageHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1001030),
        clickCallBack = new System.Action<object>(SendMessage),
    };

    /// <summary>
    /// 查看个人资料
    /// </summary>
    public static MenuBtnInfo ShowRoleInfoHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1001031),
        clickCallBack = new System.Action<object>(ShowRoleInfo),
    };

    /// <summary>
    /// 加好友
    /// </summary>
    public static MenuBtnInfo AddFriendHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1000895),
        clickCallBack = new System.Action<object>(AddFriend),
    };

    /// <summary>
    /// 升为队长
    /// </summary>
    public static MenuBtnInfo TeamPromoteToCaptainHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1002154),
        clickCallBack = new System.Action<object>(PromoteToCaptain),
    };

    /// <summary>
    /// 踢出队伍
    /// </summary>
    public static MenuBtnInfo TeamKickOutFromTeamHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1002155),
        clickCallBack = new System.Action<object>(KickOutFromTeam),
    };

    /// <summary>
    /// 邀请好友
    /// </summary>
    public static MenuBtnInfo TeamInviteFriendHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1002156),
        clickCallBack = new System.Action<object>(InviteFriendBtnClickHandler),
    };

    /// <summary>
    /// 邀请公会成员
    /// </summary>
    public static MenuBtnInfo TeamInviteGuildHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1002138),
        clickCallBack = new System.Action<object>(InviteGuildBtnClickHandler),
    };

    /// <summary>
    /// 离开队伍
    /// </summary>
    public static MenuBtnInfo TeamLeaveHandler = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(1002147),
        clickCallBack = new System.Action<object>(LeaveTeamHandler),
    };

    /// <summary>
    /// 请求队长放弃
    /// </summary>
    public static MenuBtnInfo TeamApplyCaption = new MenuBtnInfo()
    {
        text = LanguageManager.GetWord(730001),
        clickCallBack = new System.Action<object>(ApplyToCaption),
    };

    //-----------------------------------------------

    /// <summary>
    /// 功能按钮： 邀请队友
    /// </summary>
    public static List<MenuBtnInfo> inviteTeammateBtns = new List<MenuBtnInfo>
    {
        TeamInviteFriendHandler,
        TeamInviteGuildHandler,
    };

    //----------------------- 按钮点击事件-----------------------
    public static void ApplyToCaption(object data)
    {
        // A positive result is the number of cooldown seconds left, which is formatted into error
        // text 1080001.
        int seconds = OptionCDManager.CheckOptionIsInCd(OptionCDType.ApplyLeader,0);
		if( seconds > 0 )
		{
			ConfigErrorcode errorCode = ConfigManager.GetConfig<ConfigErrorcode>(1080001);
			if( errorCode == null )
			{
				Log.LogError(string.Format("Errorcode表中不存在ID为{0}的数据！",1080001));
				return;
			}
			else
			{
				UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format(errorCode.ErrorStr,seconds));
				return;
			}
		}
        // Only reached when no cooldown remains.
        ModelManager.Get<TeamModel>().ReqApplyToCaption();
    }

    static void PromoteToCaptain(object data)
    {
        // data is the TeamPlayer that the menu was opened for.
        game_common.net_msg.TeamPlayer player = data as game_common.net_msg.TeamPlayer;

        ModelManager.Get<TeamModel>().ReqChangeLeader(player.playerid);
    }
    static void KickOutFromTeam(object data)
    {
        game_common.net_msg.TeamPlayer player = data as game_common.net_msg.TeamPlayer;
        string strWord = LanguageManager.GetWord(40360);
        // A teammate flagged by ThreeRewardModel needs a confirmation naming them before
        // KickOutFromTeamHander runs. Others go to RequestTeammateMapId with 2, the same request
        // LeaveTeamHandler sends with 1.
        if (ModelManager.Get<ThreeRewardModel>().hasThreeReward(player.playerid))
        {
            strWord = string.Format(LanguageManager.GetWord(32005), player.name);

            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), strWord, () =>
            {
                KickOutFromTeamHander(player);
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            TeamModel teamModel = ModelManager.Get<TeamModel>();
            if (null != teamModel)
            {
                teamModel.RequestTeammateMapId(2, player.playerid);
            }
        }        
    }

    static void KickOutFromTeamHander(game_common.net_msg.TeamPlayer player)
    {
        // In the secret area scene, a confirmation with the player's name comes before the kick. A
        // flagged teammate can therefore trigger two dialogs in a row.
        if (SceneControl.IsInSecretAreaActScene)
        {
            string strWord = LanguageManager.GetWord(90010);
            strWord = string.Format(strWord, player.name);
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), strWord, () =>
            {
                ModelManager.Get<TeamModel>().ReqKickOut(player.playerid);
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            ModelManager.Get<TeamModel>().ReqKickOut(player.playerid);
        }
    }
    static void InviteFriendBtnClickHandler(object data)
    {
        UIManager.Instance.ShowWnd<WndInviteTeammate>(TeamInviteType.Friend);
    }
    static void InviteGuildBtnClickHandler(object data)
    {
        UIManager.Instance.ShowWnd<WndInviteTeammate>(TeamInviteType.Guild);
    }
    static void LeaveTeamHandler(object data)
    {
        // While ThreeRewardModel reports this exit request as pending, the click does nothing.
        if (ModelManager.Get<ThreeRewardModel>().IsReqExitTaskCreateMem())
        {
            return;
        }

        if (SceneControl.IsInSecretAreaActScene)
        {
            // Members counted without partners, minus those who have left. For example, 3 members
            // with 1 already gone gives 2, which selects text 90012; 1 or fewer selects 90011.
            int needReward = ModelManager.Get<TeamModel>().GetTeamCountWithoutPartner() - ModelManager.Get<TeamModel>().GetLeaveFromTeamNum();
            int msgId = needReward > 1 ? 90012 : 90011;
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(msgId), () =>
            {
                ModelManager.Get<TeamModel>().ReqLeaveTeam();
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            TeamModel teamModel = ModelManager.Get<TeamModel>();
            if (null != teamModel)
            {
                // Outside that scene, the request carries the captain's id with 1.
                teamModel.RequestTeammateMapId(1, teamModel.GetCaptainId());
            }
        }
    }
    static void CallTeammateBack(object data)
    {
        game_common.net_msg.TeamPlayer player = data as game_common.net_msg.TeamPlayer;

        ModelManager.Get<TeamModel>().ReqCallTeammateBack(player.playerid);
    }
    static void LeaveTeamForTimeHandler(object data)
    {
        ModelManager.Get<TeamModel>().ReqLeaveTeamForTime();
    }
    static void GoBackHandler(object data)
    {
        ModelManager.Get<TeamModel>().ReqBackToTeam();
    }
    static void CallAllTeammateBack(object data)
    {
        TeamModel model = ModelManager.Get<TeamModel>();

        List<game_common.net_msg.TeamPlayer> playerList = model.selfTeamPlayerList;
        List<uint> callBackList = new List<uint>();

        for (int i = 0; i < playerList.Count; i++)
        {
            // Members in state 1 are collected. For example, two such members produce two separate
            // requests below.
            if(playerList[i].state == 1)
            {
                callBackList.Add(playerList[i].playerid);
            }
        }

        // If nobody is in state 1, a tip is shown and no request is sent.
        if (callBackList.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002157));
            return;
        }

        for (int i = 0; i < callBackList.Count; i++)
        {
            model.ReqCallTeammateBack(callBackList[i]);
        }
    }

    static void SendMessage(object data)
    {
        game_common.net_msg.TeamPlayer player = data as game_common.net_msg.TeamPlayer;

        FriendItemInfo itemInfo = new FriendItemInfo();
        itemInfo.friendStruct.career = player.career;
        itemInfo.friendStruct.lvl = player.level;
        itemInfo.friendStruct.name = player.name;
        itemInfo.friendStruct.modelid = player.modelid;
        itemInfo.friendStruct.head_id = player.head_id;
        itemInfo.friendStruct.playerid = player.playerid;
        // Marked online without checking the player's actual status.
        itemInfo.friendStruct.isonline = 1;

        UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(itemInfo);
    }
    static void ShowRoleInfo(object data)
    {
        Debug.Log("查看队伍信息");
    }
    static void AddFriend(object data)
    {
        // Players on a cross server are stopped with the shared error code before any request is
        // sent.
        if (RoleControl.SelfData.isInCrossServer)
        {
			QuickTips.ShowErrorMsg(GlobalDefine.Add_FRIEND_IN_CROSS_SERVER_ERROR_CODE);
            return;
        }
        game_common.net_msg.TeamPlayer player = data as game_common.net_msg.TeamPlayer;
        ModelManager.Get<FriendModel>().AddFriendRequest(player.playerid);
    }
    #endregion

    /// <summary>
    /// 获取活动列表
    /// </summary>
    /// <returns></returns>
    public static List<ConfigBase> GetActivityList()
    {
        int worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;

        List<ConfigBase> totalList = ConfigManager.GetConfigs<ConfigActivity>();

        List<ConfigBase> actList = new List<ConfigBase>();

        int lvl = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;

        bool inCrossServer = RoleControl.SelfData.isInCrossServer;

        for(int i = 0; i < totalList.Count; i++)
        {
            ConfigActivity config = totalList[i] as ConfigActivity;
            // An activity is kept when today is an open day, the player's level lies within
            // MinLevel to MaxLevel inclusive, and its WorldLevel does not exceed the world level.
            // For example, level 40 passes a 30 to 50 band.
            if(CheckWeekDay(config)
                && config.MaxLevel >= lvl && config.MinLevel <= lvl && config.WorldLevel <= worldLevel   //等级判断
            )
            {
                // Players on a cross server see only activities with a non-zero showInCrossServer.
                if(!inCrossServer || config.showInCrossServer != 0)    //是否跨服过来的玩家
                {
                    actList.Add(config); 
                }  
            }                
        }

        // 以封印空间的需求来修改活动排序
        actList.Sort((ConfigBase a1, ConfigBase a2) =>
        {
            // Activities open right now sort before closed ones, and within each group ascending
            // Sort decides. CheckTimeIsAvailable runs again on every comparison.
            if (TeamUtil.CheckTimeIsAvailable(a1 as ConfigActivity) && !TeamUtil.CheckTimeIsAvailable(a2 as ConfigActivity))
            {
                return -1;
            }
            else if (TeamUtil.CheckTimeIsAvailable(a2 as ConfigActivity) && !TeamUtil.CheckTimeIsAvailable(a1 as ConfigActivity))
            {
                return 1;
            }
            else
            {
                return (a1 as ConfigActivity).Sort.CompareTo((a2 as ConfigActivity).Sort);
            }
        });

        // 加入一个id为0的选项
        ConfigActivity configZero = new ConfigActivity()
        {
            ID = 0,
            Name = ConfigManager.GetConfig<ConfigLanguage>(4013).Descript
        };
        // Inserted after sorting, the ID 0 placeholder with text from language entry 4013 always
        // sits at index 0.
        actList.Insert(0, configZero);

        return actList;
    }

    /// <summary>
    /// 检测今天是否在活动时间之内Service
    /// </summary>
    private static bool CheckWeekDay(ConfigActivity ac)
    {
        // OpenDay is a comma-separated list compared with GetDayOfWeek's 1 to 7. For example,
        // "6,7" passes only on Saturday and Sunday.
        List<int> weekList = StringUtil.FormatStr2IntList(ac.OpenDay, ',');
        int dayOfWeek = TeamUtil.GetDayOfWeek();
        return weekList.Contains(dayOfWeek);
    }

    /// <summary>
    /// 检查队伍是否已满
    /// </summary>
    /// <returns></returns>
    public static bool IsTeamFull()
    {
        // Full at 3 or more entries in the player list.
        bool isFull = ModelManager.Get<TeamModel>().selfTeamPlayerList.Count >= 3;
        return isFull;
    }
}
