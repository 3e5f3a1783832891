/*
 * Runs the in-wedding function panel: four buttons (invite list, fireworks, screen messages,
 * candy) and an info box showing remaining wedding time, candy countdown, candy count and
 * experience. Events from the marriage model and the task/team panel trigger refreshes. UpdateView
 * reads MarryModel.marrigeInfoData, rewrites the texts and restarts three timers. Two timers with
 * interval 1 count leftTime and candyTime down by writing the decremented values back into that
 * shared data object. The third asks the model for wedding info at a configured interval. Hiding
 * the window unregisters all three timers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using td;
using game_common.net_msg;

public class MarrigeInfoData
{
    /// <summary>
    /// Counted down by one on each tick of the interval-1 timer in InitTimer and formatted as
    /// minutes and seconds.
    /// </summary>
    public int leftTime;
    public int candyNum;				//糖果数量
    /// <summary>
    /// Counted down by the candy timer the same way as leftTime, and shown as a raw number after a
    /// prefix word.
    /// </summary>
    public int candyTime;
    public int exp;
    /// <summary>
    /// UpdateFireCount subtracts this from the configured weddingInitiativeFireworksNum to show how
    /// many fireworks are left.
    /// </summary>
    public int fireNum;              //主动放烟花的次数
}

public class WndMarrigeFunctionIcon : WndBase
{

    /// <summary>
    /// Handlers are registered here once and stay registered while the window is hidden, so most of
    /// them first check IsVisible and CachedGo before touching UI objects.
    /// </summary>
    public override void Init()
    {
        base._uiLayerConfig = UIConfig.UILayer.mainui;
        EventManager.Regist(EventEnum.ReceiveWeddingEndTime, ReceiveWeddingEndTime);
        EventManager.Regist(EventEnum.OnTaskTeamDisplayStateUpdate, ReceiveTaskTeamViewShow);
        EventManager.Regist(EventEnum.MarrigeInfoReceive, OnMarrigeInfoReceive);
        EventManager.Regist(EventEnum.MarrigeFireReceive, OnMarrigeFireReceive);
        EventManager.Regist(EventEnum.MarrigeGetSugarReceive, OnMarrigeGetSugarReceive);
    }

    #region UI
    Text _txt_time;
    Text _textFireNum;
    GameObject _goInfo;
    Text _marrigeTime;
    Text _sugarTime;
    Text _sugarNum;
    Text _expNum;
    /// <summary>
    /// The info box starts hidden; UpdateInfoData shows it, and task/team display events toggle it.
    /// </summary>
    protected override void InitUI()
    {
        _txt_time = GetComponent<Text>("Invite/Text");
        _textFireNum = GetComponent<Text>("Fire/TextFireNum");
        UIButton.Get(GetGameObject("Invite"))._onClick= ClickInvite;
        UIButton.Get(GetGameObject("Fire"))._onClick= ClickMarrigeFire;
        UIButton.Get(GetGameObject("ScreenTalk"))._onClick = ClickMarrigeScreenTalk;
        UIButton.Get(GetGameObject("Sugar"))._onClick= ClickMarrigeSugar;

        _goInfo = GetGameObject("GoInfo");
        _goInfo.SetActive(false);
        _marrigeTime = GetComponent<Text>("GoInfo/TextTime");
        _sugarTime = GetComponent<Text>("GoInfo/SugarTime");
        _sugarNum = GetComponent<Text>("GoInfo/SugarNum");
        _expNum = GetComponent<Text>("GoInfo/TextExpGet");
    }

    void ClickInvite(GameObject go)
    {
        ModelManager.Get<MarryModel>().MsgRequestWeddingInviteList();
    }

    void ClickMarrigeFire(GameObject go)
    {
        // The weddingFireworksConsume ConstList is read as "itemId,count"; it needs at least two
        // entries or the index reads below throw.
        ConfigConstconfig constData = ConfigManager.GetConfig<ConfigConstconfig>((int)td.ConstconfigTypes.weddingFireworksConsume);
        if (constData != null)
        {
            // For example, a ConstList of "1001,5" gives itemId 1001 and count 5; the item's name
            // and the count fill confirm word 103025.
            List<int> list = StringUtil.FormatStr2IntList(constData.ConstList, ',');
            int itemId = list[0];
            int count = list[1];
            ConfigItemmoney itemConfig = ConfigManager.GetConfig<ConfigItemmoney>(itemId);
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(103025),itemConfig.ItemName,list[1]),()=> {

                // The fireworks request is sent only when the player confirms the dialog.
                ModelManager.Get<MarryModel>().MsgRequestWeddingFireWorks();
            }, null,0,0);
        }
        else
        {
            Log.LogError("ConstConfig表不存在ID为：" + (int)td.ConstconfigTypes.weddingFireworksConsume + "的数据");
        }
    }

    void ClickMarrigeScreenTalk(GameObject go)
    {
        ViewManager.Get<WndMarrigeScreenTalkInput>().IsVisible = true;
    }

    void ClickMarrigeSugar(GameObject go)
    {
        // Same flow as fireworks, but the item comes from weddingWineReward, the text from word
        // 103024, and the confirmed request is the candy request.
        ConfigConstconfig constData = ConfigManager.GetConfig<ConfigConstconfig>((int)td.ConstconfigTypes.weddingWineReward);
        if (constData != null)
        {
            List<int> list = StringUtil.FormatStr2IntList(constData.ConstList, ',');
            int itemId = list[0];
            int count = list[1];
            ConfigItemmoney itemConfig = ConfigManager.GetConfig<ConfigItemmoney>(itemId);
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(103024), itemConfig.ItemName, count), () =>
            {
                ModelManager.Get<MarryModel>().MsgSendCandyRequest();
            }, null, 0, 0);
        }
        else
        {
            Log.LogError("ConstConfig表不存在ID为：" + (int)td.ConstconfigTypes.weddingWineReward + "的数据");
        }
    }
    #endregion
    /// <summary>
    /// Timer ids; -1 means not registered. RemoveTimer and the self-unregistering timer callbacks
    /// rely on this value.
    /// </summary>
    int _timerId = -1;
    int _timerGetInfo = -1;
    int _timerSugar = -1;
    protected override void OnShow()
    {
        UpdateView();
    }
    void ReceiveWeddingEndTime(object obj)
    {
        UpdateView();
    }

    /// <summary>
    /// The texts are drawn from the stored values first, then RemoveTimer runs before InitTimer so
    /// repeated refreshes never stack duplicate timers.
    /// </summary>
    void UpdateView()
    {
        if (!IsVisible || (CachedGo == null))
            return;
        _marrigeTime.text = string.Format(LanguageManager.GetWord(1001347), Util.FormatTime(ModelManager.Get<MarryModel>().marrigeInfoData.leftTime, TimeFormatType.Min_Sec, "{0}:{1}"));
        _expNum.text = LanguageManager.GetWord(1001348)+ ModelManager.Get<MarryModel>().marrigeInfoData.exp;
        UpdateFireCount();
        UpdateSugarNum();
        RemoveTimer();
        InitTimer();
    }

    void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
        if (_timerGetInfo != -1)
        {
            TimerManager.UnRegist(_timerGetInfo);
            _timerGetInfo = -1;
        }
        if (_timerSugar != -1)
        {
            TimerManager.UnRegist(_timerSugar);
            _timerSugar = -1;
        }
    }

    void InitTimer()
    {
        // Each tick decrements the stored leftTime and writes it back, even when it turns
        // negative. For example, with leftTime 2 the ticks show 1, then 0; the third tick leaves
        // -1 in the model and the timer unregisters itself.
        _timerId = TimerManager.Regist(1, (id) =>
        {
            int leftTime = ModelManager.Get<MarryModel>().marrigeInfoData.leftTime;
            leftTime--;
            if (leftTime >= 0) {
                _marrigeTime.text = string.Format(LanguageManager.GetWord(1001347), Util.FormatTime(leftTime, TimeFormatType.Min_Sec, "{0}:{1}"));
            }
            else
            {
                TimerManager.UnRegist(_timerId);
                _timerId = -1;
            }
            ModelManager.Get<MarryModel>().marrigeInfoData.leftTime = leftTime;
        }, int.MaxValue);

        // Fires at the weddingInfoReqInterval ConstValue, cast to int, and only asks the model to
        // request wedding info; it changes no UI.
        _timerGetInfo = TimerManager.Regist((int)ConfigManager.GetConfig<ConfigConstconfig>((int)td.ConstconfigTypes.weddingInfoReqInterval).ConstValue, (id) =>
        {
            ModelManager.Get<MarryModel>().MsgRequestWeddingInfo();
        }, int.MaxValue);

        // Same countdown pattern as the wedding timer, applied to candyTime; this timer also stops
        // itself once the value drops below 0.
        _timerSugar = TimerManager.Regist(1, (id) =>
        {
            int candyTime = ModelManager.Get<MarryModel>().marrigeInfoData.candyTime;
            candyTime--;
            if (candyTime >= 0)
            {
                _sugarTime.text = LanguageManager.GetWord(1001349) + candyTime;
            }
            else
            {
                TimerManager.UnRegist(_timerSugar);
                _timerSugar = -1;
            }
            ModelManager.Get<MarryModel>().marrigeInfoData.candyTime = candyTime;
        }, int.MaxValue);
    }

    /// <summary>
    /// The countdowns pause while the window is hidden; the next OnShow redraws the texts from the
    /// stored values and starts fresh timers.
    /// </summary>
    protected override void OnHide()
    {
        RemoveTimer();
    }

    public void UpdateInfoData()
    {
        ShowInfoView();
    }

    void ShowInfoView()
    {
        _goInfo.SetActive(true);
    }

    /// <summary>
    /// The info box is hidden while the task/team panel is displayed and shown otherwise; obj must
    /// be a boxed TaskTeamDisplayState for the cast to work.
    /// </summary>
    void ReceiveTaskTeamViewShow(object obj)
    {
        if (!IsVisible || (CachedGo == null))
            return;
        bool showInfoTeamView = (TaskTeamDisplayState)obj == TaskTeamDisplayState.Display;
        _goInfo.SetActive(!showInfoTeamView);
    }

    void OnMarrigeInfoReceive(object obj)
    {
        UpdateView();
    }

    void OnMarrigeFireReceive(object obj)
    {
        if (!IsVisible || (CachedGo == null))
            return;
        UpdateFireCount();
    }

    void OnMarrigeGetSugarReceive(object obj)
    {
        if (!IsVisible || (CachedGo == null))
            return;
        UpdateSugarNum();
    }

    void UpdateSugarNum()
    {
        // Fills word 1001350 with the current candy count and the configured
        // uweddingWineRewardLimit.
        _sugarNum.text = string.Format(LanguageManager.GetWord(1001350),ModelManager.Get<MarryModel>().marrigeInfoData.candyNum, ConfigManager.GetConfig<ConfigConstconfig>((int)ConstconfigTypes.uweddingWineRewardLimit).ConstValue);
    }

    void UpdateFireCount()
    {
        // For example, with 3 configured fireworks and fireNum 1, the label reads "2".
        _textFireNum.text = (ConfigManager.GetConfig<ConfigConstconfig>((int)ConstconfigTypes.weddingInitiativeFireworksNum).ConstValue - ModelManager.Get<MarryModel>().marrigeInfoData.fireNum).ToString();
    }
}
