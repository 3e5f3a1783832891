/*
 * Tracks a player's anti-addiction status from server data and keeps a running play-time count for
 * players marked as unverified. Init subscribes to two server responses.
 * StartCheckAntiaddictionData asks for the addiction data, and ReceiveAddictionData uses the reply
 * to set the isChildren flag on the WndPlayerInfoChecker view. When the flag is set, the reply
 * also seeds the stored online time and calls StartRecordTime. The isChildren flag gates both
 * StartRecordTime and AddAntiAddiction, so a successful verification, which clears the flag, stops
 * further recording.
 */
using game_common.net_msg;
using UnityEngine;

public class Antiaddiction : ControlBase
{
    private int _startTimeStamp;     // 记录开始时间
    private int _curTimeStamp;
    private int _upDateTime = 1;    //检测更新时间秒
    /// <summary>
    /// Key of the pending one-shot timer, kept so AddAntiAddiction can unregister it before arming
    /// the next one.
    /// </summary>
    private int _timerKey = 0;      // 防沉迷计时
    private AntiAddictionInfo _info = new AntiAddictionInfo();
    public AntiAddictionInfo info
    {
        get { return _info; }
    }

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.OnReceiveAddictionData, ReceiveAddictionData);
        EventManager.Regist(EventEnum.OnReceiveVerifyResult, ReceiveVerifyResult);
    }

    public override void Update()
    {
        base.Update();
    }
   

    public void StartCheckAntiaddictionData(object obj)
    {
        ModelManager.Get<AntiaddictionMsg>().ReqAddictionData();
    }




    private void ReceiveVerifyResult(object obj)
    {
        MsgResponseVerifyResult info = obj as MsgResponseVerifyResult;
        if (info.verify_state == 1)          //认证成功
        {
            //成功 退出去了
            QuickTips.ShowMsg(LanguageManager.GetWord(1000097));     // "验证成功"
            UIManager.Instance.HideWnd<WndPlayerInfoChecker>();   //随便隐藏 等会重新登录 还得弹
            UIManager.Instance.HideWnd<WndAntiaddictionTimer>();
            // Clearing the flag makes StartRecordTime and AddAntiAddiction return early from now
            // on, so timing stops.
            ViewManager.Get<WndPlayerInfoChecker>().isChildren = false;
            _info.CleanAllInfo();
        }
        else
        {
            ViewManager.Get<WndPlayerInfoChecker>().isChildren = true;
            QuickTips.ShowMsg(LanguageManager.GetWord(1000098));    // "验证失败,请重新输入!"
        }
    }

    private void ReceiveAddictionData(object obj)
    {
        MsgResponseAddictionData msg = obj as MsgResponseAddictionData;

        // A verify_state of 0 marks the player as unverified, and the flag set here gates all
        // later recording.
        ViewManager.Get<WndPlayerInfoChecker>().isChildren = msg.verify_state == 0;
        if (msg.verify_state == 0) 
        {
            bool isIn = ControlManager.Get<Antiaddiction>().info.IsCanLogin();
            int time = msg.sum_online_time;
            Debug.LogError("当前 累计 时间 :" + time);
            // Returns without touching the stored time when login is refused and the server total
            // has reached the limit. For example, a total of 6000 against an inAntiAddictionTime
            // of 5400 stops here.
            if (!isIn&& time>=info.inAntiAddictionTime)
            {
               return;      //已经不是儿童了
            }

            // The server's cumulative total replaces the locally stored value before recording
            // starts.
            PlayerPrefs.SetInt(AntiAddictionInfo.ADDICTION_PREFS_TIME_KEY, msg.sum_online_time);
            StartRecordTime();
        }
    }


    public void StartRecordTime()
    {
        bool isChildren = ViewManager.Get<WndPlayerInfoChecker>().isChildren;
        if (!isChildren)
        {
            return;
        }

        if (!_info.IsSavedStartTime())   //没有 保存过启动 说明是第一次
        {
            _info.SaveAntiAddictionTime(0);
        }

        if (_info.IsCanLogin())
        {
           
            _startTimeStamp = _info.GetNowTimeStamp();
        }
            
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000100));
        }
    }

    public void AddAntiAddiction(int time)
    {
        // The elapsed step is saved before the flag check, and the old timer is removed first so
        // at most one stays pending.
        _info.SaveAntiAddictionTime(_upDateTime);
        TimerManager.UnRegist(_timerKey);
        bool isChildren = ViewManager.Get<WndPlayerInfoChecker>().isChildren;
        if (!isChildren)
        {
            return;
        }
        if (!_info.IsInAntiaddictionTime())
        {
            // Re-arms itself for a single tick, forming a loop every _upDateTime seconds that ends
            // once IsInAntiaddictionTime is true or the child flag is cleared.
            _timerKey = TimerManager.Regist(_upDateTime, AddAntiAddiction, 1);
        }
    }
}
