/*
 * Popup countdown tip for a dungeon run: it shows the reward text with the time left for the
 * current star and lights one of four star icons. A repeating timer counts seconds in _elapseTime,
 * which is added to the model's LeftTime on each refresh; a new time event restarts the count. One
 * second after OnShow it calls HideTaskAndTeamPanel on the task window and slides itself left.
 * Only after that slide ends does it follow task-panel display changes, moving further off when
 * the panel is hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndDungeonStarTip : WndBase
{
    private int _timerId = -1;
    private Text _content;
    private List<GameObject> starList;
    private GameObject _from;
    private GameObject _to;
    private int _elapseTime;
    private Vector3 _oriShowPos;
    private Vector3 _oriHidePos;
    private Vector3 _toPos;
    private bool _tweenLeftFinished;
    private int totalTime;
    private Timer _timer = new Timer();
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.popup;
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        starList = new List<GameObject>();
        _content = _go.Search<Text>("from/content");
        // Expects exactly four star children named 0 to 3 under from/stars.
        for (int i = 0; i < 4; i++)
        {
            GameObject star = _go.Search(string.Format("from/stars/{0}", i));
            starList.Add(star);
        }
        _from = _go.Search("from");
        _to = _go.Search("to");

        _oriShowPos = CachedTramsform.localPosition;
        // Both positions are offsets from the shown position: e.g. a shown x of 0 gives a
        // slid-left x of -540 and a hidden x of -1140.
        _toPos = CachedTramsform.localPosition - new Vector3(540, 0, 0);
        _oriHidePos = _toPos - new Vector3(600, 0, 0);
    }

    private void RegistEvents()
    {
        RegistEvent(EventEnum.OnGetDungeonLeftTime, OnUpdateTimeInfoHander);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
        RegistEvent(EventEnum.OnPassSoulTower, OnPassSoulTowerHandler);
    }

    private void OnPassSoulTowerHandler(object obj)
    {
        EndTimer();
    }

    private void OnUpdateTimeInfoHander(object obj)
    {
        // Restarting clears the elapsed count, because the model now carries a fresh time.
        EndTimer();
        BeginTimer();
        UpdateText();
    }

    private void UpdateText()
    {
        DungeonGradientRewardModel dgrm = ModelManager.Get<DungeonGradientRewardModel>();
        if (dgrm == null)
        {
            return;
        }
        // The model's time plus the seconds counted locally since the last restart.
        int time = dgrm.LeftTime + _elapseTime;
        int leftTime = 0;
        ConfigDungeonreward reward = null;
        /**get Time and reward*/
        if (dgrm.IsInSoulTower())
        {
            IronSmithSoulTowerModel iom = ModelManager.Get<IronSmithSoulTowerModel>();
            if (iom == null) { return; }
            int dungeonid = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
            List<int> timesList = iom.GetStarListByDungeonId(dungeonid);
            if (timesList == null) { return; }
            int star_ = 0;
            int starTime = 0; //soul tower由大到小
            // Takes the first threshold in list order that time does not exceed and gives star 3 -
            // i. E.g. [60, 120, 180] with time 90 stops at i = 1: star 2, starTime 120, leftTime
            // 30. If time exceeds every threshold, star and starTime stay 0 and leftTime goes
            // negative.
            for (int i = 0; i < timesList.Count; i++)
            {
                if (time <= timesList[i])
                {
                    star_ = 3 - i;
                    starTime = timesList[i];
                    break;
                }
            }
            reward = dgrm.GetRecordByTypeAndStar(30, star_);
            if (reward == null) { return; }
            leftTime = starTime - time;
        }
        else
        {
            reward = dgrm.GetRecordByTime(time);
            if (reward == null) { return; }
            leftTime = reward.costtime - time;
        }
        if (reward == null) { return; }
        // A negative remainder stops the counting, but the star icon below is still updated.
        if (leftTime >= 0)
        {
            _content.text = string.Format(reward.Descript, Util.FormatTime(leftTime, TimeFormatType.Min_Sec, "{0}:{1}"));
        }
        else
        {
            EndTimer();
        }
        ShowStar(reward.star);
    }

    private void ShowStar(int star)
    {
        // An out-of-range star leaves the icons as they are; otherwise only the icon at that index
        // is shown.
        if (star < 0 || star >= starList.Count)
        {
            return;
        }
        for (int i = 0; i < starList.Count; i++)
        {
            if (i == star)
            {
                starList[i].SetActive(true);
            }
            else
            {
                starList[i].SetActive(false);
            }
        }
    }

    private void TweenPositionToLeft()
    {
        // TweenPositionFinished is passed as the finish callback; it sets the flag that
        // SetTweenPosition checks.
        var tween = CachedGo.GetTweenPosition(1, TweenPositionFinished);
        tween.method = Tweener.Method.BackOut;
        tween.from = _oriShowPos;
        tween.to = _toPos;
        tween.ResetToBeginning();
        tween.enabled = true;
    }

    private void TweenPositionFinished()
    {
        _tweenLeftFinished = true;
    }

    private void UpdateDisplay()
    {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        // Display changes are ignored until the initial slide left has finished.
        if (!_tweenLeftFinished)
        {
            return;
        }
        var tween = CachedGo.GetTweenPosition(0.3f, null);
        tween.method = Tweener.Method.BackOut;
        tween.from = _toPos;
        // Always starts from the slid-left position, and stays there unless the panel state is
        // Hide.
        tween.to = state == TaskTeamDisplayState.Hide ? _oriHidePos : _toPos;
        tween.ResetToBeginning();
        tween.enabled = true;
    }

    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        UpdateDisplay();
    }

    private void BeginTimer()
    {
        // The single timer is stopped before being set again. Each tick adds one second to the
        // count and refreshes the text.
        _timer.Stop();
        _timer.Set(1, t =>
        {
            _elapseTime++;
            UpdateText();
        }, true);
        _timer.Start();
    }

    private void EndTimer()
    {
        _timer.Stop();
        // Resetting the count makes the next UpdateText use the model's LeftTime alone.
        _elapseTime = 0;
    }

    protected override void OnShow()
    {
        base.OnShow();
        RegistEvents();
        // The id of the delayed action is kept so OnHide can cancel it if the window closes first.
        _timerId = TimerManager.SetTimeOut(1f, t =>
        {
            ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);
            TweenPositionToLeft();
        });
        BeginTimer();
        UpdateText();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Cancels the pending delayed action, stops counting, and puts the window back at its
        // shown position with the slide flag cleared, so the next OnShow starts from the same
        // state.
        TimerManager.RemoveTimer(_timerId);
        _timerId = -1;
        EndTimer();
        _tweenLeftFinished = false;
        CachedTramsform.localPosition = _oriShowPos;
    }

    public override void Dispose()
    {
        base.Dispose();
        // Releases the window's own repeating timer after base disposal.
        _timer.Dispose();
    }
}
