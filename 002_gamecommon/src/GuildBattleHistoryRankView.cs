/*
 * Shows a ranked list of guild scores for one of three periods, chosen by toggles, plus a separate
 * row for the player's own guild. When the view becomes active it registers for the history-data
 * event, selects the first period, blanks every row and asks GuildBattleModel for the score lists.
 * When that event fires, UpdateView fills the rows for the selected period and UpdateButton
 * relabels the two day toggles. The field index carries the chosen period from the toggle handlers
 * to UpdateView. InitView must have run before the view is first shown, because OnShow uses the
 * toggles and selfItem.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GuildBattleHistoryRankView : BaseSubView
{
    private Toggle toggle_day2;
    private Toggle toggle_day4;
    private Toggle toggle_week;
    private Text txt_day2;
    private Text txt_day4;
    private Text txt_week;
    private Text txt_tips_refresh;
    private Image img_tag2;
    private Image img_tag4;

    private GameObject go_item;
    private List<GuildBattleHistoryRankViewItem> itemList;
    private RectTransform rt_parent;
    private GuildBattleHistoryRankViewSelfItem selfItem;
    /// <summary>
    /// OnShow or OnHide runs only when the value really changes, and before it is stored. Setting
    /// true twice therefore does not register the event handler twice.
    /// </summary>
    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        set
        {
            if (base.isActive != value)
            {
                if (value)
                {
                    OnShow();
                }
                else
                {
                    OnHide();
                }
            }
            base.isActive = value;
        }
    }

    /// <summary>
    /// Selected period: 0 for Day2, 1 for Day4, 2 for Week. It is passed straight to
    /// GetRankHistoryData, and it starts at 0 to match the Day2 emphasis set in InitView.
    /// </summary>
    int index;

    public GuildBattleHistoryRankView(GameObject go)
        : base(go)
    {
    }

    void OnShow()
    {
        RegistEvent();
        // Turning Day2 on through isOn lets its listener reset index and the font sizes whenever
        // the value actually changes.
        toggle_day2.isOn = true;
        toggle_day4.isOn = false;
        toggle_week.isOn = false;
        // This clears rows left over from the last showing, so stale entries stay hidden until new
        // data arrives.
        if (itemList != null)
        {
            for (int i = 0, max = itemList.Count; i < max; i++)
            {
                itemList[i].SetInfo(i, null);
            }
        }
        // The own-guild row is hidden as well, because SetInfo with null deactivates it.
        selfItem.SetInfo(0, null);
        // Requests fresh lists. The redraw happens later in ReceiveHistoryData, once the event
        // registered above fires.
        ModelManager.Get<GuildBattleModel>().MsgRequestGuildCptScoreTopListData();
    }

    void OnHide()
    {
        UnRegistEvent();
    }

    void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnGuildBattleRankHistoryData, ReceiveHistoryData);
    }

    void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnGuildBattleRankHistoryData, ReceiveHistoryData);
    }

    /// <summary>
    /// The payload is ignored. Both updates read the data back from the model.
    /// </summary>
    void ReceiveHistoryData(object obj)
    {
        UpdateView();
        UpdateButton();
    }

    /// <summary>
    /// Finds the widgets by path and wires the toggle listeners. The template row go_item is
    /// wrapped as itemList[0], so it is reused as the first row instead of cloned. The day labels
    /// stay blank until UpdateButton runs.
    /// </summary>
    protected override void InitView()
    {
        toggle_day2 = GetComponent<Toggle>("grid/Day2");
        UGUITools.AddMissingComponent<UIButton>(toggle_day2.gameObject);
        toggle_day2.onValueChanged.AddListener(OnClickDay2);
        toggle_day4 = GetComponent<Toggle>("grid/Day4");
        UGUITools.AddMissingComponent<UIButton>(toggle_day4.gameObject);
        toggle_day4.onValueChanged.AddListener(OnClickDay4);
        toggle_week = GetComponent<Toggle>("grid/Week");
        UGUITools.AddMissingComponent<UIButton>(toggle_week.gameObject);
        toggle_week.onValueChanged.AddListener(OnClickWeek);
        txt_day2 = GetComponent<Text>("grid/Day2/Text");
        txt_day4 = GetComponent<Text>("grid/Day4/Text");
        txt_week = GetComponent<Text>("grid/Week/Text");
        txt_day2.text = "";
        txt_day4.text = "";
        txt_day2.fontSize = 28;
        txt_day4.fontSize = 26;
        txt_week.fontSize = 26;

        txt_tips_refresh = GetComponent<Text>("tips_refresh");
        txt_tips_refresh.text = LanguageManager.GetWord(61012);

        go_item = GetGameObject("contentScroll/grid/item");
        // The template's parent is the grid that holds all rows; UpdateView resizes it.
        rt_parent = go_item.transform.parent.GetComponent<RectTransform>();

        img_tag2 = GetComponent<Image>("grid/Day2/Tag");
        img_tag4 = GetComponent<Image>("grid/Day4/Tag");
        img_tag2.gameObject.SetActive(false);
        img_tag4.gameObject.SetActive(false);
        itemList = new List<GuildBattleHistoryRankViewItem>();
        itemList.Add(new GuildBattleHistoryRankViewItem(go_item));

        selfItem = new GuildBattleHistoryRankViewSelfItem(GetGameObject("selfItem"));
    }


    /// <summary>
    /// Each handler acts only when its toggle turns on, so the off event from the previously
    /// selected toggle does not redraw. The selected label gets font size 28 and the others get 26.
    /// </summary>
    void OnClickDay2(bool isOn)
    {
        if (isOn)
        {
            index = 0;
            txt_day2.fontSize = 28;
            txt_day4.fontSize = 26;
            txt_week.fontSize = 26;
            UpdateView();
        }
    }

    void OnClickDay4(bool isOn)
    {
        if (isOn)
        {
            index = 1;
            txt_day2.fontSize = 26;
            txt_day4.fontSize = 28;
            txt_week.fontSize = 26;
            UpdateView();
        }
    }

    void OnClickWeek(bool isOn)
    {
        if (isOn)
        {
            index = 2;
            txt_day2.fontSize = 26;
            txt_day4.fontSize = 26;
            txt_week.fontSize = 28;
            UpdateView();
        }
    }

    /// <summary>
    /// Labels the Day2 and Day4 toggles with the dates from Util.GetDateByDay(2) and (4). Each tag
    /// shows only if that period's data exists, has a non-zero end_time and Util.HasPassed accepts
    /// it. The Week toggle gets no label or tag here.
    /// </summary>
    public void UpdateButton()
    {
        GuildBattleModel model = ModelManager.Get<GuildBattleModel>();

        GuildCptTopListDataList data0 = model.GetRankHistoryData(0);
        System.DateTime time = Util.GetDateByDay(2);
        txt_day2.text = WndGuildBattleRankList.FormatButtonName(time);
        img_tag2.gameObject.SetActive(data0 != null && data0.end_time != 0 && Util.HasPassed(data0.end_time));
        GuildCptTopListDataList data1 = model.GetRankHistoryData(1);
        System.DateTime time1 = Util.GetDateByDay(4);
        txt_day4.text = WndGuildBattleRankList.FormatButtonName(time1);
        img_tag4.gameObject.SetActive(data1 != null && data1.end_time != 0 && Util.HasPassed(data1.end_time));
    }

    /// <summary>
    /// Fills the rows for the current index. With no data, every row is hidden and the grid height
    /// is left unchanged.
    /// </summary>
    public void UpdateView()
    {
        GuildCptTopListDataList datas = ModelManager.Get<GuildBattleModel>().GetRankHistoryData(index);

        GuildModel g = ModelManager.Get<GuildModel>();
        bool selfhasGuild = g.selfGuildData != null;

        // Cleared first so the own-guild row stays hidden when the player has no guild or the
        // guild is not listed.
        selfItem.SetInfo(0, null);
        if (datas == null)
        {
            for (int i = 0, max = itemList.Count; i < max; i++)
            {
                itemList[i].SetInfo(i, null);
            }
            return;
        }
        // Any GameObjects returned here are wrapped and appended, so itemList only grows. Rows
        // beyond the entry count are hidden in the loop below.
        List<GameObject> list = UGUITools.CheckCreateItems(datas.datas.Count, rt_parent.gameObject, go_item);
        if (list.Count > 0)
        {
            for (int j = 0, max = list.Count; j < max; j++)
            {
                itemList.Add(new GuildBattleHistoryRankViewItem(list[j]));
            }
        }

        for (int i = 0, max = itemList.Count; i < max; i++)
        {
            if (i < datas.datas.Count)
            {
                itemList[i].SetInfo(i, datas.datas[i]);
                // Matching is by guild_name. If several entries share the name, the last one ends
                // up in selfItem, which shows the same rank index i.
                if (selfhasGuild && datas.datas[i].guild_name == g.selfGuildData.guild_name)
                {
                    selfItem.SetInfo(i, datas.datas[i]);
                }
            }
            else
            {
                itemList[i].SetInfo(i, null);
            }
        }

        // The height is 58 per entry; for example, 10 entries give 580.
        UIUtil.SetHeight(rt_parent, 58 * datas.datas.Count);
    }
}
