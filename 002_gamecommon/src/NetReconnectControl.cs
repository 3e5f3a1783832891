/*
 * Drives automatic recovery of the main and fight TCP connections. OnMsgConnectStateChange reacts
 * to connector state messages: a passive reconnect of the main link sends MsgRelogin, and a
 * passive drop calls ReConnect. ReConnect rotates between the normal and BGP login addresses and
 * turns to an alert after three tries; the fight link is retried directly up to four times.
 * ShouldReconnect allows automatic recovery only when login succeeded, the player was not kicked
 * and no cross-server login is pending. Alerts, WndConnect timeouts and kick notices all end
 * either in another ReConnect or in ReloginAction, which returns to the SDK login.
 */
using ProtoBuf.Net;
using game_common.net_msg;
using UnityEngine;
using System;
using DG.Tweening;

public class NetReconnectControl : ControlBase
{
    /// <summary>
    /// Connect increments this and ReConnect reads it: a call where the value is a multiple of 3
    /// goes to the BGP address. Starting from 1, attempts run normal, normal, BGP.
    /// </summary>
    private int _connentServerCount = 1;          // 链接服务器次数------用来控制链接大厅服务器 和 BGP服务器
    /// <summary>
    /// Set by MsgKickPlayer; while it is true, ShouldReconnect refuses automatic recovery. It is
    /// cleared by a successful passive reconnect and by ReloginAction.
    /// </summary>
    private bool _beKickOut = false;
    private int _timerId;
    /// <summary>
    /// 战斗服务器重连次数
    /// </summary>
    private int _fightReconnectCount = 0;

    private LoginModel _loginModel;

    /// <summary>
    /// Counts ReConnect calls since the main link last connected. The fourth call shows the alert
    /// instead of connecting and resets the count to 0.
    /// </summary>
    private int _disconnectToConnectCount = 0;


    public override void Init()
    {
        base.Init();
        _loginModel = ModelManager.Get<LoginModel>();
        EventManager.Regist(EventEnum.onMainDestroy, OnMainDestroy);
        EventManager.Regist(EventEnum.OnMsgKickPlayer, OnMsgKickPlayerHander);
        MsgRouter.instance.AddMsgListener<MsgReloginResp>(OnReloginResp);
        MsgRouter.instance.AddMsgListener<MsgKickPlayer>(OnBeKickOut);
        MsgRouter.instance.AddMsgListener<MsgConnectStateChange>(OnMsgConnectStateChange);
        EventManager.Regist(EventEnum.OnNetConncetTimeOut, OnTimeOut);

        EventManager.Regist(EventEnum.onSetDirectConnectBGPServer, OnSetDirectConnectBGPServer);
    }

