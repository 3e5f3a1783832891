/*
 * Drives the Inception HUD. It shows the current floor, the floor score against its target, a
 * per-floor countdown and the clear rewards for the current floor. A separate panel appears for
 * the last five minutes of the total time limit. OnShow registers CommonDataManager listeners and
 * redraws everything; floor, score and time changes then redraw their parts, and OnHide
 * unregisters the listeners and stops both countdowns. The window also slides 600 units left, or
 * back, when the task/team panel changes display state.
 */
using BRIBETEC.Base.Utils;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class WndInception : WndBase
{
    /// <summary>
    /// Counts down the total remaining time shown in _timePanel.
    /// </summary>
    Timer _timer1 = new Timer();
    /// <summary>
    /// Counts down the time limit of the current floor shown in _infoText2.
    /// </summary>
    Timer _timer2 = new Timer();
    GameObject _infoPanel;
    Text _infoText1;
    Text _infoText2;
    Text _infoText3;
    Button _infoBtn;
    Button _rankBtn;
    UISimpleScrollView _scrollView;
    GameObject _scrollRoot;
    GameObject _itemTemplateGo;

    GameObject _timePanel;
    Text _timeText;

    InceptionModel _inceptionModel;
    int _leftTime1;
    int _leftTime2;
    Vector3 _oriShowPos;
    Vector3 _oriHidePos;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NoBg;
        _inceptionModel = ModelManager.Get<InceptionModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _infoPanel = Search(_go, "base");
        _infoText1 = Search<Text>(_infoPanel, "info");
        _infoText2 = Search<Text>(_infoPanel, "info2");
        _infoText3 = Search<Text>(_infoPanel, "info3");
        _infoBtn = Search<Button>(_infoPanel, "infoBtn");
        _infoBtn.onClick.AddListener(() =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(360001), 360, TextAnchor.MiddleLeft);
        });
        _rankBtn = Search<Button>(_infoPanel, "rankBtn");
        _rankBtn.onClick.AddListener(() =>
        {
            UIManager.Instance.ShowWnd<WndInceptionRank>();
        });
        _scrollRoot = Search(_infoPanel, "scrollView");
        _itemTemplateGo = Search(_scrollRoot, "item");

        // Reward cells are built as InceptionRewardItem, and each is fed one reward entry from
        // SetDatas.
        _scrollView = new UISimpleScrollView(_scrollRoot, _itemTemplateGo, "InceptionRewardItem", 257, 75);
        _scrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _timePanel = Search(_go, "timePanel");
        _timeText = Search<Text>(_timePanel, "timeText");

        // Both positions are captured once in InitUI, so every later tween targets the original
        // layout or a fixed 600-unit offset from it.
        _oriShowPos = CachedTramsform.localPosition;
        _oriHidePos = CachedTramsform.localPosition - new Vector3(600, 0, 0);
    }

    protected void UpdateData()
    {
        UpdateFloor();
        UpdateTFloor();
        UpdateScore();
        UpdateTime();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    /// <summary>
    /// Listeners are added on show and removed on hide, so data changes are handled only while the
    /// window is visible.
    /// </summary>
    protected void AddEvent()
    {
        CommonDataManager.Regist(CommonDataEnum.InceptionFloor, UpdateFloor);
        CommonDataManager.Regist(CommonDataEnum.InceptionTime, UpdateTime);
        CommonDataManager.Regist(CommonDataEnum.InceptionScore, UpdateScore);
        CommonDataManager.Regist(CommonDataEnum.InceptionTFloor, UpdateTFloor);
        EventManager.Regist(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
    }

    protected void RemoveEvent()
    {
        CommonDataManager.UnRegist(CommonDataEnum.InceptionFloor, UpdateFloor);
        CommonDataManager.UnRegist(CommonDataEnum.InceptionTime, UpdateTime);
        CommonDataManager.UnRegist(CommonDataEnum.InceptionScore, UpdateScore);
        CommonDataManager.UnRegist(CommonDataEnum.InceptionTFloor, UpdateTFloor);
        EventManager.UnRegist(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
    }

    void UpdateFloor(object obj = null)
    {
        // 当前层数
        _infoText1.text = string.Format(LanguageManager.GetWord(1001227), _inceptionModel.GetInceptionFloor());
        // 当前层通关奖励
        var items = _inceptionModel.GetFloorRewards(_inceptionModel.GetInceptionFloor());
        // Rewards are listed only while the current floor is above the value from
        // GetInceptionTFloor; otherwise an empty list clears the strip.
        if (items != null && _inceptionModel.GetInceptionFloor() > _inceptionModel.GetInceptionTFloor())
            _scrollView.SetDatas(items.Cast<object>().ToList());
        else
            _scrollView.SetDatas(new List<object>());
        // The score target and the floor time limit both depend on the floor, so they are
        // refreshed after every floor change.
        UpdateScore();
        UpdateTime();
    }

    void UpdateTFloor(object obj = null)
    {

    }

    /// <summary>
    /// Shows the current score over the point target of the current floor, for example 40/100.
    /// </summary>
    void UpdateScore(object obj = null)
    {
        // 当前积分
        _infoText3.text = string.Format("{0}/{1}", _inceptionModel.GetInceptionScore(), _inceptionModel.GetFloorPoint(_inceptionModel.GetInceptionFloor()));
    }

    void UpdateTime(object obj = null)
    {
        _leftTime2 = _inceptionModel.GetFloorLimitTime(_inceptionModel.GetInceptionFloor());
        _infoText2.text = Util.FormatTime(_leftTime2, TimeFormatType.Min_Sec);
        // Stopping first halts the countdown from any earlier call before the timer is set up
        // again with the new floor's limit.
        _timer2.Stop();
        _timer2.Set(1f, (i) =>
        {
            _leftTime2--;
            _infoText2.text = Util.FormatTime(_leftTime2, TimeFormatType.Min_Sec);
            // At zero the countdown stops, clamps to 0 and opens a confirm dialog whose callback
            // does nothing.
            if (_leftTime2 <= 0)
            {
                _timer2.Stop();
                _leftTime2 = 0;
                string tipWord = LanguageManager.GetWord(360002);
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), tipWord, () =>
                {
                }, null, 0, 0, ConfirmTickType.Cancel);
            }
        });
        _timer2.Start(false);

        int totalTime = _inceptionModel.GetTotalLimitTime();
        // Remaining total time is the limit minus the seconds elapsed since the inception start
        // time: a 1800 limit, a start at 1000 and server time 2600 give 1800 - 1600 = 200 seconds,
        // so the panel shows.
        int passTime = Util.GetServerTime() - _inceptionModel.GetInceptionTime();
        _leftTime1 = totalTime - passTime;
        // The panel is visible only with 1 to 300 seconds left, and each tick checks this again.
        Util.SetActiveExt(_timePanel, _leftTime1 > 0 && _leftTime1 <= 300);
        _timeText.text = Util.FormatTime(_leftTime1, TimeFormatType.Min_Sec);
        _timer1.Stop();
        _timer1.Set(1f, (i) =>
        {
            _leftTime1--;
            _timeText.text = Util.FormatTime(_leftTime1, TimeFormatType.Min_Sec);
            if (_leftTime1 <= 0)
            {
                _timer1.Stop();
                _leftTime1 = 0;
            }
            Util.SetActiveExt(_timePanel, _leftTime1 > 0 && _leftTime1 <= 300);
        });
        _timer1.Start(false);
    }

    /// <summary>
    /// Toggles the root object directly, and does nothing while _go is null.
    /// </summary>
    public void SetVisible(bool visible)
    {
        if (_go != null)
        {
            Util.SetActiveExt(_go, visible);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        AddEvent();
        UpdateData();
        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveEvent();
        _timer1.Stop();
        _timer2.Stop();
    }

    void UpdateDisplay()
    {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    void SetTweenPosition(TaskTeamDisplayState state)
    {
        // Starting from the current local position lets a new state change take over from a tween
        // still in flight; BackOut overshoots slightly before settling.
        var tween = UGUITools.GetTweenPosition(CachedGo, 0.3f, null);
        tween.method = Tweener.Method.BackOut;
        tween.from = CachedGo.transform.localPosition;
        tween.to = state == TaskTeamDisplayState.Hide ? _oriHidePos : _oriShowPos;
        tween.ResetToBeginning();
        tween.enabled = true;
    }

    void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        UpdateDisplay();
    }

    public override void Dispose()
    {
        base.Dispose();
    }

}
