/*
 * Main Asgard dungeon window, holding a monster panel, a boss panel, a clock and a help popup. On
 * show it pairs itself with WndAsgardFightTime, reads the end time, fills the help text and calls
 * RefreshUI. RefreshUI picks one of the two panels from the scene's floor and the boss state.
 * Events drive the later updates: boss info and floor changes rerun RefreshUI, money and reconnect
 * events refresh the key count and leave the dungeon once time is up, and the reward event opens
 * WndDungeonRewardPopup. When the task/team display changes, the window tweens sideways.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;

public class WndAsgardView : WndBase
{
    #region 变量

    protected AsgardMonsterPanel _panel1;
    protected AsgardBossPanel _panel2;

    /// <summary>
    /// The show position is the local position captured at InitUI. The hide position is 600 units
    /// further left on x, and SetTweenPosition moves between the two.
    /// </summary>
    private Vector3 _oriShowPos;
    private Vector3 _oriHidePos;

    private BRIBETEC.Base.Utils.Timer _timer;


    private Text _clock;

    private ButtonHelper _btnHelp;

    private GameObject _helpPanel;

    private Text _helpText;

    private RectTransform _scrollRt;
    private RectTransform _scrollCon;

    private Text _contentText;

    /// <summary>
    /// Dungeon end moment from AsgardModel.ClockCount. It is refreshed on each show and checked on
    /// money and reconnect events.
    /// </summary>
    private int _totalTime;

    #endregion

    #region public方法

    #endregion
    /// <summary>
    ///在创建该窗口时调用
    /// </summary>
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.popup;
        wndType = WndType.NoBg;
    }

    /// <summary>
    /// 在显示该窗口时调用 
    /// </summary>
    /// <remarks>
    /// 当执行Show然后调用
    /// </remarks>
    protected override void InitUI()
    {
        base.InitUI();
        _timer = new BRIBETEC.Base.Utils.Timer();

        _panel1 = new AsgardMonsterPanel(BRIBETEC.Base.Utils.UnityUtils.Search(_go, new string[] { "MonsterPanel" }));
        _panel2 = new AsgardBossPanel(BRIBETEC.Base.Utils.UnityUtils.Search(_go, new string[] { "BossPanel" }));

        _clock = BRIBETEC.Base.Utils.UnityUtils.Search<Text>(_go, new string[] { "base/clock" });

        _btnHelp = new ButtonHelper(BRIBETEC.Base.Utils.UnityUtils.Search(_go, new string[] { "btnHelp" }));
        _helpPanel = BRIBETEC.Base.Utils.UnityUtils.Search(_go, new string[] { "helpPanel" });
        _contentText = GetComponent<Text>("helpPanel/scorll/contentChild/contentText");
        _contentText.text = "";
        _scrollRt = GetGameObject("helpPanel/scorll").GetComponent<RectTransform>();
        _scrollCon = GetGameObject("helpPanel/scorll/contentChild").GetComponent<RectTransform>();
        _helpPanel.SetActive(false);
        _btnHelp.SetClickEvent(() =>
        {
            _helpPanel.SetActive(true);
        });
        // Any click on the window root hides the help panel. OnMouseClickDownHandler also hides it
        // for clicks outside the panel's rectangle.
        UIUtil.SetClickFunc(_go, (GameObject go) =>
        {
            _helpPanel.SetActive(false);
        });
        _oriShowPos = CachedTramsform.localPosition;
        _oriHidePos = CachedTramsform.localPosition - new Vector3(600, 0, 0);

        // Both panels start hidden, and RefreshUI decides which one to show.
        _panel1.SetVisible(false);
        _panel2.SetVisible(false);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGetRewardFromAsgardDungeun, OnGetRewardsHandler);
        RegistEvent(EventEnum.OnUpdateAsgardBossInfo, OnUpdateBossInfoHandler);
        RegistEvent(EventEnum.OnEnterNextFloorAsgard, OnUpdateDungeonHandler);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
        RegistEvent(EventEnum.OnMouseClickDown, OnMouseClickDownHandler);
        RegistEvent(EventEnum.MoneyUpdate, OnRourceListUpdateHandler);
        RegistEvent(EventEnum.OnReConnection, OnRourceListUpdateHandler);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Showing this window also shows the fight-time window, and OnHide hides it again, so the
        // two stay paired.
        ViewManager.Get<WndAsgardFightTime>().IsVisible = true;
        _totalTime = ModelManager.Get<AsgardModel>().ClockCount;
        UpdateHelpPanel();
        RefreshUI();
        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);
    }

    private void BeginTimer()
    {
        _timer.Stop();
        _timer.Set(1, new Action<int>((int t) =>
        {
            int delay = _totalTime - Util.GetServerTime();
            if (delay > 0)
            {
                _clock.text = string.Format("倒计时:{0}", Util.FormatTime(delay, TimeFormatType.Min_Sec));
            }
            else
            {
                EndTimer();
            }
        }), true);
        _timer.Start(false);
    }

    private void EndTimer()
    {
        _timer.Stop();
        _totalTime = 0;
    }

    /// <summary>
    /// Off the max floor, the monster panel is always shown. On the max floor, the boss panel is
    /// shown only while the boss state is AsgardStartWaitLevel, and the monster panel otherwise. An
    /// already visible panel is refreshed in place and the other panel is hidden.
    /// </summary>
    private void RefreshUI()
    {
        var model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }

        var bossInfo = false;
        if (model.BossInfo != null)
        {
            bossInfo = model.BossInfo.Stat == (int)AsgardBossStat.AsgardStartWaitLevel ? true : false;
        }

        // The floor comes from the current scene id, not from the model's CurrentFloor.
        if (model.GetFloorByMapId(SceneControl.CurScene.SceneId) != model.GetMaxFloor())
        {
            if (!_panel1.IsVisible)
            {
                _panel1.SetVisible(true);
            }
            else
            {
                _panel1.RefreshUI();
            }
            _panel2.SetVisible(false);
            return;
        }
        if (bossInfo)
        {
            _panel1.SetVisible(false);
            if (!_panel2.IsVisible)
            {
                _panel2.SetVisible(true);
            }
            else
            {
                _panel2.RefreshUI();
            }
            return;
        }
        if (!_panel1.IsVisible)
        {
            _panel1.SetVisible(true);
        }
        else
        {
            _panel1.RefreshUI();
        }
        _panel2.SetVisible(false);
    }

    private void OnGetRewardsHandler(object obj)
    {
        int floor = (int)obj;
        UIManager.Instance.ShowWnd<WndDungeonRewardPopup>(floor);
    }

    private void OnMouseClickDownHandler(object obj)
    {
        if (_helpPanel != null)
        {
            if (_helpPanel.activeSelf)
            {
                // A click inside the open help panel's rectangle, tested with the UI camera,
                // leaves it open; any other click closes it.
                bool isClick = RectTransformUtility.RectangleContainsScreenPoint(
                                                    _helpPanel.GetComponent<RectTransform>(),
                                                    Input.mousePosition,
                                                    Main.Instance.UICamera);//当前界面活动，且点击鼠标是有效的
                if (isClick)
                    return;
                _helpPanel.SetActive(false);
            }
        }
    }

    private void OnUpdateBossInfoHandler(object obj)
    {
        RefreshUI();
        if (_panel2.IsVisible)
        {
            _panel2.UpdateBossInfo();
        }
    }

    /// <summary>
    /// Runs on money updates and reconnects. It refreshes the key count when the monster panel is
    /// visible, then requests leaving the copy if the end time has passed. For example, an end of
    /// 1000 with a server time of 1000 gives a delay of 0 and a leave request.
    /// </summary>
    private void OnRourceListUpdateHandler(object obj)
    {
        if (_panel1.IsVisible)
        {
            _panel1.UpdateKeyNum();
        }
        var delay = _totalTime - Util.GetServerTime();
        if (delay <= 0)
        {
            Log.LogError("@@@重连后时间剩余时间小于等于0，退出副本");
            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        }
    }

    private void OnUpdateDungeonHandler(object obj)
    {
        RefreshUI();
    }

    /// <summary>
    /// Sizes the help text and its content container to the text's preferred height. Scrolling is
    /// enabled only when that height is greater than the viewport, as with 450 of content in a 300
    /// viewport. The view is then reset to the top.
    /// </summary>
    private void UpdateHelpPanel()
    {
        float height = 0;
        _contentText.text = LanguageManager.GetWord(320311);
        UIUtil.SetHeight(_contentText.rectTransform, _contentText.preferredHeight);
        height = _contentText.preferredHeight;
        UIUtil.SetHeight(_scrollCon, height);

        ScrollRect scroll = _scrollRt.GetComponent<ScrollRect>();
        scroll.enabled = (UIUtil.Height(_scrollRt) < height);
        scroll.verticalNormalizedPosition = 1;
    }

    protected override void OnHide()
    {
        base.OnHide();
        ViewManager.Get<WndAsgardFightTime>().IsVisible = false;
        _panel1.SetVisible(false);
        _panel2.SetVisible(false);
    }

    private void UpdateDisplay()
    {
        var state = ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState;
        SetTweenPosition(state);
    }

    /// <summary>
    /// Tweens from the current local position toward the hide or show position over 0.3 seconds
    /// with a BackOut curve. ResetToBeginning restarts the tween, so a repeated state change begins
    /// from wherever the window is now.
    /// </summary>
    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        TweenPosition tween = UGUITools.GetTweenPosition(CachedGo, 0.3f);

        tween.method = Tweener.Method.BackOut;
        tween.from = CachedGo.transform.localPosition;
        tween.to = state == TaskTeamDisplayState.Hide ? _oriHidePos : _oriShowPos;

        tween.ResetToBeginning();
        tween.enabled = true;
    }

    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        UpdateDisplay();
    }

    /// <summary>
    /// Disposes both panels and the timer after the base disposal.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _panel1.Dispose();
        _panel2.Dispose();
        _timer.Dispose();
    }

}
