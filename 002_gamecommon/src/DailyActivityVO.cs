/*
 * Holds per-activity view data for the daily activity list. SetDailyActivityVO binds an activity
 * id to its ConfigDailyactivites row and must run before any member that reads that row. The base
 * class exposes check flags, today's count against a configured maximum, and DoAceptActivity,
 * which sends the player toward the activity. Base routing first follows RefActId to another
 * activity through DailyActivitesModel, then chooses an action by OpenFunType. The numbered
 * subclasses each replace the count source and, where needed, the routing or the checks for one
 * kind of activity.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;
using game_common.net_msg;
/// <summary>
/// 日常活动数据
/// </summary>
public class DailyActivityVO
{
    private int actId;
    protected ConfigDailyactivites data;

    public void SetDailyActivityVO(int _actId)
    {
        this.actId = _actId;
        this.data = ConfigManager.GetConfig<ConfigDailyactivites>(actId);
    }

    public int activeId
    {
        get
        {
            return actId;
        }
    }

    public ConfigDailyactivites activeCfg
    {
        get
        {
            return data;
        }
    }

    /// <summary>
    /// 是否检查是战斗场景
    /// </summary>
    public virtual bool CheckBattleScene
    {
        get
        {
            // Reads the config without a null check, so it needs a config row to exist for the
            // bound id. It returns true when the activity cannot be opened inside a copy.
            return !data.canOpenInCopy;
        }
    }

    /// <summary>
    /// 是否检查是在开始UI上显示
    /// </summary>
    public virtual bool ShowInUIWhenOn
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 是否检测通知
    /// </summary>
    public virtual bool CheckNotice
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 是否可以弹窗
    /// </summary>
    public virtual bool IsCanAlert
    {
        get
        {
            // With no config row, alerts are allowed by default.
            if (this.data == null)
            {
                return true;
            }
            return data.IsCanAlert;
        }
    }

    /// <summary>
    /// 活动是否开启 
    /// </summary>
    public bool IsOpenWhenServerDay
    {
        get
        {
            if (this.data == null)
            {
                return false;
            }

            // Open once the server's open day reaches the configured day. Example: server day 3
            // against OpenWhenSeverDay 5 gives false.
            return GlobalDefine.SeverOpen_day >= data.OpenWhenSeverDay;
        }
    }

    /// <summary>
    /// 是否判断有无队伍
    /// </summary>
    public virtual bool CheckTeamState
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 是否判断最大数值
    /// </summary>
    public virtual bool CheckMaxCount
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 活动是否结束
    /// </summary>
    /// <returns></returns>
    public virtual bool IsOverOrNotOpen()
    {
        // The base never reports closed; only DailyActivity4VO overrides this.
        return false;
    }

    /// <summary>
    /// 前去活动
    /// </summary>
    public virtual void DoAceptActivity(Vector3 targetPoint)
    {
        // Redirects only when RefActId is positive and differs from its own ID. A self reference
        // would loop back into this same activity.
        if (this.data != null &&
            this.data.RefActId > 0 &&
            this.data.RefActId != this.data.ID)
        {
            ModelManager.Get<DailyActivitesModel>().DoAceptActivity(data.RefActId, targetPoint);
        }
        else if (this.data != null)
        {
            // In every non-redirect case the activity window is hidden before the action.
            // OpenFunType 0 opens a window by id, 1/2 auto-walk to an NPC, 3 teleports to a scene,
            // 4 opens a window on a tab, and 5 runs a generic goto command.
            UIManager.Instance.HideWnd<WndDailyActivites>();
            if (this.data.OpenFunType == 0)
            {
                UIManager.Instance.OpenWndByID(this.data.OpenFunParam);
            }
            else if (this.data.OpenFunType == 1 || this.data.OpenFunType == 2)
            {
                DeployItemInfo item = new DeployItemInfo();
                item.type = (int)UIButtonType.NPCShop;
                int npcId                   = data.NpcId;
                // For type 2 the parameter is a list of NPC ids per career. The 1-based
                // CareerIdIndex picks one entry, and an out-of-range index keeps data.NpcId.
                // Example: list 101,102,103 with index 2 gives 102.
                if (!string.IsNullOrEmpty(data.OpenFunParam) && data.OpenFunType == 2)
                {
                    List<int> fontList      = RecyclePoolControl.GetCacheList<List<int>>(data.OpenFunParam, false);
                    int type = data.OpenFunType;
                    if (type == 2)
                    {
                        int index           = RoleControl.SelfData.CareerIdIndex;
                        if (fontList.Count >= index && index > 0)
                        {
                            npcId           = fontList[index - 1];
                        }
                    }
                }
                item.param3 = npcId;
                item.param1 = npcId;
                EventManager.Send(EventEnum.AutoTaskStart, item);
            }
            else if(3 == this.data.OpenFunType) 
            {
                SceneModel model = ModelManager.Get<SceneModel>();
                model.PassPlayer(StringUtil.Str2Int(this.data.OpenFunParam), Vector3.zero, null, ScenePassPlayerType.Normal, false);
            }
            else if (4 == this.data.OpenFunType)
            {
                if (!string.IsNullOrEmpty(this.data.OpenFunParam))
                {
                    // The parameter has the form "window|tab", e.g. "WndX|2". The tab is assigned
                    // on the window instance before it is opened; with fewer than two parts
                    // nothing happens.
                    string[] fullParam      = this.data.OpenFunParam.Split('|');
                    if (fullParam.Length >= 2)
                    {
                        (ViewManager.Get(fullParam[0]) as WndBase).Tab = StringUtil.Str2Int(fullParam[1]);
                        UIManager.Instance.OpenWndByID(fullParam[0]);
                    }
                }
            }
            else if (5 == this.data.OpenFunType)
            {
                GotoDoSomethingUtil.ToDo(this.data.OpenFunParam);
            }
        }
    }

    public int GetActvityCountFinal()
    {
        int count               = GetActvityCount();
        return count;
    }

    /// <summary>
    /// 获取活动次数
    /// </summary>
    protected virtual int GetActvityCount()
    {
        if (this.data != null)
        {
            int count           = 0;
            // Uses the same redirect rule as DoAceptActivity. Otherwise the count comes from the
            // common data entry at ServerParamKey, and with neither source it is 0.
            if (this.data.RefActId > 0 && this.data.RefActId != this.data.ID)
            {
                count           = ModelManager.Get<DailyActivitesModel>().GetActvityCount(data.RefActId);
            }
            else if (this.data.ServerParamKey > 0)
            {
                count           = CommonDataManager.Get((uint)data.ServerParamKey).int_value;
            }
            return count;
        }
        return 0;
    }

    /// <summary>
    /// 可以显示红点
    /// </summary>
    public virtual bool isCanShowRed
    {
        get
        {
            // The red dot shows while today's count is below the maximum.
            return (GetActvityCountFinal() < MaxCountNum );
        }
    }

    /// <summary>
    /// 最大
    /// </summary>
    public int MaxCountNum
    {
        get
        {
            if (data != null)
            {
                return data.MaxCount;
            }
            // Without a config row the maximum is 999.
            return 999;
        }
    }
}

/// <summary>
/// 日常任务数据
/// </summary>
public class DailyActivity1VO : DailyActivityVO
{
    public override void DoAceptActivity(Vector3 targetPoint)
    {
        TaskModel taskModel     = ModelManager.Get<TaskModel>();
        // If a current daily task exists, it is selected and its TransformToTask event is sent;
        // otherwise the base config routing applies.
        TaskItemInfo taskInfo   = taskModel.taskItemInfoList.CurDailyTask;

        if (taskInfo != null)
        {
            taskModel.curSelectedTaskInfo = taskInfo;
            taskInfo.evt.Send(InsideEventType.TransformToTask, taskInfo.taskId);
            UIManager.Instance.HideWnd<WndDailyActivites>();
        }
        else
        {
            base.DoAceptActivity(targetPoint);
        }
    }

    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.syncselfset != null && RoleControl.SelfData.SyncData.syncselfset.task_sync_data != null)
        {
            // Reports the synced daily task ring minus one, so ring 1 reports 0 done.
            return RoleControl.SelfData.SyncData.syncselfset.task_sync_data.daily_task_ring - 1;
        }
        return 0;
    }
}

/// <summary>
/// 竞技
/// </summary>
public class DailyActivity2VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        KeyDataSync keyData1        = CommonDataManager.Get(CommonDataEnum.AsyncPvp);
        // A missing AsyncPvp entry counts as 0.
        int value                   = (keyData1 == null) ? 0 : keyData1.int_value;
        return value;
    }

    public override bool CheckMaxCount
    {
        get
        {
            // This activity opts out of the configured maximum check.
            return false;
        }
    }

    public override bool isCanShowRed
    {
        get
        {
            // The red dot follows the async PVP model's own challenge counters instead of the
            // configured MaxCount.
            AsyncPVPModel model = ModelManager.Get<AsyncPVPModel>();
            return (model._dayChallengeTimes < model._canChallengeTime);
        }
    }
}

/// <summary>
/// 组队
/// </summary>
public class DailyActivity3VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return RoleControl.SelfData.SyncData.player.teampve_count;
        }
        return 0;
    }
}

/// <summary>
/// 天梯赛回放
/// </summary>
public class DailyActivity4VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null && RoleControl.SelfData.SyncData.player.pvpdata != null)
        {
            return RoleControl.SelfData.SyncData.player.pvpdata.dailycount;
        }
        return 0;
    }

    public override void DoAceptActivity(Vector3 targetPoint)
    {
        //玩家在决战战场
        if (SceneControl.CurScene.SceneId == SceneConst.Scene_PvpWait_ID)
        {
            ModelManager.Get<SyncPvpModel>().GotoPvpMatchNpc();
        }
        else
        {
            ModelManager.Get<SyncPvpModel>().OnMsgRequestEnterPVPWaitMap();
        }
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    /// <summary>
    /// 活动是否开放
    /// </summary>
    public override bool IsOverOrNotOpen()
    {
        // Reads a level limit from const config 730004. The result is true when the server
        // world-level list has at most 8 entries and all of them are at or above that limit; an
        // empty list also returns true.
        int limit               = (int)ConfigManager.GetConfig<ConfigConstconfig>(730004).ConstValue;
        return ModelManager.Get<NationWarModel>().CityHelper.ServerWorldLevelList.Count <= 8 && ModelManager.Get<NationWarModel>().CityHelper.ServerWorldLevelList.All(v => v.world_lv >= limit);
    }
}

/// <summary>
/// 藏宝图
/// </summary>
public class DailyActivity5VO : DailyActivityVO
{
    public override void DoAceptActivity(Vector3 targetPoint)
    {
        // Auto-walks to the configured NPC through the "WalkNpc:" goto command.
        GotoDoSomethingUtil.ToDo("WalkNpc:" + this.data.NpcId);

        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return RoleControl.SelfData.SyncData.player.daily_treasuremap_get_num;
        }
        return 0;
    }
}

/// <summary>
/// 陌生人
/// </summary>
public class DailyActivity6VO : DailyActivityVO
{
    public override void DoAceptActivity(Vector3 targetPoint)
    {
        // The target scene id comes from const config 5043. Outside that scene the player is
        // teleported, and only after arrival is the window hidden and the team creation panel
        // shown. Already in that scene, or with no current scene, only a message is shown.
        int sceneId = (int)ConfigManager.GetConfig<ConfigConstconfig>(5043).ConstValue;
        if (SceneControl.CurScene != null && SceneControl.CurScene.SceneId != sceneId)
        {
            SceneModel model    = ModelManager.Get<SceneModel>();
            model.PassPlayer(sceneId, Vector3.zero, delegate
            {
                UIManager.Instance.HideWnd<WndDailyActivites>();
                TeamUtil.ShowCreateTipPanel(6, null, null);
            });
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000380));
        }
    }

    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return RoleControl.SelfData.SyncData.player.demon_number;
        }
        return 0;
    }
}

/// <summary>
/// 赏金
/// </summary>
public class DailyActivity7VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return RoleControl.SelfData.SyncData.player.daily_catchghost_ring;
        }
        return 0;
    }

    public override void DoAceptActivity(Vector3 targetPoint)
    {
        GotoDoSomethingUtil.ToDo("WalkNpc:" + this.data.NpcId);
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }
}

/// <summary>
/// 双倍经验
/// </summary>
public class DailyActivity8VO : DailyActivityVO
{
    public override bool CheckBattleScene
    {
        get
        {
            // The double-experience activity skips both the battle-scene and team checks.
            return false;
        }
    }

    public override bool CheckTeamState
    {
        get
        {
            return false;
        }
    }

    public override void DoAceptActivity(Vector3 targetPoint)
    {
        // Accepting sends a double-point request with argument 0 instead of moving the player.
        ModelManager.Get<DailyActivitesModel>().RequetGetDoubleActPoint(0);
    }

    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return RoleControl.SelfData.SyncData.player.weekly_doubleaward_use_value;
        }
        return 0;
    }
}

/// <summary>
/// 出海远征
/// </summary>
public class DailyActivity9VO : DailyActivityVO
{
    public override bool CheckBattleScene
    {
        get
        {
            // Both checks apply only when there is no boat data or the boat state is 0.
            SyncPlayerBoatData boatState = ModelManager.Get<ShipModel>().playerBoatData;
            return (boatState == null || boatState.playerstate == 0);
        }
    }

    public override bool CheckTeamState
    {
        get
        {
            SyncPlayerBoatData boatState = ModelManager.Get<ShipModel>().playerBoatData;
            return (boatState == null || boatState.playerstate == 0);
        }
    }

    public override void DoAceptActivity(Vector3 targetPoint)
    {
        if (data.OpenFunType == 0)
        {
            UIManager.Instance.OpenWndByID(this.data.OpenFunParam);
        }
        else if (data.OpenFunType == 1)
        {
            SyncPlayerBoatData boatState    = ModelManager.Get<ShipModel>().playerBoatData;
            if (boatState != null)
            {
                if (boatState.playerstate == 0)
                {
                    DeployItemInfo item         = new DeployItemInfo();
                    item.type                   = (int)UIButtonType.NPCShop;
                    item.param3                 = this.data.NpcId;
                    item.param1                 = this.data.NpcId;
                    EventManager.Send(EventEnum.AutoTaskStart, item);
                }
                else
                {
                    ModelManager.Get<ShipModel>().MsgRequestBoatList(RoleModel.PlayerId);
                }
            }
            else
            {
                DeployItemInfo item         = new DeployItemInfo();
                item.type                   = (int)UIButtonType.NPCShop;
                item.param3                 = this.data.NpcId;
                item.param1                 = this.data.NpcId;
                EventManager.Send(EventEnum.AutoTaskStart, item);
            }
        }
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnShipTimesUpdate).int_value;
    }
}

/// <summary>
/// 每日签到
/// </summary>
public class DailyActivity10VO : DailyActivityVO
{
    public override bool CheckTeamState
    {
        get
        {
            return false;
        }
    }

    protected override int GetActvityCount()
    {
        // The count is always 0, so the red dot shows whenever MaxCount is above 0.
        return 0;
    }
}

/// <summary>
/// 试炼
/// </summary>
public class DailyActivity11VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        if (RoleControl.SelfData.SyncData.player != null)
        {
            return CommonDataManager.Get(CommonDataEnum.OnTrialTimesUpdate).int_value;
        }
        return 0;
    }
}

/// <summary>
/// 知识问答2
/// </summary>
public class DailyActivity12VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        // Only the config with ID 12 reads the answer count; any other id bound to this class
        // reports 0.
        if (this.data.ID == 12)
        {
            return CommonDataManager.Get(CommonDataEnum.NewAnserCnt).int_value;
        }
        return 0;
    }

    public override bool CheckTeamState
    {
        get
        {
            // The team check applies only when LimitType starts with language word 1000547.
            if (data != null && data.LimitType != null && data.LimitType.StartsWith(LanguageManager.GetWord(1000547)))
            {
                return true;
            }

            return false;
        }
    }

    public override bool IsCanAlert
    {
        get
        {
            AnswerControl ac = ControlManager.Get<AnswerControl>();
            // Alerts need the answer control to be initialised, the activity to be STARTING, state
            // not 3, and the answer window not already visible.
            if (ac.DailyActivityState != DailyactivitesState.STARTING || !ac.isInit || ac.state == 3)
            {
                return false;
            }

            WndAnswerII wnd = ViewManager.Get<WndAnswerII>();
            if (wnd.IsVisible)
            {
                return false;
            }

            return true;
        }
    }

    public override void DoAceptActivity(Vector3 targetPoint)
    {
        UIManager.Instance.HideWnd<WndDailyActivites>();
        UIManager.Instance.ShowWnd<WndAnswerII>();
    }
}

/// <summary>
/// 军团规模战
/// </summary>
public class DailyActivity13VO : DailyActivityVO
{
    public override bool CheckBattleScene
    {
        get
        {
            return base.CheckBattleScene;
        }
    }

    public override void DoAceptActivity(Vector3 targetPoint)
    {
        if (data.OpenFunType == 0)
        {
            ModelManager.Get<GuildSiegeModel>().MsgRequestGetSiegeWarData(GuildSiegeDataRequireType.Open);
        }
        else if (data.OpenFunType == 1)
        {
            DeployItemInfo item     = new DeployItemInfo();
            item.type               = (int)UIButtonType.NPCShop;
            item.param3             = this.data.NpcId;
            item.param1             = this.data.NpcId;
            EventManager.Send(EventEnum.AutoTaskStart, item);
        }
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    public override bool CheckNotice
    {
        get
        {
            int curLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
            // No notice below world level 40; above that, only when the player is in a guild and
            // siege joining is allowed.
            if (curLevel < 40)
            {
                return false;
            }

            return ModelManager.Get<GuildModel>().IsInGuildByGuildId() && ModelManager.Get<GuildSiegeModel>().CanJoin;
        }
    }

    protected override int GetActvityCount()
    {
        int count = 0;
        // The count is the player's own siege attack times, and 0 when siege data or the member
        // entry is missing.
        GuildSiegeData guildSiege = ModelManager.Get<GuildSiegeModel>().SelfGuildSiegeData;
        if (guildSiege != null)
        {
            GuildMemberSiegeWarData memberData = guildSiege.GetGuildMemberSiegeData(RoleModel.PlayerId);
            if (memberData != null)
            {
                count = memberData.attack_times;
            }
        }

        return count;
    }

    public override bool IsCanAlert
    {
        get
        {
            // This activity never raises an alert.
            return false;
        }
    }
}
