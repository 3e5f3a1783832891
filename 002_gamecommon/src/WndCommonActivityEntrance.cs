/*
 * Shows the main-UI entrance button for the common activity and opens WndCommonActivity when it is
 * clicked. A repeating timer and the self-player-created event both call UpdateCommonActivityInfo,
 * which decides whether the button is visible, refreshes its red point, and reloads its icon and
 * name only when the configured activity id changes. UpdateDisplay and ListenMainUIStateChange
 * move the content root between _showPos and _hidePos: directly on show and on scene load, or with
 * a tween when the main-UI state changes during battle. Reward-related events refresh only the red
 * point.
 */
using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

using BRIBETEC.Base.Utils;

using BRIBETEC.Linq;

using BRIBETEC.UI;



public class WndCommonActivityEntrance : WndBase

{

    private CommonActivityModel _commonActivityModel;



    private List<PanelBase> _panelList;

    private ButtonHelper _btnEntrance;

    private Text _txtTime;



    /// <summary>
    /// Anchored positions of the content root: _showPos is used outside battle scenes and _hidePos
    /// inside them, and both also serve as the tween endpoints.
    /// </summary>
    private Vector3 _showPos = Vector3.zero;

    private Vector3 _hidePos = new Vector3(0, 304, 0);



    private Timer _tickingTimer;

    /// <summary>
    /// Id of the activity whose icon and name are currently on the button; OnHide resets it to 0 so
    /// the next update reloads them.
    /// </summary>
    private int _curShowingActivityId = 0;

    private GameObject _contentGo;

    private TweenUIPosition _tweenUIPosition;

    private RectTransform _contentRT;



    public override void Init()

    {

        base.Init();

        _uiLayerConfig = UIConfig.UILayer.mainui;

        _panelList = new List<PanelBase>();

        _commonActivityModel = ModelManager.Get<CommonActivityModel>();



        _tickingTimer = new Timer();

        // Repeats with a period of 3 and re-evaluates visibility, red point and icon; it runs only
        // between Start in OnShow and Stop in OnHide.
        _tickingTimer.Set(3, (i) =>

        {

            UpdateCommonActivityInfo();

        }, true);

    }



    protected override void InitUI()

