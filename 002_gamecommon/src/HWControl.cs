/*
 * Connects share, thumbs-up and platform events to server messages. A share-success event sends a
 * share request after a 1.5 second delay, while thumbs-up success sends its request at once. The
 * give-like data response copies its state into HWModel, then broadcasts OnThumbsupUpdate. The
 * share link, icon, title and description are held as fields, filled from one comma-separated
 * string. A back press closes the top window.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using Pathfinding;

public class HWControl : ControlBase
{
    private HWModel _hwModel;

    private string _shortUrl;

    private string _longUrl;

    private string _iconUrl;

    private string _shareTitle;

    private string _shareDesc;


    public string ShareShortUrl
    {
        get { return _shortUrl; }
    }

    public string ShareLongUrl
    {
        get { return _longUrl; }
    }

    public string ShareIconUrl
    {
        get { return _iconUrl; }
    }

    public string ShareTitle
    {
        get { return _shareTitle; }
    }

    public string ShareDesc
    {
        get { return _shareDesc; }
    }

    public override void Init()
    {
        base.Init();
        InitEvent();
        // OnResponseGiveLikeData writes the thumbs-up state through this reference.
        _hwModel = ModelManager.Get<HWModel>();
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfPlayerCreated);
    }

    void InitEvent()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseGiveLikeData>(OnResponseGiveLikeData);
        EventManager.Regist(EventEnum.OnShareSuccess, OnShareSuccess);
        EventManager.Regist(EventEnum.OnThumbsupSuccess, OnThumbsupSuccess);

        EventManager.Regist(EventEnum.OnConnectToGoogleGameServer, OnConnectToGoogleGameServer);
        EventManager.Regist(EventEnum.OnGoogleGameServerState, OnGoogleGameServerState);
        EventManager.Regist(EventEnum.OnPressBack, OnPressBack);
    }

    void SelfPlayerCreated(object obj)
    {
        // Returns early when the main role has no base data yet, so it does not read the name from
        // a null object.
        if (null == RoleControl.MainRole.RoleBaseData)
        {
            return;
        }

        string roleName = RoleControl.MainRole.RoleBaseData._name;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private void OnShareInfoUpdate(object info)
    {

        // Expects at least five comma-separated fields in this order: short URL, long URL, icon
        // URL, title, description. With fewer fields the array index throws, a non-string payload
        // makes infoStr null so Split throws, and a comma inside a field shifts every later field.
        string infoStr = info as string;
        string[] fields = infoStr.Split(',');
        _shortUrl = fields[0];
        _longUrl = fields[1];
        _iconUrl = fields[2];
        _shareTitle = fields[3];
        _shareDesc = fields[4];
    }

    void OnShareSuccess(object obj)
    {
        LogUtil.Log("####share Success....", false);
        // Waits 1.5 seconds after the share event before reporting it to the server; the timer
        // argument is ignored.
        TimerManager.SetTimeOut(1.5f, i =>
            {
                RequestShareSucess();
            });
    }

    void OnThumbsupSuccess(object obj)
    {
        RequestGiveLikeSucess();
    }

    public void RequestGiveLikeSucess()
    {
        LogUtil.Log("####giveLike Success....", false);
        MsgRequestGiveLikeSucess msg = new MsgRequestGiveLikeSucess();
        NetManager.SendMsg(msg);
    }

    public void RequestShareSucess()
    {
        MsgRequestShareSucess msg = new MsgRequestShareSucess();
        NetManager.SendMsg(msg);
    }

    public void RequestGiveLikeData()
    {
        MsgRequestGiveLikeData msg = new MsgRequestGiveLikeData();
        NetManager.SendMsg(msg);
    }

    void OnResponseGiveLikeData(Msg m, BaseConnector connector)
    {
        MsgResponseGiveLikeData msg = (MsgResponseGiveLikeData)m;
        int state = msg.state;
        // The model is updated before the event is sent, so OnThumbsupUpdate listeners read the
        // new state.
        _hwModel.ThumbsupState = state;
        EventManager.Send(EventEnum.OnThumbsupUpdate, null);
    }

    public void RequestGetLikeReward()
    {
        MsgRequestGetLikeReward msg = new MsgRequestGetLikeReward();
        NetManager.SendMsg(msg);
    }

    public void RequestGetBindReward()
    {
        MsgRequestGetBindReward msg = new MsgRequestGetBindReward();
        NetManager.SendMsg(msg);
    }



    public void OnConnectToGoogleGameServer(object obj)
    {
        string str = obj.ToString();
    }

    public void OnGoogleGameServerState(object obj)
    {
        string str = obj.ToString();
    }

    public void OnPressBack(object obj)
    {
        // The back key closes only the topmost window, one per press.
        ViewManager.CloseTopWnd();
    }

}
