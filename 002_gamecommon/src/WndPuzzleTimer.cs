/*
 * Shows a countdown window for the ready step. On each show, the remaining time is read from
 * RestModel's current question info and a timer decrements and redraws it; hiding stops the timer.
 * The window shows itself when the task-and-team panel is hidden during the ready step, and on
 * hide it reopens that panel if still in that step.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndPuzzleTimer : WndBase {

    private Text textRuleDesc;
    private Text textTimer;

    private Text timerLabel;
    private int leftTime;
    private int timerCount;
    private int _timerId;
    private RestModel _restModel;

    public override void Init()
    {
        base.Init();
        _restModel = ModelManager.Get<RestModel>();
        EventManager.Regist(EventEnum.OnTaskTeamDisplayStateUpdate, OnTaskTeamDisplayStateUpdate);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    protected override void InitUI()
    {
        base.InitUI();

        GameObject btnClose = this.GetGameObject("closeBtn");
        UIButton.Get(btnClose)._onClick = OnBtnClickHandler;

        textRuleDesc = this.GetComponent<Text>("content/ruleDesc");
        textRuleDesc.text = LanguageManager.GetWord(500003);
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(60602);
        // Reads the model's count directly, so current question info must exist when the UI is
        // built; OnShow reads it again before starting the timer.
        timerCount = _restModel.curDoubleRestQuestionInfo.leftCountTime;
        leftTime = timerCount;
        timerLabel = this.GetComponent<Text>("timerLabel");
        // The config value is divided by 60 with integer division, so both 300 and 330 show as 5.
        timerLabel.text = string.Format(LanguageManager.GetWord(1001828), (int)cfg.ConstValue/60);
        textTimer = this.GetComponent<Text>("timer/timerBg/timerText");

        UpdateTimerText(timerCount);
    }

    private void OnBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    private int StartTimer(int timerCount)
    {
        int timerID = TimerManager.Regist(1, TimeOutCallBack, timerCount);
        return timerID;
    }

    private void TimeOutCallBack(int timerID)
    {
        // Decrements before drawing, so each tick shows one less than the previous label.
        UpdateTimerText(--leftTime);
    }

    private void UpdateTimerText(int currentTime)
    {
        // Draws the leftTime field, so 125 becomes 00:02:05; the first field is always 00.
        textTimer.text = string.Format("00:{0:D2}:{1:D2}", leftTime / 60, leftTime % 60);
    }

    void OnTaskTeamDisplayStateUpdate(object obj)
    {
        TaskTeamDisplayState state = (TaskTeamDisplayState)obj;
        if(state == TaskTeamDisplayState.Hide && _restModel.doubleRestState == DoubleRestState.ReadyStep)
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        timerCount = _restModel.curDoubleRestQuestionInfo.leftCountTime;
        leftTime = timerCount;
        _timerId = StartTimer(timerCount);
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
        if(_restModel.doubleRestState == DoubleRestState.ReadyStep)
        {
            UIManager.Instance.GetWndIntance<WndTaskTeam>().OpenTaskAndTeamPanel();
        }
        
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
    }
}
