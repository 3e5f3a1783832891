/*
 * Implements the three pages of the hunt-war entry panel and their row widgets. Each page keeps a
 * list of row wrappers whose first element wraps the template row. UpdateView reads the page's
 * response from HunteModel and lets UGUITools.CheckCreateItems produce extra row objects, wrapping
 * each one it returns. It then fills rows up to the data count, hides the rest, and sets the grid
 * height to 58 per data row. Each page registers an EventManager handler that calls its UpdateView
 * and hides all rows in OnVisible; rows for the player's own guild or player are highlighted, or
 * copied into a separate self item.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.Events;
using game_common.net_msg;


//阵营榜
public class HunteVsView : BaseSubView
{
    GameObject go_item_l;

    GameObject go_item_r;

    List<HunteVsViewItem> itemListL;

    List<HunteVsViewItem> itemListR;

    RectTransform rt_parent_l;

    RectTransform rt_parent_r;
    //未结束图片
    GameObject go_vs;
    //已结束图片
    GameObject go_end;
    //左胜利
    Image img_result_l;
    //右胜利
    Image img_result_r;

    int index;

    public HunteVsView(GameObject go) : base(go)
    {
        
    }
    protected override void OnVisible()
    {
        // Every row is hidden when the page becomes visible, so nothing shows until UpdateView
        // fills it from the model.
        if (itemListL != null)
        {
            for (int i = 0, max = itemListL.Count; i < max; i++)
            {
                itemListL[i].SetInfo(null);
            }
        }
        if (itemListR != null)
        {
            for (int i = 0, max = itemListR.Count; i < max; i++)
            {
                itemListR[i].SetInfo(null);
            }
        }
    }

    protected override void InitView()
    {
        go_vs = GetGameObject("bg/bg2");
        go_end = GetGameObject("bg/end");
        img_result_l = GetComponent<Image>("bg/resultL");
        img_result_r = GetComponent<Image>("bg/resultR");

        // The template row becomes the first list entry; its parent is the grid whose height
        // UpdateView sets.
        go_item_l = GetGameObject("contentScrollL/gridL/item");
        rt_parent_l = go_item_l.transform.parent.GetComponent<RectTransform>();
        itemListL = new List<HunteVsViewItem>();
        itemListL.Add(new HunteVsViewItem(go_item_l));

        go_item_r = GetGameObject("contentScrollR/gridR/item");
        rt_parent_r = go_item_r.transform.parent.GetComponent<RectTransform>();
        itemListR = new List<HunteVsViewItem>();
        itemListR.Add(new HunteVsViewItem(go_item_r));
        // The handler only calls UpdateView, which reads whatever campList the model holds at that
        // moment.
        EventManager.Regist(EventEnum.ReceiveHunteCampList, ReceiveHunteCampList);
    }
    void ReceiveHunteCampList(object obj)
    {
        UpdateView();
    }
    public void UpdateView()
    {
        MsgResponseGetHuntWarCampGuildList msg = ModelManager.Get<HunteModel>().campList;
        // With no response stored yet, the page keeps its current state.
        if (msg == null)
            return;
        if (msg.lose_camp == 0)//未结束
        {
            go_vs.SetActive(true);
            go_end.SetActive(false);
            img_result_l.gameObject.SetActive(false);
            img_result_r.gameObject.SetActive(false);
        }
        else
        {
            go_vs.SetActive(false);
            go_end.SetActive(true);
            img_result_l.gameObject.SetActive(true);
            img_result_r.gameObject.SetActive(true);
            // When lose_camp equals HunteUtil.Blue_Camp, the left image gets the win sprite and
            // the right one the lose sprite. Any other nonzero value swaps them.
            bool win = msg.lose_camp == HunteUtil.Blue_Camp;
            if (win)//蓝方胜利
            {
                UGUITools.SetImageSprite(img_result_l, "ui/hunteenter", "win", true, null);
                UGUITools.SetImageSprite(img_result_r, "ui/hunteenter", "lose", true, null);
            }else
            {
                UGUITools.SetImageSprite(img_result_l, "ui/hunteenter", "lose", true, null);
                UGUITools.SetImageSprite(img_result_r, "ui/hunteenter", "win", true, null);
            }
        }


        //左排行榜
        List<SyncGuildCapabilityInfo> list_l = msg.red_guild_list;
        // A null or empty list hides every row but leaves the grid height unchanged.
        if (list_l == null || list_l.Count <= 0)
        {
            for (int i = 0, max = itemListL.Count; i < max; i++)
            {
                itemListL[i].SetInfo(null);
            }
        }
        else
        {
            // Each object CheckCreateItems returns is wrapped and appended, so rows already in
            // itemListL are reused across updates.
            List<GameObject> goList0 = UGUITools.CheckCreateItems(list_l.Count, rt_parent_l.gameObject, go_item_l);
            if (goList0.Count > 0)
            {
                for (int i = 0, max = goList0.Count; i < max; i++)
                {
                    itemListL.Add(new HunteVsViewItem(goList0[i]));
                }
            }

            // Rows at indexes past the data count are hidden; for example, 10 rows and 6 guilds
            // hides rows 6 to 9.
            for (int i = 0, max = itemListL.Count; i < max; i++)
            {
                if (i < list_l.Count)
                {
                    itemListL[i].SetInfo(list_l[i]);
                }
                else
                {
                    itemListL[i].SetInfo(null);
                }
            }
            // At 58 per row, 6 guilds give a grid height of 348.
            UIUtil.SetHeight(rt_parent_l, 58 * list_l.Count);
        }


        //右排行榜
        List<SyncGuildCapabilityInfo> list_r = msg.blue_guild_list;
        // The right column repeats the left-column steps, using blue_guild_list, itemListR and
        // rt_parent_r.
        if (list_r == null || list_r.Count <= 0)
        {
            for (int i = 0, max = itemListR.Count; i < max; i++)
            {
                itemListR[i].SetInfo(null);
            }
        }
        else
        {
            List<GameObject> goList0 = UGUITools.CheckCreateItems(list_r.Count, rt_parent_r.gameObject, go_item_r);
            if (goList0.Count > 0)
            {
                for (int i = 0, max = goList0.Count; i < max; i++)
                {
                    itemListR.Add(new HunteVsViewItem(goList0[i]));
                }
            }

            for (int i = 0, max = itemListR.Count; i < max; i++)
            {
                if (i < list_r.Count)
                {
                    itemListR[i].SetInfo(list_r[i]);
                }
                else
                {
                    itemListR[i].SetInfo(null);
                }
            }
            UIUtil.SetHeight(rt_parent_r, 58 * list_r.Count);
        }
    }
}

public class HunteVsViewItem : BaseItemView
{
    Text txt_guild_name;

    Text txt_power;

    GameObject go_bg;

    public HunteVsViewItem(GameObject go) : base(go)
    {
        InitView();
    }

    void InitView()
    {
        txt_guild_name = GetComponent<Text>("guild");
        txt_power = GetComponent<Text>("power");
        // The divider child is hidden on every row.
        GetGameObject("line").SetActive(false);
        go_bg = GetGameObject("bg");
    }

    public void SetInfo(SyncGuildCapabilityInfo data)
    {
        // Active is only assigned when it differs, both when hiding and when showing.
        if (data == null)
        {
            if (Active)
                Active = false;
        }
        else
        {
            if (!Active)
                Active = true;
            GuildModel guildModel = ModelManager.Get<GuildModel>();
            // The own guild is recognized by name, and only when IsInGuildByGuildId is true and
            // selfGuildData exists. That row gets both texts colored #eaec1b and its background
            // shown.
            if (guildModel.IsInGuildByGuildId() && guildModel.selfGuildData != null && guildModel.selfGuildData.guild_name == data.guild_name)
            {
                txt_guild_name.text = string.Format("<color=#eaec1b>{0}</color>", data.guild_name);
                txt_power.text = string.Format("<color=#eaec1b>{0}</color>", data.capability);
                if (!go_bg.activeSelf)
                {
                    go_bg.SetActive(true);
                }
            }
            else
            {
                // Other rows get plain text and no background, which also resets a reused row that
                // was highlighted before.
                txt_guild_name.text = data.guild_name;
                txt_power.text = data.capability.ToString();
                if (go_bg.activeSelf)
                {
                    go_bg.SetActive(false);
                }
            }
        }
    }

}

//功勋榜
public class HunteGuildScoreRankView : BaseSubView
{

    GameObject go_item;

    List<HunteGuildScoreRankViewItem> itemList;

    RectTransform rt_parent;

    HunteGuildScoreRankViewSelfItem selfItem;

    int index;

    public HunteGuildScoreRankView(GameObject go) : base(go)
    {
    }

    protected override void OnVisible()
    {
        // Hides every row and the self item until UpdateView runs.
        if (itemList != null)
        {
            for (int i = 0, max = itemList.Count; i < max; i++)
            {
                itemList[i].SetInfo(i, null);
            }
        }
        selfItem.SetInfo(0, null);
    }

    protected override void InitView()
    {
        go_item = GetGameObject("contentScroll/grid/item");
        rt_parent = go_item.transform.parent.GetComponent<RectTransform>();
        itemList = new List<HunteGuildScoreRankViewItem>();
        itemList.Add(new HunteGuildScoreRankViewItem(go_item));

        // A separate row outside the scrolling grid, filled only with the player's own guild
        // entry.
        selfItem = new HunteGuildScoreRankViewSelfItem(GetGameObject("selfItem"));
        EventManager.Regist(EventEnum.ReceiveHunteGuildScoreList, ReceiveHunteGuildScoreList);
    }

    void ReceiveHunteGuildScoreList(object obj)
    {
        UpdateView();
    }

    public void UpdateView()
    {
        MsgResponseGetHuntWarCampGuildScoreTopList topList = ModelManager.Get<HunteModel>().guildScoreTopList;
        if (topList == null)
            return;
        GuildModel model = ModelManager.Get<GuildModel>();
        // Guild membership here is judged only by selfGuildData being non-null.
        bool isInGuild = model.selfGuildData != null;
        // The self item is hidden first, so it stays hidden when the own guild is not in the list.
        selfItem.SetInfo(0, null);

        List<GameObject> goList = UGUITools.CheckCreateItems(topList.list.Count, rt_parent.gameObject, go_item);
        if (goList.Count > 0)
        {
            for (int i = 0, max = goList.Count; i < max; i++)
            {
                itemList.Add(new HunteGuildScoreRankViewItem(goList[i]));
            }
        }

        for (int i = 0, max = itemList.Count; i < max; i++)
        {
            {
                if (i < topList.list.Count)
                {
                    itemList[i].SetInfo(i, topList.list[i]);
                    if (isInGuild)
                    {
                        // The own guild is matched by name; if several entries share that name,
                        // the last match is what the self item shows.
                        if (topList.list[i].guild_name == model.selfGuildData.guild_name)
                        {
                            selfItem.SetInfo(i, topList.list[i]);
                        }
                    }
                }
                else
                {
                    itemList[i].SetInfo(i, null);
                }
            }
        }
        // The grid height is 58 per entry in topList.list.
        UIUtil.SetHeight(rt_parent, 58 * topList.list.Count);
    }
}

public class HunteGuildScoreRankViewItem : BaseItemView
{
    Text txt_rank;

    Text txt_guild_name;

    Text txt_lv;

    Text txt_score;

    Text txt_kill;

    Image img_rank;

    protected Image img_Bg;


    public HunteGuildScoreRankViewItem(GameObject go) : base(go)
    {
        InitView();
    }

    void InitView()
    {
        txt_rank = GetComponent<Text>("rank");
        txt_guild_name = GetComponent<Text>("guildName");
        txt_lv = GetComponent<Text>("lv");
        txt_score = GetComponent<Text>("score");
        txt_kill = GetComponent<Text>("kill");
        img_rank = GetComponent<Image>("img_rank");

        img_Bg = GetComponent<Image>("bg");
    }

    public void SetInfo(int index, SyncGuildHuntWarInfo data)
    {
        if (data != null)
        {
            if (!Active)
                Active = true;
            // The displayed rank is one-based: index 0 shows 1.
            txt_rank.text = (index + 1).ToString();
            txt_guild_name.text = data.guild_name;
            // The label named lv shows the guild's capability value.
            txt_lv.text = data.capability.ToString();
            txt_score.text = data.score.ToString();

            txt_kill.text = LanguageManager.GetWord(1001207);

            // Indexes 0 to 2 show sprites top1 to top3 from ui/rank in place of the number; from
            // index 3 on, the number text is shown instead.
            if (index < 3)
            {
                img_rank.gameObject.SetActive(true);
                txt_rank.gameObject.SetActive(false);

                UGUITools.SetImageSprite(img_rank, "ui/rank", "top" + (index + 1), false, null);
            }
            else
            {
                img_rank.gameObject.SetActive(false);
                txt_rank.gameObject.SetActive(true);
            }

            SetBg(index);
        }
        else
        {
            if (Active)
                Active = false;
        }
    }
    public virtual void SetBg(int index)
    {
        // The background shows only on odd indexes, so the 2nd, 4th and 6th rows in display order
        // are striped.
        img_Bg.gameObject.SetActive((index % 2) == 1);
    }
}

public class HunteGuildScoreRankViewSelfItem : HunteGuildScoreRankViewItem
{

    public HunteGuildScoreRankViewSelfItem(GameObject go) : base(go)
    {
    }
    public override void SetBg(int index)
    {
        // The self item never shows the stripe, whatever its rank.
        img_Bg.gameObject.SetActive(false);
    }
}

//个人榜
public class HuntePlayerScoreRankViewItem : BaseItemView
{
    Text txt_rank;

    Text txt_player_name;

    Text txt_fight_value;

    Text txt_score;

    Text txt_kill;

    Image img_rank;

    protected Image img_Bg;

    public HuntePlayerScoreRankViewItem(GameObject go) : base(go)
    {
        InitView();
    }

    void InitView()
    {
        txt_rank = GetComponent<Text>("rank");
        txt_player_name = GetComponent<Text>("playerName");
        txt_fight_value = GetComponent<Text>("lv");
        txt_score = GetComponent<Text>("score");
        txt_kill = GetComponent<Text>("kill");
        img_rank = GetComponent<Image>("img_rank");
        img_Bg = GetComponent<Image>("bg");
    }

    public void SetInfo(int index, SyncPlayerHuntWarInfo data)
    {
        if (data != null)
        {
            if (!Active)
                Active = true;
            txt_rank.text = (index + 1).ToString();
            // Concatenating an empty string turns a null player_name into empty text.
            txt_player_name.text = data.player_name + "";
            // The label named lv shows the player's combat value here.
            txt_fight_value.text = data.combat.ToString();
            txt_score.text = data.score.ToString();

            txt_kill.text = LanguageManager.GetWord(1001207);

            if (index < 3)
            {
                img_rank.gameObject.SetActive(true);
                txt_rank.gameObject.SetActive(false);

                UGUITools.SetImageSprite(img_rank, "ui/rank", "top" + (index + 1), false, null);
            }
            else
            {
                img_rank.gameObject.SetActive(false);
                txt_rank.gameObject.SetActive(true);
            }

            SetBg(index);
        }
        else
        {
            if (Active)
                Active = false;
        }
    }
    public virtual void SetBg(int index)
    {
        img_Bg.gameObject.SetActive((index % 2) == 1);
    }
}

public class HuntePlayerScoreRankViewSelfItem : HuntePlayerScoreRankViewItem
{

    public HuntePlayerScoreRankViewSelfItem(GameObject go) : base(go)
    {
    }
    public override void SetBg(int index)
    {
        // Like the guild self item, this row never shows the stripe.
        img_Bg.gameObject.SetActive(false);
    }
}

public class HuntePersonalScoreRankView : BaseSubView
{
    GameObject go_item;

    List<HuntePlayerScoreRankViewItem> itemList;

    RectTransform rt_parent;

    HuntePlayerScoreRankViewSelfItem selfItem;

    int index;

    public HuntePersonalScoreRankView(GameObject go) : base(go)
    {
    }

    protected override void OnVisible()
    {
        if (itemList != null)
        {
            for (int i = 0, max = itemList.Count; i < max; i++)
            {
                itemList[i].SetInfo(i, null);
            }
        }
        selfItem.SetInfo(0, null);
    }

    void ReceiveHistoryData(object obj)
    {
        UpdateView();
    }

    protected override void InitView()
    {
        go_item = GetGameObject("contentScroll/grid/item");
        GetComponent<Text>("titles/txt2").text = LanguageManager.GetWord(1001208);
        rt_parent = go_item.transform.parent.GetComponent<RectTransform>();
        itemList = new List<HuntePlayerScoreRankViewItem>();
        itemList.Add(new HuntePlayerScoreRankViewItem(go_item));
        selfItem = new HuntePlayerScoreRankViewSelfItem(GetGameObject("selfItem"));
        EventManager.Regist(EventEnum.ReceiveHuntePlayerScoreList, ReceiveHuntePlayerScoreList);
    }

    void ReceiveHuntePlayerScoreList(object obj)
    {
        UpdateView();
    }

    public void UpdateView()
    {
        MsgResponseGetHuntWarCampPlayerScoreTopList topList = ModelManager.Get<HunteModel>().playerScoreTopList;
        if (topList == null)
            return;

        // Hidden first, so it stays hidden when the player is not in the list.
        selfItem.SetInfo(0, null);

        List<GameObject> goList = UGUITools.CheckCreateItems(topList.list.Count, rt_parent.gameObject, go_item);
        if (goList.Count > 0)
        {
            for (int i = 0, max = goList.Count; i < max; i++)
            {
                itemList.Add(new HuntePlayerScoreRankViewItem(goList[i]));
            }
        }

        for (int i = 0, max = itemList.Count; i < max; i++)
        {
            if (i < topList.list.Count)
            {
                itemList[i].SetInfo(i, topList.list[i]);
                // The own row is matched by player_id against RoleControl.SelfPlayerID, so the
                // self item shows that row's rank and values.
                if (topList.list[i].player_id == RoleControl.SelfPlayerID)
                {
                    selfItem.SetInfo(i, topList.list[i]);
                }
            }
            else
            {
                itemList[i].SetInfo(i, null);
            }
        }
        // The grid height is 58 per entry; for example, 20 players give 1160.
        UIUtil.SetHeight(rt_parent, 58 * topList.list.Count);
    }
}
