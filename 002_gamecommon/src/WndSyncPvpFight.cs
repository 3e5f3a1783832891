/*
 * Runs the heads-up display for a synchronised PvP battle. It shows team scores, your own kills,
 * monster kills and deaths, a running fight clock, kill banners, a slide-out panel of per-player
 * scores and an auto-fight toggle. Init registers the fight-start, pet and server-AI listeners,
 * which last until Dispose; OnShow and OnHide add and remove the score, kill-notice, observer and
 * main-UI listeners. Scores are read back from SyncPvpModel whenever an info event arrives, and
 * the clock is a one-second timer seeded from the model's start time. While the window is visible,
 * Update drives the kill-tip manager and the pet cooldown masks every frame.
 */
using DG.Tweening;
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndSyncPvpFight : WndBase
{
    private Text txt_blueTeamScore;//左上角个人积分
    private Text txt_redTeamScore;
    private Text txt_killPlayer;//杀人数
    private Text txt_killMon;//杀怪数
    private Text txt_Dead;//死亡数
    private Text txt_Time;//战斗时间

    private GameObject Tips;//击杀弹幕

    private GameObject BtnGroup;
    private GameObject Group;
    private Button Btn_Chat;
    private Button Btn_Introduce;//玩法介绍
    private UIButton Btn_Exit;
    private Button Btn_Arrow;//展开BtnGroup
    private Image ImgChangePetMask = null;
    private UIButton btnPetChange;
    private Image ImgBackPetMask = null;
    private UIButton btnPetBack;

    private GameObject playerInfo;//展开PlayerInfo
    private GameObject infoPanel;//积分详细
    private Button Btn_Close;//关闭积分详细
    private Image img_BtnClose;

    private GameObject _fightObjGo;

    //红-蓝双方玩家单位
    private List<SyncPvpPlayerItem> blueItemList = new List<SyncPvpPlayerItem>();
    private List<SyncPvpPlayerItem> redItemList = new List<SyncPvpPlayerItem>();

    /// <summary>
    /// Starts true, so the button group counts as open before any tween has run.
    /// </summary>
    private bool _isOpenBtnGroup = true;//是否展开功能按钮
    private string introStr = "";
    private TweenRotation _imgRestTagTweenRotation;
    private Image _imgFightCircle;
    private List<GameObject> _goAutoFightTypeList = new List<GameObject>();

    /// <summary>
    /// Opening activates Group before BtnGroup slides to x=176, so the buttons are visible while
    /// they move. Closing slides to x=0 and leaves Group active until BtnGroupTweenCallBack hides
    /// it. The BtnGroup null check makes the setter harmless before InitUI has run.
    /// </summary>
    private bool isOpenBtnGroup {
        get {
            return _isOpenBtnGroup;
        }
        set {
            _isOpenBtnGroup = value;
            if (BtnGroup != null) {
                if (value) {
                    Group.SetActive(true);
                    TweenPosition.Begin(BtnGroup, 0.3f, new Vector3(176, -40, 0), BtnGroupTweenCallBack);
                }
                else {
                    TweenPosition.Begin(BtnGroup, 0.3f, new Vector3(0, -40, 0), BtnGroupTweenCallBack);
                }
            }
        }
    }

    private SyncPvpModel _model;

    /// <summary>
    /// Created on first access, so Update, OnShow and OnHide never get a null manager.
    /// </summary>
    private SyncKillTipsManager killTipsManager {
        get {
            if (_killTipsManager != null) {
                return _killTipsManager;
            }

            _killTipsManager = new SyncKillTipsManager();
            return _killTipsManager;
        }
    }

    private SyncKillTipsManager _killTipsManager;
    private bool _isOpenPlayerInfo;
    /// <summary>
    /// Opening activates infoPanel, fills it from the model's fight info and slides playerInfo to
    /// x=0. If this window is not the last sibling under its parent, it is moved last and its
    /// sorting is rebuilt so the panel draws above its siblings. Closing slides playerInfo to
    /// x=640, and PlayerInfoTweenCallBack hides infoPanel once the slide ends.
    /// </summary>
    private bool IsOpenPlayerInfo {
        get {
            return _isOpenPlayerInfo;
        }
        set {
            _isOpenPlayerInfo = value;
            if (playerInfo != null) {
                if (value) {
                    infoPanel.SetActive(true);
                    UpdatePlayerInfo(_model.pvpFightInfo);
                    TweenPosition.Begin(playerInfo, 0.3f, new Vector3(0, 5, 0), PlayerInfoTweenCallBack);
                    if (CachedTramsform.GetSiblingIndex() != CachedTramsform.parent.childCount - 1) {
                        CachedTramsform.SetAsLastSibling();
                        RebuildSortingOrderRenderer(CachedGo);
                    }
                }
                else {
                    TweenPosition.Begin(playerInfo, 0.3f, new Vector3(640, 5, 0), PlayerInfoTweenCallBack);
                }
            }
        }
    }

    private RoleControl _roleControl;
    GameObject _goTop;
    GameObject _goTopLeft;
    GameObject _goRight;
    /// <summary>
    /// These listeners stay registered while the window is hidden and are removed only in Dispose,
    /// unlike the ones added in OnShow.
    /// </summary>
    public override void Init() {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
        _roleControl = ControlManager.Get<RoleControl>();
        _model = ModelManager.Get<SyncPvpModel>();

        RegistEvent();
    }

    private void RegistEvent() {
        EventManager.Regist(EventEnum.OnPVPStartFight, StartFight);
        EventManager.Regist(EventEnum.OnPetFightChange, OnPetFightChangeHander);
        EventManager.Regist(EventEnum.onServerAIControlStateChanged, OnServerAIControlStateChanged);

    }

    private void UnRegistEvent() {
        EventManager.UnRegist(EventEnum.OnPVPStartFight, StartFight);
        EventManager.UnRegist(EventEnum.OnPetFightChange, OnPetFightChangeHander);
        EventManager.UnRegist(EventEnum.onServerAIControlStateChanged, OnServerAIControlStateChanged);
    }

    protected override void InitUI() {
        _goTop = GetGameObject("Top");
        _goTopLeft = GetGameObject("Top_Left");
        _goRight = GetGameObject("Right");
        txt_blueTeamScore = GetComponent<Text>("Top/Info/BlueTeam");
        txt_redTeamScore = GetComponent<Text>("Top/Info/RedTeam");
        txt_killPlayer = GetComponent<Text>("Top/Info/Kill_Player");
        txt_killMon = GetComponent<Text>("Top/Info/Kill_Mon");
        txt_Dead = GetComponent<Text>("Top/Info/Dead");
        txt_Time = GetComponent<Text>("Top/Info/Time");

        Tips = GetGameObject("Tips");
        Tips.SetActive(false);

        BtnGroup = GetGameObject("Top_Left/BtnGroup");
        Group = GetGameObject("Top_Left/BtnGroup/Group");
        Btn_Chat = GetComponent<Button>("Top_Left/BtnGroup/Group/Btn_Chat");
        Btn_Chat.gameObject.AddMissingComponent<UIButton>();

        ImgBackPetMask = GetComponent<Image>("Top_Left/BtnGroup/Group/btnBackPet/mask");
        ImgChangePetMask = GetComponent<Image>("Top_Left/BtnGroup/Group/btnChangePet/mask");

        btnPetChange = GetGameObject("Top_Left/BtnGroup/Group/btnChangePet").AddComponent<UIButton>();
        btnPetBack = GetGameObject("Top_Left/BtnGroup/Group/btnBackPet").AddComponent<UIButton>();

        // The back-pet button and its cooldown mask start hidden.
        btnPetBack.gameObject.SetActive(false);

        if (ImgBackPetMask != null) {
            ImgBackPetMask.gameObject.SetActive(false);
        }

        Btn_Exit = GetGameObject("Top_Left/BtnGroup/Group/BtnExit").AddMissingComponent<UIButton>();
        // Must run after Btn_Exit is assigned, because CheckShowExitBtn returns early on null.
        CheckShowExitBtn();

        Btn_Introduce = GetComponent<Button>("Top_Left/BtnGroup/Group/Btn_Introduce");
        Btn_Introduce.gameObject.AddMissingComponent<UIButton>();
        Btn_Arrow = GetComponent<Button>("Top_Left/BtnGroup/Btn_Arrow");
        Btn_Arrow.gameObject.AddMissingComponent<UIButton>();

        playerInfo = GetGameObject("Right/PlayerInfo");
        infoPanel = GetGameObject("Right/PlayerInfo/InfoPanel");

        Btn_Close = GetComponent<Button>("Right/PlayerInfo/Button");
        img_BtnClose = GetComponent<Image>("Right/PlayerInfo/Button/Image");
        // Builds five fixed slots per team, Player_1 to Player_5. UpdatePlayerInfo counts on
        // exactly five.
        for (int i = 0; i < 5; i++) {
            blueItemList.Add(new SyncPvpPlayerItem(GetGameObject("Right/PlayerInfo/InfoPanel/Blue/ItemList/Player_" + (i + 1))));
            redItemList.Add(new SyncPvpPlayerItem(GetGameObject("Right/PlayerInfo/InfoPanel/Red/ItemList/Player_" + (i + 1))));
        }

        Btn_Chat.onClick.AddListener(ClickChat);
        Btn_Introduce.onClick.AddListener(ClickIntroduce);
        Btn_Arrow.onClick.AddListener(ClickArrow);
        Btn_Close.onClick.AddListener(ClickCloseInfoPanel);

        // UIButton handlers receive the clicked GameObject, unlike the parameterless
        // Button.onClick listeners above.
        Btn_Exit._onClick = ClickExit;
        btnPetChange._onClick = OnChangePetFight;
        _fightObjGo = GetGameObject("fightObj");

        // Slot i stands for auto-fight type i; UpdateAutoFightState shows only the slot whose
        // index matches the type.
        for (int i = 0; i < 3; i++) {
            _goAutoFightTypeList.Add(GetGameObject("fightObj/goHandup/goAutoFightType" + i));
        }
        _imgFightCircle = GetComponent<Image>("fightObj/goHandup/goAutoFightType1/imgActive");
        // Spins the active ring one full turn from 360 to 0 degrees every 1.5 s, looping. It stays
        // disabled until auto-fight type 1 is shown.
        if (_imgRestTagTweenRotation == null) {
            _imgRestTagTweenRotation = _imgFightCircle.gameObject.AddMissingComponent<TweenRotation>();
            _imgRestTagTweenRotation.from = new Vector3(0, 0, 360);
            _imgRestTagTweenRotation.to = Vector3.zero;
            _imgRestTagTweenRotation.duration = 1.5f;
            _imgRestTagTweenRotation.style = Tweener.Style.Loop;
        }
        _imgRestTagTweenRotation.enabled = false;
        var _go = GetGameObject("fightObj/goHandup");
        UIButton.Get(_go)._onClick = HandupClickHander;
    }

    /// <summary>
    /// The event payload must be a boxed int, or the cast throws.
    /// </summary>
    private void OnServerAIControlStateChanged(object obj) {
        UpdateAutoFightState((int)obj);
    }

    /// <summary>
    /// A type outside 0 to 2 hides all three indicators. The spinner runs only for type 1.
    /// </summary>
    void UpdateAutoFightState(int autoFightType) {
        for (int i = 0; i < _goAutoFightTypeList.Count; i++) {
            _goAutoFightTypeList[i].SetActive(i == autoFightType);
        }
        if (_imgRestTagTweenRotation != null) {
            if (autoFightType == 1) {
                _imgRestTagTweenRotation.enabled = true;
            }
            else {
                _imgRestTagTweenRotation.enabled = false;
            }
        }

    }
    void HandupClickHander(GameObject go) {
        // Any non-zero type switches to 0 and 0 switches to 1, so type 2 also goes to 0. The
        // display is then refreshed from the role control's value rather than the requested one.
        _roleControl.SetAutoFight(_roleControl.AutoFightType != 0 ? 0 : 1);
        UpdateAutoFightState(_roleControl.AutoFightType);
    }
    public override void Update() {
        if (IsVisible) {
            killTipsManager.Update();
            UpdatePetChangeMask();
            UpdatePetBackMask();
        }
    }

    protected override void OnShow() {
        base.OnShow();
        // Shows the model's fight info, which the model clears when a new battle's teams arrive,
        // so scores show "0" until that battle's first info message.
        EventManager.Regist(EventEnum.OnUpdatePVPFightInfo, UpdateFightInfo);
        EventManager.Regist(EventEnum.OnKillNoticeUpdate, UpdateFightTips);
        EventManager.Regist(EventEnum.OnSelfObserverChange,OnSelfObserverChangeHander);
        EventManager.Regist(EventEnum.OnMainUIStateChange, OnManUIStateChange);
        // Clears kill tips left over from an earlier showing before the HUD repaints.
        killTipsManager.Dispose();
        // The handler ignores its payload, so null just forces a repaint from the model.
        UpdateFightInfo(null);
        OnPetFightChangeHander(null);

        UpdateAutoFightState(_roleControl.AutoFightType);
    }
    protected override void OnHide() {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnUpdatePVPFightInfo, UpdateFightInfo);
        EventManager.UnRegist(EventEnum.OnKillNoticeUpdate, UpdateFightTips);
        EventManager.UnRegist(EventEnum.OnSelfObserverChange, OnSelfObserverChangeHander);
        EventManager.UnRegist(EventEnum.OnMainUIStateChange, OnManUIStateChange);
        // The clock timer stops on hide; the next OnPVPStartFight starts a fresh one.
        if (_fightTimerId != 0) {
            TimerManager.UnRegist(_fightTimerId);
            _fightTimerId = 0;
        }
        killTipsManager.Dispose();
    }

    /// <summary>
    /// ShowIconAndHideFight slides the top bar up 70, the top-left group left 240 and the right
    /// panel to -590, and closes the score panel. Any other state returns the top and top-left to
    /// their origin and the right panel to -640.
    /// </summary>
    void OnManUIStateChange(object obj) {
        Function2IconState state = (Function2IconState)obj;
        float time = 0.3f;
        if (state == Function2IconState.ShowIconAndHideFight) {
            TweenUIPosition.Begin(_goTop, time, new Vector2(0, 70));
            TweenUIPosition.Begin(_goTopLeft, time, new Vector2(-240, 0));
            TweenUIPosition.Begin(_goRight, time, new Vector2(-590, 0));
            IsOpenPlayerInfo = false;
        }
        else {
            TweenUIPosition.Begin(_goTop, time, Vector2.zero);
            TweenUIPosition.Begin(_goTopLeft, time, Vector2.zero);
            TweenUIPosition.Begin(_goRight, time, new Vector2(-640, 0));
        }
    }
    /// <summary>
    /// Seeds the counter with the seconds already elapsed since the model's start time, so the
    /// clock is right even if the fight began earlier. Any previous timer is removed first so two
    /// timers never tick at once. "00:00" shows until the first tick, which increments the count
    /// and formats it. For example, a start 65 s ago makes the first tick show 66 seconds in
    /// minute:second form. The int.MaxValue repeat count keeps it running until it is unregistered.
    /// </summary>
    private void StartFight(object obj) {
        _fightSec = (int)Util.GetPassTime(_model.startTime);
        if (_fightTimerId != 0) {
            TimerManager.UnRegist(_fightTimerId);
            _fightTimerId = 0;
        }
        if (txt_Time != null) {
            txt_Time.text = "00:00";
        }
        Action<int> act = (id) => {
            _fightSec++;
            if (txt_Time != null) {
                txt_Time.text = Util.FormatTime(_fightSec, TimeFormatType.Min_Sec);
            }
        };
        _fightTimerId = TimerManager.Regist(1, act, int.MaxValue);
    }
    int _fightSec;
    int _fightTimerId;
    private void UpdateFightInfo(object obj) {
        // Events that arrive while the window is hidden are dropped; OnShow repaints from the
        // model anyway.
        if (!IsVisible || CachedGo == null) {
            return;
        }
        var data = _model.pvpFightInfo;
        if (data == null) {
            txt_blueTeamScore.text = "0";
            txt_redTeamScore.text = "0";
        }
        else {
            txt_blueTeamScore.text = "" + data.bluescore;
            txt_redTeamScore.text = "" + data.redscore;
        }

        if (_model.myFightInfo == null) {
            txt_killPlayer.text = "0";
            txt_killMon.text = "0";
            txt_Dead.text = "0";
        }
        else {
            txt_killPlayer.text = "" + _model.myFightInfo.killpeople;
            txt_killMon.text = "" + _model.myFightInfo.killmon;
            txt_Dead.text = "" + _model.myFightInfo.deadcount;
        }

        // The per-player panel refreshes here only while it is open; opening it refreshes it
        // through IsOpenPlayerInfo.
        if (IsOpenPlayerInfo) {
            UpdatePlayerInfo(data);
        }
    }

    private void UpdateFightTips(object obj) {
        MsgResponsePVPKillNotice data = obj as MsgResponsePVPKillNotice;
        killTipsManager.ReceiveMsg(data, Tips);
    }

    /// <summary>
    /// Routes each entry by team: blue goes to the blue slots, and any other team value goes to
    /// red. Slots left unfilled then get SetData(null). With 3 blue and 2 red players, blue slots
    /// 0–2 and red slots 0–1 are filled, and blue 3–4 and red 2–4 are cleared. Each team fills at
    /// most five slots; a sixth entry for one team indexes past its list.
    /// </summary>
    private void UpdatePlayerInfo(MsgResponsePVPFightInfo data) {
        if (data == null) {
            return;
        }
        List<PvPTeamerScoreData> _list = data.playerlist;
        PvPTeamerScoreData _data = null;

        int blueIndex = 0;
        int redIndex = 0;
        for (int i = 0, _length = _list.Count; i < _length; ++i) {
            _data = _list[i];
            if (_data.team == (int)SyncPvpModel.Game_TeamType.blue) {
                blueItemList[blueIndex].SetData(_data);
                blueIndex++;
            }
            else {
                redItemList[redIndex].SetData(_data);
                redIndex++;
            }
        }

        for (; blueIndex < 5; blueIndex++) {
            blueItemList[blueIndex].SetData(null);
        }
        for (; redIndex < 5; redIndex++) {
            redItemList[redIndex].SetData(null);
        }
    }

    /// <summary>
    /// Runs when the slide ends. When open, the arrow is mirrored with x scale -1; when closed,
    /// Group is hidden only now, after the slide-out.
    /// </summary>
    private void BtnGroupTweenCallBack() {
        if (isOpenBtnGroup) {
            Btn_Arrow.transform.localScale = new Vector3(-1, 1, 1);
        }
        else {
            Group.SetActive(false);
            Btn_Arrow.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Runs when the panel's slide ends. When closed, infoPanel is hidden only after sliding away,
    /// and the close icon's mirroring follows the open state.
    /// </summary>
    private void PlayerInfoTweenCallBack() {
        if (_isOpenPlayerInfo) {
            img_BtnClose.rectTransform.localScale = new Vector3(-1, 1, 1);
        }
        else {
            infoPanel.SetActive(false);
            img_BtnClose.rectTransform.localScale = new Vector3(1, 1, 1);
        }
    }

    private void ClickChat() {
        UIManager.Instance.ShowWnd<WndChat>();
    }

    /// <summary>
    /// Requests leaving the copy first, then broadcasts the exit-click event.
    /// </summary>
    void ClickExit(GameObject go) {
        ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        EventManager.Send(EventEnum.EXIT_COPY_CLICK);
    }

    /// <summary>
    /// Builds the intro text once from three language entries and caches it in introStr; later
    /// clicks reuse the cache.
    /// </summary>
    private void ClickIntroduce() {
        if (string.IsNullOrEmpty(introStr)) {
            ConfigLanguage config1 = ConfigManager.GetConfig<ConfigLanguage>(14050);
            ConfigLanguage config2 = ConfigManager.GetConfig<ConfigLanguage>(14051);
            ConfigLanguage config3 = ConfigManager.GetConfig<ConfigLanguage>(14052);
            introStr = formatStr(config1.Descript, config2.Descript, config3.Descript);
        }

        WndPopup wnd = UIManager.Instance.ShowWnd<WndPopup>();//打开公用提示框
        wnd.Show(LanguageManager.GetWord(1000343), introStr, false);
    }
    /// <summary>
    /// Splits each string on ':' and joins the first two parts with four spaces, putting a newline
    /// between entries. "A:B" and "C:D" give "A    B\nC    D". Entries without ':' are logged and
    /// skipped, and text after a second ':' is dropped. If the last entry is skipped, the newline
    /// added after the previous entry remains.
    /// </summary>
    public static string formatStr(params string[] strs) {
        string v = "";
        for (int i = 0, count = strs.Length; i < count; i++) {
            string element = strs[i];
            string[] lines = element.Split(':');
            if (lines.Length < 2) {
                Log.LogError("字符串配置有问题  " + element);
                continue;
            }

            v += lines[0] + "    " + lines[1];
            if (i < count - 1) {
                v += "\n";
            }
        }

        return v;
    }

    /// <summary>
    /// Shows the exit button only when the player's own data exists and marks them as an observer;
    /// otherwise it is hidden.
    /// </summary>
    private void CheckShowExitBtn() {
        if (Btn_Exit == null) {
            return;
        }

        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver) {
            Btn_Exit.gameObject.SetActive(true);
        }
        else {
            Btn_Exit.gameObject.SetActive(false);
        }
    }

    private void OnSelfObserverChangeHander(object obj) {
        CheckShowExitBtn();
    }

    private void ClickArrow() {
        isOpenBtnGroup = !isOpenBtnGroup;
    }

    private void ClickCloseInfoPanel() {
        IsOpenPlayerInfo = !IsOpenPlayerInfo;
    }

    private void OnPetFightChangeHander(object obj) {
        if (!IsVisible) return;
        ConfigConstconfig _changeConfig = ConfigManager.GetConfig<ConfigConstconfig>(94001);
    }

    /// <summary>
    /// Counts the change cooldown down by frame time and sets fill to remaining/5. For example, 2.5
    /// s remaining gives a fill of 0.5. The mask is hidden once the cooldown reaches zero.
    /// </summary>
    void UpdatePetChangeMask() {
        if (ChangePetCd > 0) {
            ChangePetCd -= Time.deltaTime;
            if (ImgChangePetMask != null) {
                if (ChangePetCd <= 0) {
                    ImgChangePetMask.gameObject.SetActive(false);
                }

                ImgChangePetMask.fillAmount = ChangePetCd / 5f;
            }
        }
    }

    /// <summary>
    /// Same countdown for the back cooldown, scaled over 10 s; 4 s remaining gives a fill of 0.4.
    /// </summary>
    void UpdatePetBackMask() {
        if (BackPetCd > 0) {
            BackPetCd -= Time.deltaTime;
            if (ImgBackPetMask != null) {
                if (BackPetCd <= 0) {
                    ImgBackPetMask.gameObject.SetActive(false);
                }

                ImgBackPetMask.fillAmount = BackPetCd / 10f;
            }
        }
    }

    /// <summary>
    /// Clicks are ignored while the cooldown runs. Otherwise a 10 s cooldown starts and the mask is
    /// shown completely full.
    /// </summary>
    void OnBackPetFight(GameObject obj) {
        if (BackPetCd > 0) {
            return;
        }
        BackPetCd = 10;
        if (ImgBackPetMask != null) {
            ImgBackPetMask.gameObject.SetActive(true);
            ImgBackPetMask.fillAmount = 1;
        }
    }

    void OnChangePetFight(GameObject obj) {

    }

    float ChangePetCd = 0;
    float BackPetCd = 0;

    public override void Dispose() {
        UnRegistEvent();
    }
}
