/*
 * Derives merged-server status from the self player's merge_server_time: the raw timestamp, the
 * start of its day, the whole days since, and whether a merge happened at all.
 */
using game_common.net_msg;

/// <summary>
/// 合区后开服相关
/// </summary>
public class MergeServiceModel : ModelBase
{
    /// <summary>
    /// 合服时间
    /// </summary>
    public static int MergeServicesTime
    {
        get
        {
            // A value of 0 covers both no merge and no player data.
            if (RoleControl.SelfPlayerData == null)
            {
                return 0;
            }
            return RoleControl.SelfPlayerData.merge_server_time;
        }
    }

    /// <summary>
    /// 合服时间当天0点时间
    /// </summary>
    public static int MegerServicesTimeByZero
    {
        get
        {
            return Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(MergeServicesTime), 0, 0, 0);
        }
    }

    /// <summary>
    /// 合服天数
    /// </summary>
    public static int MergeServiceDays
    {
        get
        {
            // Returns -1 when no merge time is set. Otherwise the merge-day start is subtracted
            // from the value Util gives for hour 0 and divided into 86400-second days, so the hour
            // of the merge does not change the count.
            if (MergeServicesTime == 0)
            {
                return -1;
            }

            var passTime = Util.GetUtcTimeByHourAndMin(0, 0, 0) - MegerServicesTimeByZero;

            if (passTime <= 0)
            { 
                return 0; 
            }
            return passTime / 86400;
        }
    }

    /// <summary>
    /// 是否是合服
    /// </summary>
    public static bool IsServiceMerged
    {
        get
        {
            // True whenever a merge time is set, since MergeServiceDays is then at least 0.
            return MergeServiceDays >= 0;
        }
    }

    #region 外部接口

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    public override void ClearOnChangeRole()
    { 
        base.ClearOnChangeRole();
    }
    #endregion

    #region 响应

    /// <summary>
    /// 订阅事件
    /// </summary>
    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
    }

    #endregion
}
