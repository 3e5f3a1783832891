/*
 * Drives a small in-scene panel for the guild boss and the new-year boss: the boss name, level, HP
 * bar, a phase countdown, and a collapsible list of the top five damage dealers. Global events
 * registered in Init (scene entry, boss state, rank data, HP) decide whether the panel is visible
 * and which boss type the model tracks. Showing the panel starts two polling timers, rank every 5
 * seconds and HP every second, and refreshes its views. The answers arrive through the rank and HP
 * events, which redraw the panel. A third timer, started from UpdateBossView, rewrites the
 * countdown text each second and hides the panel once both boss deadlines have passed.
 */
using System;
using System.Text;
using System.Collections.Generic;
using BRIBETEC;
using UnityEngine;
using UnityEngine.UI;

public class WndGuildBossDamage : WndBase
{
    /// <summary>
    /// Starts expanded; toggled by the close button.
    /// </summary>
    private bool _isOpen = true;
    private bool isOpen
    {
        get { return _isOpen; }
        set
        {
            _isOpen = value;
            // Every assignment resizes the panel at once, so the flag and the layout cannot drift
            // apart.
            SetView();
        }
    }
     
    private GuildBossModel model;
    private GameObject go_content;
    private Text content;
    private Image headIcon;
    private Text name;
    private Text lv;
    private Slider hpSlider;
    private Button close;
    private Image hurtBg;
    private Text txt_hp;
    private Text damage;
    private Text _txtBossInfo;

    public override void Init()
    {
        model = ModelManager.Get<GuildBossModel>();
        EventManager.Regist(EventEnum.OnGuildBossRankDataChange, GuildBossRankDataChange);
        EventManager.Regist(EventEnum.OnGuildBossStateChange, OnGuildBossStateChange);
        EventManager.Regist(EventEnum.OnNewYearBossStateChange, OnNewYearBossStateChange);
        EventManager.Regist(EventEnum.onSceneInited, OnSceneChange);
        EventManager.Regist(EventEnum.OnGuildBossBloodChange, OnBossBloodChange);
        // Entering the daily activity is handled the same way as a scene change, which re-checks
        // which boss applies.
        EventManager.Regist(EventEnum.OnDailyActvityIn, OnSceneChange);
    }

    protected override void InitUI()
    {
        content = this.GetComponent<Text>("hurt/Content/Mask/content/Text");
        go_content = GetGameObject("hurt/Content");
        headIcon = this.GetComponent<Image>("boss/header/headerIcon");
        name = this.GetComponent<Text>("boss/nameText");
        lv = this.GetComponent<Text>("boss/lvText");
        lv.horizontalOverflow = HorizontalWrapMode.Overflow;
        hpSlider = this.GetComponent<Slider>("boss/hp");
        close = this.GetComponent<Button>("hurt/Bg/Close");
        close.onClick.AddListener(ClickClose);
        hurtBg = this.GetComponent<Image>("hurt/Bg");
        txt_hp = this.GetComponent<Text>("boss/hpText");
        damage = this.GetComponent<Text>("hurt/Content/Mask/content/Damage");
        _txtBossInfo = this.GetComponent<Text>("time/Title");
        // Tapping the boss portrait hands off to the guild activity helper for the guild boss,
        // whichever boss type is shown.
        GameObject clickMask = BRIBETEC.Base.Utils.UnityUtils.Search(_go, "boss/clickmask");
        UIUtil.SetClickFunc(clickMask, (go) =>
        {
            ModelManager.Get<GuildModel>().ActivityHelper.Do(GuildActivityType.GuildBoss);
        });
        // Both positions are captured once from the layout position, and the hidden one sits 500
        // units to the left. The slide tween therefore always moves between these two fixed
        // points.
        _oriShowPos = CachedTramsform.localPosition;
        _oriHidePos = CachedTramsform.localPosition - new Vector3(500, 0, 0);
        SetView();
    }

    private Vector3 _oriShowPos;
    private Vector3 _oriHidePos;

