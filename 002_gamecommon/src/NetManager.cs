/*
 * Keeps the main game TCP connection alive with a heartbeat and walks the battle connection
 * through its handshake. Update pumps MsgRouter every frame and advances ServerTime by the real
 * time that has passed. While TcpClient is connected it also sends a ping every PING_INTERVAL
 * seconds, and it closes both connectors when no pong has arrived for NETWORK_TIMEOUT seconds.
 * Each pong sets the latency estimate and resyncs ServerTime. A battle handshake message opens
 * FightTcpClient to the address it carries, and the next FightTcpClient state change sends the
 * stored handshake back as a response.
 */
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;

public class NetManager : MonoBehaviour {

    private const float PING_INTERVAL = 10;        // 发送Ping的时间间隔
    private const float NETWORK_SLOW_THRESHOLD = 3;  // 网络很慢的时间界限，超过这个界限就认为网络质量已经很差
    private const float NETWORK_TIMEOUT = 15;        // 最长通讯超时的时间界限，超过这个界限的话就认为网络无法连接

    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened instance.
    /// </summary>
    public static NetManager _instance = null;

    float _latency = 0.0f;  // 当前的延迟值
    float _lastPingTime = 0;	// 最后一次Ping的时间
    float _lastPongTime = 0;	// 最后一次Pong的时间
    MsgPingPackage _msgPingPackage = new MsgPingPackage();

    /// <summary>
    /// The last handshake accepted. It is used to drop repeats with the same time, to fill the
    /// response, and by BattleTcpConnectDirect to retry the connection.
    /// </summary>
    MsgCreateBattleHandShake _lastMsgCreateBattleHandShake;

    void Awake()
    {
        _instance = this;

        AddMsgListeners();
    }

    void AddMsgListeners()
    {
        MsgRouter.instance.AddMsgListener<MsgCreateBattleHandShake>(OnMsgCreateBattleHandShake);
        MsgRouter.instance.AddMsgListener<MsgConnectStateChange>(OnMsgConnectStateChange);
        MsgRouter.instance.AddMsgListener<MsgPongPackage>(OnMsgPongPackage);
    }

    void OnMsgCreateBattleHandShake(Msg message, BaseConnector connector)
    {
        // A handshake is ignored unless the main connection is up and the battle connection is not
        // already mid-connect.
        if (TcpClient.State != BaseConnector.CS_CONNECTED)
            return;
        if (FightTcpClient.State == BaseConnector.CS_CONNECTING)
            return;

        MsgCreateBattleHandShake msg = message as MsgCreateBattleHandShake;
        // Duplicates are detected only by the time field, so a new handshake with an equal time is
        // dropped.
        if (_lastMsgCreateBattleHandShake != null && _lastMsgCreateBattleHandShake.time == msg.time)	// 收到重复的消息
            return;

        _lastMsgCreateBattleHandShake = msg;
        
        // 已经连接，却收到连接消息
        if (FightTcpClient.State == BaseConnector.CS_CONNECTED)
        {
            Debug.LogError("NetManager:OnMsgCreateBattleHandShake => FightTcpClient没有关闭？");
            FightTcpClient.Close(1);
        }

        FightTcpClient.Connect(_lastMsgCreateBattleHandShake.serverip, _lastMsgCreateBattleHandShake.serverbindport);
    }

    public static void SendMsg(Msg msg)
    {
        TcpClient.SendMsg(msg);
    }

    /// <summary>
    /// When the battle connection is not connected, the message goes over the main connection
    /// instead.
    /// </summary>
    public static void SendFightMsg(Msg msg)
    {
        if (FightTcpClient.State == BaseConnector.CS_CONNECTED)
            FightTcpClient.SendMsg(msg);
        else
            TcpClient.SendMsg(msg);
    }

    public void BattleTcpConnectDirect()
    {
        MsgCreateBattleHandShake msg = _lastMsgCreateBattleHandShake;
        if (msg == null)
            return;
        // Clearing the stored handshake first keeps the duplicate check in
        // OnMsgCreateBattleHandShake from rejecting this replay. If the replay returns early and
        // leaves it null, the message is put back so a later retry still has it.
        _lastMsgCreateBattleHandShake = null;
        OnMsgCreateBattleHandShake(msg, null);
        if (_lastMsgCreateBattleHandShake == null)
            _lastMsgCreateBattleHandShake = msg;
    }

	void OnMsgConnectStateChange(Msg message, BaseConnector connector)
    {
        MsgConnectStateChange msg = message as MsgConnectStateChange;

        if (connector == TcpClient)
        {
            if (msg.NewState == BaseConnector.CS_CONNECTED)
            {
                // Resetting both timestamps on connect starts a fresh timeout window, so Update
                // does not close the new connection because of an old pong time.
                float time = Time.realtimeSinceStartup;
                _lastPingTime = time;
                _lastPongTime = time;
                return;
            }
        }
        else if (connector == FightTcpClient)
        {
            // Any state change of FightTcpClient triggers the response while a handshake is
            // stored, not only a change to connected.
            if (_lastMsgCreateBattleHandShake != null)
            {
                DoMsgCreateBattleHandShakeResp();
            }
        }
	}

