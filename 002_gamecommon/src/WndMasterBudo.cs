/*
 * Runs the main event window: a timer rewrites a status tip and an end-time countdown from server
 * time and the model's battle state, and a help button opens the info window. OnShow reads the
 * first match time, today's last match time and the end time, adds a configured constant to get
 * the scene close time, starts the timer and requests fresh info; OnHide stops the timer. Server
 * events refresh the help button's red point and show short messages when matching fails or ends
 * in a lucky win. A guide effect is placed on the button on each show until it is first clicked.
 */
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;

using UnityEngine.UI;
using BRIBETEC.UI;

public class WndMasterBudo : WndBase
{
    /// <summary>
    /// Child panels that receive the window's show, hide and dispose calls.
    /// </summary>
    private List<PanelBase> _panelList;
    private MasterBudoModel _masterBudoModel;
    private MasterBudoMsg _masterBudoMsg;
    private ButtonHelper _btnInfo;
    private Text _txtTip;
    private Text _txtEndTip;
    private int _firstMatchTime;
    private int _lastMatchTimeToday;
    /// <summary>
    /// Compared with Util.GetServerTime in UpdateTip; set in OnShow before the timer starts.
    /// </summary>
    private int _endTime;
    private int _sceneCloseTime;
    private Timer _timer;
    private UIEffectHelper _effectHelper;
    /// <summary>
    /// Cleared on the first button click and never set again here, so the effect is added on later
    /// shows only until then.
    /// </summary>
    private bool _effectShow = true;
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _masterBudoModel = ModelManager.Get<MasterBudoModel>();
        _masterBudoMsg = ModelManager.Get<MasterBudoMsg>();


    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtTip = _go.Search<Text>("tip");
        _txtEndTip = _go.Search<Text>("endTip");
        _btnInfo = new ButtonHelper(_go.Search("button"));
        _btnInfo.GetEffect();
        _btnInfo.SetClickEvent(() =>
        {
            _effectShow = false;
            _effectHelper.RemoveEffect("button");
            UIManager.Instance.ShowWnd<WndMasterBudoInfo>();
        });
        _timer = new Timer();
        // Calls UpdateTip at a one-second interval; started in OnShow after the times it reads are
        // set, stopped in OnHide.
        _timer.Set(1f, UpdateTip, true);
        _effectHelper = new UIEffectHelper();
    }

    /// <summary>
    /// The checks run in order and the first one that holds sets the tip; e.g. with _endTime 1000
    /// and a constant of 300, _sceneCloseTime is 1300, so at time 1100 the tip counts down 200
    /// seconds. Past the close time, and unless the battle is over, the tip keeps its last text.
    /// </summary>
    private void UpdateTip(int i)
    {
        var battleInfoHelper = _masterBudoModel.BattleInfoHelper;
        var nowTime = Util.GetServerTime();
        if (_masterBudoModel.BattleInfoHelper.IsOver)
        {
            _txtTip.text = ConfigManager.GetConfig<ConfigLanguage>(230018).Descript;
        }
        else if (nowTime <= _sceneCloseTime)
        {
            if (nowTime > _endTime)
            {
                _txtTip.text = string.Format("{0} <color=#EAEC1B>{1}</color>", ConfigManager.GetConfig<ConfigLanguage>(230014).Descript, Util.FormatTime((_sceneCloseTime - nowTime), TimeFormatType.Min_Sec));
            }
            else if (nowTime > _lastMatchTimeToday && battleInfoHelper.MatchTimeMax <= battleInfoHelper.MatchTime)
            {
                _txtTip.text = ConfigManager.GetConfig<ConfigLanguage>(230006).Descript;
            }
            else if (battleInfoHelper.LeftChangeTimes <= 0)
            {
                _txtTip.text = ConfigManager.GetConfig<ConfigLanguage>(230005).Descript;
            }
            else if (nowTime >= battleInfoHelper.GetNextMatchTime())
            {
                _txtTip.text = ConfigManager.GetConfig<ConfigLanguage>(230004).Descript;
            }
            else
            {
                // Before _firstMatchTime the countdown runs to the first match, afterwards to
                // GetNextMatchTime(); the text id is 230017 when IsNoPlayerForMatch holds, else
                // 230002 before and 230003 after the first match.
                _txtTip.text = string.Format("{0} <color=#EAEC1B>{1}</color>", ConfigManager.GetConfig<ConfigLanguage>(_masterBudoModel.BattleInfoHelper.IsNoPlayerForMatch ? 230017 : (nowTime > _firstMatchTime ? 230003 : 230002)).Descript, Util.FormatTime(nowTime > _firstMatchTime ? battleInfoHelper.GetNextMatchTime() - nowTime : _firstMatchTime - nowTime, TimeFormatType.Min_Sec));
            }
        }
        // The end countdown shows while the time is at or before _endTime; SetActive is called
        // only when the state changes.
        if (nowTime > _endTime)
        {
            if (_txtEndTip.gameObject.activeSelf)
            {
                _txtEndTip.SetActive(false);
            }
        }
        else
        {
            _txtEndTip.text = string.Format(LanguageManager.GetWord(1001470), Util.FormatTime(_endTime - nowTime, TimeFormatType.Min_Sec));
            if (!_txtEndTip.gameObject.activeSelf)
            {
                _txtEndTip.SetActive(true);
            }
        }
    }

    private void UpdateRedPoint()
    {
        //界面右上角的“？”按钮上有能领取的即显示为红⾊
        _btnInfo.SetRedPointVisible(_masterBudoModel.BattleInfoHelper.AnyRewardGettable(), 0.3f, 0.4f);
    }

    private void ListenMatchFail(object obj)
    {
        QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(230007).Descript);
    }

    private void ListenMatchLuckyWin(object obj)
    {
        QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(680009).ErrorStr);
    }

    private void ListenMasterBudoBattleInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnMasterBudoBattleInfoUpdate, ListenMasterBudoBattleInfoUpdate);
        RegistEvent(EventEnum.OnMasterBudoBattleMatchFail, ListenMatchFail);
        RegistEvent(EventEnum.OnMasterBudoMatchLuckyWin, ListenMatchLuckyWin);
    }


    protected override void OnShow()
    {
        base.OnShow();
        _panelList.ForEach(panel => panel.OnViewShow());
        _firstMatchTime = _masterBudoModel.BattleInfoHelper.FirstMatchTime;
        _lastMatchTimeToday = _masterBudoModel.BattleInfoHelper.GetLastMatchTimeToday();
        _endTime = _masterBudoModel.BattleInfoHelper.EndTime;
        // The scene stays open for a configured number of seconds after _endTime; this sum bounds
        // the tip updates in UpdateTip.
        _sceneCloseTime = _endTime + (int)ConfigManager.GetConfig<ConfigConstconfig>(180026).ConstValue;
        _timer.Start();
        UpdateRedPoint();
        if (_effectShow)
        {
            // The effect is scaled to 1.2 once loaded; it is removed on hide and on click, so it
            // is added again on each show while _effectShow holds.
            _effectHelper.AddEffect<WndMasterBudo>("ui_xitongyindao", "button", Vector2.zero,
                (go) =>
                {
                    go.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                });
        }
        _masterBudoMsg.ReqMasterBudoInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.ForEach(panel => panel.OnViewHide());
        _timer.Stop();
        _effectHelper.RemoveEffect("button");
    }

    public override void Dispose()
    {
        base.Dispose();
        // Child panels are disposed with the window, and the list is then cleared.
        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnInfo.Dispose();
        _timer.Dispose();
        _effectHelper.Dispose();
    }
}
