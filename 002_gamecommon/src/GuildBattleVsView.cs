/*
 * Lists guild pairings for one of two days, chosen by toggles, with a button to enter the shared
 * battle scene. Activating the view registers for the pairing-data event, selects Day2, hides all
 * rows and requests the sides data from GuildBattleModel. When the event fires, the rows are
 * redrawn for the current index and the day toggles are relabelled. Deactivating it unregisters
 * the handler. InitView has to run before the first show, because OnShow touches the toggles.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class GuildBattleVsView : BaseSubView
{
    private Toggle toggle_day2;
    private Toggle toggle_day4;
    private Text txt_day2;
    private Text txt_day4;
    private Text txt_tips_refresh;
    private Image img_tag2;
    private Image img_tag4;

    private Button btn_enter;

    private GameObject go_item;
    private List<GuildBattleVsViewItem> itemList;
    private RectTransform rt_parent;
    /// <summary>
    /// Show and hide logic runs only on a real change of state, which keeps the event registration
    /// single.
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
    /// Day index passed to GetRankVsData: 0 for Day2, 1 for Day4.
    /// </summary>
    int index;

    public GuildBattleVsView(GameObject go)
        : base(go)
    {
    }

    void OnShow()
    {
        RegistEvent();
        // Turning Day2 on fires its listener when the value changes, which resets index to 0 and
        // redraws from whatever the model holds.
        toggle_day2.isOn = true;
        toggle_day4.isOn = false;
        if (itemList != null)
        {
            // Every row is hidden until fresh data arrives.
            for (int i = 0, max = itemList.Count; i < max; i++)
            {
                itemList[i].SetInfo(null);
            }
        }
        // The rows and toggle labels update only later, in ReceiveVsData.
        ModelManager.Get<GuildBattleModel>().MsgRequestGuildCptSidesData();
    }

    void OnHide()
    {
        UnRegistEvent();
    }

    void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnGuildBattleRankVsData, ReceiveVsData);
    }

    void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnGuildBattleRankVsData, ReceiveVsData);
    }

    /// <summary>
    /// The event payload is unused; the data comes back from the model by index.
    /// </summary>
    void ReceiveVsData(object obj)
    {
        UpdateView();
        UpdateButton();
    }

    /// <summary>
    /// Day2 starts emphasised to match index 0. The template row is reused as itemList[0], and the
    /// tags start hidden until UpdateButton decides.
    /// </summary>
    protected override void InitView()
    {
        toggle_day2 = GetComponent<Toggle>("grid/Day2");
        UGUITools.AddMissingComponent<UIButton>(toggle_day2.gameObject);
        toggle_day2.onValueChanged.AddListener(OnClickDay2);
        toggle_day4 = GetComponent<Toggle>("grid/Day4");
        UGUITools.AddMissingComponent<UIButton>(toggle_day4.gameObject);
        toggle_day4.onValueChanged.AddListener(OnClickDay4);
        txt_day2 = GetComponent<Text>("grid/Day2/Text");
        txt_day4 = GetComponent<Text>("grid/Day4/Text");
        txt_day2.text = "";
        txt_day4.text = "";
        txt_day2.fontSize = 28;
        txt_day4.fontSize = 26;

        txt_tips_refresh = GetComponent<Text>("tips_refresh");
        txt_tips_refresh.text = LanguageManager.GetWord(61011);

        btn_enter = GetComponent<Button>("btn_enter");
        btn_enter.onClick.AddListener(ClickEnter);
        UGUITools.AddMissingComponent<UIButton>(btn_enter.gameObject);

        go_item = GetGameObject("contentScroll/grid/item");
        rt_parent = go_item.transform.parent.GetComponent<RectTransform>();

        img_tag2 = GetComponent<Image>("grid/Day2/Tag");
        img_tag2.gameObject.SetActive(false);
        img_tag4 = GetComponent<Image>("grid/Day4/Tag");
        img_tag4.gameObject.SetActive(false);
        itemList = new List<GuildBattleVsViewItem>();
        itemList.Add(new GuildBattleVsViewItem(go_item));
    }

    /// <summary>
    /// The entry attempt is handed to GuildBattleModel; this view checks nothing first.
    /// </summary>
    void ClickEnter()
    {
        ModelManager.Get<GuildBattleModel>().TryToEnterGuildCptPublicScene();
    }

    /// <summary>
    /// Only the toggle that turns on acts. It stores its index, swaps the 28 and 26 font sizes, and
    /// redraws.
    /// </summary>
    void OnClickDay2(bool isOn)
    {
        if (isOn)
        {
            index = 0;
            txt_day2.fontSize = 28;
            txt_day4.fontSize = 26;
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
            UpdateView();
        }
    }

    /// <summary>
    /// Sets the toggle captions from Util.GetDateByDay(2) and (4) through FormatButtonName. Each
    /// tag shows only when that day's data exists with a non-zero end_time that Util.HasPassed
    /// accepts.
    /// </summary>
    public void UpdateButton()
    {
        GuildBattleModel model = ModelManager.Get<GuildBattleModel>();

        GuildCptSidesDataList data0 = model.GetRankVsData(0);
        System.DateTime time = Util.GetDateByDay(2);
        txt_day2.text = WndGuildBattleRankList.FormatButtonName(time);
        img_tag2.gameObject.SetActive(data0 != null && data0.end_time != 0 && Util.HasPassed(data0.end_time));
        GuildCptSidesDataList data1 = model.GetRankVsData(1);
        System.DateTime time1 = Util.GetDateByDay(4);
        txt_day4.text = WndGuildBattleRankList.FormatButtonName(time1);
        img_tag4.gameObject.SetActive(data1 != null && data1.end_time != 0 && Util.HasPassed(data1.end_time));
     }

    /// <summary>
    /// Unlike the history list, there is no own-guild row here. Null data hides all rows, and new
    /// row objects from CheckCreateItems are appended so the list never shrinks.
    /// </summary>
    public void UpdateView()
    {
        GuildCptSidesDataList datas = ModelManager.Get<GuildBattleModel>().GetRankVsData(index);
        if (datas == null)
        {
            for (int i = 0, max = itemList.Count; i < max; i++)
            {
                itemList[i].SetInfo(null);
            }
            return;
        }
        List<GameObject> list = UGUITools.CheckCreateItems(datas.datas.Count, rt_parent.gameObject, go_item);
        if (list.Count > 0)
        {
            for (int j = 0, max = list.Count; j < max; j++)
            {
                itemList.Add(new GuildBattleVsViewItem(list[j]));
            }
        }

        for (int i = 0, max = itemList.Count; i < max; i++)
        {
            if (i < datas.datas.Count)
            {
                itemList[i].SetInfo(datas.datas[i]);
            }
            else
            {
                itemList[i].SetInfo(null);
            }
        }
        // Each pairing takes 58 units of grid height, so 6 pairings give 348.
        UIUtil.SetHeight(rt_parent, 58 * datas.datas.Count);
    }
}