    void OnMsgPongPackage(Msg msg, BaseConnector connector)
    {
        _lastPongTime = Time.realtimeSinceStartup;
		// Half the round trip: a ping at 100.0 and a pong at 100.4 give a latency of 0.2.
		_latency = (_lastPongTime - _lastPingTime) * 0.5f;

        MsgPongPackage msgPongPackage = msg as MsgPongPackage;
        // ServerTime.seconds holds milliseconds: utcsec 5 and utcmsec 250 give 5250.
        ServerTime.seconds = (ulong)msgPongPackage.utcsec * 1000 + (ulong)msgPongPackage.utcmsec;//Ping也被认为是进入到游戏的请求，因此可以用来校正客户端时间
        if (connector == TcpClient && connector.State == BaseConnector.CS_CONNECTED)
        {
            PingTest.instance.Pong(_lastPongTime);
        }
    }

    void DoMsgCreateBattleHandShakeResp()
    {
        NetManager.SendFightMsg(new MsgCreateBattleHandShakeResp
        {
            crckey = _lastMsgCreateBattleHandShake.crckey,
            playerid = _lastMsgCreateBattleHandShake.playerid,
            time = _lastMsgCreateBattleHandShake.time
        });
    }
    
    void Update()
    {
        MsgRouter.instance.Update();

		float time = Time.realtimeSinceStartup;
        // Real seconds since the previous frame, used below to advance ServerTime.
        float costTime = (time - ServerTime.lastRealTime);
        ServerTime.lastRealTime = time;

        // 超时判断
        if (time - _lastPongTime > NETWORK_TIMEOUT)
        {
            // When the timeout hits while connected, both connectors are closed with reason 2.
            // When it hits while disconnected, _lastPongTime is moved forward so the timeout does
            // not fire again every frame. ServerTime is not advanced on timed-out frames.
            if (TcpClient.State == BaseConnector.CS_CONNECTED)
            {
                Log.LogError("Get MsgPong timeout " + (time - _lastPongTime));
                TcpClient.Close(2);
                FightTcpClient.Close(2);
            }
            else
                _lastPongTime = time;
        }
        else
        {
            // Elapsed seconds are turned into whole milliseconds, e.g. 0.0167 s adds 16, and the
            // fraction is dropped.
            ServerTime.seconds += (ulong)(costTime * 1000.0f);//更新系统时间
            
            // 每 NetManager.PING_INTERVAL 秒发送一次心跳包，保持通讯活跃状态
            if (time - _lastPingTime >= PING_INTERVAL)
            {
                // The ping clock moves on even while disconnected, so the first ping after
                // reconnecting waits a full interval.
                _lastPingTime = time;
                if (TcpClient.State == BaseConnector.CS_CONNECTED)
                {
                    NetManager.SendMsg(_msgPingPackage);
                    PingTest.instance.Ping(_lastPingTime);
                }
            }
        }
    }

    void OnDestroy()
    {
        CloseConnect();
    }

    public static void CloseConnect(int reason = 1)
    {
        TcpClient.Close(reason);
        FightTcpClient.Close(reason);
    }

    /// <summary>
    /// Both connectors are created on first access and shared by every caller.
    /// </summary>
    static TcpConnector _tcpClient = null;
    public static TcpConnector TcpClient
    {
        get
        {
            if (_tcpClient == null)
                _tcpClient = new TcpConnector();
            return _tcpClient;
        }
    }

    static TcpConnector _fightTcpClient = null;
    public static TcpConnector FightTcpClient
    {
        get
        {
            if (_fightTcpClient == null)
                _fightTcpClient = new TcpConnector();
            return _fightTcpClient;
        }
    }

    // 网络是否很慢
    public bool isNetworkSlow
    {
        get
        {
            // Slow means the last round trip took more than 3 s, or more than 12 s have passed
            // without a pong. While a pong is still awaited, the first term is negative and only
            // the second can fire.
            return (_lastPongTime - _lastPingTime > NETWORK_SLOW_THRESHOLD || Time.realtimeSinceStartup - _lastPongTime > NETWORK_TIMEOUT - NETWORK_SLOW_THRESHOLD);
        }
    }

    // 是否超时
    public bool isTimeout
    {
        get
        {
            // Same test that Update uses to close the connections.
            return (Time.realtimeSinceStartup - _lastPongTime > NETWORK_TIMEOUT);
        }
    }

}
