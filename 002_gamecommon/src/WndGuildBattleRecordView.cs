/*
 * Drives the guild battle scoreboard panel on the main UI layer: a countdown panel before fighting
 * and a score panel with both sides' per-player lists during it. InitUI looks up the widgets,
 * wraps each list's template row and applies the expanded or collapsed layout. OnShow renders the
 * view and the rows and subscribes to action point changes; OnHide stops the countdown and
 * unsubscribes. UpdateView picks the panel from the model's battle state and whether model.Info
 * exists, and it always puts the local player's side on the left. UpdateItems grows the row lists
 * to fit the score sequences and fills or hides each row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using UnityEngine.Events;

public class WndGuildBattleRecordView : WndBase
{
    private GuildBattleModel model;
    /// <summary>
    /// -1 means no countdown timer is registered; RemoveTimer relies on this to avoid unregistering
    /// twice.
    /// </summary>
    private int _timerId = -1;


    private Text txt_action_point;
    private Text txt_total_score_l;
    private Text txt_total_score_r;

    private Text txt_guild_name_l;
    private Text txt_guild_name_r;

    private Text txt_self_info;
    private Text txt_ready_time;

    private Button btn_close;
    private Button btn_tips;

    private GameObject go_item_l;
    private GameObject go_item_r;

    private List<GuildBattleRecordItemView> itemListL;
    private List<GuildBattleRecordItemView> itemListR;


    private GameObject left;
    private GameObject right;
    private GameObject fenge;

    private GameObject top_down_ready;
    private GameObject top_down_start;

    private RectTransform rt_bg2;

    private RectTransform rt_item_l;
    private RectTransform rt_item_r;

    private GameObject arrow;

    /// <summary>
    /// Collapsed state toggled by the close button; false, the start value, means expanded.
    /// </summary>
    private bool isClose = false;

    /// <summary>
    /// Seconds left in the prepare countdown, decremented once per timer tick.
    /// </summary>
    private int remind_time;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        this.model = ModelManager.Get<GuildBattleModel>();
    }

    protected override void InitUI()
    {
        this.txt_action_point = this.GetComponent<Text>("Top-Up/Num");
        this.txt_total_score_l = this.GetComponent<Text>("Top-Down-Start/txt_total_score_l");
        this.txt_total_score_r = this.GetComponent<Text>("Top-Down-Start/txt_total_score_r");
        this.txt_guild_name_l = this.GetComponent<Text>("Top-Down-Start/Left/txt_guild_name");
        this.txt_guild_name_r = this.GetComponent<Text>("Top-Down-Start/Right/txt_guild_name");
        this.txt_self_info = this.GetComponent<Text>("Top-Down-Start/myscore");
        this.txt_ready_time = this.GetComponent<Text>("Top-Down-Ready/LeftTime");

        this.btn_close = this.GetComponent<Button>("Top-Down-Start/close");
        this.btn_close.onClick.AddListener(ClickClose);
        this.btn_tips = this.GetComponent<Button>("Top-Up/Tips");
        this.btn_tips.gameObject.AddMissingComponent<UIButton>();
        this.btn_tips.onClick.AddListener(ClickTips);

        this.arrow = GetGameObject("Top-Down-Start/close/img");

        this.go_item_l = GetGameObject("Top-Down-Start/Left/scroll_player/grid/item");
        // The template's parent is the grid whose height UpdateItems resizes to fit the rows.
        this.rt_item_l = this.go_item_l.transform.parent.GetComponent<RectTransform>();
        this.go_item_r = GetGameObject("Top-Down-Start/Right/scroll_player/grid/item");
        this.rt_item_r = this.go_item_r.transform.parent.GetComponent<RectTransform>();

        this.left = GetGameObject("Top-Down-Start/Left");
        this.right = GetGameObject("Top-Down-Start/Right");
        this.fenge = GetGameObject("Top-Down-Start/fenge");

        this.top_down_ready = GetGameObject("Top-Down-Ready");
        this.top_down_start = GetGameObject("Top-Down-Start");

        this.rt_bg2 = GetGameObject("Top-Down-Start/Bg/Bg2").GetComponent<RectTransform>();

        // The template row is element 0 of each list, and UpdateItems appends the created rows
        // after it.
        itemListL = new List<GuildBattleRecordItemView>();
        itemListL.Add(new GuildBattleRecordItemView(go_item_l));
        itemListR = new List<GuildBattleRecordItemView>();
        itemListR.Add(new GuildBattleRecordItemView(go_item_r));

        // Applied once here so the panel matches isClose before it is first shown.
        this.SetView();
    }

    private void ClickClose()
    {
        this.isClose = !this.isClose;
        this.SetView();
    }

    private void ClickTips()
    {
        WndPopup dialog = ViewManager.Get<WndPopup>();
        dialog.Show(LanguageManager.GetWord(1001064), LanguageManager.GetWord(61010), false, null);
    }

    private void SetView()
    {
        // Collapsed: hides both lists and the divider, shrinks the background to 70, moves the
        // self-score line and button up, and flips the arrow vertically. Expanded restores height
        // 252 and the lower positions.
        if (this.isClose)
        {
            this.left.SetActive(false);
            this.right.SetActive(false);
            this.fenge.SetActive(false);
            UIUtil.SetHeight(this.rt_bg2, 70f);
            this.txt_self_info.transform.localPosition = Vector3.up * -50f;
            this.btn_close.transform.localPosition = Vector3.up * -85f;
            this.arrow.transform.localScale = new Vector3(1f, -1f, 1f);
        }
        else
        {
            this.left.SetActive(true);
            this.right.SetActive(true);
            this.fenge.SetActive(true);
            UIUtil.SetHeight(this.rt_bg2, 252f);
            this.txt_self_info.transform.localPosition = Vector3.up * -234.6f;
            this.btn_close.transform.localPosition = Vector3.up * -267f;
            this.arrow.transform.localScale = Vector3.one;
        }
    }

    protected override void OnShow()
    {
        this.UpdateView();
        this.UpdateItems();
        // Subscribed after the first render; OnHide unsubscribes the same handler, so each show
        // and hide pair stays balanced.
        CommonDataManager.Regist(CommonDataEnum.OnGuildBattleSelfPlayerActionPoint, this.UpdateActionPoint);
    }

    protected override void OnHide()
    {
        // Stops the countdown so a hidden panel does not keep ticking.
        this.RemoveTimer();
        CommonDataManager.UnRegist(CommonDataEnum.OnGuildBattleSelfPlayerActionPoint, UpdateActionPoint);
    }

    private void BattleInfoUpdate(object obj)
    {
        // Skips rendering while hidden or before the UI object exists.
        if (!this.IsVisible || this.CachedGo == null)
        {
            return;
        }
        this.UpdateView();
        this.UpdateItems();
    }

    private void ChangeScene(object obj)
    {
        // Shows the panel inside the guild battle scene and hides it elsewhere, setting IsVisible
        // only when it differs.
        if (SceneControl.IsInGuildBattleScene)
        {
            if (!this.IsVisible)
            {
                this.IsVisible = true;
            }
        }
        else
        {
            if (this.IsVisible)
            {
                this.IsVisible = false;
            }
        }
    }

    private void UpdateView()
    {
        if (!this.IsVisible || this.CachedGo == null)
        {
            return;
        }
        this.UpdateActionPoint();
        // Clears any running countdown first, so after each refresh at most one timer exists; only
        // the countdown branches start a new one.
        this.RemoveTimer();
        if (model.battleState == GuildBattleState.Prepare)
        {
            this.top_down_ready.SetActive(true);
            this.top_down_start.SetActive(false);
            // Time left until model.startTime is truncated to whole seconds and shown as minutes
            // and seconds, and the timer below counts it down.
            remind_time = (int)Util.GetLeftTime(model.startTime);
            this.txt_ready_time.text = Util.FormatTime(remind_time, TimeFormatType.Min_Sec, "{0}:{1}");
            this.CreateTimer();
        }
        else if (model.battleState == GuildBattleState.Fighting1 || model.battleState == GuildBattleState.Fighting2)
        {
            GuildBattleRecordInfo info = model.Info;
            // Fighting has begun but no scene info has been received yet, so the countdown panel
            // is kept.
            if (info == null)
            {
                this.top_down_ready.SetActive(true);
                this.top_down_start.SetActive(false);
                remind_time = (int)Util.GetLeftTime(model.startTime);
                this.txt_ready_time.text = Util.FormatTime(remind_time, TimeFormatType.Min_Sec, "{0}:{1}");
                this.CreateTimer();
                return;
            }

            this.top_down_ready.SetActive(false);
            this.top_down_start.SetActive(true);
            // The left column is the local player's side: when selfSide is Blue, left shows blue
            // and right shows red; any other side is shown as red on the left.
            this.txt_total_score_l.text = string.Format(LanguageManager.GetWord(1001065), info.data != null ? ((info.selfSide == GuildBattlePlayerSide.Blue) ? info.data.blue_score : info.data.red_score) : 0);
            this.txt_total_score_r.text = string.Format(LanguageManager.GetWord(1001066), info.data != null ? ((info.selfSide == GuildBattlePlayerSide.Blue) ? info.data.red_score : info.data.blue_score) : 0);
            this.txt_guild_name_l.text = info.data != null ? ((info.selfSide == GuildBattlePlayerSide.Blue) ? info.data.blue_guild_name : info.data.red_guild_name) : "";
            this.txt_guild_name_r.text = info.data != null ? ((info.selfSide == GuildBattlePlayerSide.Blue) ? info.data.red_guild_name : info.data.blue_guild_name) : "";
            // Rank is shown as 0 when the player has no entry or scores 0; for example, a player
            // with score 0 at index 2 gets rank 0, not 3.
            this.txt_self_info.text = string.Format(LanguageManager.GetWord(1001067), info.selfInfo != null ? info.selfInfo.score : 0, (info.selfInfo != null && info.selfInfo.score != 0) ? info.selfRank : 0);
        }
        else
        {
            this.top_down_ready.SetActive(true);
            this.top_down_start.SetActive(false);
            // Every other state shows a frozen 00:00 and starts no timer.
            remind_time = 0;
            this.txt_ready_time.text = "00:00";
        }
    }

    private void UpdateActionPoint(object obj = null)
    {
        if (!this.IsVisible || this.CachedGo == null)
        {
            return;
        }
        // The value is read from CommonDataManager, not from the callback argument, so the
        // no-argument call in UpdateView works too.
        this.txt_action_point.text = CommonDataManager.Get(CommonDataEnum.OnGuildBattleSelfPlayerActionPoint).int_value.ToString();
    }

    private void CreateTimer()
    {
        // Ticks every second with an effectively unlimited repeat count. With remind_time 2, the
        // ticks show 1, then 0, and the third tick reaches -1 and removes the timer, leaving 0 on
        // screen.
        this._timerId = TimerManager.Regist(1f, (int timerId) =>
        {           
            remind_time--;
            if (remind_time >= 0)
            {
                this.txt_ready_time.text = Util.FormatTime(remind_time, TimeFormatType.Min_Sec, "{0}:{1}");
            }
            else
            {
                RemoveTimer();
            }
        }, int.MaxValue);
    }


    private void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    private void UpdateItems()
    {
        GuildBattleRecordInfo info = model.Info;
        // With no data, every existing row is hidden and the lists do not grow.
        if (info == null || info.data == null)
        {
            for (int i = 0, count = this.itemListL.Count; i < count; i++)
            {
                this.itemListL[i].SetInfo(i, null);
            }
            for (int i = 0, count = this.itemListR.Count; i < count; i++)
            {
                this.itemListR[i].SetInfo(i, null);
            }
            return;
        }

        List<GuildCptPersonScoreInfo> seqL = (info.selfSide == GuildBattlePlayerSide.Blue) ? info.data.blue_score_seq : info.data.red_score_seq;
        // Each object returned here is wrapped and appended to itemListL, so the view list grows
        // with the rows created in the grid.
        List<GameObject> listItemL = UGUITools.CheckCreateItems(seqL.Count, this.rt_item_l.gameObject, this.go_item_l);
        if (listItemL.Count > 0)
        {
            for (int i = 0, count = listItemL.Count; i < count; i++)
            {
                this.itemListL.Add(new GuildBattleRecordItemView(listItemL[i]));
            }
        }
        List<GuildCptPersonScoreInfo> seqR = (info.selfSide == GuildBattlePlayerSide.Blue) ? info.data.red_score_seq : info.data.blue_score_seq;
        List<GameObject> listItemR = UGUITools.CheckCreateItems(seqR.Count, this.rt_item_r.gameObject, this.go_item_r);
        if (listItemR.Count > 0)
        {
            for (int i = 0, count = listItemR.Count; i < count; i++)
            {
                this.itemListR.Add(new GuildBattleRecordItemView(listItemR[i]));
            }
        }


        // Rows beyond the sequence are hidden; SetInfo also hides entries whose score is 0.
        for (int i = 0, count = this.itemListL.Count; i < count; i++)
        {
            if (i < seqL.Count)
            {
                this.itemListL[i].SetInfo(i, seqL[i]);
            }
            else
            {
                this.itemListL[i].SetInfo(i, null);
            }
        }
        // 30 units per entry, so 8 entries give a height of 240; zero-score entries still count,
        // although their rows are hidden.
        UIUtil.SetHeight(this.rt_item_l, 30 * seqL.Count);
        for (int i = 0, count = this.itemListR.Count; i < count; i++)
        {
            if (i < seqR.Count)
            {
                this.itemListR[i].SetInfo(i, seqR[i]);
            }
            else
            {
                this.itemListR[i].SetInfo(i, null);
            }
        }
        UIUtil.SetHeight(this.rt_item_r, 30 * seqR.Count);
    }

    public override void ClearOnChangeRole()
    {
        // Hides the panel when the role changes.
        this.IsVisible = false;
    }
}

/// <summary>
/// One scoreboard row showing rank, name and score, with a background stripe on alternate rows.
/// </summary>
public class GuildBattleRecordItemView : BaseItemView
{
    private Text rank;
    private Text name;
    private Text score;
    private Image bg;

    public GuildBattleRecordItemView(GameObject go):base(go)
    {
        rank = this.GetComponent<Text>("rank");
        name = this.GetComponent<Text>("name");
        score = this.GetComponent<Text>("score");
        bg = this.GetComponent<Image>("Bg");
    }

    public void SetInfo(int index, GuildCptPersonScoreInfo info)
    {
        // Rows with no entry or a zero score are hidden rather than left showing stale text.
        if (info == null || info.score == 0)
        {
            if (this.Active) this.Active = false;
        }
        else
        {
            if (!this.Active) this.Active = true;
            // The rank comes from the position: index 0 shows "1.".
            this.rank.text = (index + 1).ToString() + ".";
            this.name.text = info.player_name;
            this.score.text = info.score.ToString();
            // The background shows on even indices (0, 2, 4…), which gives the striped rows.
            this.bg.gameObject.SetActive(index % 2 == 0 ? true : false);
        }
    }
}