    private void UpdateDisplay()
    {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        // The tween runs from wherever the panel currently is over 0.3 s. ResetToBeginning
        // restarts it even if an earlier slide is still running.
        TweenPosition tp = UGUITools.GetTweenPosition(CachedGo, 0.3f);
        tp.method = Tweener.Method.BackOut;
        tp.from = CachedGo.transform.localPosition;
        // A displayed task/team panel slides this one out to the left; any other state brings it
        // back.
        tp.to = state == TaskTeamDisplayState.Display ? _oriHidePos : _oriShowPos;
        tp.ResetToBeginning();
        tp.enabled = true;
    }

    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        UpdateDisplay();
    }

    protected override void RegistEvents()
    {
        // Keeps the panel in step with the task and team panel by sliding it out of the way
        // whenever that panel is displayed.
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
        UpdateBossView();
        // Each Circle call removes its previous timer first, so showing the panel again never
        // stacks duplicate polls.
        CircleReqRankData();
        CircleReqGuildBossHp();
        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);
        EventManager.Send(EventEnum.OnGuildBossDamageVisibleChanged);

    }

    protected override void OnHide()
    {
        base.OnHide();
        // Only the rank and HP polls are stopped here; the countdown timer is handled by its own
        // remove method.
        RemoveTimer();
        RemoveGuildBossTimer();
        EventManager.Send(EventEnum.OnGuildBossDamageVisibleChanged);
    }

    private void ClickClose()
    {
        isOpen = !isOpen;
    }

    private void SetView()
    {
        if (_isOpen)
        {
            // Expanded, the background is 244 high and the arrow is mirrored by a negative x
            // scale. Collapsed, it shrinks to 84 and the list is hidden.
            UIUtil.SetHeight(hurtBg.rectTransform, 244);
            close.transform.localScale = new Vector3(-1, 1, 1);
            go_content.SetActive(true);
        }
        else
        {
            UIUtil.SetHeight(hurtBg.rectTransform, 84);
            close.transform.localScale = new Vector3(1, 1, 1);
            go_content.SetActive(false);
        }
    }

    /// <summary>
    /// A value of -1 means no timer is registered; RemoveTimer relies on this to skip the
    /// unregister.
    /// </summary>
    private int _rankDataTimerId = -1;
    private void CircleReqRankData()
    {
        RemoveTimer();
        model.RequestBossRank();
        // Fires every 5 seconds with an effectively unlimited repeat count, so it runs until
        // RemoveTimer is called.
        _rankDataTimerId = TimerManager.Regist(5, (int id) =>
        {
            model.RequestBossRank();
        }, Int32.MaxValue);
    }

    private void RemoveTimer()
    {
        if (_rankDataTimerId != -1)
        {
            TimerManager.UnRegist(_rankDataTimerId);
            _rankDataTimerId = -1;
        }
    }

    private int _guildBossLeftTimeId = -1;
    private void CreateGuildBossLeftTimer()
    {
        RemoveGuildBossLeftTimer();
        _guildBossLeftTimeId = TimerManager.Regist(1, (int id) =>
        {
            int seconds = Util.GetServerTime();
            // Before the destroy time, the text shows the current star phase. After it, until the
            // damage time, it shows one of two fixed words. After both, the panel closes itself.
            int destoryTime = model.BossDestoryTime - seconds;
            int damageTime = model.BossInfoDamageTime - seconds;
            if (destoryTime >= 0)
            {
                // Holds the seconds elapsed since the boss started, not the time remaining. Each
                // stage's [1] entry is an elapsed-time threshold, and its [2] entry is the value
                // shown for the next phase.
                int leftTime = seconds - model.BossStartTime;
                // The branches test thresholds from the last stage down, so the first match is the
                // latest phase reached. With stage 0 at 60 and Star_1 at 120, an elapsed 90 falls
                // through to the stage-0 branch, which shows 120 - 90 = 30 s left and Star_2's
                // value. An elapsed time at or below stage 0's [0] entry leaves the text
                // unchanged.
                if (leftTime > model.BossStarStage[(int)BossStar.Star_3][1])
                {
                    _txtBossInfo.text = LanguageManager.GetWord(1001072);
                }
                else if (leftTime > model.BossStarStage[(int)BossStar.Star_2][1])
                {
                    _txtBossInfo.text = String.Format(LanguageManager.GetWord(310002), Util.FormatTime(model.BossStarStage[(int)BossStar.Star_3][1] - leftTime, TimeFormatType.Min_Sec));
                }
                else if (leftTime > model.BossStarStage[(int)BossStar.Star_1][1])
                {
                    _txtBossInfo.text = String.Format(LanguageManager.GetWord(310001), Util.FormatTime(model.BossStarStage[(int)BossStar.Star_2][1] - leftTime, TimeFormatType.Min_Sec), model.BossStarStage[(int)BossStar.Star_3][2]);
                }
                else if (leftTime > model.BossStarStage[0][1])
                {
                    _txtBossInfo.text = String.Format(LanguageManager.GetWord(310001), Util.FormatTime(model.BossStarStage[(int)BossStar.Star_1][1] - leftTime, TimeFormatType.Min_Sec), model.BossStarStage[(int)BossStar.Star_2][2]);
                }
                else if (leftTime > model.BossStarStage[0][0])
                {
                    _txtBossInfo.text = String.Format(LanguageManager.GetWord(310001), Util.FormatTime(model.BossStarStage[0][1] - leftTime, TimeFormatType.Min_Sec), model.BossStarStage[(int)BossStar.Star_1][2]);
                }
            }
            else if (damageTime >= 0)
            {
                // Between the destroy time and the damage time, the text depends on whether the
                // boss still has HP left.
                _txtBossInfo.text = model.bossCurHp > 0 ? LanguageManager.GetWord(1001072) : LanguageManager.GetWord(1000493);
            }
            else
            {
                // The timer unregisters itself from inside its own callback before the panel is
                // hidden.
                RemoveGuildBossLeftTimer();
                IsVisible = false;
            }
        }, Int32.MaxValue);
    }

    private void RemoveGuildBossLeftTimer()
    {
        if (_guildBossLeftTimeId != -1)
        {
            TimerManager.UnRegist(_guildBossLeftTimeId);
            _guildBossLeftTimeId = -1;
        }
    }

    private int _bossHpTimerId = -1;
    public void CircleReqGuildBossHp()
    {
        RemoveGuildBossTimer();
        ModelManager.Get<GuildBossModel>().RequestBossHp();
        // HP is polled every second, more often than the rank list; replies arrive through
        // OnGuildBossBloodChange.
        _bossHpTimerId = TimerManager.Regist(1, (int id) =>
        {
            ModelManager.Get<GuildBossModel>().RequestBossHp();
        }, Int32.MaxValue);
    }

    public void RemoveGuildBossTimer()
    {
        if (_bossHpTimerId != -1)
        {
            TimerManager.UnRegist(_bossHpTimerId);
            _bossHpTimerId = -1;
        }
    }


    private void GuildBossRankDataChange(object obj)
    {
        // The panel stays hidden when the called boss does not belong to the current scene, or
        // when the player is on a cross server. Either way, the rank data is not drawn.
        if (model.HasCalledBoss == true && !SceneControl.IsInGuildScene || model.HasCalledNewYearBoss == true && !SceneControl.IsInMainScene || RoleControl.SelfData.isInCrossServer == true)
        {
            if (IsVisible)
                IsVisible = false;
            return;
        }

        bool isActiveTime = (model.HasCalledBoss || model.HasCalledNewYearBoss);
        if (isActiveTime)
        {
            if (!IsVisible)
                IsVisible = true;
            // CachedGo being null means the UI has not been built yet, so the text fields cannot
            // be written.
            if(CachedGo == null)
                return;
            UpdateView();
        }
        else
        {
            if (IsVisible)
                IsVisible = false;
            // With no boss active, both polls stop so requests do not continue after the event
            // ends.
            RemoveTimer();
            RemoveGuildBossTimer();
        }
    }

    private void OnNewYearBossStateChange(object obj)
    {
        // The event payload must be a boxed int; any other payload type throws here.
        int state = (int)obj;
        if (SceneControl.IsInMainScene)
        {
            // A state of 1 switches the model to the new-year boss and requests its state. Any
            // other value tears the panel down. Outside the main scene the event is ignored.
            if (state == 1)
            {
                model.bossType = BossType.NewYear;
                model.RequestNewYearBossState();
                model.HasCalledNewYearBoss = true;
            }
            else
            {
                if (IsVisible)
                    IsVisible = false;
                RemoveTimer();
                RemoveGuildBossTimer();
                model.HasCalledNewYearBoss = false;
            }
        }
    }

    private void OnGuildBossStateChange(object obj)
    {
        // Matches the check in GuildBossRankDataChange, but here SelfData is tested for null
        // before its cross-server flag is read.
        if (model.HasCalledBoss == true && !SceneControl.IsInGuildScene || model.HasCalledNewYearBoss == true && !SceneControl.IsInMainScene || RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer == true)
        {
            if (IsVisible)
                IsVisible = false;
            return;
        }

        bool isActiveTime = (model.HasCalledBoss || model.HasCalledNewYearBoss);
        if (isActiveTime)
        {
            if (!IsVisible)
                IsVisible = true;
            if (CachedGo == null)
                return;
            // A state change refreshes the boss header and countdown, then the HP bar, rather than
            // the rank list.
            UpdateBossView();
            UpdateBossHp();
        }
        else
        {
            if (IsVisible)
                IsVisible = false;
            RemoveTimer();
            RemoveGuildBossTimer();
        }
    }

    private void OnSceneChange(object obj)
    {
        // The guild scene always selects the guild boss. The main scene selects the new-year boss
        // only while that daily activity is in its STARTING state. Any other scene just hides the
        // panel.
        if (SceneControl.IsInGuildScene)
        {
            model.bossType = BossType.Guild;
            model.RequestBossState();
        }
        else if (SceneControl.IsInMainScene)
        {
            DailyactivitesState dailystate = ModelManager.Get<DailyActivitesModel>().GetCurActivityState((int)DailyActivitesType.NewYearBoss);
            if (dailystate == DailyactivitesState.STARTING)
            {
                model.bossType = BossType.NewYear;
                model.RequestNewYearBossState();
                model.HasCalledNewYearBoss = true;
            }
            else
            {
                if (IsVisible)
                    IsVisible = false;
                RemoveTimer();
                RemoveGuildBossTimer();
                model.HasCalledNewYearBoss = false;
            }
        }
        else
        {
            if (IsVisible)
                IsVisible = false;
        }
    }

    private void OnBossBloodChange(object obj)
    {
        UpdateBossHp();
    }

    private void UpdateView()
    {
        // Without rank data both columns are cleared, so stale names are not left on screen.
        if (model.RankData == null)
        {
            content.text = "";
            damage.text = "";
            return;
        }
        List<game_common.net_msg.BossRank> list = model.RankData.rankList;

        StringBuilder sb = new StringBuilder();
        StringBuilder sbDamage = new StringBuilder();
        // Shows at most five entries. Names and damage go into two parallel texts, so line i of
        // each column belongs to the same player.
        int maxLen = list.Count >= 5 ? 5 : list.Count;
        for (int i = 0; i < maxLen; i++)
        {
            sb.Append(String.Format("{0}、{1}\n", i + 1, list[i].player_name));
            sbDamage.Append(String.Format("{0}\n", list[i].hurt));
        }
        content.text = sb.ToString();
        damage.text = sbDamage.ToString();
        // Each text is resized to its preferred height so the scroll content fits the number of
        // lines written.
        UIUtil.SetHeight(content.rectTransform, content.preferredHeight);
        UIUtil.SetHeight(damage.rectTransform, damage.preferredHeight);
    }
     
    private void UpdateBossView()
    {
        // The NPC config id comes from a different global entry for each boss type.
        int npcId = model.bossType == BossType.NewYear ? (int)ConfigGlobalIntEnum.BOSSNPCID : (int)ConfigGlobalIntEnum.GuildBossNpcid;
        ConfigNpc config = ConfigManager.GetConfig<ConfigNpc>(npcId);
        if (config == null)
        {
            Log.LogError(String.Format("ConfigNpc表不存在ID：{0}的配置数据", npcId));
            // With no config, the old name and level are kept and the countdown is not restarted.
            return;
        }
        name.text = config.Name;
        lv.text = String.Format("Lv.{0}", model.bossLevel);
        // A damage time of zero or less means there is nothing to count down, so the HP poll stops
        // and the panel hides.
        if (model.BossInfoDamageTime > 0)
        {
            CreateGuildBossLeftTimer();
        }
        else
        {
            RemoveGuildBossTimer();
            IsVisible = false;
        }
    }

    private void UpdateBossHp()
    {
        // Skips the update while hidden or before the UI is built, because the HP event can arrive
        // at any time.
        if (IsVisible && CachedGo != null)
        {
            uint maxHp = model.bossMaxHp;
            uint curHp = model.bossCurHp;
            // A zero max HP would divide by zero. The bar is emptied instead and the HP text is
            // left as it was.
            if (maxHp == 0)
            {
                hpSlider.value = 0;
                return;
            }
            // For example, 250 of 1000 HP sets the bar to 0.25.
            hpSlider.value = curHp/(float)maxHp;
            txt_hp.text = formatDamage(curHp);
        }
    }

    private string formatDamage(uint num)
    {
        // Values of 100000 or more are shown in units of 10000, using integer division. For
        // example, 1234567 becomes 123 in the localized format, while 99999 is shown as is.
        if (num >= 100000)
        {
            return string.Format(LanguageManager.GetWord(1001073), num / 10000);
        }
        else
        {
            return num.ToString();
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Hiding runs OnHide, which stops the polls for the previous role.
        IsVisible = false;
    }

}
