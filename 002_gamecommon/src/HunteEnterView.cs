/*
 * Drives the hunt-war entry panel. Three toggles switch among a camp matchup page, a guild score
 * ranking page and a personal score ranking page. Buttons open tips, introduction and reward
 * windows, a reward-refresh confirmation and the entry request. The Tab value records the selected
 * page: UpdateView uses it to activate one sub-view and enlarge its tab label, and OnVisible
 * reopens that same page. The first time each page is selected, its data is requested from
 * HunteModel and a flag is set; later selections only redraw the sub-view from data the model
 * already holds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.Events;
using game_common.net_msg;


public class HunteEnterView : BaseSubView
{
    HunteVsView VsView;

    HunteGuildScoreRankView GuildScoreView;

    HuntePersonalScoreRankView PersonalScoreView;

    HunteModel model;
    //显示隐藏按钮
    Toggle toggle_vs;
    //功勋榜
    Toggle toggle_guild_score;
    //个人排行榜
    Toggle toggle_personal_score;

    Text txt_title;

    Text txt_vs;

    Text txt_guild_score;

    Text txt_personal_score;

    Text txt_enter;

    Text txt_refresh;
    //显示哪个面板
    int Tab;
    //第一次进来请求数据
    bool tag1;
    //第一次进来请求数据
    bool tag2;
    //第一次进来请求数据
    bool tag3;

    public HunteEnterView(GameObject go) : base(go)
    {
        
    }

    void Init()
    {
        // Cached once here; the page requests, the entry request and the reward refresh all go
        // through this HunteModel instance.
        model = ModelManager.Get<HunteModel>();
    }

    /// <summary>
    /// Clears the three first-request flags, so the next selection of each page sends a fresh
    /// request instead of redrawing stored data.
    /// </summary>
    public void ResetTag()
    {
        tag1 = false;
        tag2 = false;
        tag3 = false;
    }

    protected override void OnVisible()
    {
        // Tab keeps its value while the panel is hidden, so the panel reopens on the last selected
        // page; before any selection Tab is 0, the matchup page.
        OpenSubView(Tab);
    }

    protected override void InitView()
    {
        Init();
        VsView = new HunteVsView(GetGameObject("Page_1"));

        GuildScoreView = new HunteGuildScoreRankView(GetGameObject("Page_2"));

        PersonalScoreView = new HuntePersonalScoreRankView(GetGameObject("Page_3"));

        // All three pages start hidden; UpdateView activates one of them once a tab is chosen.
        VsView.isActive = false;
        GuildScoreView.isActive = false;
        PersonalScoreView.isActive = false;

        txt_title = GetComponent<Text>("CommonWnd/bg/panelName");

        txt_refresh = GetComponent<Text>("tips_refresh");
        txt_refresh.text = LanguageManager.GetWord(14478);

        toggle_vs = GetComponent<Toggle>("grid/page1");
        // Each toggle gets a UIButton if it lacks one; the value-change listener added next is
        // what switches pages.
        UGUITools.AddMissingComponent<UIButton>(toggle_vs.gameObject);
        toggle_vs.onValueChanged.AddListener(ClickToggleVs);

        toggle_guild_score = GetComponent<Toggle>("grid/page2");
        UGUITools.AddMissingComponent<UIButton>(toggle_guild_score.gameObject);
        toggle_guild_score.onValueChanged.AddListener(ClickToggleGuildScore);

        toggle_personal_score = GetComponent<Toggle>("grid/page3");
        UGUITools.AddMissingComponent<UIButton>(toggle_personal_score.gameObject);
        toggle_personal_score.onValueChanged.AddListener(ClickTogglePersonalScore);

        txt_vs = GetComponent<Text>("grid/page1/Text");
        txt_guild_score = GetComponent<Text>("grid/page2/Text");
        txt_personal_score = GetComponent<Text>("grid/page3/Text");
        txt_enter = GetComponent<Text>("btn_enter/Text");
        // The starting label sizes match the matchup page being selected: 28 for the active tab
        // and 26 for the others, the same sizes UpdateView applies.
        txt_vs.fontSize = 28;
        txt_guild_score.fontSize = 26;
        txt_personal_score.fontSize = 26;
        txt_enter.text = LanguageManager.GetWord(1001205);

        UIButton.Get(GetGameObject("btn_tips"))._onClick = ClickTips;
        UIButton.Get(GetGameObject("btn_enter"))._onClick = ClickEnter;

        UIButton.Get(GetGameObject("btn_intro"))._onClick = ClickIntro;
        UIButton.Get(GetGameObject("btn_reward"))._onClick = ClickReward;
        UIButton.Get(GetGameObject("btn_get_reward"))._onClick = ClickGetReward;

    }

    public void Open(bool show)
    {
        // Assigns isActive only when it differs from show.
        if (isActive != show)
        {
            isActive = show;
        }
    }

    public void OnShow()
    {
        // In Unity, setting isOn raises onValueChanged only when the value actually changes. The
        // explicit ClickToggleVs call makes sure the matchup handler runs even when its toggle was
        // already on. If both run, the first call requests the list and the second redraws it.
        toggle_vs.isOn = true;
        toggle_guild_score.isOn = false;
        toggle_personal_score.isOn = false;

        UpdateView();
        ClickToggleVs(true);
    }

    List<string> list;
    void ClickTips(GameObject go)
    {
        // The five tip lines are read once and cached in list; later clicks reuse them.
        if (list == null)
        {
            list = new List<string>();
            list.Add(LanguageManager.GetWord(14401));
            list.Add(LanguageManager.GetWord(14402));
            list.Add(LanguageManager.GetWord(14403));
            list.Add(LanguageManager.GetWord(14404));
            list.Add(LanguageManager.GetWord(14405));
        }
        // Shows the cached lines in a popup sized 780 by 500.
        UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001003), list, 780f, 500f, false);
    }

    void ClickIntro(GameObject go)
    {
        // Each click flips the window's visibility, so a second click closes it again.
        ViewManager.Get<WndHuntePlayIntroduce>().IsVisible = !ViewManager.Get<WndHuntePlayIntroduce>().IsVisible;
    }

    void ClickReward(GameObject go)
    {
        ViewManager.Get<WndHunteReward>().IsVisible = !ViewManager.Get<WndHunteReward>().IsVisible;
    }

    void ClickGetReward(GameObject go)
    {
        // The constant from config entry 19336 is truncated to int and inserted into the
        // confirmation text. The refresh request is sent only from the confirm callback.
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(19336);
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(14486), (int)config.ConstValue), () =>
        {
            model.MsgRequestRefreshServerHuntWarBox();

        }, null, 0, 0, ConfirmTickType.Cancel);
    }

    void ClickEnter(GameObject go)
    {
        GuildModel guildmodel = ModelManager.Get<GuildModel>();
        // The entry-condition request goes out when the player is in no guild, or when
        // GetSelfJoinGuildTime returns 1 or more. A guild member with a smaller value only gets
        // the tip.
        if (!guildmodel.IsInGuildByData() || GuildModel.GetSelfJoinGuildTime() >= 1)
        {
            model.MsgRequestGetJoinHuntWarCondi();
        }else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001206));
        }
    }
    #region 切页面
    /// <summary>
    /// Tab 0 opens the matchup page, tab 1 the guild score page, and any other value the personal
    /// page. Each branch sets the toggles, redraws, and then calls the handler directly, for the
    /// same reason as in OnShow.
    /// </summary>
    public void OpenSubView(int tab)
    {
        if (tab == 0)
        {
            toggle_vs.isOn = true;
            toggle_guild_score.isOn = false;
            toggle_personal_score.isOn = false;
            UpdateView();
            ClickToggleVs(true);
        }
        else if (tab == 1)
        {
            toggle_vs.isOn = false;
            toggle_guild_score.isOn = true;
            toggle_personal_score.isOn = false;
            UpdateView();
            ClickToggleGuildScore(true);
        }
        else
        {
            toggle_vs.isOn = false;
            toggle_guild_score.isOn = false;
            toggle_personal_score.isOn = true;
            UpdateView();
            ClickTogglePersonalScore(true);
        }
    }

    void ClickToggleVs(bool isOn)
    {
        if (isOn)
        {
            // Tab is set before UpdateView, so the matchup page becomes the active one.
            Tab = 0;
            UpdateView();
            if (!tag1)
            {
                //请求阵营榜列表
                tag1 = true;
                // Only the first selection sends the request. While tag1 stays set, later
                // selections redraw from the camp list already stored in the model.
                model.MsgRequestGetHuntWarCampGuildList();
            }
            else
            {
                //刷新阵营榜单
                VsView.UpdateView();
            }
        }
    }
    /// <summary>
    /// Same pattern as ClickToggleVs for page 1, using tag2. A call with isOn false, raised when
    /// the toggle is switched off, does nothing.
    /// </summary>
    void ClickToggleGuildScore(bool isOn)
    {
        if (isOn)
        {
            Tab = 1;
            UpdateView();
            if (!tag2)
            {
                //请求功勋榜单
                tag2 = true;
                model.MsgRequestGetHuntWarCampGuildScoreTopList();
            }
            else
            {
                //刷新功勋榜单
                GuildScoreView.UpdateView();
            }
        }
    }
    /// <summary>
    /// Same pattern for page 2, using tag3 and the player score list.
    /// </summary>
    void ClickTogglePersonalScore(bool isOn)
    {
        if (isOn)
        {
            Tab = 2;
            UpdateView();
            if (!tag3)
            {
                //请求个人榜
                tag3 = true;
                model.MsgRequestGetHuntWarCampPlayerScoreTopList();
            }
            else
            {
                //刷新个人榜
                PersonalScoreView.UpdateView();
            }
        }
    }

    /// <summary>
    /// Shows only the sub-view for Tab and gives its tab label size 28 and the others 26. A Tab
    /// outside 0 to 2 leaves everything as it was.
    /// </summary>
    void UpdateView()
    {
        if (Tab == 0)
        {
            VsView.isActive = true;
            GuildScoreView.isActive = false;
            PersonalScoreView.isActive = false;
            txt_vs.fontSize = 28;
            txt_guild_score.fontSize = 26;
            txt_personal_score.fontSize = 26;
        }
        else if (Tab == 1)
        {
            VsView.isActive = false;
            GuildScoreView.isActive = true;
            PersonalScoreView.isActive = false;
            txt_vs.fontSize = 26;
            txt_guild_score.fontSize = 28;
            txt_personal_score.fontSize = 26;
        }
        else if (Tab == 2)
        {
            VsView.isActive = false;
            GuildScoreView.isActive = false;
            PersonalScoreView.isActive = true;
            txt_vs.fontSize = 26;
            txt_guild_score.fontSize = 26;
            txt_personal_score.fontSize = 28;
        }
    }

    #endregion
}
