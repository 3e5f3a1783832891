/*
 * Switches the player between the home server and a cross server. A MsgNotifyClientCrossServer
 * stores the cross credentials and gate address, sets the role id and schedules
 * LoginModel.ConnectToCrossServer. ReqMsgCrossLogin later sends those stored fields back.
 * MsgCrossLoginResult clears shouldCrossLogin and, on success, updates LoginModel. CrossServer
 * checks team rules before asking the server to move the player, and BackToServer asks to return.
 */
using game_common.net_msg;

public class CrossServerModel : ModelBase
{
    public uint crossPlayerId;
    public string crossSign;
    public uint crossTime;
    public string crossGateIp;
    public uint crossPort;
    public string crossServerId;
    public uint toSceneUid;

    /// <summary>
    /// Set when a cross notification arrives and cleared by any login result, so it is true only
    /// between those two messages.
    /// </summary>
    public bool shouldCrossLogin;

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgNotifyClientCrossServer>(OnMsgNotifyClientCrossServer);
        MsgRouter.instance.AddMsgListener<MsgCrossLoginResult>(OnMsgCrossLoginResult);
    }

    void OnMsgNotifyClientCrossServer(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgNotifyClientCrossServer msg = kmsg as MsgNotifyClientCrossServer;
        crossPlayerId = msg.playerid;
        crossSign = msg.crosssign;
        crossTime = msg.crosstime;
        crossGateIp = msg.gateip;
        crossPort = msg.gateport;
        crossServerId = msg.serverid;
        toSceneUid = msg.tosceneuid;
        
        // The static role id and the getRoleId event both carry the cross player id before the
        // connection starts.
        LoginModel.ROLE_ID = crossPlayerId;

        EventManager.Send(EventEnum.getRoleId, crossPlayerId);

        shouldCrossLogin = true;
        
        // A zero code leaves any earlier relogin code on LoginModel in place.
        if (msg.relogincode != 0)
        {
            ModelManager.Get<LoginModel>().reloginCode = msg.relogincode;
        }

        // The connect runs through a zero-delay timer registered for one run, not directly inside
        // this message handler.
        TimerManager.Regist(0f, (i) =>
        {
            ModelManager.Get<LoginModel>().ConnectToCrossServer();
        }, 1);
    }

    void OnMsgCrossLoginResult(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgCrossLoginResult msg = kmsg as MsgCrossLoginResult;
        ModelManager.Get<CrossServerModel>().shouldCrossLogin = false;
        int result = msg.result;
        // Only result 0 marks the login successful. Results 1 to 3 each show their own tip, and
        // any other value does nothing beyond clearing shouldCrossLogin.
        switch (result)
        {
            case 0:
                // Counts as cross-server when both a port and a gate address were stored. The flag
                // picks the tip and is passed to OnCrossServerClearData listeners.
                bool isCrossServer = crossPort != 0 && (crossGateIp != string.Empty);
                if (isCrossServer) {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000496));
                } else {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000497));
                }
                EventManager.Send(EventEnum.OnCrossServerClearData, isCrossServer);
                EventManager.Send(EventEnum.OpenWndLoadingForLoading, null);
                ModelManager.Get<LoginModel>().loginSuccess = true;
                ModelManager.Get<LoginModel>().loginedServerForeId = msg.logined_server_fore_id;
                ModelManager.Get<LoginModel>().originServerForeId = msg.orgin_server_fore_id;

                if (msg.relogincode != 0)
                {
                    ModelManager.Get<LoginModel>().reloginCode = msg.relogincode;
                }
                break;
            case 1:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000498));
                break;
            case 2:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000499));
                break;
            case 3:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000500));
                break;
        }
    }

    public void ReqMsgCrossLogin()
    {
        NetManager.SendMsg(new MsgCrossLogin
        {
            playerid = crossPlayerId,
            crosssign = crossSign,
            crosstime = crossTime,
            tosceneuid = toSceneUid
        });
    }

    public void ReqCrossServer()
    {
        var msg = new MsgPlayerRequstCrossServer();
        NetManager.SendMsg(msg);
    }

    public void ReqBackToServer()
    {
        var msg = new MsgPlayerRequstBackToServer();
        NetManager.SendMsg(msg);
    }

    public void BackToServer()
    {
        ReqBackToServer();
    }

    public void CrossServer()
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        if (teamModel.IsInTeam())
        {
            if (!teamModel.IsCaptain)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000501));
                return;
            }
            else
            {
                if (teamModel.GetLeaveTeamNum() > 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000502));
                    return;
                }
            }
        }
        ReqCrossServer();
    }
}
