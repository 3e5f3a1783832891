/*
 * Shows the guild elite race status bar: a once-per-second countdown to the next phase, the fight
 * count, and the player's guild and team rank. Three EventManager events push server data in; they
 * are registered in InitUI and removed in Dispose. The two fight-info handlers take the phase from
 * GuildEliteBattleModel and the remaining seconds from the message, and Update then ticks that
 * value down and rewrites txtNext. Between 6 and 1 seconds left it spawns one countdown effect per
 * tick under the dengDai node. Tapping the bar opens the data window on its first tab, and the
 * desc button opens the rules window.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using game_common.net_msg;
using game_common;

public class WndGuildEliteBattle : WndBase
{
    private string strReady = "";
    private string strFight = "";
    private string strNone = "";
    /// <summary>
    /// Ordered by the countdown: Update picks index 6 - remieTime, so 6 seconds left plays entry 0
    /// and 1 second left plays entry 5, the last one. The array must keep six entries for that
    /// range.
    /// </summary>
    String[] countEffectList = { "common/ui_counter_down_1", "common/ui_counter_down_2", "common/ui_counter_down_3"
    , "common/ui_counter_down_4", "common/ui_counter_down_5","ui_welcome_to_battle_01"};

    UIButton btn;
    UIButton btnDesc;
    Text txtCount;
    Text txtNext;
    Text txtMyGuild;
    /// <summary>
    /// Seconds left in the current phase, as sent by the server; Update counts it down and stops
    /// ticking once it goes below zero.
    /// </summary>
    int remieTime = 100;
    Image imgeCount;
    GuildEliteState eliteState;

    public override void Init()
	{
		base.Init();

		this._uiLayerConfig = UIConfig.UILayer.mainui;
	}

    protected override void InitUI()
    {
        base.InitUI();
        this.btn = GetGameObject("TimeRemaind").AddComponent<UIButton>();
        this.btn._onClick = OnClickObseverOrShowData;
        this.btnDesc = GetGameObject("BattleData/BtnDesc").AddComponent<UIButton>();
        this.btnDesc._onClick = OnClickDesc;
        this.txtMyGuild = GetComponent<Text>("BattleData/txtmyguild");
        this.txtNext = GetComponent<Text>("BattleData/txtNext");
        this.txtCount = GetComponent<Text>("BattleData/txtCount");
        this.imgeCount = GetComponent<Image>("dengDai/1");
        // Handlers are registered once here, not in OnShow, so they stay attached while hidden;
        // each one checks IsVisible itself.
        this.RegEvent();
        this.strReady = LanguageManager.GetWord(25402);
        this.strFight = LanguageManager.GetWord(25403);
        this.strNone = LanguageManager.GetWord(25404);
    }

    void RegEvent()
    {
        EventManager.Regist(EventEnum.OnGuildEliteMsg, OnGuildEliteMsgHander);
        EventManager.Regist(EventEnum.OnGuildEliteMsgOther, OnGuildEliteMsgOtherHander);
        EventManager.Regist(EventEnum.OnGuildEliteTeamRank, OnGuildEliteTeamRankHander);
    }

    void OnGuildEliteTeamRankHander(object obj)
    {
        // Ignored while hidden or before the window object exists, so rank broadcasts don't write
        // to absent text.
        if (this.IsVisible && this.CachedGo != null)
        {
            var item = ModelManager.Get<GuildEliteBattleModel>();
            txtMyGuild.text = string.Format(LanguageManager.GetWord(1001083), item.guild_rank, item.team_rank);
        }
    }

    void OnGuildEliteMsgHander(object obj)
    {
        if (this.IsVisible && this.CachedGo != null)
        {
            // The phase is read from the model rather than the message; the count and remaining
            // time come from the message itself.
            var msg = obj as MsgBroadcastGuildEliteRaceFightInfo;
            var item =ModelManager.Get<GuildEliteBattleModel>();
            eliteState = item.eliteState;
            txtCount.text = string.Format(LanguageManager.GetWord(1001082), msg.fight_count);
            remieTime = msg.fight_remain_time;
            FightCount = msg.fight_count;
            txtNext.text = strNone;
            // Runs one more accumulation step at once; the text changes now only if that pushes
            // hasPassTime past one second, otherwise on a later tick.
            this.Update();
        }
    }

    void OnGuildEliteMsgOtherHander(object obj)
    {
        if (this.IsVisible && this.CachedGo != null)
        {
            var msg = obj as MsgSyncGuildEliteRaceFightInfo;
            var item = ModelManager.Get<GuildEliteBattleModel>();
            eliteState = item.eliteState;
            FightCount = msg.fight_count;
            txtCount.text = string.Format(LanguageManager.GetWord(1001082), msg.fight_count);
            // Unlike the broadcast handler, this one leaves txtNext as it is until the next tick.
            remieTime = msg.fight_remain_time;
            this.Update();
        }
    }
    int FightCount;
    /// <summary>
    /// Fraction of a second carried between frames; hasPassTime-- keeps the remainder, e.g. frames
    /// of 0.4 s give 0.4, 0.8, then 1.2, which ticks once and leaves 0.2.
    /// </summary>
    float hasPassTime = 0f;
    public override void Update()
    {
        base.Update();
        if (this.IsVisible && this.txtNext != null && remieTime >= 0)
        {
            hasPassTime += Time.deltaTime;
            if (hasPassTime >= 1f)
            {
                hasPassTime--;
                remieTime--;
                if (eliteState == GuildEliteState.Prepare)
                {
                   
                    if (remieTime<=6&&remieTime>0)
                    {
                        // Passes 5 as the fourth argument for the effect at 6 seconds and 3 for
                        // the later ones.
                        UIEffect.CreateUIEffect(this, string.Format("sfx/prefabs/{0}", countEffectList[6-remieTime]), "dengDai", remieTime==6?5:3, new Vector2(0f, 0f));
                    }else if (imgeCount.gameObject.activeSelf)
                    {
                        imgeCount.gameObject.SetActive(false);
                    }

                    txtNext.text =string.Format(strReady, Util.FormatTime(remieTime, TimeFormatType.Min_Sec));
                    // At zero the countdown restarts at 180 instead of stopping, so it keeps
                    // cycling until a new server message replaces it.
                    if (remieTime <= 0)
                    {
                        remieTime = 180;
                    }

                }
                else if (eliteState == GuildEliteState.Fighting)
                {
                    if (remieTime <= 6 && remieTime > 0)
                    {
                        UIEffect.CreateUIEffect(this, string.Format("sfx/prefabs/{0}", countEffectList[6 - remieTime]), "dengDai", remieTime == 6 ? 5 : 3, new Vector2(0f, 0f));
                    }
                    else if (imgeCount.gameObject.activeSelf)
                    {
                        imgeCount.gameObject.SetActive(false);
                    }
                    // Within the last 120 seconds, or when no fights are counted, the ready text
                    // is shown; e.g. 150 left with FightCount 2 shows the fight text, while 90
                    // left shows the ready text.
                    if (remieTime <= 120|| FightCount==0)
                    {
                        txtNext.text = string.Format(strReady, Util.FormatTime(remieTime, TimeFormatType.Min_Sec));
                    }
                    else
                    {
                        txtNext.text = string.Format(strFight, Util.FormatTime(remieTime, TimeFormatType.Min_Sec));
                    }
                    if (remieTime <= 0)
                    {
                        remieTime = 180;
                    }

                }
                else
                {
                    // Any other phase shows the idle text, though remieTime has already been
                    // decremented above and keeps falling until it drops below zero.
                    txtNext.text = strNone;
                }
                
            }
        }

    }


    void UnRegEvent()
    {
        EventManager.UnRegist(EventEnum.OnGuildEliteMsg, OnGuildEliteMsgHander);
        EventManager.UnRegist(EventEnum.OnGuildEliteMsgOther, OnGuildEliteMsgOtherHander);
        EventManager.UnRegist(EventEnum.OnGuildEliteTeamRank, OnGuildEliteTeamRankHander);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Hidden on every show and hide so a countdown image left active from the last session
        // doesn't linger.
        imgeCount.gameObject.SetActive(false);
        // Requests fresh fight info on every show, since remieTime and the phase are only set by
        // incoming messages.
        ModelManager.Get<GuildEliteBattleModel>().RequestGuildEliteRaceFightInfo();
        ModelManager.Get<GuildEliteBattleModel>().EnterEliteBattleWelcom();
    }

    protected override void OnHide()
    {
        base.OnHide();
        imgeCount.gameObject.SetActive(false);
        // Cleared so a stale count can't select the fight text before the next message arrives;
        // remieTime and the phase are kept.
        FightCount = 0;
    }


    void OnClickObseverOrShowData(GameObject go)
    {
        UIManager.Instance.GetWndIntance<WndGuildEliteBattleData>().ShowDataTab(0);
    }

    void OnClickDesc(GameObject obj)
    {
        UIManager.Instance.ShowWnd<WndGuildEliteBattleDesc>();
    }

    public override void Dispose()
    {
        base.Dispose();

        // Removes the handlers added in InitUI so a disposed window gets no more callbacks.
        this.UnRegEvent();
    }

}
