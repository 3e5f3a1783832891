/*
 * Main-UI scoreboard for the hunt scene. It shows action points, a countdown before start, the
 * camp totals and destroy counts or results, both camps' top-player lists, and the local player's
 * score and rank. The scene-load and scene-info handlers are registered in Init, so the window
 * shows itself whenever a hunt scene loads and hides elsewhere. The score, activity-state and job
 * events and the hunt_war_hp field callback are added in OnShow and removed in OnHide. While
 * shown, a 15-tick timer re-requests the top list and a 1-tick timer runs the countdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using game_common.net_msg;

public class WndHunteRecordView : WndBase
{
    private HunteModel model;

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

    private List<HunteRecordItemView> itemListL;
    private List<HunteRecordItemView> itemListR;

    private GameObject left;
    private GameObject right;
    private GameObject fenge;
    private GameObject top_down_ready;
    private GameObject top_down_start;
    private RectTransform rt_bg2;

    private RectTransform rt_item_l;
    private RectTransform rt_item_r;

    private GameObject arrow;

    private Image img_result_l;
    private Image img_result_r;

    private Image img_destroy_num_l;
    private Image img_destroy_num_r;

    private Image img_job;

    private GameObject go_destroy_l;
    private GameObject go_destroy_r;

    /// <summary>
    /// Flipped by the arrow button. When true, SetView collapses the player lists into a short bar.
    /// </summary>
    bool isClose = false;

    /// <summary>
    /// Flipped by the open button outside Ready. When true, the whole start panel stays hidden, and
    /// UpdateView keeps it hidden too.
    /// </summary>
    bool isCloseAll = false;

    /// <summary>
    /// Seconds left before start. The 1-tick timer counts it down.
    /// </summary>
    int remind_time;

    /// <summary>
    /// -1 means no timer is registered. The remove methods check it, so calling them twice
    /// unregisters only once.
    /// </summary>
    private int _updateTimerId = -1;
    private int _timerId = -1;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        model = ModelManager.Get<HunteModel>();
        EventManager.Regist(EventEnum.OnHunteSceneInfoUpdate, HunteSceneInfoUpdate);
        EventManager.Regist(EventEnum.onSceneLoaded, ChangeScene);
    }

    protected override void InitUI()
    {
        txt_action_point = GetComponent<Text>("Top-Up/Num");
        txt_total_score_l = GetComponent<Text>("Top-Down-Start/txt_total_score_l");
        txt_total_score_r = GetComponent<Text>("Top-Down-Start/txt_total_score_r");
        txt_guild_name_l = GetComponent<Text>("Top-Down-Start/Left/txt_guild_name");
        txt_guild_name_r = GetComponent<Text>("Top-Down-Start/Right/txt_guild_name");
        txt_self_info = GetComponent<Text>("Top-Down-Start/myscore");
        txt_ready_time = GetComponent<Text>("Top-Down-Ready/LeftTime");

        btn_close = GetComponent<Button>("Top-Down-Start/close");
        btn_close.onClick.AddListener(ClickClose);

        UIButton.Get(GetGameObject("Top-Up/open"))._onClick = ClickCloseAll;
        btn_tips = GetComponent<Button>("Top-Up/Tips");
        UGUITools.AddMissingComponent<UIButton>(btn_tips.gameObject);
        btn_tips.onClick.AddListener(ClickTips);

        arrow = GetGameObject("Top-Down-Start/close/img");

        go_item_l = GetGameObject("Top-Down-Start/Left/scroll_player/grid/item");
        // The grid is the template item's parent; UpdateItems resizes its height to fit the rows.
        rt_item_l = go_item_l.transform.parent.GetComponent<RectTransform>();
        go_item_r = GetGameObject("Top-Down-Start/Right/scroll_player/grid/item");
        rt_item_r = go_item_r.transform.parent.GetComponent<RectTransform>();

        left = GetGameObject("Top-Down-Start/Left");
        right = GetGameObject("Top-Down-Start/Right");
        fenge = GetGameObject("Top-Down-Start/fenge");
        top_down_ready = GetGameObject("Top-Down-Ready");
        top_down_start = GetGameObject("Top-Down-Start");

        img_result_l = GetComponent<Image>("Top-Down-Start/resultL");
        img_result_r = GetComponent<Image>("Top-Down-Start/resultR");

        go_destroy_l = GetGameObject("Top-Down-Start/destroyNumL");
        go_destroy_r = GetGameObject("Top-Down-Start/destroyNumR");

        img_destroy_num_l = GetComponent<Image>("Top-Down-Start/destroyNumL/num");
        img_destroy_num_r = GetComponent<Image>("Top-Down-Start/destroyNumR/num");

        img_job = GetComponent<Image>("Top-Up/job");
        UIButton.Get(img_job.gameObject)._onClick = ClickJob;

        UIButton.Get(GetGameObject("Top-Up/button1"))._onClick = ClickOpenHunteCreateTeamView;

        UIButton.Get(GetGameObject("Top-Up/openEnter"))._onClick = ClickHunteEnterView;
        GetComponent<Text>("Top-Up/button1/Text").text = LanguageManager.GetWord(1001220);

        rt_bg2 = GetGameObject("Top-Down-Start/Bg/Bg2").GetComponent<RectTransform>();

        // Each list starts with the template object itself as row 0. UpdateItems appends any
        // further rows.
        itemListL = new List<HunteRecordItemView>();
        itemListL.Add(new HunteRecordItemView(go_item_l));
        itemListR = new List<HunteRecordItemView>();
        itemListR.Add(new HunteRecordItemView(go_item_r));
        // Applies the initial layout, expanded with the start panel shown, before the first show.
        SetView();
    }

    void ClickJob(GameObject go)
    {
        if(RoleControl.SelfData == null)
        {
            return;
        }

        WndPopup poppup = ViewManager.Get<WndPopup>();
        poppup.Show(LanguageManager.GetWord(1000042), LanguageManager.GetWord(HunteUtil.GetJobIconTips(RoleControl.SelfData.huntejob)), false, null);
    }

    void ClickClose()
    {
        isClose = !isClose;
        SetView();
    }

    void ClickHunteEnterView(GameObject go)
    {
        WndMobaEntrance view = ViewManager.Get<WndMobaEntrance>();
        view.Open(EntranceSubPageType.Hunte);
    }

    void ClickOpenHunteCreateTeamView(GameObject go)
    {
        model.MsgRequestHuntWarTeamList();
    }

    void ClickCloseAll(GameObject go)
    {
        // The full-close toggle is ignored during Ready, when UpdateView shows the ready panel
        // instead of the start panel.
        if(model.battleState != HunteActivityState.Ready)
        {
            isCloseAll = !isCloseAll;
            SetView();
        }
    }

    void ClickTips()
    {
        List<string> list = new List<string>();
        list.Add(LanguageManager.GetWord(14475));
        WndPopupWithBg pop = UIManager.Instance.GetWndIntance<WndPopupWithBg>();
        pop.SetContent(LanguageManager.GetWord(1001003), list, 780, 500, false);
    }

    private void SetView()
    {
        // Collapsed, the lists and divider hide and the background shrinks from 252 to 70. The
        // self-score line moves from -234.6 to -50 and the button from -267 to -85. Scaling the
        // arrow's y by -1 flips it to point the other way.
        if(isClose)
        {
            left.SetActive(false);
            right.SetActive(false);
            fenge.SetActive(false);
            UIUtil.SetHeight(rt_bg2, 70);
            txt_self_info.transform.localPosition = UnityEngine.Vector3.up * -50;
            btn_close.transform.localPosition = UnityEngine.Vector3.up * -85;
            arrow.transform.localScale = new Vector3(1, -1, 1);
        }
        else
        {
            left.SetActive(true);
            right.SetActive(true);
            fenge.SetActive(true);
            UIUtil.SetHeight(rt_bg2, 252);
            txt_self_info.transform.localPosition = UnityEngine.Vector3.up * -234.6f;
            btn_close.transform.localPosition = UnityEngine.Vector3.up * -267;
            arrow.transform.localScale = Vector3.one;
        }

        if(isCloseAll)
        {
            top_down_start.SetActive(false);
        }
        else
        {
            top_down_start.SetActive(true);
        }
    }

    protected override void OnShow()
    {
        UpdateView();
        UpdateItems();
        InitUpdateTimer();
        UpdateJob();
        UpdateSide();

        if(RoleControl.SelfData != null)
        {
            // Whenever the synced hunt_war_hp field changes, the action-point text refreshes.
            // UpdateActionPoint reads hunteproactive.
            RoleControl.SelfData.SyncData.RegisterFieldUpdateCallBack("hunt_war_hp", UpdateActionPoint);
        }

        EventManager.Regist(EventEnum.ReceiveHuntePlayerScoreList, ReceivePlayerScoreData);
        EventManager.Regist(EventEnum.ReceiveHunteActivityStateChange, ReceiveHunteActivityStateChange);
        EventManager.Regist(EventEnum.SelfHunteJobChange, SelfHunteJobChange);
        EventManager.Regist(EventEnum.OnSelfCampChange, OnSelfCampChange);
    }

    private void SelfHunteJobChange(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        UpdateJob();
    }

    private void UpdateJob()
    {
        if(RoleControl.SelfData != null)
        {
            UGUITools.SetImageSprite(img_job, "ui/hunteenter", HunteUtil.GetJobIconUrl(RoleControl.SelfData.huntejob));
        }
    }

    private void OnSelfCampChange(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        UpdateSide();
    }

    private void UpdateSide()
    {
        if(RoleControl.SelfData != null)
        {
            // Each label uses one text id when the local player is on the named camp and another
            // for any other side value. Left checks Blue_Camp and right checks Red_Camp.
            txt_guild_name_l.text = RoleControl.SelfData._side == HunteUtil.Blue_Camp ? LanguageManager.GetWord(1001221) : LanguageManager.GetWord(1001222);
            txt_guild_name_r.text = RoleControl.SelfData._side == HunteUtil.Red_Camp ? LanguageManager.GetWord(1001223) : LanguageManager.GetWord(1000483);
        }
    }

    private void ReceivePlayerScoreData(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        UpdateItems();
    }

    void InitUpdateTimer()
    {
        // Removing first means a repeated show never leaves two polling timers running.
        RemoveUpdateTimer();

        model.MsgRequestGetHuntWarCampPlayerScoreTopList();
        // The list is requested at once and then on every 15-tick interval. int.MaxValue is passed
        // as the repeat limit, so polling runs until RemoveUpdateTimer.
        _updateTimerId = TimerManager.Regist(15, (id) =>
        {
            model.MsgRequestGetHuntWarCampPlayerScoreTopList();
        }, int.MaxValue);
    }

    void RemoveUpdateTimer()
    {
        if (_updateTimerId != -1)
        {
            TimerManager.UnRegist(_updateTimerId);
            _updateTimerId = -1;
        }
    }

    protected override void OnHide()
    {
        // Both timers stop on hide. OnShow recreates them through UpdateView and InitUpdateTimer.
        RemoveTimer();
        RemoveUpdateTimer();
        if (RoleControl.SelfData != null)
        {
            RoleControl.SelfData.SyncData.RemoveFieldUpdateCallBack("hunt_war_hp", UpdateActionPoint);
        }
        EventManager.UnRegist(EventEnum.ReceiveHuntePlayerScoreList, ReceivePlayerScoreData);
        EventManager.UnRegist(EventEnum.ReceiveHunteActivityStateChange, ReceiveHunteActivityStateChange);
        EventManager.UnRegist(EventEnum.SelfHunteJobChange, SelfHunteJobChange);
    }
    private void ReceiveHunteActivityStateChange(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        UpdateView();
    }
    private void HunteSceneInfoUpdate(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        UpdateView();
    }

    private void ChangeScene(object obj)
    {
        // Visibility simply follows the scene: shown in a hunt scene, hidden anywhere else.
        if(SceneControl.IsInHunteScene)
        {
            if(!IsVisible)
            {
                IsVisible = true;
            }
        }
        else
        {
            if(IsVisible)
            {
                IsVisible = false;
            }
        }
    }

    private void UpdateView()
    {
        // Event handlers also call this method, so it returns early unless the window is visible
        // and built.
        if (!IsVisible || CachedGo == null)
        {
            return;
        }

        UpdateActionPoint();

        // Any running countdown is removed before a new one is created, so repeated updates keep
        // at most one.
        RemoveTimer();
        if(model.battleState == HunteActivityState.Ready)
        {
            top_down_ready.SetActive(true);
            top_down_start.SetActive(false);
            // The time left until startTime is truncated to whole seconds and formatted into the
            // "{0}:{1}" pattern with the Min_Sec type.
            remind_time = (int)Util.GetLeftTime(model.startTime);
            txt_ready_time.text = Util.FormatTime(remind_time, TimeFormatType.Min_Sec, "{0}:{1}");
            CreateTimer();
        }
        else
        {
            game_common.net_msg.MsgSyncHuntWarSceneInfo info = model.sceneInfo;
            // Outside Ready but with no scene info yet, the ready panel and countdown are shown as
            // a fallback.
            if (info == null)
            {
                top_down_ready.SetActive(true);
                top_down_start.SetActive(false);
                remind_time = (int)Util.GetLeftTime(model.startTime);
                txt_ready_time.text = Util.FormatTime(remind_time, TimeFormatType.Min_Sec, "{0}:{1}");
                CreateTimer();
            }
            else
            {
                top_down_ready.SetActive(false);
                if (isCloseAll)
                {
                    top_down_start.SetActive(false);
                }
                else
                {
                    top_down_start.SetActive(true);
                }
                // Blue figures always go on the left and red on the right, matching the list
                // columns.
                txt_total_score_l.text = string.Format(LanguageManager.GetWord(1001066), info.blue_score);
                txt_total_score_r.text = string.Format(LanguageManager.GetWord(1001065), info.red_score);
                PlayerScoreTopData playerInfo = model.playerTopInfo;
                if (playerInfo != null)
                {
                    // The self line takes the score first and the rank second from the cached
                    // top-list data. Without that data, a fallback text is shown.
                    txt_self_info.text = string.Format(LanguageManager.GetWord(1001067), playerInfo.selfScore, playerInfo.selfRank);
                }
                else
                {
                    txt_self_info.text = LanguageManager.GetWord(1001224);
                }

                //结算
                bool isOver =! (info.win_camp == 0);
                // A win_camp of 0 means no result yet. Each camp's star count is then shown as a
                // "numN" sprite, so blue_star 3 loads "num3".
                if(!isOver)
                {
                    img_result_l.gameObject.SetActive(false);
                    img_result_r.gameObject.SetActive(false);
                    go_destroy_l.SetActive(true);
                    go_destroy_r.SetActive(true);
                    UGUITools.SetImageSprite(img_destroy_num_l, "ui/hunteenter", string.Format("num{0}", info.blue_star));
                    UGUITools.SetImageSprite(img_destroy_num_r, "ui/hunteenter", string.Format("num{0}", info.red_star));
                }
                else
                {
                    // Blue wins only when win_camp equals Blue_Camp. Any other nonzero value shows
                    // the left side as lose and the right as win.
                    bool isBlueWin = info.win_camp == HunteUtil.Blue_Camp;
                    img_result_l.gameObject.SetActive(true);
                    img_result_r.gameObject.SetActive(true);
                    go_destroy_l.SetActive(false);
                    go_destroy_r.SetActive(false);
                    UGUITools.SetImageSprite(img_result_l, "ui/hunteenter", isBlueWin ? "win" : "lose");
                    UGUITools.SetImageSprite(img_result_r, "ui/hunteenter", !isBlueWin ? "win" : "lose");
                }
            }
        }
    }

    private void UpdateActionPoint()
    {
        if(!IsVisible || CachedGo == null || RoleControl.SelfData == null)
        {
            return;
        }
        txt_action_point.text = RoleControl.SelfData.hunteproactive.ToString();
    }

    void CreateTimer()
    {
        _timerId = TimerManager.Regist(1, (timerId) =>
        {
            // One decrement per tick. Once the value goes below zero the timer removes itself and
            // the text stays at the zero display.
            remind_time--;
            if (remind_time >= 0)
            {
                txt_ready_time.text = Util.FormatTime(remind_time, TimeFormatType.Min_Sec, "{0}:{1}");
            }
            else
            {
                RemoveTimer();
            }
        }, int.MaxValue);
    }

    void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    private void UpdateItems()
    {
        PlayerScoreTopData info = model.playerTopInfo;
        // With no top-list data yet, every existing row is hidden through SetInfo(null).
        if(info == null)
        {
            int count = itemListL.Count;
            int i;
            for (i = 0; i < count; i++)
            {
                itemListL[i].SetInfo(i, null);
            }

            count = itemListR.Count;
            for (i = 0; i < count; i++)
            {
                itemListR[i].SetInfo(i, null);
            }
            return;
        }

        List<game_common.net_msg.SyncPlayerHuntWarInfo> listL = info.listLeft;

        // CheckCreateItems gets the needed row count, the grid and the template. Whatever objects
        // it returns are wrapped and appended, so itemListL only grows.
        List<GameObject> templateL = UGUITools.CheckCreateItems(listL.Count, rt_item_l.gameObject, go_item_l);
        if (templateL.Count > 0)
        {
            for (int j = 0, count = templateL.Count; j < count; j++)
            {
                itemListL.Add(new HunteRecordItemView(templateL[j]));
            }
        }

        List<game_common.net_msg.SyncPlayerHuntWarInfo> listR = info.listRight;

        List<GameObject> templateR = UGUITools.CheckCreateItems(listR.Count, rt_item_r.gameObject, go_item_r);
        if (templateR.Count > 0)
        {
            for (int j = 0, count = templateR.Count; j < count; j++)
            {
                itemListR.Add(new HunteRecordItemView(templateR[j]));
            }
        }

        // Rows beyond the current list length get null and hide, so a shorter list leaves no stale
        // entries.
        for (int i = 0, count=itemListL.Count; i < count; i++)
        {
            if (i < listL.Count)
            {
                itemListL[i].SetInfo(i, listL[i]);
            }
            else
            {
                itemListL[i].SetInfo(i, null);
            }
        }

        // The grid height is 30 per entry, so 7 players give 210, including any zero-score rows
        // that SetInfo hides.
        UIUtil.SetHeight(rt_item_l, 30 * listL.Count);

        for (int i = 0, count=itemListR.Count; i < count; i++)
        {
            if (i < listR.Count)
            {
                itemListR[i].SetInfo(i, listR[i]);
            }
            else
            {
                itemListR[i].SetInfo(i, null);
            }
        }

        UIUtil.SetHeight(rt_item_r, 30 * listR.Count);
    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }
}
