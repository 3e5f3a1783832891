/*
 * Holds the thumbs-up state that HWControl writes, and decides whether the share reward can still
 * be claimed.
 */
using game_common.net_msg;
using Pathfinding;

public class HWModel : ModelBase
{
    /// <summary>
    /// 是否开启邀请好友领取钻石功能
    /// </summary>
    private static bool IsOpenGetCoinFromShare = true;

    private int _thumbsupState;

    public override void Init()
    {
        base.Init();

    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public int ThumbsupState
    {
        get { return _thumbsupState; }
        set { _thumbsupState = value; }
    }

    /// <summary>
    /// Returns true only when the static flag is on and the TwShareCnt common value is zero or
    /// below; for example, a count of 1 gives false.
    /// </summary>
    public static bool IsCanGetCoinFromShare()
    {
        bool isOpen = IsOpenGetCoinFromShare;
        int shareCount = CommonDataManager.Get(CommonDataEnum.TwShareCnt).int_value;
        if (isOpen && shareCount <= 0)
            return true;
        else
            return false;
    }
}