    {

        base.InitUI();



        _contentGo = _go.Search("content");

        _contentRT = _contentGo.Search<RectTransform>();



        _txtTime = _go.SearchIncludeChildren<Text>("time");

        _btnEntrance = new ButtonHelper(_go.SearchIncludeChildren("item"));



        _btnEntrance.SetClickEvent(() =>

        {

            int now = Util.GetServerTime();

            // The click re-checks the half-open window [ShowTime, HideTime); with ShowTime 100 and
            // HideTime 200, now 199 opens the activity window while now 200 hides the entrance
            // instead.
            CommonActivityVo vo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.CommonActivity).FirstOrDefault(v => (now >= v.ShowTime && now < v.HideTime));

            if (vo == null)

            {

                IsVisible = false;

                return;

            }

            

            UIManager.Instance.ShowWnd<WndCommonActivity>();

        });

    }



    /// <summary>
    /// The button is kept visible only while the helper is in show time and has at least one
    /// showing common activity; otherwise, if no activity of any type is showing, the activity
    /// window itself is closed.
    /// </summary>
    private void UpdateCommonActivityInfo()

    {

        var list = _commonActivityModel.ActivityHelper.GetShowingCommonActivityVos(CommonActivityTypeEnum.CommonActivity);

        if (_commonActivityModel.ActivityHelper.IsInShowTime() && list.Count > 0)

        {

            _btnEntrance.SetRedPointVisible(_commonActivityModel.AnyRewardGettable(CommonActivityTypeEnum.CommonActivity) || _commonActivityModel.AnyActivityShouldShowRedDot(CommonActivityTypeEnum.CommonActivity));



            // Returning early here still shows the button, because an earlier pass may have hidden
            // it while the id stayed the same.
            if (_commonActivityModel.ActivityHelper.Config.ID == _curShowingActivityId)

            {

                _btnEntrance.SetVisible(true);

                return;

            }



            // A new id loads its UI config and sets icon and name, then falls through to the final
            // SetVisible, which is true on this path.
            _curShowingActivityId = _commonActivityModel.ActivityHelper.Config.ID;

            ConfigCommonactivityui config = ConfigManager.GetConfig<ConfigCommonactivityui>(_curShowingActivityId);

            _btnEntrance.SetNormalIcon("ui/mainui", config.Icon);

            _btnEntrance.SetName(config.Name);

        }

        else if (_commonActivityModel.ActivityHelper.GetShowingCommonActivityVos(CommonActivityTypeEnum.All).Count == 0)

        {

            UIManager.Instance.HideWnd<WndCommonActivity>();

        }

        // Re-evaluated here so both the changed-id path and the hidden path end with the matching
        // visibility.
        _btnEntrance.SetVisible(_commonActivityModel.ActivityHelper.IsInShowTime() && list.Count > 0);

    }



    private void UpdateDisplay()

    {

        if (_contentRT == null)

        {

            return;

        }

        // Not animated; this snaps the content to the position matching the current scene, e.g.
        // after a scene load.
        _contentRT.anchoredPosition3D = !SceneControl.IsInBattleScene ? _showPos : _hidePos;

    }



    private void ListenMainUIStateChange(object obj)

    {

        if (_contentGo == null)

            return;



        // Tweens run only in battle scenes, where the main-UI state toggles between icons and
        // fight controls.
        if (!SceneControl.IsInBattleScene)

            return;

        if (_tweenUIPosition == null)

        {

            // The tween component is added once on first use and reused; its duration and easing
            // are set only at that time.
            _tweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_contentGo);

            _tweenUIPosition.duration = 0.3f;

            _tweenUIPosition.method = Tweener.Method.Linear;

        }

        // Reset before changing endpoints so PlayForward starts from the new from value; a state
        // other than the two handled keeps the previous endpoints.
        _tweenUIPosition.ResetToBeginning();

        Function2IconState state = (Function2IconState)obj;

        if (state == Function2IconState.ShowIconAndHideFight)

        {

            _tweenUIPosition.from = _hidePos;

            _tweenUIPosition.to = _showPos;

        }

        else if (state == Function2IconState.HideIconAndShowFight)

        {

            _tweenUIPosition.from = _showPos;

            _tweenUIPosition.to = _hidePos;

        }

        _tweenUIPosition.PlayForward();

    }



    private void ListenSceneChange(object obj)

    {

        UpdateDisplay();

    }



    private void ListenCommonActivityUpdate(object obj)

    {

        _btnEntrance.SetRedPointVisible(_commonActivityModel.AnyRewardGettable(CommonActivityTypeEnum.CommonActivity) || _commonActivityModel.AnyActivityShouldShowRedDot(CommonActivityTypeEnum.CommonActivity));

    }



    private void ListenSelfPalyerCreate(object obj)

    {

        UpdateCommonActivityInfo();

    }



    protected override void RegistEvents()

    {

        RegistEvent(EventEnum.OnMainUIStateChange, ListenMainUIStateChange);

        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);

        RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityUpdate);

        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityUpdate);

        RegistEvent(EventEnum.bagUpdate, ListenCommonActivityUpdate);

        RegistEvent(EventEnum.selfPlayerCreated, ListenSelfPalyerCreate);

    }



    protected override void OnShow()

    {

        base.OnShow();

        // Panels are notified before the timer starts so they are shown before the first periodic
        // update.
        _panelList.Foreach(panel => panel.OnViewShow());



        _tickingTimer.Start(true);

        UpdateDisplay();

    }



    protected override void OnHide()

    {

        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());

        _curShowingActivityId = 0;

        _tickingTimer.Stop();

    }



    public override void Dispose()

    {

        base.Dispose();

        // Panels are disposed before the list is cleared, so later OnShow or OnHide calls find no
        // panels to notify.
        _panelList.ForeachDispose();

        _panelList.Clear();

        _btnEntrance.Dispose();

        _tickingTimer.Dispose();

    }

}
