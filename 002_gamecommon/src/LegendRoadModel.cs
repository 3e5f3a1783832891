/*
 * Holds the legend road state for the current role and answers whether the entrance should show.
 * The stage and reward helpers are built lazily on first access and dropped on role change, so the
 * next access rebuilds them from the new role's data. The entrance shows only when the activity
 * has a start time, the role level meets config 160001 and the open days have not passed config
 * 160002.
 */
using UnityEngine;

public class LegendRoadModel : ModelBase
{
    private LegendRoadStageHelper _legendRoadStageHelper;
    private LegendRoadRewardHelper _legendRoadRewardHelper;

    /// <summary>
    /// 当前活动关数
    /// </summary>
    public int Level { get; private set; }
    /// <summary>
    /// Stage助手
    /// </summary>
    public LegendRoadStageHelper StageHelper { get { return _legendRoadStageHelper ?? (_legendRoadStageHelper = new LegendRoadStageHelper()); } }
    /// <summary>
    /// Reward助手
    /// </summary>
    public LegendRoadRewardHelper RewardHelper { get { return _legendRoadRewardHelper ?? (_legendRoadRewardHelper = new LegendRoadRewardHelper()); } }

    public LegendRoadModel()
    {
        Level = 1;
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    /// <summary>
    /// 是否活动常驻开放了
    /// </summary>
    public bool HasActivityPassForever()
    {
        var configValue = (int)ConfigManager.GetConfig<ConfigConstconfig>(160002).ConstValue;
        // True only once OpenDays strictly exceeds the config value; e.g. with a value of 7, day 7
        // still returns false and day 8 returns true.
        return ModelManager.Get<LegendRoadModel>().StageHelper.OpenDays > configValue;
    }

    /// <summary>
    /// 是否可开始活动
    /// </summary>
    public bool HasActivityOpenByLevel()
    {
        int openLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(160001).ConstValue;
        return RoleControl.SelfData._level >= openLevel;
    }

    /// <summary>
    /// 活动是否至今未开过 (开区未开过活动)
    /// </summary>
    /// <returns></returns>
    public bool IsActivityNeverOpen()
    {
        // StageHelper returns 0 when the activity type does not match or the player has no
        // expctime, so both cases count as never opened.
        return ModelManager.Get<LegendRoadModel>().StageHelper.StartTime == 0;
    }

    public bool ShouldShowEntrance()
    {
        return !IsActivityNeverOpen() && HasActivityOpenByLevel() && !HasActivityPassForever();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _legendRoadStageHelper = null;
        _legendRoadRewardHelper = null;
    }

    private void RegistEvents()
    {

    }
}
