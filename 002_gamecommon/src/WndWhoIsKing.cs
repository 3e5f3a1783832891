/*
 * Runs the in-battle side panel for the who-is-king mode, showing the match countdown, points and
 * rank, and wins out of battles. It offers info and quit buttons and a toggle that slides the
 * panel content in and out. OnShow asks WhoIsKingMsg for battle info. When
 * OnWhoIsKingBattleInfoUpdate fires, the texts are filled from WhoIsKingModel.BattleInfoVo and the
 * one-second timer built in InitUI starts. That timer compares server time with an end time and a
 * preparation constant captured in InitUI, and lowers BattleInfoVo.MatchTime by one per tick. The
 * whole window tweens sideways when the task/team window's display state changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndWhoIsKing : WndBase {
    private List<PanelBase> _panelList;

    private GameObject _basePanel;

    private Text _txtTime;
    private Text _txtRank;
    private Text _txtBattleTimes;

    private ButtonHelper _btnInfo;
    private ButtonHelper _btnQuit;
    private ButtonHelper _btnVisible;

    /// <summary>
    /// Starts as base's active state; the toggle flips it and applies it to base.
    /// </summary>
    private bool _isVisible;

    private WhoIsKingModel _whoIsKingModel;
    private WhoIsKingMsg _whoIsKingMsg;
    private Timer _timer;
    //原始位置
    private Vector3 _oriShowPos;
    /// <summary>
    /// This position is 600 units left of the starting one and is used while the task/team panel is
    /// in the Display state.
    /// </summary>
    private Vector3 _oriHidePos;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();

        _whoIsKingModel = ModelManager.Get<WhoIsKingModel>();
        _whoIsKingMsg = ModelManager.Get<WhoIsKingMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _basePanel = CachedGo.Search("base");

        _isVisible = _basePanel.activeSelf;

        _txtTime = _basePanel.Search<Text>("info1");
        _txtRank = _basePanel.Search<Text>("info2");
        _txtBattleTimes = _basePanel.Search<Text>("info3");

        _btnInfo = new ButtonHelper(_basePanel.Search("btnInfo"));
        _btnQuit = new ButtonHelper(_basePanel.Search("btnQuit"));

        _btnVisible = new ButtonHelper(CachedGo.Search("btnVisible"));

        // The rotation's y component starts at 0, the value the toggle writes for the shown state.
        var tempQuat = _btnVisible.BasePanel.transform.localRotation;
        tempQuat.y = 0;
        _btnVisible.BasePanel.transform.localRotation = tempQuat;

        _btnInfo.SetClickEvent(() => { UIManager.Instance.ShowWnd<WndWhoIsKingInfo>(); });

        _btnQuit.SetClickEvent(() =>
        {
            // The message differs for captains (190003) and other members (190004); only the
            // confirm callback sends the leave request.
            ViewManager.Get<WndAlert>().Show(
                ConfigManager.GetConfig<ConfigLanguage>(ModelManager.Get<TeamModel>().IsCaptain ? 190003 : 190004).Descript,
                LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, o =>
                {
                    _whoIsKingMsg.ReqKingBattleLeave();
                }, true);
        });

        // The slide distance is the width of the background, read once here.
        float distance = _basePanel.SearchIncludeChildren<RectTransform>("bgs", "bg").sizeDelta.x;
        _btnVisible.SetClickEvent(() =>
        {
            _isVisible = !_isVisible;
            var temPos = _btnVisible.BasePanel.transform.localPosition;
            // Showing moves the toggle left by that width and hiding moves it right, so two clicks
            // return it to where it started.
            temPos.x += distance * (_isVisible ? -1 : 1);
            _btnVisible.BasePanel.transform.localPosition = temPos;
            //旋转

            var tempQuat1 = _btnVisible.BasePanel.transform.localRotation;
            tempQuat1.y = _isVisible ? 0 : 180;
            _btnVisible.BasePanel.transform.localRotation = tempQuat1;

            _basePanel.SetActive(_isVisible);
        });

        //战斗倒计时
        var beforeEndTime = (int) ConfigManager.GetConfig<ConfigConstconfig>(170017).ConstValue; //战斗开始前准备时间
        var endTime = ModelManager.Get<DailyActivitesModel>().GetActivityEndTimeToday(39);
        // The closure counts down MatchTime on this reference, the one read at InitUI time.
        var battleInfoVo = _whoIsKingModel.BattleInfoVo;
        _timer = new Timer();

        _timer.Set(1f, i =>
        {
            int curTime = endTime - Util.GetServerTime();

            // Once the end time has passed, the timer stops without changing the text.
            if (curTime < 0)
            {
                _timer.Stop();
                return;
            }

            // Within the last beforeEndTime seconds before the end, a fixed text replaces the
            // countdown and the timer stops; for example, with a 60 s constant and 30 s left this
            // branch runs.
            if (curTime > 0 && curTime < beforeEndTime)
            {
                _txtTime.text = LanguageManager.GetWord(1002287);
                _timer.Stop();
                return;
            }

            // Otherwise MatchTime is shown as minutes and seconds until it goes negative; the
            // decrement below runs on every tick that gets this far, including the one that stops
            // the timer.
            if (battleInfoVo.MatchTime < 0)
            {
                _timer.Stop();
            }
            else
            {
                _txtTime.text = Util.FormatTime(battleInfoVo.MatchTime, TimeFormatType.Min_Sec);
            }

            battleInfoVo.MatchTime--;
        }, true);

       
        //设置位置
        _oriShowPos = CachedTramsform.localPosition;
        _oriHidePos = CachedTramsform.localPosition - new Vector3(600, 0, 0);
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    private void UpdateDisplay()
    {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    /// <summary>
    /// 设置界面缓动位置
    /// </summary>
    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        // Each call restarts a 0.3 s BackOut tween from the current position, so a state change
        // mid-slide continues from wherever the window is.
        TweenPosition tweenPosition = UGUITools.GetTweenPosition(CachedGo,0.3f);
        tweenPosition.method = Tweener.Method.BackOut;
        tweenPosition.from = CachedGo.transform.localPosition;
        tweenPosition.to = state == TaskTeamDisplayState.Display ? _oriHidePos : _oriShowPos;
        tweenPosition.ResetToBeginning();
        tweenPosition.enabled = true;
    }
    /// <summary>
    /// 监听王者之战信息更新
    /// </summary>
    /// <param name="obj"></param>
    private void ListenWhoIsKingBattleInfoUpdate(object obj)
    {
        var battleInfoVo = _whoIsKingModel.BattleInfoVo;

        // Points and rank fill the {0} and {1} slots of word 1002288.
        _txtRank.text = string.Format(LanguageManager.GetWord(1002288), battleInfoVo.Point, battleInfoVo.Rank);
        _txtBattleTimes.text = string.Format("{0}/{1}", battleInfoVo.WinTimes, battleInfoVo.BattleTimes);
        // Starting the timer here means the countdown runs only after battle info has arrived.
        _timer.Start();
    }

    /// <summary>
    /// 队伍任务界面显示状态改变刷新显示
    /// </summary>
    /// <param name="obj"></param>
    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        UpdateDisplay();
    }


    /// <summary>
    /// 注册系统事件
    /// </summary>
    protected override void RegistEvents()
    {
        base.RegistEvents();

        RegistEvent(EventEnum.OnWhoIsKingBattleInfoUpdate, ListenWhoIsKingBattleInfoUpdate);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);

    }

    /// <summary>
    /// 显示
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => { panel.OnViewShow(); });

        // The texts are filled later by ListenWhoIsKingBattleInfoUpdate, not here.
        _whoIsKingMsg.ReqKingBattleInfo();

        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);

    }

    /// <summary>
    /// 隐藏
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => { panel.OnViewHide(); });

        // Stopping the timer here keeps MatchTime from being lowered while the window is hidden.
        _timer.Stop();
    }

    /// <summary>
    /// 删除
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnInfo.Dispose();
        _btnQuit.Dispose();
        _btnVisible.Dispose();

        _timer.Dispose();
    }
}
