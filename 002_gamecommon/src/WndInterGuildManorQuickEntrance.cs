/*
 * Small main-UI window that counts down the time left until the Battle2 status ends and opens
 * WndInterServiceBoss with argument 1 when tapped. On show, it starts a one-second timer only
 * during the ready or battle phases and otherwise hides itself. The timer callback also hides the
 * window once no time is left. The content is placed at a shown or hidden offset depending on
 * whether a battle scene is active. In a battle scene it slides between the two offsets when the
 * main UI state changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndInterGuildManorQuickEntrance : WndBase
{
    private InterGuildManorModel _interGuildManorModel;

    private List<PanelBase> _panelList;

    private Text _txtTime;

    private Timer _tickingTimer;

    private ButtonHelper _btnEntrance;

    private GameObject _contentGo;

    private RectTransform _contentRT;

    private TweenUIPosition _tweenUIPosition;

    private readonly Vector3 _showPos = Vector3.zero;

    /// <summary>
    /// The hidden position is 304 units up the y axis from the shown position.
    /// </summary>
    private readonly Vector3 _hidePos = new Vector3(0, 304f, 0);

    public override void Init()
    {
        base.Init();

        _uiLayerConfig = UIConfig.UILayer.mainui;
        _panelList = new List<PanelBase>();
        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _contentGo = UnityUtils.Search(_go, "content");
        _contentRT = UnityUtils.Search<RectTransform>(_contentGo);
        _tickingTimer = new Timer();
        // Each tick reads the time left until Battle2 ends: 0 or less closes the window, and a
        // positive value such as 75 is shown in minutes and seconds.
        _tickingTimer.Set(1f, (int i) =>
        {
            int time = _interGuildManorModel.ActivityStatusHelper.GetLeftTimeEndByStatus(InterGuildManorActivityStatus.Battle2);
            if (time <= 0)
            {
                IsVisible = false;
            }
            else
            {
                _txtTime.text = Util.FormatTime(time, TimeFormatType.Min_Sec);
            }
        });
        // Looked up after the timer callback is defined; the callback only uses it once UpdateInfo
        // starts the timer.
        _txtTime = UnityUtils.SearchIncludeChildren<Text>(_go, "time");
        _txtTime.SetActive(true);
        _btnEntrance = new ButtonHelper(UnityUtils.SearchIncludeChildren(_go, "item"));
        _btnEntrance.SetClickEvent(delegate
        {
            UIManager.Instance.GetWndIntance<WndInterServiceBoss>().Show(1);
        });
    }

    private void UpdateInfo()
    {
        InterGuildManorActivityStatusVo vo = _interGuildManorModel.ActivityStatusHelper.GetInterGuildManorTimeVoNow();
        // The publish phase is not included, so the entrance closes at once outside ready and
        // battle.
        if (vo.IsInBattle() || vo.IsInReady())
        {
            _tickingTimer.Start();
        }
        else
        {
            IsVisible = false;
        }
    }

    private void UpdateDisplay()
    {
        if (_contentRT == null)
        {
            return;
        }
        // Applied without animation on show and after each scene load; in a battle scene the
        // content sits at the hidden offset.
        _contentRT.anchoredPosition3D = SceneControl.IsInBattleScene ? _hidePos : _showPos;
    }

    private void ListenMainUIStateChange(object obj)
    {
        if (_contentGo == null)
        {
            return;
        }
        // Outside a battle scene the static position from UpdateDisplay stays, and no tween plays.
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }
        // The tween component is added on first use and reused for later state changes.
        if (_tweenUIPosition == null)
        {
            _tweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_contentGo);
            _tweenUIPosition.duration = 0.3f;
            _tweenUIPosition.method = Tweener.Method.Linear;
        }
        // Reset before from and to are changed so that each play starts from its beginning; any
        // other state replays the previous from and to.
        _tweenUIPosition.ResetToBeginning();
        Function2IconState state = (Function2IconState)obj;
        switch (state)
        {
            case Function2IconState.ShowIconAndHideFight:
                _tweenUIPosition.from = _hidePos;
                _tweenUIPosition.to = _showPos;
                break;
            case Function2IconState.HideIconAndShowFight:
                _tweenUIPosition.from = _showPos;
                _tweenUIPosition.to = _hidePos;
                break;
        }
        _tweenUIPosition.PlayForward();
    }

    private void ListenSceneChange(object obj)
    {
        UpdateDisplay();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnMainUIStateChange, ListenMainUIStateChange);
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach((PanelBase panel) =>
        {
            panel.OnViewShow();
        });
        UpdateInfo();
        UpdateDisplay();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach((PanelBase panel) =>
        {
            panel.OnViewHide();
        });
        // Stops the countdown while hidden; UpdateInfo restarts it on the next show.
        _tickingTimer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnEntrance.Dispose();
        _tickingTimer.Dispose();
    }
}
