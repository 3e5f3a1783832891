/*
 * Keeps one static open flag for a game activity and checks it before asking the server to enter a
 * dungeon. Init registers this model with GameActivityManager under id 26. The enable and disable
 * callbacks then set and clear the flag, and ReqRevertDye sends its request with no flag check.
 */
using game_common.net_msg;

/// <summary>
/// 美人来袭
/// </summary>
public class WomanDayModel : ModelBase, IGameAcivityHandler
{
    /// <summary>
    /// 限定美人副本
    /// </summary>
    public const int MapID = 1101;

    /// <summary>
    /// Static, so every caller shares one flag. Role change resets it, so a new role starts closed
    /// until the enable callback fires again.
    /// </summary>
    private static bool _isOpen = false;
    /// <summary>
    /// 美人来袭活动是否开启
    /// </summary>
    public static bool IsOpen { get { return _isOpen; } }

    public override void Init()
    {
        base.Init();
        //首先要在这里注册才行
        GameActivityManager.Register(26, this);
    }

    public override void ClearOnChangeRole()
    {
        _isOpen = false;
        base.ClearOnChangeRole();
    }

    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity,  ActivityInfo actyinfo)
    {
        _isOpen = true; 
    }

    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
        _isOpen = false;
    }

    /// <summary>
    /// 进入限定副本
    /// </summary>
    public void ReqEnterWomanDungeon(uint uid, int dungeonID)
    {
        // While closed, entry is refused locally with tip 1001445 and nothing is sent.
        if (!_isOpen)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001445));
            return;
        }

        MsgEnterWomenDayFightRequest emsg = new MsgEnterWomenDayFightRequest();
        emsg.uid = uid;
        emsg.dungon_id= dungeonID;

        NetManager.SendMsg(emsg);
    }

    /// <summary>
    /// 不想要恢复染色
    /// </summary>
    public void ReqRevertDye()
    {
        // Sent whether or not the activity is open.
        MsgWomenDayRecoverDyeRequest msg = new MsgWomenDayRecoverDyeRequest();
        NetManager.SendMsg(msg);
    }

    
}
