/*
 * A main-UI banner that announces the next daily activity and counts down to its start, then to
 * its end. UpdateNextNotice gets the activity from ActivityNoticeModel and hands it to the nested
 * ActivityNoticeItem. If that activity is not yet in its notice window, it arms a timer to call
 * itself again shortly after the notice time. Level, server-day, guild, world-level,
 * common-activity, master-budo, player-creation and scene-load events all rerun it. The content
 * panel slides between _showPos and _hidePos with a short linear tween; in battle scenes the
 * main-UI state decides which way it slides.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndActivityNotice : WndBase
{
    private readonly Vector3 _showPos = Vector3.zero;
    /// <summary>
    /// The hidden position is 304 units above the shown origin, and the tween moves between the
    /// two.
    /// </summary>
    private readonly Vector3 _hidePos = new Vector3(0,304,0);
    private ActivityNoticeModel _activityNoticeModel;
    private ActivityNoticeItem _activityItem;
    private Timer _noticeTimer;
    private GameObject _contentGo;
    private RectTransform _contentRT;
    private TweenUIPosition _tweenUIPosition;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        wndType = WndType.NoBg;

        _activityNoticeModel = ModelManager.Get<ActivityNoticeModel>();
        _noticeTimer = new Timer();
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject itemGo = GetGameObject("content/item");
        _activityItem = new ActivityNoticeItem(itemGo);
        _contentGo = GetGameObject("content");
        _contentRT = _contentGo.GetComponent<RectTransform>();
        
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfCreated);
        EventManager.Regist(EventEnum.OnMainUIStateChange, ListenMainUIStateChange);
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    private void UpdateNextNotice()
    {
        MainuiActivityVo vo = _activityNoticeModel.GetNextActivityNoticeVo();
        _activityItem.SetData(vo);
        // The timer is stopped before any re-arming, so this method leaves at most one pending
        // reschedule.
        _noticeTimer.Stop();
        // When the activity is already in its notice window, no timer is needed, because the
        // item's own one-second timer runs the countdown.
        if (vo != null && !vo.IsInActivityNoticeTime())
        {
            // With a notice time of 1000 and a server time of 940, seconds is 60, and the timer is
            // set with 62.
            int seconds = vo.GetNoticeTime() - Util.GetServerTime();
            _noticeTimer.Set(0, (i) => UpdateNextNotice(), true, seconds + 2);
            _noticeTimer.Start(false);
        }
    }

    private void UpdateDisplay(bool isShow)
    {
        if (_tweenUIPosition == null)
        {
            // The tween component is created once, on first use, and reused afterwards.
            _tweenUIPosition = _contentGo.AddMissingComponent<TweenUIPosition>();
            _tweenUIPosition.duration = 0.3f;
            _tweenUIPosition.method = Tweener.Method.Linear;
        }
        // Resetting before swapping from and to makes each call animate from the opposite
        // position.
        _tweenUIPosition.ResetToBeginning();
        if (isShow)
        {
            _tweenUIPosition.from = _hidePos;
            _tweenUIPosition.to = _showPos;
        }
        else
        {
            _tweenUIPosition.from = _showPos;
            _tweenUIPosition.to = _hidePos;
        }
        _tweenUIPosition.PlayForward();
    }

    private void ListenMainUIStateChange(object obj)
    {
        if (_contentGo == null)
        {
            return;
        }
        if (!SceneControl.IsInBattleScene)
        {//主城并隐藏控件肯定不满足，有控件显示即可
            return;
        }
        Function2IconState state = (Function2IconState)obj;
        // Only these two states move the banner; any other state leaves it where it is.
        if (state == Function2IconState.ShowIconAndHideFight)
        {
            UpdateDisplay(true);
        }
        else if (state == Function2IconState.None)
        {
            UpdateDisplay(false);
        }
    }

    private void ListenSceneChange(object obj)
    {
        if (_contentRT == null)
        {
            return;
        }
        // On scene load the panel snaps without a tween, hidden in battle and shown elsewhere.
        // Reapplying the current main-UI state can then slide it back in during battle.
        _contentRT.anchoredPosition3D = SceneControl.IsInBattleScene ? _hidePos : _showPos;
        UpdateNextNotice();
        ListenMainUIStateChange(GlobalDefine.MainUIState);
    }

    private void ListenSelfCreated(object obj)
    {
        UpdateNextNotice();
    }

    private void ListenMyLevelChanged(object obj)
    {
        UpdateNextNotice();
    }

    private void ListenGuildActivityRedPointChange(object obj)
    {
        UpdateNextNotice();
    }

    private void ListenMasterBudoOver(object obj)
    {
        UpdateNextNotice();
    }

    private void ListenServerDayUpdate(object obj)
    {
        UpdateNextNotice();
    }

    private void ListenNationWarWorldLevelUpdate(object obj)
    {
        UpdateNextNotice();
    }

    private void ListenCommonActivityUpdate(object obj)
    {
        UpdateNextNotice();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.OnGuildActivityRedPointChange, ListenGuildActivityRedPointChange);

        RegistEvent(EventEnum.OnChangeMyLevel, ListenMyLevelChanged);
        RegistEvent(EventEnum.OnServerDayUpdate, ListenServerDayUpdate);
        RegistEvent(EventEnum.OnMasterBudoOver, ListenMasterBudoOver);
        RegistEvent(EventEnum.selfPlayerCreated, ListenSelfCreated);
        RegistEvent(EventEnum.OnNationWarServerWorldLevelUpdate, ListenNationWarWorldLevelUpdate);
        RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateDisplay(true);
        UpdateNextNotice();
    }

    protected override void OnHide()
    {
        base.OnHide();
        UpdateDisplay(false);
        // Stops only the reschedule timer; the item's countdown timer is left running.
        _noticeTimer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _noticeTimer.Dispose();
    }

    /// <summary>
    /// Shows one activity's icon, name and countdown. While _isInNoticeTime is true it counts down
    /// to the opening time; after that it counts down to the end of today's session.
    /// </summary>
    public class ActivityNoticeItem
    {
        private GameObject _go;
        private IconHelper _iconHelper;
        private Text _txtName;
        private Text _txtTime;
        private bool _isInNoticeTime;
        private int _endTime;
        private readonly Timer _timer;
        private MainuiActivityVo _vo;

        public ActivityNoticeItem(GameObject go)
        {
            _go = go;
            Image icon = UGUITools.GetComponent<Image>(_go, "icon");
            _iconHelper = new IconHelper(icon);
            _iconHelper.SetClickEvent(g => HandleBtnClick());
            
            _txtName = UGUITools.GetComponent<Text>(_go, "text");
            _txtTime = UGUITools.GetComponent<Text>(_go, "time");
            
            _timer = new Timer();
            // Ticks once a second and shows the remaining time as minutes and seconds. At zero, a
            // started activity switches the countdown to today's end time; otherwise the timer
            // stops and the item hides.
            _timer.Set(1f, i =>
            {
                int seconds = _endTime - Util.GetServerTime();
                string time = Util.FormatTime(seconds, TimeFormatType.Min_Sec, "{0}:{1}");
                // During the notice phase, a second line of fixed text follows the time.
                _txtTime.text = _isInNoticeTime ? string.Format("{0}\n即将开始", time) : time;
                if (seconds <= 0)
                {
                    if (_vo.IsInActivityTime())
                    {
                        _isInNoticeTime = false;
                        _endTime = _vo.GetEndTimeToday();
                        seconds = _endTime - Util.GetServerTime();
                        _txtTime.text = Util.FormatTime(seconds, TimeFormatType.Min_Sec, "{0}:{1}");
                    }
                    else
                    {
                        _timer.Stop();
                        SetVisible(false);
                    }
                }
            });
        }

        public void SetData(MainuiActivityVo vo)
        {
            _vo = vo;
            // Stopping the timer on null keeps the tick from reading a null _vo.
            if (vo == null)
            {
                _timer.Stop();
                SetVisible(false);
                return;
            }
            bool isInNoticeTime = vo.IsInActivityNoticeTime();
            // Shown only inside the notice window; outside it the item stays hidden and its timer
            // stays stopped.
            SetVisible(isInNoticeTime);
            _timer.Stop();

            if (!isInNoticeTime)
            {
                return;
            }
            // An icon name "a.b" becomes the single path "ui/a_b". A name "a/b" becomes bundle
            // "ui/a" with name "b". Anything else is looked up by its whole name in "ui/guideii".
            string[] strs = _vo.Config.icon.Split('.');
            string _iconDir = "guideii";
            string _iconName = _vo.Config.icon;
            if (strs.Length == 2)
            {
                _iconDir = strs[0];
                _iconName = strs[1];
                _iconHelper.SetIcon("ui/" + _iconDir + "_" + _iconName);
            }
            else
            {
                strs = _vo.Config.icon.Split('/');
                if (strs.Length == 2)
                {
                    _iconHelper.SetIcon("ui/" + strs[0], strs[1]);
                }
                else
                {
                    _iconHelper.SetIcon("ui/" + _iconDir, _iconName);
                }
            }

            _txtName.text = _vo.Config.uiName;
            // The notice window includes the lead time, so not yet being in the activity time
            // means the activity is still in the pre-start period.
            _isInNoticeTime = !vo.IsInActivityTime();
            // Before the start, the countdown targets the next opening time, which already
            // includes the extra 10 seconds; after the start it targets today's end.
            _endTime = _isInNoticeTime ? vo.GetNextOpenTime() : vo.GetEndTimeToday();
            _timer.Start();
        }

        private void HandleBtnClick()
        {
            if (_vo == null)
            {
                return;
            }
            if (_vo.IsInActivityTime())
            {
                // For these three activity IDs, the master budo over request is sent before the
                // activity is joined.
                if (_vo.Config.DailyActivtyID == 58 ||
                    _vo.Config.DailyActivtyID == 67 ||
                    _vo.Config.DailyActivtyID == 62)
                {
                    ModelManager.Get<MasterBudoMsg>().ReqMasterBudoOver();
                }
                ModelManager.Get<DailyActivitesModel>().DoAceptActivity(_vo.Config.DailyActivtyID, Vector3.zero);
            }
            else if (_vo.IsInActivityNoticeTime())
            {
                QuickTips.ShowMsg("活动稍后开启！请做好准备！");
            }
        }

        public void SetVisible(bool visible)
        {
            Util.SetActiveExt(_go, visible);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
