/// <summary>
/// 签到信息
/// </summary>
public class SigninInfo
{
    /// <summary>签到次数</summary>
    public int count;
    /// <summary>当前天数</summary>
    public int curDay;
    /// <summary>今天是否已领取</summary>
    public bool hasGotToday;

    /// <summary>
    /// 是否可领取
    /// </summary>
    public bool canGet
    {
        get
        {
            // Depends only on today's flag; count and curDay play no part in whether a claim is
            // offered.
            return !hasGotToday;
        }
    }
}
