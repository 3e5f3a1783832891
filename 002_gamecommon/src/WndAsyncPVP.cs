/*
 * Drives the arena panel from the shared AsyncPVPModel. The constructor registers for arena, VIP
 * and scene events, and InitView builds five opponent slots from a template. Showing the panel
 * first recomputes the VIP-adjusted challenge count and then requests arena info. The arena info
 * event updates the remaining-challenge text and reward tip. The enemy event fills the rank, the
 * rank-range rewards and the opponent slots. Slot widgets store their slot index, which the click
 * handlers use to pick the matching entry in the model's opponent list.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;
using game_common.net_msg;

public class WndAsyncPVP : BaseSubView {
    private const float ITEM_WIDTH = 190;

    private Text _txtMyRank;
    private Text _txtCombatReward;
    private Text _txtGoldReward;
    private GameObject _goItem;
    private Text _txtFightTimes;
    private Text _txtTips;
    private AsyncPVPModel _model;
    private ButtonHelper _btnReward;
    private Image _tipsIcon;
    /// <summary>
    /// Extra challenges from VIP privilege, cached by OnBuyVipPrivligeRespose and added to the
    /// configured base count whenever the fight-times text is rebuilt.
    /// </summary>
    private int _vipIncreateTimes;
    private GameObject _goBtnRewardEffect;
    /// <summary>
    /// Captured when a scene is disposed, from whether that scene was the async arena scene, and
    /// read on the next scene load.
    /// </summary>
    private bool _lastSceneIsAsyncScene;

    /// <summary>
    /// Widget references of one cloned opponent slot, kept so UpdateRoleList can restyle the slot
    /// without finding its children again.
    /// </summary>
    private class RoleInfo {
        public GameObject _go;
        public GameObject _goImgRankBg;
        public GameObject _goTxtRankTitle;
        public Image _imgRank;
        public Text _txtRank;
        public Image _imgRoleIcon;
        public Image _imgRoleIconHeadBg;
        public Text _txtLevel;
        public Image _imgCareer;
        public Text _txtName;
        public Text _txtPower;
        public GameObject _goMyself;
        public GameObject _goBtnFight;
        public Image _goBtnFightImg;
        public Outline _btnFightTextOutline;

        /// <summary>
        /// The sprite is loaded through a callback and applied only when OnCareerSpriteLoaded
        /// fires.
        /// </summary>
        public void UpdateCareerIcon(int careerId)
        {
            CareerUtil.GetCareerIconSprite(careerId, OnCareerSpriteLoaded);
        }

        private void OnCareerSpriteLoaded(UnityEngine.Object obj, string path)
        {
            UGUITools.SetSprite(_imgCareer, obj as Sprite);
        }
    }

    public WndAsyncPVP(GameObject go) : base(go) {
        _model = ModelManager.Get<AsyncPVPModel>();

        EventManager.Regist(EventEnum.OnMsgArenaInfoResponse, OnMsgArenaInfoResponse);
        EventManager.Regist(EventEnum.OnMsgArenaEnemy, OnMsgArenaEnemy);
        EventManager.Regist(EventEnum.OnMsgRespChallengeArenaEnemy, OnMsgRespChallengeArenaEnemy);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);

        EventManager.Regist(EventEnum.onMsgRespArenaGetAward, OnMsgRespArenaGetAward);
        EventManager.Regist(EventEnum.OnBuyVipPrivligeRespose, OnBuyVipPrivligeRespose);
    }

    private void onDailyTaskClear(object obj)
    {
        _model.RequestMsgReqArenaInfo();
    }

    /// <summary>
    /// Holds the five slots created in InitView. UpdateRoleList indexes it by position in the
    /// model's opponent list, so that list must hold no more than five entries.
    /// </summary>
    private List<RoleInfo> _roleInfoList = new List<RoleInfo>(5);
    /// <summary>
    /// Returns early when gameObject is null. Otherwise it reads the VIP bonus through the VIP
    /// model's buy-times config 2, rewrites the fight-times text and then raises
    /// onMsgArenaVipBugTimes.
    /// </summary>
    private void OnBuyVipPrivligeRespose(object obj)
    {
        if (null == gameObject) return;
        VIPModel vipModel = ModelManager.Get<VIPModel>();
        if(vipModel == null)
            return;
        ConfigVipbuytimes vipBuyTimes = vipModel.GetVipBuyTimesCfg(2);
        _vipIncreateTimes = vipModel.GetVipPrivilegesTimesByType(vipBuyTimes.ID);
        string langStr = ConfigManager.GetConfig<ConfigLanguage>(13015).Descript;
        // Example: with a configured base of 5, a VIP bonus of 2 and 3 challenges used today, the
        // format receives 4 remaining and 7 maximum.
        double maxTimes = ConfigManager.GetConfig<ConfigConstconfig>(50002).ConstValue + _vipIncreateTimes;
        _txtFightTimes.text = string.Format(langStr,  maxTimes - _model._dayChallengeTimes, maxTimes);
        EventManager.Send(EventEnum.onMsgArenaVipBugTimes, null);
    }
    protected override void InitView () {
        base.InitView();
        _tipsIcon = GetComponent<Image>("btnReward/tipsIcon");
        _tipsIcon.gameObject.SetActive(false);
        _txtMyRank = GetComponent<Text>("txtMyRank");
        _txtCombatReward = GetComponent<Text>("imgCombatRewardBg/txtCombatReward");
        UIButton.Get(GetGameObject("imgRankRewardInfo"))._onClick = OnImgRankRewardInfoClick;
        _txtGoldReward = GetComponent<Text>("imgGoldRewardBg/txtGoldReward");
        _txtFightTimes = GetComponent<Text>("imgFightTimesBg/txtFightTimes");
        _txtTips = GetComponent<Text>("txtTips");
        _txtTips.text = ConfigManager.GetConfig<ConfigLanguage>(13016).Descript;
        Transform goRoles = _transform.FindChild("goRoles");
        _goItem = GetGameObject("goRoles/item");

        // Clones the template five times, 190 units apart from x = -382, so slot 0 sits at -382
        // and slot 4 at 378. Each clone's background and fight button store the loop index in
        // _param, which OnRoleClick and OnBtnFightClick cast back to int.
        for (int idx = 0; idx < 5; ++idx) {
            RoleInfo roleInfo = new RoleInfo();
            GameObject go = GameObject.Instantiate(_goItem);
            go.name = "item_" + idx;
            RectTransform rt = go.GetComponent<RectTransform>();
            rt.SetParent(goRoles, false);
            rt.anchoredPosition = new Vector2(-382 + idx * ITEM_WIDTH, -3);
            roleInfo._go = go;

            roleInfo._goImgRankBg = rt.FindChild("imgRankBg").gameObject;
            roleInfo._goImgRankBg.SetActive(false);
            roleInfo._goTxtRankTitle = rt.FindChild("txtRankTitle").gameObject;
            roleInfo._goTxtRankTitle.SetActive(false);
            UIEventListener eventListener = UIEventListener.Get(rt.FindChild("imgBg0").gameObject);
            eventListener._param = idx;
            eventListener._onClick = OnRoleClick;
            roleInfo._imgRank = UGUITools.GetComponent<Image>(rt, "imgRankBg/imgRank");
            roleInfo._txtRank = UGUITools.GetComponent<Text>(rt, "txtRankTitle/txtRank");
            roleInfo._imgRoleIcon = UGUITools.GetComponent<Image>(rt, "imgRoleIconBg/imgRoleIcon");
            roleInfo._imgRoleIconHeadBg = UGUITools.GetComponent<Image>(rt, "imgHeadBg");
            roleInfo._txtLevel = UGUITools.GetComponent<Text>(rt, "imgRoleIconBg/txtLevel");
            roleInfo._imgCareer = UGUITools.GetComponent<Image>(rt, "imgCareerIconBg/imgCareerIcon");
            roleInfo._txtName = UGUITools.GetComponent<Text>(rt, "txtName");
            roleInfo._txtPower = UGUITools.GetComponent<Text>(rt, "txtPower");
            roleInfo._goMyself = rt.FindChild("imgMyselfBg").gameObject;
            roleInfo._goBtnFight = rt.FindChild("btnFight").gameObject;
            roleInfo._goBtnFightImg = roleInfo._goBtnFight.GetComponent<Image>();
            roleInfo._btnFightTextOutline = UGUITools.GetComponent<Outline>(rt, "btnFight/txt");
            UIButton btnFight = UIButton.Get(roleInfo._goBtnFight);
            btnFight._param = idx;
            btnFight._onClick = OnBtnFightClick;

            _roleInfoList.Add(roleInfo);
        }
        // The template is hidden only after the loop, so the clones keep the template's state from
        // the moment they were cloned.
        _goItem.SetActive(false);

        _btnReward = new ButtonHelper(GetGameObject("btnReward"));
        _btnReward.SetClickEvent(OnBtnRewardClick);
        UIButton.Get(GetGameObject("btnShop"))._onClick = OnBtnShopClick;
        UIButton.Get(GetGameObject("btnRank"))._onClick = OnBtnRankClick;
        UIButton.Get(GetGameObject("btnFightInfo"))._onClick = OnBtnFightInfoClick;
        UIButton.Get(GetGameObject("btnRule"))._onClick = OnBtnRuleClick;
        UIButton.Get(GetGameObject("btnRresh"))._onClick = OnBtnRefreshClick;
        UIButton.Get(GetGameObject("btnClear"))._onClick = OnBtnClearClick;
        UIButton.Get(GetGameObject("imgClose"))._onClick = OnImgCloseClick;
        GameObject goAdd = GetGameObject("imgAdd");
        UIButton.Get(goAdd)._onClick = AddTimesBtnClickHandler;
    }

    /// <summary>
    /// Opens the clear window only while challenges remain; with none left it shows quick tip 428
    /// instead.
    /// </summary>
    private void OnBtnClearClick(GameObject go)
    {
        var leftTimes = _model.GetLeftChallenageTimes();
        if (leftTimes > 0)
        {
            ConfigDailyactivites cfg = ConfigManager.GetConfig<ConfigDailyactivites>(2);
            ViewManager.Get<WndClear>().Show(cfg, 13);
        }
        else
        {
            QuickTips.ShowMsg(428);
        }
    }

    private void AddTimesBtnClickHandler(GameObject go)
    {
        var vipPrivilege = ModelManager.Get<VIPModel>().GetVipBuyTimesCfg(2);
        UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(vipPrivilege);
    }

    void OnImgRankRewardInfoClick(GameObject go)
    {
        var win = ViewManager.Get<WndAsyncPVPIntroduce>();
        win.IsVisible = true;
        win.Tab = 1;
    }

    /// <summary>
    /// Skipped while the panel is inactive. The maximum uses the cached _vipIncreateTimes, so it
    /// reflects the last OnBuyVipPrivligeRespose call.
    /// </summary>
    private void OnMsgArenaInfoResponse(object obj)
    {
        if (!isActive)
            return;
        string langStr = ConfigManager.GetConfig<ConfigLanguage>(13015).Descript;
        double maxTimes = ConfigManager.GetConfig<ConfigConstconfig>(50002).ConstValue + _vipIncreateTimes;
        _txtFightTimes.text = string.Format(langStr, maxTimes - _model._dayChallengeTimes, maxTimes);
        CheckShowBtnRewardEffect();

    }

    /// <summary>
    /// Shows the reward tip icon exactly when the model reports a reward. It also runs after an
    /// award is claimed, without the active check.
    /// </summary>
    void CheckShowBtnRewardEffect()
    {
        if (_model.HasReward(_model))
        {
            _tipsIcon.gameObject.SetActive(true);

        }
        else
        {
            _tipsIcon.gameObject.SetActive(false);
        }
    }

    void OnBtnRewardEffectLoaded(GameObject go)
    {
        _goBtnRewardEffect = go;
    }

    private void OnMsgRespArenaGetAward(object obj)
    {
        CheckShowBtnRewardEffect();
    }

    private void OnMsgArenaEnemy(object obj)
    {
        if (!isActive)
            return;
        // Uses the first rank-award config whose MinRank..MaxRank range, inclusive, contains the
        // own rank. The parsed Reward rows supply the second value of row 0 and of row 1 to the
        // combat and gold texts. If no range matches, both texts keep their old values. Example:
        // rank 12 with a config covering 11..20 uses that config and stops the loop.
        int rank = _model._myArenaBaseInfo.rank;
        _txtMyRank.text = rank.ToString();
        List<ConfigBase> allConfigs = ConfigManager.GetConfigs<ConfigArenarankaward>();
        for(int idx = 0; idx < allConfigs.Count; ++idx) {
            ConfigArenarankaward cfg = allConfigs[idx] as ConfigArenarankaward;
            if(rank <= cfg.MaxRank && rank >= cfg.MinRank) {
                List<List<int>> rangeRewards = StringUtil.FormatStr2Int2D(cfg.Reward);
                _txtCombatReward.text = rangeRewards[0][1].ToString();
                _txtGoldReward.text = rangeRewards[1][1].ToString();
                break;
            }
        }
        UpdateRoleList();
    }

    private void OnMsgRespChallengeArenaEnemy(object obj)
    {
    }

    /// <summary>
    /// Writes opponent entry idx into slot idx. Ranks 1 to 3 show the sprite "rank" plus the rank
    /// in place of the number. A zero head_frame hides the frame image.
    /// </summary>
    private void UpdateRoleList()
    {
        List<ArenaBaseInfo> arenaBaseInfoList = _model._arenaBaseInfoList;
        for (int idx = 0; idx < arenaBaseInfoList.Count; ++idx)
        {
            ArenaBaseInfo info = arenaBaseInfoList[idx];
            RoleInfo role = _roleInfoList[idx];
            if (info.rank <= 3)
            {
                Sprite spt = ResourceManager.GetAsset("ui/common", "rank" + info.rank) as Sprite;
                UGUITools.SetSprite(role._imgRank, spt);
                role._goImgRankBg.SetActive(true);
                role._goTxtRankTitle.SetActive(false);
            }
            else
            {
                role._txtRank.text = info.rank.ToString();
                role._goImgRankBg.SetActive(false);
                role._goTxtRankTitle.SetActive(true);
            }

            if (info.head_frame != 0)
            {
                role._imgRoleIconHeadBg.gameObject.SetActive(true);
                HeaderUtil.SetRoleHeadBg(role._imgRoleIconHeadBg, info.head_frame);
            }
            else
            {
                role._imgRoleIconHeadBg.gameObject.SetActive(false);
            }
            role.UpdateCareerIcon(info.career);

            HeaderUtil.SetHeadIcon(role._imgRoleIcon, info.head_id);
            role._txtLevel.text = info.level.ToString();
            role._txtName.text = info.name;
            role._txtPower.text = info.combat.ToString();
            // An opponent with higher combat than the player gets "button-5" and red-toned power
            // text and outline. Equal or lower combat gets "button-3" with blue-green tones.
            if (info.combat > _model._myArenaBaseInfo.combat)
            {
                UGUITools.SetImageSprite(role._goBtnFightImg, "ui/common", "button-5");
                role._txtPower.color = new Color32(210, 80, 80, 255);
                role._btnFightTextOutline.effectColor = new Color32(176, 70, 59, 255);
            }
            else
            {
                UGUITools.SetImageSprite(role._goBtnFightImg, "ui/common", "button-3");
                role._txtPower.color = new Color32(99, 137, 157, 255);
                role._btnFightTextOutline.effectColor = new Color32(40, 148, 142, 255);
            }
            // The entry whose mirror_id equals the player's own is the player's slot. It shows the
            // self marker and hides the fight button.
            if (info.mirror_id == _model._myArenaBaseInfo.mirror_id)
            {
                role._goMyself.SetActive(true);
                role._goBtnFight.SetActive(false);
            }
            else
            {
                role._goMyself.SetActive(false);
                role._goBtnFight.SetActive(true);
            }
        }
    }

    void OnImgCloseClick(GameObject go) {
    }

    /// <summary>
    /// Opens the role menu for the clicked opponent at the mouse position converted to UI space,
    /// with the friend type looked up by mirror_id. Clicking the player's own slot does nothing.
    /// </summary>
    void OnRoleClick(GameObject go) {
        int idx = (int)UIEventListener.Get(go)._param;
        ArenaBaseInfo info = _model._arenaBaseInfoList[idx];
        if (info.mirror_id == _model._myArenaBaseInfo.mirror_id)
            return;
        RoleListMenuInfo roleMenuInfo = new RoleListMenuInfo();
        roleMenuInfo.playerId = info.mirror_id;
        roleMenuInfo.career = info.career;
        roleMenuInfo.name = info.name;
        roleMenuInfo.modelId = info.model_id;
        roleMenuInfo.friendType = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(info.mirror_id);
        WndRoleListMenu.ShowMenu(DisplayMenuType.Rank, roleMenuInfo, PositionUtil.ScreenPos2UIPos(Input.mousePosition));
    }

    void OnBtnRefreshClick(GameObject go) {
        _model.RequestMsgArenaRefreshEnemy();
    }

    /// <summary>
    /// The VIP bonus is refreshed before arena info is requested, so OnMsgArenaInfoResponse
    /// computes the maximum with the current bonus.
    /// </summary>
    protected override void OnVisible() {
        base.OnVisible();
        OnBuyVipPrivligeRespose(null);
        _model.RequestMsgReqArenaInfo();
    }

    void OnSceneLoaded(object obj)
    {
        // Reads the flag OnSceneDispose stored for the previous scene; if it was the arena scene,
        // the season rank window opens with argument 1.
        if (_lastSceneIsAsyncScene)
            ViewManager.Get<WndSeasonRank>().Show(1);
    }

    void OnSceneDispose(object obj)
    {
        _lastSceneIsAsyncScene = SceneControl.IsAsyncScene;
    }

    private void OnBtnFightClick(GameObject go)
    {
        // Without CanTransfer, error tip 1018 is shown and no request is sent. Otherwise the
        // button's _param picks the opponent whose mirror_id goes into the challenge request.
        if (!SceneControl.CanTransfer())
        {
            QuickTips.ShowErrorMsg(1018);
            return;
        }
        int idx = (int)UIButton.Get(go)._param;
        ArenaBaseInfo info = _model._arenaBaseInfoList[idx];
        _model.RequestMsgReqChallengeArenaEnemy(info.mirror_id);
    }

    private void OnBtnRewardClick()
    {
        ViewManager.Get<WndAsyncPVPReward>().IsVisible = true;
    }

    private void OnBtnShopClick(GameObject go)
    {
        ViewManager.Get<WndStore>().Show(1, 2, 1202);
    }

    private void OnBtnRankClick(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRankList>(4);
    }

    private void OnBtnFightInfoClick(GameObject go)
    {
        ViewManager.Get<WndAsyncPVPFightInfo>().IsVisible = true;
    }

    private void OnBtnRuleClick(GameObject go)
    {
        WndAsyncPVPIntroduce win = ViewManager.Get<WndAsyncPVPIntroduce>();
        win.IsVisible = true;
        win.Tab = 0;
    }

    public bool NeedShowRedPoint()
    {
        // True when challenges remain or a reward is waiting, the same two checks that gate the
        // clear window and the tip icon.
        return _model.GetLeftChallenageTimes() > 0 || _model.HasReward(_model);
    }

    public override void OnDispose() {
        base.OnDispose();
        _roleInfoList.Clear();
        _btnReward.Dispose();
    }
}
