/*
 * Guild bonfire side panel. It shows a countdown split into a firewood phase and an answer phase,
 * the player's firewood count and cost, the guild's exp, and a progress bar toward the next
 * bonfire stage from the experience config table. OnShow requests firewood data, derives both
 * phases from today's bonfire start and end times in server time, and starts a timer that counts
 * down locally. Model events redraw the counts, and the panel slides aside or back when the task
 * and team panel changes display state. The timer is dropped on hide and dispose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine.UI;
using game_common;

public class WndGuildBonfire : WndBase
{
    private List<PanelBase> _panelList;
    private GuildModel _guildModel;
    private Text _txtTime;
    private Text _txtExp;
    private Text _txtExpAddition;
    private Text _txtTip;
    private Vector3 _oriShowPos;
    private Vector3 _oriHidePos;
    private GameObject _goAddFire;
    private GameObject _goAnswer;
    private Text _textState;
    private Text _textTime;
    private Text _textFireLv;
    private Text _textFireCost;
    private Text _textFireCount;
    private Image _imgBarFg;

    private Button _btnAddFire;
    private Button _btnAnswer;

    /// <summary>
    /// -1 means no timer is registered.
    /// </summary>
    private int _timerId = -1;
    /// <summary>
    /// 在请求时间后，需要答题
    /// </summary>
    private int _answerTime = 600;
    /// <summary>
    /// Time left until the end time, on the seconds-of-day scale computed in OnShow.
    /// </summary>
    private int _leftCount;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _guildModel = ModelManager.Get<GuildModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtTime = UnityUtils.Search<Text>(_go, "info1");
        _txtExp = UnityUtils.Search<Text>(_go, "info2");
        _txtExpAddition = UnityUtils.Search<Text>(_go, "info3");
        _txtTip = UnityUtils.Search<Text>(_go, "info4");

        _goAddFire = this.GetGameObject("GoAddFire");
        _goAnswer = this.GetGameObject("GoAnswer");
        _textState = this.GetComponent<Text>("textState");
        _textTime = this.GetComponent<Text>("textTime");
        _textFireLv = this.GetComponent<Text>("GoAddFire/imgAddBarBg/textAddBarLv");
        _imgBarFg = this.GetComponent<Image>("GoAddFire/imgAddBarBg/imgAddBarFg");
        _textFireCost = this.GetComponent<Text>("GoAddFire/textAddTimesTip");
        _textFireCount = this.GetComponent<Text>("GoAddFire/textAddTimes");

        _btnAddFire = this.GetComponent<Button>("GoAddFire/BtnAdd");
        _btnAddFire.onClick.AddListener(OnClickAddFire);

        _btnAnswer = this.GetComponent<Button>("GoAnswer/BtnAdd");
        _btnAnswer.onClick.AddListener(OnClickAnswer);

        this.GetComponent<Text>("GoAddFire/textAddTip").text = LanguageManager.GetWord(200002);
        this.GetComponent<Text>("GoAnswer/textAnswerTip").text = LanguageManager.GetWord(200003);
        
        _oriShowPos = CachedTramsform.localPosition;
        // The hidden position is 600 units left of where the panel starts.
        _oriHidePos = CachedTramsform.localPosition - new Vector3(600, 0, 0);
    }

    private void OnClickAddFire()
    {
        // With fewer than two own additions the request goes out directly. From then on, a
        // purchase confirmation showing the price from constant config 60803 comes first.
        if (_guildModel.BonfireHelper.selfCount < 2)
        {
            _guildModel.MsgRequestAddFireWood();
            return;
        }
        string wndName = "GuildBonfireBuy";
        string dec = string.Format(LanguageManager.GetWord(200005), ConfigManager.GetConfig<ConfigConstconfig>(60803).ConstValue);
        WndCommonBuyConfirm.Confirm(wndName, dec, () =>
        {
            _guildModel.MsgRequestAddFireWood();
        }, null, null);
    }

    private void OnClickAnswer()
    {
        // Answers are given in chat, so this opens the chat window on the Famliy channel.
        ViewManager.Get<WndChat>().Show((int)ChatChannelType.Famliy, "");
    }

    private void UpdateGuildBonfireInfo()
    {
        GuildBonfireHelper bonfireHelper = _guildModel.BonfireHelper;
        _txtExp.text = bonfireHelper.Exp.ToString();
        UpdateFireCount();
    }

    private void UpdateTimer()
    {
        // Any running timer is removed first so two timers never decrement _leftCount together.
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
        }
        _timerId = TimerManager.Regist(1, (index) =>
        {
            _leftCount--;
            UpdateTimeView();
        }, _leftCount);
    }

    private void UpdateTimeView()
    {
        // While more than _answerTime remains, the firewood phase shows the time until answering
        // begins. After that, the answer phase shows the time to the end.
        if (_leftCount > _answerTime)
        {
            _goAddFire.SetActive(true);
            _goAnswer.SetActive(false);
            _textState.text = LanguageManager.GetWord(1000944);
            _textTime.text = Util.FormatTime(_leftCount - _answerTime, TimeFormatType.Min_Sec, "{0}:{1}");
        }
        else
        {
            _goAddFire.SetActive(false);
            _goAnswer.SetActive(true);
            _textState.text = LanguageManager.GetWord(1000945);
            _textTime.text = Util.FormatTime(_leftCount, TimeFormatType.Min_Sec, "{0}:{1}");
        }
    }

    /// <summary>
    /// 更新篝火信息
    /// </summary>
    private void UpdateFireCount()
    {
        GuildBonfireHelper bonfireHelper = _guildModel.BonfireHelper;
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigBonfireexperience>();
        float totalTime = 90;
        int stage = 0;
        int id = 0;
        int addition = 0;
        // Configs are scanned in table order for the first time threshold above the guild's count.
        // With thresholds 90, 180 and 300 on IDs 1, 2 and 3 and a count of 120, the target is 180
        // on ID 2, stage and addition come from ID 1, and the bar fills to 120 / 180 ≈ 0.67.
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigBonfireexperience config = configs[i] as ConfigBonfireexperience;
            int t = config.time;
            if (bonfireHelper.guildCount < t)
            {
                totalTime = t;
                id = config.ID;
                addition = config.addition;
                break;
            }
        }
        // No threshold above the count means the last stage is reached, so its own values are used
        // and fill is at least 1.
        if (id == 0)
        {
            id = configs.Count;
            ConfigBonfireexperience config = configs[id - 1] as ConfigBonfireexperience;
            stage = config.stage;
            totalTime = config.time;
            id = config.ID;
            addition = config.addition;
        }
        else
        {
            // If no config has ID id - 1, stage stays 0 and the target entry's addition is shown.
            ConfigBonfireexperience config = ConfigManager.GetConfig<ConfigBonfireexperience>(id - 1);
            if (config != null)
            {
                stage = config.stage;
                addition = config.addition;
            }
        }
        // totalTime is a float, so this is not integer division.
        float fill = bonfireHelper.guildCount / totalTime;
        _imgBarFg.fillAmount = fill;
        int fireNeedCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(60801).ConstValue;
        int timeCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(60802).ConstValue;
        _txtExpAddition.text = string.Format(LanguageManager.GetWord(1000946), stage, addition);
        _textFireLv.text = string.Format(LanguageManager.GetWord(200004), stage, bonfireHelper.guildCount, totalTime);
        // The displayed limit is the sum of constant entries 60801 and 60802.
        _textFireCount.text = string.Format(LanguageManager.GetWord(200008), bonfireHelper.selfCount, (fireNeedCount + timeCount));
        // Below the 60801 count the cost line shows one fixed text; otherwise it shows the price
        // from 60803.
        if (bonfireHelper.selfCount < fireNeedCount)
        {
            _textFireCost.text = LanguageManager.GetWord(200006);
        }
        else
        {
            _textFireCost.text = string.Format(LanguageManager.GetWord(200007), ConfigManager.GetConfig<ConfigConstconfig>(60803).ConstValue);
        }
    }

    private void UpdateDisplay()
    {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        // A 0.3 second BackOut tween from the current position, so a change during a slide
        // continues from where the panel is.
        TweenPosition tweenPosition = UGUITools.GetTweenPosition(CachedGo, 0.3f);
        tweenPosition.method = Tweener.Method.BackOut;
        tweenPosition.from = CachedGo.transform.localPosition;
        tweenPosition.to = state == TaskTeamDisplayState.Hide ? _oriHidePos : _oriShowPos;
        // ResetToBeginning before enabling restarts the tween from its new from point.
        tweenPosition.ResetToBeginning();
        tweenPosition.enabled = true;
    }

    #region Event

    private void ListenGuildBonfireInfoUpdate(object obj)
    {
        UpdateGuildBonfireInfo();
    }

    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        UpdateDisplay();
    }

    private void ListenGuildBonfireLvUpdate(object obj)
    {
        UpdateFireCount();
    }

    #endregion

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGuildBonfireInfoUpdate, ListenGuildBonfireInfoUpdate);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
        RegistEvent(EventEnum.OnGuildBonfireLvUpdate, ListenGuildBonfireLvUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        _guildModel.MsgRequestGetFireWood();
        int startTime = _guildModel.GetGuildBonfireStartTimeToday();
        int endTime = _guildModel.GetGuildBonfireEndTimeToday();

        DateTime now = Util.GetServerDataTime();
        int curTime = now.Hour * 3600 + now.Minute * 60 + now.Second;
        // Example: with start 72000, end 73800, config 60804 at 600 and current time 72300,
        // _leftCount is 1500 and _answerTime is 1200. That leaves 300 seconds of firewood phase,
        // then 1200 seconds of answering.
        _leftCount = endTime - curTime;
        _answerTime = endTime - startTime - (int) ConfigManager.GetConfig<ConfigConstconfig>(60804).ConstValue;

        UpdateTimeView();
        UpdateTimer();
        UpdateGuildBonfireInfo();
        UpdateFireCount();
        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Stopping the timer halts the local countdown while hidden; OnShow recomputes it from
        // server time.
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
        }
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
        }
    }
}
