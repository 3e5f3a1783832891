/*
 * Popup panel for gradient-reward dungeons that shows a countdown, a title and kill progress for
 * the snow mountain, desert or lost sky ruin scene, all read from DungeonGradientRewardModel.
 * OnShow registers events, sets the title, loads the total time and starts a one-interval timer.
 * Each tick runs UpdateText, which decrements the time and refreshes the kill info. Kill events
 * refresh the progress, and task/team panel changes slide the panel between its shown and hidden
 * positions. Hiding stops the timer, and Dispose releases it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using BRIBETEC.Base.Utils;
using Object = System.Object;

public class WndDungeonGradientReward : WndBase
{
    Text _killInfo;
    Text _clockCount;
    Text _content;
    Text _title;
    GameObject _tip;

    int _elapseTime;
    Vector3 _oriShowPos;
    Vector3 _oriHidePos;

    /// <summary>
    /// A single Timer is reused across shows; BeginTimer stops it before setting it again.
    /// </summary>
    Timer _timer = new Timer();

    int _totalTime;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.popup;
        wndType = WndType.NoBg;
    }
    

    protected override void InitUI()
    {
        base.InitUI();
        _killInfo = _go.Search<Text>("info1");
        _clockCount = _go.Search<Text>("textTime");
        _content = _go.Search<Text>("info2");
        _tip = _go.Search("tip1");
        _title = _go.Search<Text>("base/title");

        _oriShowPos = this.CachedTramsform.localPosition;
        // The hidden position is 600 units left of the position captured in InitUI, so both slide
        // targets depend on where the panel sat when its UI was built.
        _oriHidePos = CachedTramsform.localPosition - new Vector3(600, 0, 0);
    }

    protected override void OnShow()
    {
        base.OnShow();
        RegistEvents();
        // This runs before _totalTime is loaded below, so the first refresh works on the value
        // left from any earlier show; later ticks use the new total.
        UpdateText();
        
        
        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);

        var model = ModelManager.Get<DungeonGradientRewardModel>();
        if(model == null)
        {
            return;
        }
        _totalTime = model.GetDungeonTime();
        if (model.IsInSnowMoutainScene())
        {
            _title.text = LanguageManager.GetWord(1000574);
        }
        else if (model.IsInDesertScene())
        {
            _title.text = LanguageManager.GetWord(1000575);
        }
        else if(model.IsInLostSkyRuin())
        {
            _title.text = ModelManager.Get<LostSkyRuinModel>().GetLostSkyRuinName();
        }

        BeginTimer();
    }

    private void BeginTimer()
    {
        _timer.Stop();
        _timer.Set(1, t =>
        {
            UpdateText();    
        });
        _timer.Start();
    }

    private void EndTimer()
    {
        _timer.Stop();
        _elapseTime = 0;
    }

    private void UpdateText()
    {
        var model = ModelManager.Get<DungeonGradientRewardModel>();
        if (model == null)
        {
            return;
        }

        // The time is decremented before display, so a total of 90 first shows 89. Once it drops
        // below 0 the timer stops, and the clock keeps its last text.
        _totalTime --;
        if (_totalTime >= 0)
        {
            _clockCount.text = Util.FormatTime(_totalTime, TimeFormatType.Min_Sec);
        }
        else
        {
            EndTimer();    
        }

        UpdateKillInfo();
    }

    private void UpdateKillInfo()
    {
        var model = ModelManager.Get<DungeonGradientRewardModel>();
        if (model == null)
        {
            return;
        }

        if (model.IsInSnowMoutainScene())
        {
            if (!_tip.activeSelf)
                _tip.SetActive(true);
            _tip.GetComponent<Text>().text = LanguageManager.GetWord(520002);
            _content.text = LanguageManager.GetWord(520006);
            int killTarget = (int)ConfigManager.GetConfig<ConfigConstconfig>(370005).ConstValue;
            // The progress text updates only while the dead count is at most the target; past it,
            // the previous text stays.
            if (model.SnowMountMonsterDeadCnt <= killTarget)
                _killInfo.text = model.SnowMountMonsterDeadCnt + "/" + killTarget;
            
        }
        else if(model.IsInDesertScene())
        {
            if (!_tip.activeSelf)
                _tip.SetActive(true);
            _tip.GetComponent<Text>().text = LanguageManager.GetWord(520002);
            _content.text = LanguageManager.GetWord(520001);
            int killTarget = (int)ConfigManager.GetConfig<ConfigConstconfig>(370001).ConstValue;
            if (model.DesertMountMonsterDeadCnt <= killTarget)
                _killInfo.text = model.DesertMountMonsterDeadCnt + "/" + killTarget;
        }
        else if(model.IsInLostSkyRuin())
        {
            // The lost sky ruin has no kill target, so the kill line is cleared and the tip
            // hidden.
            _content.text = ModelManager.Get<LostSkyRuinModel>().GetLostSkyRuinDesc();
            _killInfo.text = "";
            _tip.SetActive(false);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        EndTimer();
    }

    private void RegistEvents()
    {
        RegistEvent(EventEnum.OnIncreaseKillNum, OnUpdateKillInfoHandler);
        RegistEvent(EventEnum.OnGetDungeonLeftTime, OnUpdateTimeInfoHander);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
    }

    private void OnUpdateKillInfoHandler(Object obj)
    {
        UpdateKillInfo();
    }

    private void OnUpdateTimeInfoHander(Object obj)
    {
    }

    private void UpdateDisplay()
    {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        // Tweens over 0.3 with a BackOut curve from the current local position, so a slide
        // interrupted midway continues from wherever the panel is.
        TweenPosition tweenPos = UGUITools.GetTweenPosition(CachedGo, 0.3f);
        tweenPos.method = Tweener.Method.BackOut;  
        tweenPos.from = CachedGo.transform.localPosition;
        tweenPos.to = (state == TaskTeamDisplayState.Hide) ? _oriHidePos : _oriShowPos;
        tweenPos.ResetToBeginning();
        tweenPos.enabled = true;
    }
    
    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        UpdateDisplay();
    }

    public override void Dispose()
    {
        base.Dispose();
        _timer.Dispose();
    }
}
