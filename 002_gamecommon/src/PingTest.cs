/*
 * Detects a weak network from ping/pong timing on the main connection. Ping and Pong receive
 * timestamps in seconds and store them in milliseconds. Once a single round trip reaches
 * _maxDelay, a timer collects further round trips for _statisticalTime, and CheckIsWeekNet
 * compares their trimmed average with _maxDelay. If the link is weak and not already on
 * tecentHost, the player is offered a switch that sends onSetDirectConnectBGPServer and closes the
 * connection. Reset clears all state and the timer; it runs on main disconnects, on OnRelogin and
 * at the end of most checks.
 */
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;

public class PingTest : Singleton<PingTest>
{
    #region 校验中的一些参数
    private float _rtt = 0;

    private int _pingCount = 0;
    private float _pingTime = 0;                    //Ping发出时间

    private int _pongCount = 0;
    private float _pongTime = 0;                    //Pong收到时间

    private int _timerId = 0;                       //定时器ID
    private bool _isTesting = false;                //是否正在进行测试
    private List<float> _rttList = new List<float>();   //PingPong 延迟Time列表
    #endregion

    /// <summary>
    /// These defaults apply when WEAK_NET_TIMER has fewer than two values; otherwise entry 0
    /// replaces _statisticalTime and entry 1 replaces _maxDelay.
    /// </summary>
    private int _maxDelay = 300;
    private float _statisticalTime = 60;

    private LoginModel _loginModel;

    protected override void Init()
    {
        base.Init();
        _loginModel = ModelManager.Get<LoginModel>();
        List<float> list = null;
        ConstManager.GetConstCfgFloatListValue((int)ConstEnum.WEAK_NET_TIMER, ref list);
        if (list.Count >= 2)
        {
            _statisticalTime = list[0];
            _maxDelay = (int)(list[1]);
        }
        RegEvent();
    }

    #region 事件
    private void RegEvent()
    {
        MsgRouter.instance.AddMsgListener<MsgConnectStateChange>(OnMsgConnectStateChange);
        EventManager.Regist(EventEnum.OnRelogin, OnReloginHandler);
    }
    #endregion

    #region 事件处理
    //网络状态变化
    void OnMsgConnectStateChange(Msg message, BaseConnector connector)
    {
        MsgConnectStateChange msg = message as MsgConnectStateChange;

        if (msg == null) 
        {
            return;
        }

        if (connector == NetManager.TcpClient && msg.NewState == BaseConnector.CS_NOTCONNECT)
        {
            Reset();
        }
    }

    void OnReloginHandler(object obj)
    {
        Reset();
    }
    #endregion

    #region 重置

    public void Reset()
    {
        _isTesting = false;

        _rtt = 0;

        _pingCount = 0;
        _pingTime = 0;

        _pongCount = 0;
        _pongTime = 0;

        _rttList.Clear();
        TimerManager.UnRegist(_timerId);
    }

    #endregion

    #region 延迟处理
    /// <summary>
    /// Ping发出
    /// </summary>
    /// <param name="lastPingTime">Ping发送时间，时间戳单位秒</param>
    public void Ping(float lastPingTime)
    {
        _pingCount++;
        // Stored in milliseconds so the round trip can be compared directly with _maxDelay.
        _pingTime = lastPingTime * 1000;
    }

    /// <summary>
    /// Pong 收到
    /// </summary>
    /// <param name="lastPongTime">Ping接收时间，时间戳单位秒</param>
    public void Pong(float lastPongTime)
    {
        if (NetManager.TcpClient.State != BaseConnector.CS_CONNECTED)
            return;

        _pongCount++;

        if (_pongCount <= 2)    //前两次不参与计算
            return;

        _pongTime = lastPongTime * 1000;

        // A round trip is measured only once pongs have caught up with pings, so the newest pong
        // pairs with the newest ping. A ping at 10.20 s and a pong at 10.55 s give 350 ms.
        if (_pongCount >= _pingCount)
        {
            float tempTime = (_pongTime - _pingTime);
            // Once testing has started, every measured round trip is kept, fast or slow.
            if (_isTesting)
            {
                _rttList.Add(tempTime);
            }
            if (tempTime >= _maxDelay)  //只要单次网络延迟大于_maxDelay，就进入弱网检测
            {
                if (NetManager.TcpClient.State == BaseConnector.CS_CONNECTED && !_isTesting) 
                {
                    _isTesting = true;
                    // The sample that starts testing is added here, because the branch above
                    // skipped it while testing was still off.
                    _rttList.Add(tempTime);
                    _timerId = TimerManager.Regist(_statisticalTime, (id) => {
                        TimerManager.UnRegist(_timerId);
                        CheckIsWeekNet();
                    }, 1);
                }
            }
        }
    }

    void CheckIsWeekNet() 
    {
        if (NetManager.TcpClient.State != BaseConnector.CS_CONNECTED) 
        {
            Reset();
            return;
        }

        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer) 
        {
            Reset();    //不考虑跨服战
            return;
        }

        int count = _rttList.Count;
            
        // With two or fewer samples, trimming would leave nothing to average, so no verdict is
        // reached.
        if (count <= 2) 
        {
            return;
        }

        Log.LogNormal("检测到弱网");

        _rttList.Sort();        //排序

        // Trimmed mean: [310, 320, 350, 900] drops 900 and 310 and averages 335, which counts as
        // weak when _maxDelay is 300.
        _rttList.RemoveAt(count-1);     //去掉最大
        _rttList.RemoveAt(0);           //去掉最小

        float sum = 0;

        int _count = _rttList.Count;

        for (int i = 0; i < _count; i++)
        {
            var temp = _rttList[i];
            sum += temp;
        }

        float averageTime = sum / _count;

        if (averageTime > _maxDelay)
        {
            UnityEngine.Debug.LogError("延迟平均值：" + averageTime+ "最大延迟："+ _maxDelay);
            // If the link is already on tecentHost there is no other route to offer, so the state
            // is simply reset.
            if (NetManager.TcpClient.remoteHost != _loginModel.serverInfo.loginServerInfo.tecentHost)
            {
                UIManager.Instance.GetWndIntance<WndTipsWithTodayWarm>().Show(
                   LanguageManager.GetWord(6),
                   "week_net",
                   () =>
                   {
                       //改变重连方式
                       EventManager.Send(EventEnum.onSetDirectConnectBGPServer);
                       // The event sent just above primes NetReconnectControl's counters so its
                       // next ReConnect targets the BGP address; this close then drops the current
                       // link.
                       NetManager.CloseConnect(2);
                       UIManager.Instance.HideWnd<WndCommonConfirm>();
                       Reset();
                   }, 
                   () =>
                   {
                       //仍然使用原来的服务器IP+端口
                       Reset();
                   }, 
                   () =>
                   {
                       Reset();   //此处不开启弱网检测了 相当于使用原来的服务器IP+端口
                   }, false);
            }
            else
            {
                Reset();
            }
        }
        else 
        {
            Reset();
        }
    }
    #endregion
}