    /// <summary>
    /// Putting _connentServerCount back to 1 means a new role's first reconnect attempts use the
    /// normal address again.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _connentServerCount = 1;
        _disconnectToConnectCount = 0;
    }
    
    //网络状态变化
    private void OnMsgConnectStateChange(Msg message, BaseConnector connector)
    {
        MsgConnectStateChange msg = message as MsgConnectStateChange;
        
        if (msg == null)
        {
            return;
        }

        Debug.LogFormat("NetReconnectControl:OnMsgConnectStateChange => msg.Reason {0}, loginSuccess {1}, kickout {2}, shouldCrossLogin {3}, state {4}",
            msg.Reason, ModelManager.Get<LoginModel>().loginSuccess, _beKickOut, ModelManager.Get<CrossServerModel>().shouldCrossLogin, msg.NewState);
        //主连接
        if (connector == NetManager.TcpClient)
        {
            //主连接连接成功
            if (msg.NewState == BaseConnector.CS_CONNECTED)
            {
                // 重置网络链接后重新登录
                // 至于4个状态是什么，参照 MsgRelogin 的 state 字段注释
                _disconnectToConnectCount = 0;
                // MsgRelogin with state 0 is sent only when the reconnect is passive and
                // ShouldReconnect allows recovery; otherwise nothing is sent.
                if (msg.Reason == (int)ConnectStateTypeEnum.PASSIVE_TCP_CONNECTED && ShouldReconnect())
                {
                    _beKickOut = false;
                    ReqRelogin(0);
					return;
                }
            }
            //主连接连接断开
            else if (msg.NewState == BaseConnector.CS_NOTCONNECT)
            {
                // 连接了BGP域名服务器，但是链接链接不上，上报APM
                if (!GamePlatform.isYYBPlatform(_loginModel.platSettingCfg.platId) && _loginModel.loginSuccess)
                {
                    // The APM failure report is sent only when the dropped link pointed at
                    // tecentHost, which is the address Connect uses for the BGP route.
                    if (NetManager.TcpClient.remoteHost == _loginModel.serverInfo.loginServerInfo.tecentHost)
                    {
                        string str = string.Format("netreconnectcontrol model connect failed ip:{0} port:{1} original ip:{2}",
                            NetManager.TcpClient.remoteHost, NetManager.TcpClient.remotePort, _loginModel.serverInfo.loginServerInfo.ip);
                        APM.Send(APMCode.connectBgpFailed_1201, str);
                        Debug.LogError("BGP链接失败上报APM： " + str);
                    }
                }

                ViewManager.Get<WndConnect>().IsVisible = false;
                var needReconnect = ShouldReconnect();
                // The fight link is closed on every main drop, because fight drops are handled
                // only while the main link is connected.
                NetManager.FightTcpClient.Close(1);
                // Only passive drops reconnect automatically; for any other reason the link stays
                // down with the waiting window hidden.
                if (msg.Reason == (int)ConnectStateTypeEnum.PASSIVE_TCP_CONNECTED)
                {
                    if (needReconnect)
                    {
                        ReConnect();
                        return;
                    }
                }
            }
        }
        //战斗链接
        else if (connector == NetManager.FightTcpClient)
        {
            if (msg.NewState == BaseConnector.CS_CONNECTED)
            {
                _fightReconnectCount = 0;
                // If the fight link comes up while the main link is down, it is closed again at
                // once.
                if (NetManager.TcpClient.State != BaseConnector.CS_CONNECTED)
                {
                    NetManager.FightTcpClient.Close(1);
                    return;
                }
            }
            else if (msg.NewState == BaseConnector.CS_NOTCONNECT)
            {
                // While the main link is down, its own recovery takes over, so fight drops are
                // ignored.
                if (NetManager.TcpClient.State != BaseConnector.CS_CONNECTED)
                {
                    return;
                }
                if (msg.Reason == (int)ConnectStateTypeEnum.PASSIVE_TCP_CONNECTED)
                {
                    // _fightReconnectCount is reset only when the fight link connects. Values 0
                    // through 3 retry, so four direct retries run before the alert appears.
                    if (_fightReconnectCount <= 3)
                    {
                        NetManager._instance.BattleTcpConnectDirect();
                        _fightReconnectCount++;
                        return;
                    }
                    else
                    {
                        // 连接失败关闭游戏
                        WndAlert wnd = UIManager.Instance.GetWndIntance<WndAlert>();
                        var content = LanguageManager.GetWord(1001627);
                        var need = LanguageManager.GetWord(1001628);
                        var cost = LanguageManager.GetWord(1001629);
                        Action handler1 = CloseGameClickHandler;
                        // Retry button: if the main link is down, the full main reconnect runs;
                        // otherwise only the fight link is reconnected under the waiting window.
                        Action<object> handler2 = (o) =>
                        {
                            if (NetManager.TcpClient.State == BaseConnector.CS_NOTCONNECT)
                            {
                                //主连接未连接，重新连接
                                ReconnectClickhandler(null);
                            }
                            else
                            {
                                UIManager.Instance.ShowWnd<WndConnect>();
                                NetManager._instance.BattleTcpConnectDirect();
                            }
                        };
                        wnd.Show(content, need, cost, handler1, handler2,false, null, false);
                    }
                }
            }
                
        }

    }
    // 连接服务器超时
    private void OnTimeOut(object obj)
    {
        // Raised by WndConnect when its wait timer runs out while the window is still shown.
        ViewManager.Get<WndConnect>().IsVisible = false;
        // 连接失败关闭游戏
        UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetWord(1001627), LanguageManager.GetWord(1001628), LanguageManager.GetWord(1001629),
            CloseGameClickHandler, (o) =>
             {
                 //  重新连接主服务器
                 if (NetManager.TcpClient.State == BaseConnector.CS_NOTCONNECT)
                 {
                     //主连接未连接，重新连接
                     ReconnectClickhandler(null);
                 }
                 else if (NetManager.FightTcpClient.State == BaseConnector.CS_NOTCONNECT)
                 {//主连接已连接，连接战斗服务器
                     // If both links are connected, the retry button only closes the alert.
                     UIManager.Instance.ShowWnd<WndConnect>();
                     NetManager._instance.BattleTcpConnectDirect();
                 }

             }, false, null, false);
    }

    private void OnMainDestroy(object obj)
    {
        MsgRouter.instance.RemoveMsgListener<MsgReloginResp>(OnReloginResp);
    }

    private void OnBeKickOut(Msg m, BaseConnector connector)
    {
        // Read by ShouldReconnect, so later passive events are not auto-recovered until
        // ReloginAction or a successful passive reconnect clears the flag.
        _beKickOut = true;
    }

    private void ReqRelogin(int state)
    {
        MsgRelogin msg = new MsgRelogin();
        msg.playerid = RoleModel.PlayerId;
        msg.relogincode = ModelManager.Get<LoginModel>().reloginCode;
        // The state is passed to the server unchanged; this class only ever sends 0.
        msg.state = state;
        NetManager.SendMsg(msg);
    }

    private void OnReloginResp(Msg m, BaseConnector connector)
    {
        UIManager.Instance.HideWnd<WndConnect>();
        MsgReloginResp msg = m as MsgReloginResp;
        var model = ModelManager.Get<LoginModel>();
        // Stored before the result is checked, so it is updated on every response, including
        // failures.
        model.loginedServerForeId = msg.logined_server_fore_id;
        
        var result = msg.result;
        // SUCCESS broadcasts OnReConnection. The two error codes show a tip and return to login
        // with the relogin code cleared. OTHER_LOGIN and any unlisted code do nothing beyond
        // hiding the waiting window.
        switch (result)
        {
            case RetCode.SUCCESS:
                EventManager.Send(EventEnum.OnReConnection);
                break;
            case RetCode.NO_REPORT_ONLINE:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001630));
                ShowLoginView();
                break;
            case RetCode.RECONNECT_KEY_ERROR:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001631));
                ShowLoginView();
                break;
            case RetCode.OTHER_LOGIN:
                break;
        }
    }


    /// <summary>
    /// 显示登陆界面
    /// </summary>
    private void ShowLoginView()
    {
        // With the code zeroed, any later MsgRelogin carries 0.
        ModelManager.Get<LoginModel>().reloginCode = 0;
        ReloginAction();
    }

    private bool ShouldReconnect()
    {
        return ModelManager.Get<LoginModel>().loginSuccess && !_beKickOut && !ModelManager.Get<CrossServerModel>().shouldCrossLogin;
    }

    public void ReConnect()
    {
        _disconnectToConnectCount++;
        Log.LogNormal("断线重连，剩余重连次数 _disconnectToConnectCount: " + _disconnectToConnectCount);
        // Counter values 1 to 3 connect. From a fresh state this traces as normal (rotation 1→2),
        // normal (2→3), BGP (3→4), then the alert on the fourth call.
        if (_disconnectToConnectCount<=3)
        {
            if (_connentServerCount % 3 == 0)
            {
                Connect(ReConnectWay.BGPServer);
            }
            else
            {
                Connect(ReConnectWay.NormalServer);
            } 
        }
        else
        {
            Debug.LogWarning("弹出断线重连窗口");
            // Reset so that choosing retry in the alert grants another three attempts.
            _disconnectToConnectCount = 0;
            StopRoleMove();
            UIManager.Instance.GetWndIntance<WndAlert>().Show(
                LanguageManager.GetWord(1001627), 
                LanguageManager.GetWord(1001628),
                LanguageManager.GetWord(1001629),
                CloseGameClickHandler, ReconnectClickhandler);
        }
    }

    /// <summary>
    /// 连接
    /// </summary>
    /// <param name="connectWay">连接普通服务器还是BGP服务器</param>
    void Connect(ReConnectWay connectWay)
    {
        // Incremented before any other check, so an attempt that finds the client not in
        // CS_NOTCONNECT still advances the normal/BGP rotation.
        _connentServerCount++;
        ServerInfo serverInfo = ModelManager.Get<LoginModel>().serverInfo;
        // A zero port makes the code replace the whole loginServerInfo with GameConfig's entry for
        // the current server id before any address is read.
        if (serverInfo.loginServerInfo.port == 0)
        {
            Log.LogError("int.Parse(serverInfo.loginServerInfo.port) 异常  port = "+ serverInfo.loginServerInfo.port);
            var serverId = LoginModel.GetServerId();
            var selectServerInfo = GameConfig.GetServerInfoByID(serverId);
            serverInfo.loginServerInfo = selectServerInfo;
        }

        string ip="";
        int port=0;
        if (connectWay == ReConnectWay.NormalServer)
        {
            ip = serverInfo.loginServerInfo.ip;
            port = serverInfo.loginServerInfo.port;
        }
        else
        {
            ip = serverInfo.loginServerInfo.tecentHost;
            // tecentPort is held as a string and is parsed here.
            port = StringUtil.Str2Int(serverInfo.loginServerInfo.tecentPort);
            APM.Send(APMCode.startBgp_1200, string.Format("ip:{0},port:{1}",ip,port));
        }
        // A connect is started only from the fully disconnected state.
        if (NetManager.TcpClient.State == BaseConnector.CS_NOTCONNECT)
        {
            NetManager.TcpClient.Connect(ip, port);
        }
        else
        {
            Debug.LogError("NetReconnectControl:Connect => NetManager.TcpClient.State != BaseConnector.CS_NOTCONNECT");
        }
        
    }

    /// <summary>
    /// 停止主角移动
    /// </summary>
    void StopRoleMove()
    {
        //停止主角移动
        if (RoleControl.MainRole != null)
            RoleControl.MainRole.StopMove();
    }

    private void CloseGameClickHandler()
    {
        NetManager.CloseConnect(2);
        // The alert's close button and the kick notice both end here: the connection is closed and
        // the SDK login runs again.
        ReloginAction();
    }


    private void OnMsgKickPlayerHander(object obj)
    {
        // obj must be a boxed int. Reasons 1 to 4 each pick their own word entry; any other reason
        // keeps the default text.
        int reason = (int)obj;
        string desc = LanguageManager.GetWord(1001632);
        if (reason == 1)
        {
            desc = LanguageManager.GetWord(2);
        }
        else if (reason == 2)
        {
            desc = LanguageManager.GetWord(1);
        }
        else if (reason == 3)
        {
            desc = LanguageManager.GetWord(3);
        }
        else if (reason == 4)
        {
            desc = LanguageManager.GetWord(4);
        }

        StopRoleMove();
        WndNotEnoughCommonConfirm tipWnd = UIManager.Instance.GetWndIntance<WndNotEnoughCommonConfirm>();
        tipWnd.SetInfo("",
                       desc,
                       LanguageManager.GetWord(1001633),
                       CloseGameClickHandler
                       );
    }

    private void ReloginAction()
    {
        // Clearing the kick flag lets the next session recover automatically again.
        _beKickOut = false;
        EventManager.Send(EventEnum.showLogin);
        SDK.Login();
    }

    private void ReconnectClickhandler(object obj)
    {
        // Showing WndConnect also starts its timeout timer, which leads to OnTimeOut if the window
        // is still shown when it fires.
        UIManager.Instance.ShowWnd<WndConnect>();
        ReConnect();
    }

    private void OnSetDirectConnectBGPServer(object obj)
    {
        // Primes both counters so the next ReConnect raises the count to 3 (still allowed) while
        // _connentServerCount is 3, a multiple of 3. That call therefore targets the BGP address,
        // and the call after it shows the alert.
        _disconnectToConnectCount = 2;
        _connentServerCount = 3;
    }
}
