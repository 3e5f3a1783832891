/*
 * A two-tab window that shows guild pairings (Page_1) or score history (Page_2). The tab toggles
 * set Tab, and UpdateView activates one subview and deactivates the other. That activation is what
 * makes each subview register its event and request data. The static FormatButtonName is shared by
 * both subviews to caption their day toggles.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WndGuildBattleRankList : WndBase
{
    private GuildBattleVsView VsView;
    private GuildBattleHistoryRankView HistoryView;
    private GuildBattleModel model;

    private Toggle toggle_vs;
    private Toggle toggle_history;
    private Text txt_title;
    private Text txt_vs;
    private Text txt_history;

    /// <summary>
    /// Indexed by (int)DayOfWeek, so entry 0 must be the name for Sunday. The array is filled once,
    /// when the class is first used.
    /// </summary>
    private static string[] WeekDayStr = new string[]
    {
        LanguageManager.GetWord(1001056),
        LanguageManager.GetWord(1001057),
        LanguageManager.GetWord(1001058),
        LanguageManager.GetWord(1001059),
        LanguageManager.GetWord(1001060),
        LanguageManager.GetWord(1001061),
        LanguageManager.GetWord(1001062),
    };

    public override void Init()
    {
        model = ModelManager.Get<GuildBattleModel>();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        VsView = new GuildBattleVsView(GetGameObject("Page_1"));
        HistoryView = new GuildBattleHistoryRankView(GetGameObject("Page_2"));
        // Both subviews start inactive so that the first isActive = true in UpdateView triggers
        // their OnShow.
        VsView.isActive = false;
        HistoryView.isActive = false;
        toggle_vs = GetComponent<Toggle>("grid/page1");
        UGUITools.AddMissingComponent<UIButton>(toggle_vs.gameObject);
        toggle_vs.onValueChanged.AddListener(ClickToggleVs);
        txt_vs = GetComponent<Text>("grid/page1/Text");
        toggle_history = GetComponent<Toggle>("grid/page2");
        UGUITools.AddMissingComponent<UIButton>(toggle_history.gameObject);
        toggle_history.onValueChanged.AddListener(ClickToggleHistory);
        txt_history = GetComponent<Text>("grid/page2/Text");

        txt_title = GetComponent<Text>("CommonWnd/bg/panelName");
        txt_vs.fontSize = 28;
        txt_history.fontSize = 26;
        GetComponent<Button>("closeBtn").onClick.AddListener(ClickClose);
        UGUITools.AddMissingComponent<UIButton>(GetGameObject("closeBtn"));
        GetComponent<Button>("btn_tips").onClick.AddListener(ClickTips);
        UGUITools.AddMissingComponent<UIButton>(GetGameObject("btn_tips"));

    }


    /// <summary>
    /// UpdateView is called directly as well, because setting toggle_vs.isOn does not fire the
    /// listener when it is already on.
    /// </summary>
    protected override void OnShow()
    {
        toggle_vs.isOn = true;
        toggle_history.isOn = false;
        UpdateView();
    }

    void ClickClose()
    {
        IsVisible = false;
    }

    /// <summary>
    /// Tip lines are built on the first click and reused afterwards.
    /// </summary>
    List<string> list;
    void ClickTips()
    {
        if (list == null)
        {
            list = new List<string>();
            list.Add(LanguageManager.GetWord(61001));
            list.Add(LanguageManager.GetWord(61002));
            list.Add(LanguageManager.GetWord(61003));
            list.Add(LanguageManager.GetWord(61004));
        }

        UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001003), list, 534, 360.0f, false);
    }

    /// <summary>
    /// The tab handlers react only to turning on, so switching tabs causes exactly one redraw.
    /// </summary>
    void ClickToggleVs(bool isOn)
    {
        if (isOn)
        {
            Tab = 0;
            UpdateView();
        }
    }

    void ClickToggleHistory(bool isOn)
    {
        if (isOn)
        {
            Tab = 1;
            UpdateView();
        }
    }

    /// <summary>
    /// Switches the active subview, the emphasised tab label and the title. A Tab value other than
    /// 0 or 1 changes nothing.
    /// </summary>
    void UpdateView()
    {
        if (Tab == 0)
        {
            VsView.isActive = true;
            HistoryView.isActive = false;
            txt_vs.fontSize = 28;
            txt_history.fontSize = 26;
            txt_title.text = LanguageManager.GetWord(1001054);
        }
        else if (Tab == 1)
        {
            VsView.isActive = false;
            HistoryView.isActive = true;
            txt_vs.fontSize = 26;
            txt_history.fontSize = 28;
            txt_title.text = LanguageManager.GetWord(1001055);
        }
    }

    /// <summary>
    /// Fills the format text with the weekday name, the month and the day; for example, a
    /// Wednesday, 5 March passes WeekDayStr[3], 3 and 5.
    /// </summary>
    public static string FormatButtonName(System.DateTime date)
    {
        string str = LanguageManager.GetWord(1001063);
        str = string.Format(str, WeekDayStr[(int)date.DayOfWeek], date.Month, date.Day);
        return str;
    }

    /// <summary>
    /// The window closes when the role changes.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }

}
