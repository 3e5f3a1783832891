/*
 * Drives the in-match HUD: team and personal kill counts, a fight clock with countdown effects,
 * last-wave base HP bars, signal icons, observer and wave counts, and money with two recommended
 * equipment slots. Init registers window-lifetime events that Dispose removes; OnShow registers
 * display events, refreshes every widget and restarts a clock paused by OnHide, which removes
 * those events again. StartFight derives elapsed seconds from the model's start time and advances
 * them with a repeating one-second timer. SetEquipShow toggles the equipment slots, shown for the
 * first 30 seconds of a fight and for a while after the player's death. Kill notices go to
 * SyncKillTipsManager and side tips go to MobaTipsView, both updated from Update.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;

public class WndMobaFight : WndBase
{
    
    private Text txt_blueTeamScore;
    private Text txt_redTeamScore;
    private Text txt_killPlayer;
    private Text txt_assist;
    private Text txt_Dead;
    private Text txt_Time;
    private Text txt_Wifi;
    private Image imgWifi1;
    private Image imgWifi2;
    private Image imgWifi3;
    private GameObject Tips;
    private MobaTipsView mobaTipsView;
    private GameObject go_blue_tower_blood;
    private GameObject go_red_tower_blood;
    private Text txt_blue_tower_blood;
    private Text txt_red_tower_blood;
    private Slider sld_blue_tower_blood;
    private Slider sld_red_tower_blood;
    private GameObject BtnGroup;
    private GameObject Group;
    private UIButton Btn_Exit;
    private GameObject go_exitTouxiang;
    private GameObject go_exitExit;
    private UIButton Btn_ViewBattle;
    private UIButton conMoney;
    private Text txtMoney;
    private Text txtObNum;
    private Text txtWaveNum;
    private MobaEquipRecommonItem equip1;
    private MobaEquipRecommonItem equip2;
    private bool hasEnterSoonState;
    private GameObject playerInfo;
    private GameObject infoPanel;
    private MobaPropertyView propertyView;
    /// <summary>
    /// Starts true, so a SetEquipShow(true, …) before any hide returns early and leaves the
    /// equipment slots as they are.
    /// </summary>
    bool IsShow = true;
    /// <summary>
    /// -1 means no timer is registered; RemoveDeadTimer and RemoveCheckTimer test for it, while
    /// fightTimerId uses 0 instead.
    /// </summary>
    int _deadTimerId = -1;
    int _checkTimerId = -1;

    /// <summary>
    /// Effect paths for the first six fight seconds, indexed by fightSec - 1 in StartFight's tick;
    /// the last entry plays on second six.
    /// </summary>
    private string[] countEffectList = new string[6]{ "common/ui_counter_down_1", "common/ui_counter_down_2", "common/ui_counter_down_3", "common/ui_counter_down_4", "common/ui_counter_down_5", "ui_welcome_to_battle_01"};

    MobaModel _model;
    SyncKillTipsManager _killTipsManager;
    /// <summary>
    /// Created on first access, so Update, OnShow and OnHide can call it before any kill notice
    /// arrives.
    /// </summary>
    SyncKillTipsManager killTipsManager
    {
        get
        {
            if (_killTipsManager != null)
                return _killTipsManager;
            _killTipsManager = new SyncKillTipsManager();
            return _killTipsManager;
        }
    }

    /// <summary>
    /// Seconds of fight time before a 1v1 player may surrender; ClickExit compares fightSec against
    /// it.
    /// </summary>
    private int StartExitTime1v1 = 300;
    private int StartExitTimenvn = 600;

    public override void Init()
    {
        base.Init();

        _uiLayerConfig = UIConfig.UILayer.mainui;

        _model = ModelManager.Get<MobaModel>();

        // Events registered here stay for the window's lifetime and are removed in Dispose through
        // UnRegistEvent, unlike those added in OnShow.
        RegistEvent();
    }

    void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnMobaMoneyUpdate, OnMobaMoneyUpdateHander);
        EventManager.Regist(EventEnum.OnMobaMoneyInSelfUpdate, OnMobaMoneyUpdateHander);
        EventManager.Regist(EventEnum.OnMobaMoneyEquipUpdate, OnMobaMoneyUpdateHander);
        EventManager.Regist(EventEnum.MobaFightStateChange, StartFight);
        EventManager.Regist(EventEnum.SyncPlayerAdd, CheckObNum);
        
        EventManager.Regist(EventEnum.ChangeSignal, OnChangeSignal);
    }

    /// <summary>
    /// Discards both arguments and reruns the money and equipment refresh.
    /// </summary>
    private void OnMobaBagUpdate(object key, object obj)
    {
        OnMobaMoneyUpdateHander(null);
    }

    void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnMobaMoneyUpdate, OnMobaMoneyUpdateHander);
        EventManager.UnRegist(EventEnum.OnMobaMoneyInSelfUpdate, OnMobaMoneyUpdateHander);
        EventManager.UnRegist(EventEnum.OnMobaMoneyEquipUpdate, OnMobaMoneyUpdateHander);
        EventManager.UnRegist(EventEnum.MobaFightStateChange, StartFight);
        EventManager.UnRegist(EventEnum.ChangeSignal, OnChangeSignal);
        EventManager.UnRegist(EventEnum.SyncPlayerAdd, CheckObNum);
    }

    protected override void InitUI()
    {
        propertyView = new MobaPropertyView(GetGameObject("Bottom/Property"));

        txt_blueTeamScore = GetComponent<Text>("Top/Info/words/BlueTeam");
        txt_redTeamScore = GetComponent<Text>("Top/Info/words/RedTeam");
        txt_killPlayer = GetComponent<Text>("Top/Info/words/Kill_Player");
        txt_assist = GetComponent<Text>("Top/Info/words/Assist");
        txt_Dead = GetComponent<Text>("Top/Info/words/Dead");
        txt_Time = GetComponent<Text>("Top/Info/words/Time");

        txt_Wifi = GetComponent<Text>("Top/Info/words/TxtWifi");
        txt_Wifi.text = string.Empty;
        imgWifi1 = GetComponent<Image>("Top/Info/ImgWifi/Img1");
        imgWifi2 = GetComponent<Image>("Top/Info/ImgWifi/Img2");
        imgWifi3 = GetComponent<Image>("Top/Info/ImgWifi/Img3");

        txtObNum = GetComponent<Text>("Top/Info/words/ObNum");
        txtWaveNum = GetComponent<Text>("Top/Info/words/WaveNum");
        txtWaveNum.gameObject.SetActive(false);

        txt_blue_tower_blood = GetComponent<Text>("Top/Info/words/Lanta_num");
        txt_red_tower_blood = GetComponent<Text>("Top/Info/words/Hongta_num");

        sld_blue_tower_blood = GetComponent<Slider>("Top/Info/Lanta/Slider");
        sld_red_tower_blood = GetComponent<Slider>("Top/Info/Hongta/Slider");

        go_blue_tower_blood = GetGameObject("Top/Info/Lanta");
        go_red_tower_blood = GetGameObject("Top/Info/Hongta");
        Tips = GetGameObject("Top/Tips");
        // The kill-notice container starts hidden and is handed to killTipsManager with every
        // notice.
        Tips.SetActive(false);

        mobaTipsView = new MobaTipsView(GetGameObject("Top/TipsRight"));


        BtnGroup = GetGameObject("Top_Left/BtnGroup");
        Group = GetGameObject("Top_Left/BtnGroup/Group");
        UIButton.Get(GetGameObject("Top/Info/Btn_Chat"))._onClick = ClickChat;
        Btn_Exit = GetGameObject("Top/Info/BtnExit").AddMissingComponent<UIButton>();
        go_exitTouxiang = GetGameObject("Top/Info/BtnExit/touxiang");
        go_exitExit = GetGameObject("Top/Info/BtnExit/exit");

        Btn_ViewBattle = GetGameObject("Top/Info/Btn_ViewBattle").AddMissingComponent<UIButton>();
        Btn_ViewBattle._onClick = ClickView;

        equip1 = new MobaEquipRecommonItem();
        equip2 = new MobaEquipRecommonItem();

        equip1.go = GetGameObject("Top_Left/BtnGroup/Group/item1");
        equip2.go = GetGameObject("Top_Left/BtnGroup/Group/item2");

        txtMoney = GetComponent<Text>("Top_Left/BtnGroup/Group/money/txtMoney");
        conMoney = GetGameObject("Top_Left/BtnGroup/Group/money").AddMissingComponent<UIButton>();

        playerInfo = GetGameObject("Right/PlayerInfo");
        infoPanel = GetGameObject("Right/PlayerInfo/InfoPanel");

        CheckShowExitBtn();
        InitEventListener();
        // Refreshes money now; the handler returns early unless the window is visible with a
        // cached GameObject, so OnShow repeats the call.
        OnMobaMoneyUpdateHander(null);

        // With a map, slots 0 to 2 each rerun the money refresh through AddCurEquip; without one,
        // only an error is logged.
        SyncMap equipMap = mobaequipMap;
        if (equipMap != null)
        {
            AddCurEquip(0, equipMap.GetValue(0));
            AddCurEquip(1, equipMap.GetValue(1));
            AddCurEquip(2, equipMap.GetValue(2));
        }
        else
        {
            Log.LogError("moba场景玩家数据为空");
        }

        equip1.LoadClickEffect("item1");
        equip2.LoadClickEffect("item2");
        equip1.pathName = "item1";
        equip2.pathName = "item2";
    }

    /// <summary>
    /// Does nothing when show equals the current state. Opening the recommendation is allowed only
    /// on death and only while the scene's showMobaBuyItemTag is unset, and the tag is then set: a
    /// first death shows the slots with it enabled, and a later death with the tag set shows them
    /// without it. Outside a SceneMoba the state changes but the slots are not touched.
    /// </summary>
    private void SetEquipShow(bool show, bool isDead)
    {
        if (IsShow == show)
            return;

        IsShow = show;

        bool canOpenRecommond = false;

        SceneMoba Scene = SceneControl.CurScene as SceneMoba;

        if (Scene != null)
        {
            canOpenRecommond = isDead && !Scene.showMobaBuyItemTag;
            if (equip1 != null)
                equip1.Show(IsShow, canOpenRecommond);
            if (equip2 != null)
                equip2.Show(IsShow, canOpenRecommond);

            if (canOpenRecommond)
                Scene.showMobaBuyItemTag = true;
        }
    }

    /// <summary>
    /// 玩家装备数据
    /// </summary>
    SyncMap mobaequipMap
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Runs only while visible; the side tips also need the cached GameObject.
    /// </summary>
    public override void Update()
    {
        if (IsVisible)
        {
            killTipsManager.Update();
            if (CachedGo != null)
            {
                mobaTipsView.Update();
            }
        }
    }

    /// <summary>
    /// 装备更新
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    private void AddCurEquip(object key, object value)
    {
        int index = (int)key;
        
        OnMobaMoneyUpdateHander(null);
    }

    /// <summary>
    /// 玩家购买了物品
    /// </summary>
    /// <param name="obj"></param>
    private void OnMobaMoneyUpdateHander(object obj)
    {
        // Calls made while the window is hidden are dropped; OnShow calls this again to catch up.
        if (!IsVisible)
        {
            return;
        }

        if (CachedGo == null)
        {
            return;
        }
       
        int totalMoney = 0;
        Log.LogError("RoleControl.SelfData.SyncData.moba_hero == null");
        txtMoney.text = totalMoney.ToString();

        // The first two recommended goods fill the two slots; a missing entry passes item id 0 to
        // that slot.
        List<MobaEquipNode> goods = _model.GetEquipList();
        if (goods.Count > 0)
        {
            equip1.SetEquipItem(goods[0].itemId, totalMoney);
        }
        else
        {
            equip1.SetEquipItem(0, totalMoney);
        }

        if (goods.Count > 1)
        {
            equip2.SetEquipItem(goods[1].itemId, totalMoney);
        }
        else
        {
            equip2.SetEquipItem(0, totalMoney);
        }

        // The group shows only with at least one recommendation and a free bag grid; comparing
        // with activeSelf skips redundant SetActive calls.
        bool show = goods.Count > 0 && IsCanBuyEquip();
        if (show != Group.activeSelf)
            Group.SetActive(show);
    }

    /// <summary>
    /// Counts bag grids holding an item (item_id &gt; 0) and allows buying below six: five filled
    /// gives true, and six gives false. With no map the count stays zero and the result is true.
    /// </summary>
    private bool IsCanBuyEquip()
    {
        SyncMap map = mobaequipMap;
        int count = 0;
        if (map != null)
        {
            var enumer = map.GetMapIEnumerator();
            while (enumer.MoveNext())
            {
                var item = enumer.Current.Value as MobaBagGrid;
                if (item != null && item.item_id > 0)
                {
                    count++;
                }
            }
        }

        return count < 6;
    }

    protected override void OnShow()
    {
        // These handlers only matter while the HUD is shown, so they are registered here and
        // removed in OnHide.
        base.OnShow();
        EventManager.Regist(EventEnum.MobaBattleDataUpdate, UpdateFightInfo);
        EventManager.Regist(EventEnum.OnKillNoticeUpdate, UpdateFightTips);
        EventManager.Regist(EventEnum.OnSelfObserverChange, OnSelfObserverChangeHander);
        EventManager.Regist(EventEnum.MobaBaseHpUpdateInLastWave, MobaBaseHpUpdateInLastWave);
        EventManager.Regist(EventEnum.onSelfDead, SelfDead);
        // Clears kill notices left over from a previous showing.
        killTipsManager.Dispose();

        // The base HP bars stay hidden until MobaBaseHpUpdateInLastWave reports a camp.
        if (go_red_tower_blood.activeSelf)
        {
            go_red_tower_blood.SetActive(false);
            txt_red_tower_blood.gameObject.SetActive(false);
        }

        if (go_blue_tower_blood.activeSelf)
        {
            go_blue_tower_blood.SetActive(false);
            txt_blue_tower_blood.gameObject.SetActive(false);
        }

        

        // Catches up every display that ignored updates while the window was hidden.
        OnMobaMoneyUpdateHander(null);
        UpdateFightInfo(null);
        CheckShowExitBtn();
        CheckObNum(null);
        UpdateWaveMonsterNum(null);
        mobaTipsView.Reset();
        propertyView.Reset();
        propertyView.Open(true);
        Util.GetPassTime(_model.startTime);
        // A fight clock stopped by hiding resumes from the match start time.
        if (fightTimerPaused)
        {
            fightTimerPaused = false;
            StartFight(null);
        }
        // A player already dead when the HUD appears still gets the equipment slots and the death
        // hide timer.
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsDead)
        {
            SelfDead(null);
        }
        Log.LogError("moba_hero.equip_bag_data.baggrids 无法监听变更，后端数据未初始化");
    }

    /// <summary>
    /// Shows the slots with the recommendation allowed and restarts the hide timer, so a second
    /// death resets the countdown instead of adding a second timer.
    /// </summary>
    private void SelfDead(object obj)
    {
        SetEquipShow(true, true);
        RemoveDeadTimer();
        AddDeadTimer();
    }

    private void RemoveDeadTimer()
    {
        if (_deadTimerId != -1)
        {
            TimerManager.UnRegist(_deadTimerId);
            _deadTimerId = -1;
        }
    }

    private void AddDeadTimer()
    {
        // Runs once, 30 timer units after death, and hides the slots; storing the id lets a later
        // death cancel it first.
        _deadTimerId = TimerManager.Regist(30, (id) =>
        {
            SetEquipShow(false, false);
        }, 1);
    }

    void CreateCheckTimer()
    {
        // Each tick sets hasEnterSoonState to whether server time has passed the point 10 seconds
        // before the next wave: with NextWaveTime 1000 it turns true from 990, which switches
        // UpdateWaveMonster to the countdown text.
        _checkTimerId = TimerManager.Regist(1, (id) =>
        {
            bool hasEnter = Util.HasPass(ServerTime.seconds, _model.NextWaveTime - 10);
            if (!hasEnter)
            {
                hasEnterSoonState = hasEnter;
                return;
            }
            hasEnterSoonState = hasEnter;
        }, int.MaxValue);                        
    }

    void RemoveCheckTimer()
    {
        if (_checkTimerId != -1)
        {
            TimerManager.UnRegist(_checkTimerId);
            _checkTimerId = -1;
        }
    }

    protected override void OnHide()
    {
        // Unregistering the clock marks it paused; without the flag, OnShow would leave the time
        // text frozen.
        base.OnHide();
        if (fightTimerId != 0)
        {
            TimerManager.UnRegist(fightTimerId);
            fightTimerId = 0;
            fightTimerPaused = true;
        }
        
        EventManager.UnRegist(EventEnum.MobaBattleDataUpdate, UpdateFightInfo);
        EventManager.UnRegist(EventEnum.OnKillNoticeUpdate, UpdateFightTips);
        EventManager.UnRegist(EventEnum.OnSelfObserverChange, OnSelfObserverChangeHander);
        EventManager.UnRegist(EventEnum.MobaBaseHpUpdateInLastWave, MobaBaseHpUpdateInLastWave);
        EventManager.UnRegist(EventEnum.onSelfDead, SelfDead);
        killTipsManager.Dispose();
        
        RemoveCheckTimer();
        propertyView.Open(false);
    }

    /// <summary>
    /// Seconds since the match started, as shown on the clock; ClickExit also uses it for the
    /// surrender delay.
    /// </summary>
    int fightSec = 0;
    int fightTimerId = 0;
    bool fightTimerPaused = false;
    private static System.Action fds;
    
    /// <summary>
    /// Recomputes elapsed seconds from the model's start time so a late start or a resume stays in
    /// sync, then shows the equipment slots only within the first 30 seconds. Any running clock is
    /// unregistered first so that two timers never advance fightSec together.
    /// </summary>
    private void StartFight(object obj)
    {
        fightSec = (int)Util.GetPassTime(_model.startTime);
        if (fightSec <= 30)
        {
            SetEquipShow(true, false);
        }
        else
        {
            SetEquipShow(false, false);
        }
        
        if (fightTimerId != 0)
        {
            TimerManager.UnRegist(fightTimerId);
            fightTimerId = 0;
        }

        if (txt_Time != null)
            txt_Time.text = "00:00";

        // Increments before use, so the first tick from 0 plays countEffectList[0], and the sixth
        // plays the last entry with 5 passed in place of 3. At second 31 the slots hide unless the
        // player is dead, in which case the death timer hides them.
        System.Action<int> action = id =>
        {
            fightSec++;
            if (fightSec <= 6)
            {
                UIEffect.CreateUIEffect(this, string.Format("sfx/prefabs/{0}", countEffectList[fightSec - 1]), string.Empty, fightSec == 6 ? 5 : 3, new Vector2(0, 150));
            }

            if (fightSec == 31 && !RoleControl.SelfData.IsDead)
            {
                SetEquipShow(false, false);        
            }

            if (txt_Time != null)
                txt_Time.text = Util.FormatTime(fightSec, TimeFormatType.Min_Sec, "{0}:{1}");
        };
        // Registered with int.MaxValue repeats, so it runs until StartFight or OnHide unregisters
        // it.
        fightTimerId = TimerManager.Regist(1f, action, int.MaxValue);
    }

    private void UpdateFightInfo(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        MsgSyncMobaBattlePlayerData data = _model.BattleData;
        if (data != null)
        {
            // Scores are stored as own camp and enemy camp, so self_camp picks the side: a Red
            // player sees enemy kills in blue and own kills in red.
            txt_blueTeamScore.text = (data.self_camp == SceneMoba.Blue_Camp ? data.self_camp_kill_num : data.enemy_camp_kill_num).ToString();
            txt_redTeamScore.text = (data.self_camp == SceneMoba.Red_Camp ? data.self_camp_kill_num : data.enemy_camp_kill_num).ToString();
            txt_killPlayer.text = data.kill_num.ToString();
            txt_assist.text = data.assist_num.ToString();
            txt_Dead.text = data.dead_num.ToString();
        }
        else
        {
            // With no battle data yet, all counters show zero.
            txt_blueTeamScore.text = "0";
            txt_redTeamScore.text = "0";
            txt_killPlayer.text = "0";
            txt_assist.text = "0";
            txt_Dead.text = "0";
        }
    }

    private void UpdateFightTips(object obj)
    {
        // A payload of another type becomes null and is passed on as such.
        MsgResponsePVPKillNotice data = obj as MsgResponsePVPKillNotice;
        killTipsManager.ReceiveMsg(data, Tips);
    }

    private void InitEventListener()
    {
        Btn_Exit._onClick = ClickExit;
        conMoney._onClick = OpenEquipRecommond;
    }

    private void OpenEquipRecommond(object obj)
    {
        UIManager.Instance.ShowWnd<WndMobaEquipRecommond>();
    }

    private void ClickChat(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndChat>();
    }

    /// <summary>
    /// Observers leave the copy at once. A player in a 1v1 gets a confirm to surrender after
    /// StartExitTime1v1 seconds, and before that a tip with the remaining time, e.g. fightSec 250
    /// gives 50; other modes only get a message.
    /// </summary>
    private void ClickExit(GameObject go)
    {
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver)
        {
            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
            EventManager.Send(EventEnum.EXIT_COPY_CLICK, null);
        }
        else
        {
            bool Its1v1 = Is1v1Fight();
            if (Its1v1)
            {
                if (fightSec >= StartExitTime1v1)
                {
                    WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(14028),
                                     () =>
                                     {
                                         ModelManager.Get<MobaModel>().ReqExit1V1();
                                     });
                }
                else
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(14027),
                                                    (StartExitTime1v1 - fightSec)));
                }
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001207));
            }
        }
    }

    private void CheckShowExitBtn()
    {
        // Returns if InitUI has not bound the icons yet.
        if (go_exitTouxiang == null || go_exitExit == null)
            return ;

        // Observers see the exit icon, and players see the surrender icon.
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver)
        {
            go_exitTouxiang.SetActive(false);
            go_exitExit.SetActive(true);
        }
        else
        {
            go_exitTouxiang.SetActive(true);
            go_exitExit.SetActive(false);
        }
    }

    private bool Is1v1Fight()
    {
        return false;
    }
    
    private void ClickView(GameObject obj)
    {
        _model.ReqMobaBattlePlayerSceneInfo();
    }

    private void OnSelfObserverChangeHander(object obj)
    {
        CheckShowExitBtn();
    }

    private void MobaBaseHpUpdateInLastWave(object obj)
    {
        // The payload is object[] { camp int, hp fraction float }; a shorter or null array is
        // ignored, but other boxed types make the casts throw.
        object[] argArr = (object[])obj;
        if (argArr == null || argArr.Length < 2)
            return;

        int tower_camp = (int)argArr[0];
        float hp = (float)argArr[1];

        if (tower_camp == SceneMoba.Blue_Base)
        {
            if (!go_blue_tower_blood.activeSelf)
            {
                go_blue_tower_blood.SetActive(true);
                txt_blue_tower_blood.gameObject.SetActive(true);
            }
            // Truncates to two decimals: hp 0.12345 gives 1234 / 100f, shown as 12.34%, while the
            // slider takes the raw fraction.
            txt_blue_tower_blood.text = string.Format("{0}%", (int)(hp * 10000) / 100f);

            sld_blue_tower_blood.value = hp;
        }
        else if (tower_camp == SceneMoba.Red_Base)
        {
            if (!go_red_tower_blood.activeSelf)
            {
                go_red_tower_blood.SetActive(true);
                txt_red_tower_blood.gameObject.SetActive(true);
            }
            txt_red_tower_blood.text = string.Format("{0}%", (int)(hp * 10000) / 100f);

            sld_red_tower_blood.value = hp;
        }
    }

    private void OnChangeSignal(object obj)
    {
        // Only Poor shows the third icon and every other signal shows the second; the first icon
        // is never changed here.
        NetSignalEnum signal = (NetSignalEnum)obj;
        if (IsVisible && imgWifi3 != null && imgWifi2 != null)
        {
            if (signal == NetSignalEnum.Poor)
            {
                imgWifi3.gameObject.SetActive(true);
                imgWifi2.gameObject.SetActive(false);
            }
            else
            {
                imgWifi2.gameObject.SetActive(true);
                imgWifi3.gameObject.SetActive(false);
            }
        }
    }

    private void CheckObNum(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        txtObNum.text = string.Format(LanguageManager.GetWord(1001560), SceneControl.CurScene.CurObNum);
    }

    private void ReceiveNextWaveMonster(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
    }

    /// <summary>
    /// Shows the wave number except in the last 10 seconds before a non-final wave, when it shows
    /// the seconds left instead.
    /// </summary>
    void UpdateWaveMonster()
    {
        if (!hasEnterSoonState || _model.isLastWave)
        {
            txtWaveNum.text = string.Format(LanguageManager.GetWord(1001561), _model.CurWaveNum);
        }
        else
        {
            txtWaveNum.text = string.Format(LanguageManager.GetWord(1001562), (int)Util.GetLeftTime(_model.NextWaveTime));
        }
    }

    void UpdateWaveMonsterNum(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }

        // Always shows the plain wave number, without the countdown state.
        txtWaveNum.text = string.Format(LanguageManager.GetWord(1001561), _model.CurWaveNum);            
    }

    /// <summary>
    /// Removes the Init-time events and disposes both equipment items; the OnShow events are
    /// removed by OnHide.
    /// </summary>
    public override void Dispose()
    {
        UnRegistEvent();
        equip1.Dispose();
        equip2.Dispose();
    }
}
