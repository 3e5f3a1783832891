/*
 * Drives the four-tab elite race data window: matchups, guild ranking, team ranking and
 * team-leader setup. Each tab button switches the visible panel through SwtichTab and sends the
 * matching request on GuildEliteBattleModel. The replies come back as EventManager events and are
 * handed to that tab's grid object. On the matchup tab, a number picker is stepped by arrows or
 * typed on WndNumKeyboard; the buyNum property clamps it, and it is sent as the argument of
 * RequestEliteRaceTeamMatch. A fight-info broadcast seeds a once-per-second countdown like the
 * status bar's, shown in canSendTxt.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Collections.Generic;

using game_common.net_msg;
using UnityEngine.Events;

public class WndGuildEliteBattleData : WndBase
{
    /// <summary>
    /// Panel titles indexed by tab number, built when the window object is created; their order
    /// must match tabBtnList and titleList.
    /// </summary>
    string[] titleNameList = new string[]
    {
        LanguageManager.GetWord(1001085),LanguageManager.GetWord(1001086),
         LanguageManager.GetWord(1001087), LanguageManager.GetWord(1001088)
    };
    //toggle
    private Toggle btnVs;
    private Toggle btnGuild;
    private Toggle btnTeam;
    private Toggle btnSetTeam;
    private Toggle btnAuto;

    private GuildVsGrid Rankvs;
    private GuildTopGuildGrid Rankguild;
    private GuildTopTeamGrid Rankteam;
    private GuildSetTeamGrid Rankleader;
    /// <summary>
    /// Parallel lists filled in InitUI with one entry per tab, from 0 for matchups to 3 for leader
    /// setup; SwtichTab relies on both having the same length.
    /// </summary>
    private List<GameObject> titleList;
    private List<Toggle> tabBtnList;

    private Button _closeBtn;

    GameObject goLast;
    GameObject goNext;


    Text _numTxt;
    Text panelName;
    Text canSendTxt;
    String strReady = "";
    String strFight = "";
    String strNone = "";
    GuildEliteState eliteState;
    int remieTime = 100;
    float hasPassTime = 0f;
    /// <summary>
    /// Latest fight count from the broadcast and the upper bound for buyNum; it is not reset on
    /// hide, so reopening uses the last known value.
    /// </summary>
    int fightCount;

    /// <summary>
    /// Tab to open on the next show; only the value 3 changes what OnShow does.
    /// </summary>
    int curTab = 0;
    /// <summary>
    /// Raw digits typed since the keyboard opened, kept unclamped so each new digit extends the
    /// typed number.
    /// </summary>
    int clickNum = 0;
    /// <summary>
    /// Value last sent with a match request; it is restored when the keyboard is dismissed.
    /// </summary>
    int _lastNum = 0;
    int _buyNum = 0;

    public override void Init()
	{
		_disposeOnSceneDispose = true;
		base.Init();
	}
	
	protected override void InitUI()
	{
		base.InitUI();
        strReady = LanguageManager.GetWord(25402);
        strFight = LanguageManager.GetWord(25403);
        strNone = LanguageManager.GetWord(25404);

        titleList = new List<GameObject>();
        tabBtnList = new List<Toggle>();
        _closeBtn = GetComponent<Button>("bgs/closeBtn");
        panelName = GetComponent<Text>("panelName");
        canSendTxt = GetComponent<Text>("canSendTxt");
        canSendTxt.text = string.Empty;
        btnVs = GetComponent<Toggle>("tabBtns/btn1");
        btnGuild = GetComponent<Toggle>("tabBtns/btn2");
        btnTeam = GetComponent<Toggle>("tabBtns/btn3");
        btnSetTeam = GetComponent<Toggle>("tabBtns/btn4");
        btnAuto = GetComponent<Toggle>("txts1/btnAuto");

        tabBtnList.Add(btnVs);
        tabBtnList.Add(btnGuild);
        tabBtnList.Add(btnTeam);
        tabBtnList.Add(btnSetTeam);

        titleList.Add(GetGameObject("txts1"));
        titleList.Add(GetGameObject("txts2"));
        titleList.Add(GetGameObject("txts3"));
        titleList.Add(GetGameObject("txts4"));

        goLast = GetGameObject("txts1/bg1/lastBtn");
        goNext = GetGameObject("txts1/bg1/nextBtn");
        _numTxt = GetComponent<Text>("txts1/bg1/numTxt");

        UIEventListener.Get(_numTxt.gameObject)._onClick = OnNumTxtClick;
        UIEventListener.Get(goLast)._onClick = OnLastClick;
        UIEventListener.Get(goNext)._onClick = OnNextClick;

        _closeBtn.onClick.AddListener(OnCloseClick);
        UIEventListener.Get(btnVs.gameObject)._onClick = OnShowVsRank;
        UIEventListener.Get(btnGuild.gameObject)._onClick = OnShowGuildRank;
        UIEventListener.Get(btnTeam.gameObject)._onClick = OnShowTeamRank;
        UIEventListener.Get(btnSetTeam.gameObject)._onClick = OnShowSetTeam;
        UIEventListener.Get(btnAuto.gameObject)._onClick = OnAutoOpen;

        // Each grid wraps one panel's list, and the event handlers below feed them.
        Rankvs = new GuildVsGrid(GetGameObject("txts1/content/grid1"));
        Rankguild = new GuildTopGuildGrid(GetGameObject("txts2/content/grid1"));
        Rankteam = new GuildTopTeamGrid(GetGameObject("txts3/content/grid1"));
        Rankleader = new GuildSetTeamGrid(GetGameObject("txts4/content/grid1"));
	
        // Registered once for the window's lifetime and removed in Dispose.
        RegEvent();
	}



    void RegEvent()
    {
        EventManager.Regist(EventEnum.OnSetTeamLeader, OnSetTeamLeaderHander);
        EventManager.Regist(EventEnum.OnGuildEliteTeamRank, OnGuildEliteTeamRankHander);
        EventManager.Regist(EventEnum.OnGuildEliteVS, OnGuildEliteVSHander);
        EventManager.Regist(EventEnum.OnGuildEliteMsg, OnGuildEliteMsgHander);
    }


    void UnRegEvent()
    {
        EventManager.UnRegist(EventEnum.OnSetTeamLeader, OnSetTeamLeaderHander);
        EventManager.UnRegist(EventEnum.OnGuildEliteTeamRank, OnGuildEliteTeamRankHander);
        EventManager.UnRegist(EventEnum.OnGuildEliteVS, OnGuildEliteVSHander);
        EventManager.UnRegist(EventEnum.OnGuildEliteMsg, OnGuildEliteMsgHander);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Only tab 3 is restored; any other curTab value opens the matchup tab.
        if (curTab == 3)
        {
            SwtichTab(3);
            ModelManager.Get<GuildEliteBattleModel>().RequestEliteTeamLeaderList(1);
        }
        else
        {
            // The auto toggle mirrors the model flag, which OnAutoOpen writes back, so the setting
            // outlives the window.
            btnAuto.isOn = ModelManager.Get<GuildEliteBattleModel>().isShowMatch;
            SwtichTab(0);
            ModelManager.Get<GuildEliteBattleModel>().RequestEliteRaceTeamMatch(0);
            // Seeds the picker with the last known fight count, clamped by buyNum; with a count of
            // 0 it becomes 1.
            buyNum = fightCount;
        }
        // Fight info is requested whichever tab opens, so the countdown text gets fresh data.
        ModelManager.Get<GuildEliteBattleModel>().RequestGuildEliteRaceFightInfo();

    }
    void OnGuildEliteMsgHander(object obj)
    {
        if (this.IsVisible && this.CachedGo != null)
        {
            var msg = obj as MsgBroadcastGuildEliteRaceFightInfo;
            var item = ModelManager.Get<GuildEliteBattleModel>();
            eliteState = item.eliteState;
            fightCount = msg.fight_count;
            remieTime = msg.fight_remain_time;
            // Idle text stays until the next tick rewrites it for the current phase.
            canSendTxt.text = strNone;
            // Resets the picker to the full count on each broadcast, replacing any value typed
            // earlier.
            buyNum = fightCount;
            this.Update();
        }
    }
    /// <summary>
    /// Time accumulates until a whole second passes, then remieTime drops by one and canSendTxt is
    /// rewritten for the phase. Here the countdown restarts at 150, and during fighting the fight
    /// text is shown plain, without the time.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (this.IsVisible && this.canSendTxt != null && remieTime >= 0)
        {
            hasPassTime += Time.deltaTime;
            if (hasPassTime >= 1f)
            {
                hasPassTime--;
                remieTime--;
                if (eliteState == GuildEliteState.Prepare)
                {

                    canSendTxt.text = string.Format(strReady, Util.FormatTime(remieTime, TimeFormatType.Min_Sec));
                    if (remieTime <= 0)
                    {
                        remieTime = 150;
                    }

                }
                else if (eliteState == GuildEliteState.Fighting)
                {
                    // Ready countdown in the last 120 seconds; e.g. 130 left shows the fight text,
                    // and 119 shows the ready text with the formatted time.
                    if (remieTime <= 120)
                    {
                        canSendTxt.text = string.Format(strReady, Util.FormatTime(remieTime, TimeFormatType.Min_Sec));
                    }
                    else
                    {
                        canSendTxt.text = strFight;
                    }
                    if (remieTime <= 0)
                    {
                        remieTime = 150;
                    }
                }
                else
                {
                    canSendTxt.text = strNone;
                }

            }
        }
    }

    /// <summary>
    /// tab must be 0 to 3; the chosen panel and toggle are turned on first, then every other panel
    /// and toggle is turned off, so exactly one stays on.
    /// </summary>
    void SwtichTab(int tab)
    {
        panelName.text = titleNameList[tab];
        titleList[tab].SetActive(true);
        tabBtnList[tab].isOn = true;
        for (int i = 0; i < titleList.Count; i++)
        {
            if (i != tab)
            {
                titleList[i].SetActive(false);
                tabBtnList[i].isOn = false;
            }
        }
    }

    /// <summary>
    /// Only stores the tab and makes the window visible; OnShow reads curTab.
    /// </summary>
    public void ShowDataTab(int _index)
    {
        curTab = _index;
        this.IsVisible = true;
    }
    /// <summary>
    /// List replies are passed on even while hidden; the matchup and leader grids also receive the
    /// current phase.
    /// </summary>
    void OnGuildEliteVSHander(object obj)
    {
        Rankvs.ShowList(obj, GuildEliteDataType.OnGuildEliteVS,eliteState);
    }

    void OnGuildEliteTeamRankHander(object obj)
    {
        // One ranking reply fills both rank grids, and each is told which view to build from it.
        Rankteam.ShowList(obj, GuildEliteDataType.OnGuildEliteTeamRank);
        Rankguild.ShowList(obj, GuildEliteDataType.OnGuildEliteGuildRank);
    }

    void OnSetTeamLeaderHander(object obj)
    {
        Rankleader.ShowList(obj, GuildEliteDataType.OnSetTeamLeader,eliteState);
    }

    void OnShowSetTeam(GameObject obj)
    {
        SwtichTab(3);
        ModelManager.Get<GuildEliteBattleModel>().RequestEliteTeamLeaderList(1);
    }
    void OnAutoOpen(GameObject obj)
    {
        // Copies the toggle state into the model so OnShow can restore it.
        ModelManager.Get<GuildEliteBattleModel>().isShowMatch = btnAuto.isOn;
    }
    void OnShowVsRank(GameObject obj)
    {
        SwtichTab(0);
        // Opening the matchup tab sends 0, as OnShow does; the picker arrows and keyboard send
        // buyNum instead.
        ModelManager.Get<GuildEliteBattleModel>().RequestEliteRaceTeamMatch(0);
    }

    void OnShowTeamRank(GameObject obj)
    {
        SwtichTab(2);
        ModelManager.Get<GuildEliteBattleModel>().RequestEliteRaceTeamTopList(GuildEliteTopRank.teamrank);
    }

    void OnShowGuildRank(GameObject obj)
    {
        SwtichTab(1);
        ModelManager.Get<GuildEliteBattleModel>().RequestEliteRaceTeamTopList(GuildEliteTopRank.guildrank);
    }

    void OnNumTxtClick(GameObject go)
    {
        clickNum = 0;
        // Typing starts from zero each time the keyboard opens; the callbacks below handle digits,
        // reset, dismiss and confirm.
        UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(OnNumClickCallback, ResetClickCallBack, new Vector3(118, 10.0f , 0f), OnBlankCallback, OnOkClickCallback);
    }

    void OnLastClick(GameObject go)
    {
        // Steps down to no less than 1 and sends the new value at once; at 1 it returns without a
        // request.
        if (buyNum > 1)
        {
            buyNum--;
        }
        else
        {
            return;
        }
        OnOkClickCallback(0);
    }

    void OnNextClick(GameObject go)
    {
        // Steps toward fightCount, but buyNum also caps at 11, so with a count of 15 a press at 11
        // sends 11 again; with a count of 0 nothing is sent.
        if (buyNum < fightCount)
        {
            buyNum++;
        }
        else
        {
            return;
        }
        OnOkClickCallback(0);
    }

    void ResetClickCallBack()
    {
        // Setting 0 goes through the clamp, so the picker shows 1 while the typed digits start
        // over.
        buyNum = 0;
        clickNum = 0;
    }

    void OnNumClickCallback(int digit)
    {
        // Digits append in base ten: pressing 1 then 2 gives 12, which the clamp turns into 11, or
        // into fightCount if that is lower.
        clickNum = (clickNum * 10) + digit;
        buyNum = clickNum;
    }

    void OnOkClickCallback(int inputNum)
    {
        // inputNum is ignored; the clamped buyNum is what gets remembered and sent.
        _lastNum = buyNum;
        ModelManager.Get<GuildEliteBattleModel>().RequestEliteRaceTeamMatch(buyNum);
    }

    void OnBlankCallback()
    {
        // Dismissing the keyboard restores the last sent value and drops any unsent digits.
        buyNum = _lastNum;
    }
    /// <summary>
    /// Every write is clamped and refreshes the label as value/11.
    /// </summary>
    public int buyNum
    {
        set
        {
            _buyNum = CheckBtyNum(value);
            if (_numTxt)
            {
                _numTxt.text = _buyNum + "/11";
            }
        }

        get
        {
            return _buyNum;
        }

    }

    /// <summary>
    /// Clamps to at least 1, then to fightCount when that is positive, then to 11. E.g. with
    /// fightCount 5: 0 becomes 1, 8 becomes 5 with a tip, and 3 stays 3; with fightCount 0, 14
    /// becomes 11 without a tip.
    /// </summary>
    int CheckBtyNum(int num)
    {
        if (num < 1)
        {
            num = 1;
        }
        int _num = fightCount;
        if (_num > 0 && num > _num)
        {
            num = _num;
            QuickTips.ShowMsg(LanguageManager.GetWord(1001089));
        }
        if (num > 11)
        {
            num = 11;
        }
        return num;
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The next open defaults to the matchup tab unless ShowDataTab sets another tab first.
        curTab = 0;
    }

    void OnCloseClick()
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        base.Dispose();
        // Drops the four handlers added in InitUI.
        UnRegEvent();
    }
    
}
