/*
 * Builds and drives the main-screen function icon bar. InitUI reads the ConfigMainui templates of
 * each zone, clones one item per entry into four grids, wraps each in a FunctionIcon and indexes
 * it by module name. Activation follows each entry's openCondition (a level or a finished task)
 * and is recomputed by ReInitIconActive on show and on day, activity and animation events. Red
 * points go through OnUpdateIcon and OnRemoveNotice, which record the module name in
 * _hasNoticeModuleName so that icons built later pick up the state; the many model events
 * registered in Init recompute them. A strength button tweens zone 2 between show and hide
 * positions, scene loads hide zones or show a quit button, and equipment red points are deferred
 * to Update through a flag.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using System;
using game_common.net_msg;

/// <summary>
/// Main UI window with no background; Init registers every event handler before any UI exists, and
/// InitUI creates the icons later.
/// </summary>
public class WndFunctionIcon : WndBase
{
    #region member
    /// <summary>
    /// Both properties return the same dictionary instance, keyed by ConfigMainui.moduleName;
    /// entries are added only in InitUI and removed only in ClearOnChangeRole.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, FunctionIcon> functionIconDic { get { return _functionIconDic; } }
    public System.Collections.Generic.Dictionary<string, FunctionIcon> FunctionIconDic { get { return _functionIconDic; } }
    /// <summary>
    /// Transform of the strength button, assigned in InitUI, so it is null until the UI has been
    /// built.
    /// </summary>
    public Transform strengthBtnTr { get { return _strengthTr; } }

    /// <summary>
    /// Holds at most one FunctionIcon per module name. If a name repeats across zones, InitUI keeps
    /// the first icon; a later duplicate is still created in its grid but cannot be reached through
    /// this dictionary.
    /// </summary>
    private Dictionary<string, FunctionIcon> _functionIconDic = new Dictionary<string, FunctionIcon>();
    private GameObject _itemGo;
    private GameObject _layerOut1Go;
    private GridComponent _grid1;
    private RectTransform _grid1RT;
    private GameObject _layerOut2Go;
    private GridComponent _grid2;
    private RectTransform _grid2RT;
    private GameObject _layerOut2Go_Page_1;
    private GameObject _layerOut3Go;
    private GridComponent _grid3;
    private RectTransform _grid3RT;
    private GameObject _wndFunction4Go;
    private RectTransform _wndFunction4RT;
    private GameObject _layerOut4Go;
    private GridComponent _grid4;
    private Image _strengthAddImg;
    private GameObject _strengthBtnGo;
    private GameObject _strengthBtnRedPointGo;
    private Transform _strengthTr;
    private GameObject _mountBtnGo;
    private TweenRotation _strengthTweenRotation;
    private TweenUIPosition _grid2TweenUIPosition;
    private TweenUIPosition _grid3TweenUIPosition;
    private TweenUIPosition _grid4TweenUIPosition;
    private TweenUIPosition _friendWndTweenUIPosition;
    private GameObject _backSelfServerBtnGo;
    /// <summary>
    /// Each show/hide pair differs only in y. Zone 2 slides 198 units, from 10 down to -188, to
    /// hide, and the friend icon moves 189 units, from -5 to -194, in the same DoTween call.
    /// </summary>
    private readonly Vector3 _grid2ShowPos = new Vector3(87.0f, 10.0f, 0.0f);
    private readonly Vector3 _grid2HidePos = new Vector3(87.0f, -188f, 0.0f);
    private readonly Vector3 _friendWndIconShowPos = new Vector3(818.3f, -5.0f, 0.0f);
    private readonly Vector3 _friendWndIconHidePos = new Vector3(818.3f, -194f, 0.0f);
    /// <summary>
    /// Zone 3 and the zone 4 panel hide by moving 304 units up in y, and their x stays fixed.
    /// </summary>
    private readonly Vector3 _grid3ShowPos = new Vector3(-600.0f, 0.0f, 0.0f);
    private readonly Vector3 _grid3HidePos = new Vector3(-600.0f, 304.0f, 0.0f);
    private readonly Vector3 _grid4ShowPos = new Vector3(-182.0f, 0.0f, 0.0f);
    private readonly Vector3 _grid4HidePos = new Vector3(-182.0f, 304.0f, 0.0f);
    private Button _ctrBtn;
    private Image _ctrBtnIcon;
    private GraphicRaycaster _graphicRaycaster;
    /// <summary>
    /// Fold state of zone 3. SetTweenPosition toggles it, and InitUI starts it at Display.
    /// </summary>
    private TaskTeamDisplayState _curState;
    /// <summary>
    /// Whether zone 2 shows its icons or the fight side. DoTween flips it and copies it into
    /// GlobalDefine.MainUIState, and ClearOnChangeRole resets it to HideIconAndShowFight.
    /// </summary>
    private Function2IconState _function2State;
    /// <summary>
    /// Maps a module name to the grid its icon was added to. Page-2 entries of zone 2 and entries
    /// whose openCondition gives no list are never added, so Grid returns null for them.
    /// </summary>
    private Dictionary<string, GridComponent> _gridDic = new Dictionary<string, GridComponent>();
    /// <summary>
    /// Effect objects destroyed by RemoveAllEffect. ClearOnChangeRole only clears the map and does
    /// not destroy them.
    /// </summary>
    private Dictionary<string, GameObject> _functionEffectDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// Module names whose red point should be on. The list is kept even while CachedGo is null, so
    /// InitUI can light icons that are created after the event arrived.
    /// </summary>
    private List<string> _hasNoticeModuleName;
    /// <summary>
    /// Local position of zone 3, captured in InitUI. Fold offsets are added to this base rather
    /// than to the current position, so repeated toggles don't drift.
    /// </summary>
    private Vector3 _grid3OriPos;
    private GameObject _systemPreOpenGo;
    private SystemPreOpenView _systemPreOpenView;
    private GameObject _marrigeItemGo;
    private MarrigedNoticeItem _marrigedNoticeItem;

    //退出游戏按钮
    private GameObject _btnQuitGo;

    //数据
    private ShanHaiZhiModel _shanHaiZhiModel;
    private RuneModel _runeModel;
    private WingModel _wingModel;
    private SkillLearnModel _skillLearnModel;
    private TaskModel _taskModel;
    private NewbieGuideModel _newbieGuideModel;
    private PetNewLogicMain _logicMain;
    private PetEquipModel _petEquipModel;
    private WorldBossModel _worldBossModel;
    private MainUIModel _mainUIModel;
    private FashionModel _fashionModel;
    private RewardModel _rewardModel;
    private GameObject _friendWndGo;
    private Image _friendWndImg;
    private RectTransform _rtFriendWndIcon;

    private SceneControl _sceneControl;

    /// <summary>
    /// Set by equipment, bag and money events and consumed once per Update, so a burst of such
    /// events in one frame costs a single OnEquipRedTip.
    /// </summary>
    private bool _isEquipChanged;
    private bool _isRequestPetInfo;
    /// <summary>
    /// Set by ClearOnChangeRole so that the next OnShow runs SelfCreated again for the new role.
    /// </summary>
    private bool isReLogin = false;
    #endregion

    #region init
    /// <summary>
    /// Registers handlers only. Because no icons exist yet, handlers that touch icons check
    /// CachedGo or the dictionaries first. Several events (bagUpdate, OnChangeMyLevel,
    /// OnPayEventChange) have more than one handler, and several handlers write the red point of
    /// the same module.
    /// </summary>
    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        // SetPetLevelAwardIconImg loads icon sprites from this same path.
        DependentList.Add("ui/mainui");
        wndType = WndType.NoBg;

        // 初始化数据模型
        _hasNoticeModuleName = new List<string>();
        _logicMain = ModelManager.Get<PetNewLogicMain>();
        _shanHaiZhiModel = ModelManager.Get<ShanHaiZhiModel>();
        _skillLearnModel = ModelManager.Get<SkillLearnModel>();
        _taskModel = ModelManager.Get<TaskModel>();
        _newbieGuideModel = ModelManager.Get<NewbieGuideModel>();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _mainUIModel = ModelManager.Get<MainUIModel>();
        _fashionModel = ModelManager.Get<FashionModel>();
        _runeModel = ModelManager.Get<RuneModel>();
        _wingModel = ModelManager.Get<WingModel>();
        _rewardModel = ModelManager.Get<RewardModel>();
        _petEquipModel = ModelManager.Get<PetEquipModel>();

        // When the player is created, SelfCreated records the opened functions and refreshes the
        // reward red point.
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfCreated);
        // OnUpdateIcon and OnRemoveNotice are registered directly as handlers, so the payload of
        // these events must be a module name string; the cast inside them fails on any other type.
        EventManager.Regist(EventEnum.OnUpdateFriendIcon, OnUpdateIcon);

        EventManager.Regist(EventEnum.OnHasNotReadMail, OnUpdateIcon);
        EventManager.Regist(EventEnum.OnAddItem, OnUpdateIcon);
        EventManager.Regist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateIcon);

        EventManager.Regist(EventEnum.OnAllMailHasReaded, OnRemoveNotice);
        EventManager.Regist(EventEnum.OnReadAllMessager, OnRemoveNotice);
        EventManager.Regist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveNotice);
        EventManager.Regist(EventEnum.OnShowDailyActivityRedPoint, OnUpdateIcon);
        EventManager.Regist(EventEnum.OnHideDailyActivityRedPoint, OnRemoveNotice);
        // RewardUpdate, SignInUpdate and OnPayEventChange all recompute the WndReward red point
        // through OnRewardUpdate.
        EventManager.Regist(EventEnum.RewardUpdate, OnRewardUpdate);

        EventManager.Regist(EventEnum.SignInUpdate, OnRewardUpdate);
        EventManager.Regist(EventEnum.OnPayEventChange, OnRewardUpdate);
        //红点系统
        EventManager.Regist(EventEnum.OnStallHasSelled, OnTransactionRedTip);
        EventManager.Regist(EventEnum.OnMyRequestBuyListUpdate, OnTransactionRedTip);
        EventManager.Regist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, OnTransactionRedTip);
        EventManager.Regist(EventEnum.OnStallHolyItemEntranceUpdate, OnTransactionRedTip);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnTransactionRedTip);
        EventManager.Regist(EventEnum.AchieveTipUpdate, OnAchieveTaskChange);
        EventManager.Regist(EventEnum.OnIsShowLevelAwardIconEffect, OnIsShowLevelAwardIconEffect);
        EventManager.Regist(EventEnum.OnAddPetLevelAwardIcon, OnAddPetLevelAwardIcon);
        EventManager.Regist(EventEnum.OnRemovePetLevelAwardIcon, OnRemovePetLevelAwardIcon);
        EventManager.Regist(EventEnum.OnSetPetAwardIcon, SetPetLevelAwardIconImg);

        //监听场景加载完成
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneChange);

        //活动监听
        EventManager.Regist(EventEnum.OnActivitesOpen, OnActivitesOpen);
        EventManager.Regist(EventEnum.OnActivitesClose, OnActivitesClose);
        //跨服相关监听
        EventManager.Regist(EventEnum.OnInCrossServer, UpdateCrossServerState);


        //仓库红点系统（注意，放最后以最后结果为准，不然会被其它红点刷新覆盖）
        EventManager.Regist(EventEnum.bagUpdate, OnStoreRedTip);

        //不死遗种
        EventManager.Regist(EventEnum.bagUpdate, OnPetRedTip);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnPetRedTip);
        //形象
        EventManager.Regist(EventEnum.OnReceiveArtifactInfo, OnShapeRedTip);
        EventManager.Regist(EventEnum.OnReceiveArtifactUpProp, OnShapeRedTip);
        EventManager.Regist(EventEnum.bagUpdate, OnShapeRedTip);
        EventManager.Regist(EventEnum.bagUpdate, OnBagRedTip);

        EventManager.Regist(EventEnum.OnWingDetailUpdate, OnShapeRedTip);
        EventManager.Regist(EventEnum.OnWingItemUseCntUpdate, OnShapeRedTip);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnShapeRedTip);

        EventManager.Regist(EventEnum.OnMagicWeaponInfoUpdate, OnShapeRedTip);
        EventManager.Regist(EventEnum.OnMagicWeaponItemUseUpdate, OnShapeRedTip);
        EventManager.Regist(EventEnum.OnMatrixDetailUpdate, OnShapeRedTip);

        //装备 [这个放在伙伴后面，以装备结果为准，因为伙伴的红点受装备影响]
        EventManager.Regist(EventEnum.EquipInfoUpdate, OnEquipChanged);
        EventManager.Regist(EventEnum.EquipGridUpdate, OnEquipChanged);
        EventManager.Regist(EventEnum.bagUpdate, OnEquipChanged);
        EventManager.Regist(EventEnum.OnGetSoulTowerInfo, OnEquipChanged);

        //角色属性 技能
        EventManager.Regist(EventEnum.OnReceiveNewTowerDemonInfo, OnRoleRedTip);
        EventManager.Regist(EventEnum.bagUpdate, OnRoleRedTip);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnRoleRedTip);
        EventManager.Regist(EventEnum.onAbilityStateChange, OnRoleRedTip);

        //时装
        EventManager.Regist(EventEnum.onFashionDataUpdate, OnRoleRedTip);
        EventManager.Regist(EventEnum.onWeaponFashionDataUpdate, OnRoleRedTip);
        EventManager.Regist(EventEnum.onWingFashionDataUpdate, OnRoleRedTip);
        EventManager.Regist(EventEnum.onRoleHeadBgFashionDataUpdate, OnRoleRedTip);
        EventManager.Regist(EventEnum.onChatBubbleFashionDataUpdate, OnRoleRedTip);
        EventManager.Regist(EventEnum.onHeadIconFashionDataUpdate, OnRoleRedTip);
        EventManager.Regist(EventEnum.OnCareerTransferTipUpdate, OnRoleRedTip);

        //经脉
        EventManager.Regist(EventEnum.OnVeinsUpdate, OnRoleRedTip);

        // The payload is an int task id, and only career transfer tasks go on to refresh the role
        // red point.
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd, OnTaskItemInfoAdd);

        //称号
        EventManager.Regist(EventEnum.OnNotReadTitleUpdate, OnRoleRedTip);

        //姻缘
        EventManager.Regist(EventEnum.bagUpdate, OnMarryMainRedTip);
        EventManager.Regist(EventEnum.OnImmortalDataChange, OnMarryMainRedTip);
        EventManager.Regist(EventEnum.OnWishDataChange, OnMarryMainRedTip);
        EventManager.Regist(EventEnum.OnMarryBoxDataUpdate, OnMarryMainRedTip);

        //技能系统   灵魂技能 攻击技能 上下线回到游戏时检测  神印技能
        EventManager.Regist(EventEnum.onUpdateCampSkillData, OnSelfSkillListUpdate);
        EventManager.Regist(EventEnum.OnNeedUpgradeSoulSkill, OnNeedUpgradeSoulSkill);
        EventManager.Regist(EventEnum.OnGodBookDataUpdate, OnNeedUpgradeSoulSkill);


        //山海志小红点
        //服务器通知山海志可以消耗
        EventManager.Regist(EventEnum.OnRecordCanFeed, OnRecordCanFeed);
        //山海志初始化
        EventManager.Regist(EventEnum.OnRecordDataInit, OnRecordDataInit);
        //山海志版本更新
        EventManager.Regist(EventEnum.OnAddRecord, OnAddRecord);


        //每日充值
        EventManager.Regist(EventEnum.TomorrowIsComing, ListenTomorrowIsComing);
        EventManager.Regist(EventEnum.OnPayEventChange, OnRechargeIcon);

        EventManager.Regist(EventEnum.OnDailyRechargeInfoUpdate, OnEverydayRechargeRedTip);
        EventManager.Regist(EventEnum.OnWeekDayRechargeInfoUpdate, OnEverydayRechargeRedTip);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnEverydayRechargeRedTip);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChangeHandler);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnMountBtnState);

        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);

        //符文 山海志 红点更新
        EventManager.Regist(EventEnum.OnRuneHoleItemInfoUpdate, OnRuneInfoUpdate);
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneInfoUpdate);
        EventManager.Regist(EventEnum.OnDeleteRuneItem, OnRuneInfoUpdate);

        //boss
        EventManager.Regist(EventEnum.onBossDataInit, OnBossDataInit);
        EventManager.Regist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.Regist(EventEnum.onActiveBossGraphGroup, OnActiveBossGraphGroup);
        EventManager.Regist(EventEnum.onShanHaiRecordUpgrade, OnShanHaiRecordUpgrade);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdateShanHaiZhi);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnChangeMyLevelToUpdateBossGraph);

        //活动中心监听更新
        //累计充值更新
        EventManager.Regist(EventEnum.PayActivityUpdate, OnTotalRechargeRedTip);
        EventManager.Regist(EventEnum.OnVipInfoUpdate, OnTotalRechargeRedTip);

        //战斗红点
        EventManager.Regist(EventEnum.OnZone2IconRedPointChange, OnZone2IconRedPointChange);
        // Common activity changes re-run ReInitIconActive, which re-checks the combine service
        // entrance.
        EventManager.Regist(EventEnum.OnCommonActivityUpdate, ListenCommonActivityInfoUpdate);
        EventManager.Regist(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityInfoUpdate);
        EventManager.Regist(EventEnum.onAllOpenFunctionAnimationFinish, OnAllOpenFunctionAnimationFinish);
    }

    /// <summary>
    /// DestroyImmediate removes each effect object during this call, and null entries are skipped.
    /// The dictionary is cleared afterwards so destroyed objects are not referenced again.
    /// </summary>
    public void RemoveAllEffect()
    {
        var enumerator = _functionEffectDic.GetEnumerator();

        while (enumerator.MoveNext())
        {
            if (null != enumerator.Current.Value)
            {
                UnityEngine.Object.DestroyImmediate(enumerator.Current.Value);
            }
        }

        _functionEffectDic.Clear();
    }


    #endregion

    #region 红点相关

    private void OnRewardUpdate(object obj)
    {
        // CheckHasTip gets true only while WndReward is not visible; the event payload itself is
        // ignored.
        WndReward wnd = ViewManager.Get<WndReward>();
        OnRewardRedTip(!wnd.IsVisible);
    }

    // 首充要有 首充功能和总充功能理论上来说是会冲突的
    private void OnFirstRechargeRedTip()
    {
        // Does nothing when recharge is disabled, in which case InitUI never created the recharge
        // icons.
        if (!GlobalDefine.IsOpenRecharge)
        {
            return;
        }
        bool showRed = false;
        // The key includes the player id, so each role on a device keeps its own stored day.
        string firstRechargeKey =
            string.Format("{0}_firstRechargeInfo", RoleControl.SelfPlayerID);
        int localVal = PlayerPrefs.GetInt(firstRechargeKey, 0);
        DateTime now = DateTime.UtcNow;
        // Packs year and day of year into one int as year*1000 + day, so day 45 of year Y becomes
        // Y*1000+45. Because the day part never exceeds 366, later days always compare greater,
        // including across years.
        int todayInt = now.Year * 1000 + DateTime.UtcNow.DayOfYear;
        List<ConfigPaytask> tasks = ModelManager.Get<PayModel>()
            .GetPayTaskDatasByType(
            (int) (PayActivityType.FirstRecharge));
        // Assumes at least one first-recharge pay task is configured; only the first entry is
        // used.
        ConfigPaytask configPaytask = tasks[0];
        bool serverFirst = false;
        TotalPayData firstPayData = ModelManager.Get<PayModel>()
            .GetTotalRechargeDataById(configPaytask.ID);
        // serverFirst means the server holds a first-recharge record whose reward has not been
        // received.
        if (null != firstPayData &&
            firstPayData.id != 0 &&
            !firstPayData.received)
        {
            serverFirst = true;
        }
        // The red point shows when the stored day is before today, or when a reward is waiting.
        // This includes the default 0 when the key was never written. For example, a stored value
        // of Y*1000+44 on day 45 lights it.
        if (localVal < todayInt || serverFirst)
        {
            showRed = true;
        }
        string funModuleName = "WndFirstRecharge";
        if (showRed)
        {
            OnUpdateIcon(funModuleName);
        }
        else
        {
            OnRemoveNotice(funModuleName);
        }
    }

    /// <summary>
    /// Lights WndMoneyChange when either the VIP tip or a claimable total-recharge reward is
    /// pending. The argument is unused, which is why OnRechargeIcon can call it with none.
    /// </summary>
    private void OnTotalRechargeRedTip(object obj = null)
    {
        if (!GlobalDefine.IsOpenRecharge)
        {
            return;
        }
        bool show1 = ModelManager.Get<VIPModel>().IsShowVipTip();
        bool show2 = _rewardModel.IsCanGetTotalRechargeReward();
        bool showRed = show1 || show2;
        string funModuleName = "WndMoneyChange";
        if (showRed)
        {
            OnUpdateIcon(funModuleName);
        }
        else
        {
            OnRemoveNotice(funModuleName);
        }
    }

    /// <summary>
    /// ORs seven auction, stall and request-buy conditions into one WndTransaction red point, so
    /// any single true keeps it on. OnStallNewRedPoint writes the same module with a narrower test,
    /// and whichever runs last decides; OnShow runs this one after it.
    /// </summary>
    private void OnTransactionRedTip(object obj)
    {
        AuctionModel auctionModel = ModelManager.Get<AuctionModel>();
        bool isShowRedPoint = false;
        isShowRedPoint |= auctionModel.IsNewAuction();
        isShowRedPoint |= auctionModel.IsNewWorldAuction();
        isShowRedPoint |= ModelManager.Get<StallNewModel>().isShowRedPoint;
        isShowRedPoint |= ModelManager.Get<RequestBuyModel>().HasTimeOutItem();
        isShowRedPoint |= ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTip();
        isShowRedPoint |= ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTipEx();
        isShowRedPoint |= ModelManager.Get<StallNewModel>().IsShowHolyEquipOpenTip();
        string funModuleName = "WndTransaction";
        if (isShowRedPoint)
        {
            OnUpdateIcon(funModuleName);
        }
        else
        {
            OnRemoveNotice(funModuleName);
        }
    }

    /// <summary>
    /// Always adds WndAchieve to the notice list, but sets the visible tip from whether
    /// listAchievedTask is non-empty. While the UI is not built, only the list entry changes.
    /// </summary>
    private void OnAchieveTaskChange(object obj)
    {
        if (!_hasNoticeModuleName.Contains("WndAchieve"))
        {
            _hasNoticeModuleName.Add("WndAchieve");
        }
        if (CachedGo != null && this._functionIconDic.ContainsKey("WndAchieve"))
        {
            AchieveModel achieveModel = ModelManager.Get<AchieveModel>();
            bool showTip = achieveModel.listAchievedTask.Count > 0;
            this._functionIconDic["WndAchieve"].UpdateTipsIcon(showTip);
        }


    }
    //funOpen强引导 奖励
    private void OnRewardRedTip(bool checkOthers)
    {
        RewardModel RewardModel = ModelManager.Get<RewardModel>();
        bool isShow = RewardModel.CheckHasTip(checkOthers);

        string funModuleName = "WndReward";
        if (isShow)
        {
            OnUpdateIcon(funModuleName);
        }
        else
        {
            OnRemoveNotice(funModuleName);
        }


    }

    /// <summary>
    /// Walks every ConfigMainui entry and adds its moduleName to
    /// OpenFunctionUIManager.hadOpenedFunction when its open condition holds. openCondition is a
    /// comma list: the first number is the type and the rest are values. So "1,30" opens at level
    /// 30 or more, and "2,101,102" opens when task 101 or task 102 is finished.
    /// </summary>
    private void SelfCreated(object data)
    {
        bool ignored_1 = OpenFunctionUIManager.Instance != null;
        bool ignored_2 = OperateNoticeManager.Instance != null;

        List<ConfigBase> tempList = ConfigManager.GetConfigs<ConfigMainui>();
        for (int i = 0; i < tempList.Count; i++)
        {
            ConfigMainui config = tempList[i] as ConfigMainui;
            // int.Parse throws on a part that is not a number, which would stop the loop for every
            // remaining entry.
            List<string> strList = StringUtil.FormatStr2List(config.openCondition, ',');
            int conditionType = int.Parse(strList[0]);

            List<int> conditionValues = new List<int>();
            for (int j = 1; j < strList.Count; j++)
            {
                conditionValues.Add(int.Parse(strList[j]));
            }

            if (conditionType == 1)
            {
                // 等级判断
                if (RoleControl.MainRole != null && (ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= conditionValues[0]))
                {
                    OpenFunctionUIManager.Instance.hadOpenedFunction.Add(config.moduleName);
                }
            }
            else if (conditionType == 2)
            {
                for (int j = 0; j < conditionValues.Count; j++)
                {
                    if (ModelManager.Get<TaskModel>().IsFinishTask(conditionValues[j]))
                    {
                        OpenFunctionUIManager.Instance.hadOpenedFunction.Add(config.moduleName);
                    }
                }
            }
        }

        // Refreshes the reward red point, with other sources included, once the opened functions
        // are known.
        OnRewardRedTip(true);
    }
    #endregion

    #region Wnd
    //界面
    protected override void InitUI()
    {
        base.InitUI();

        // The raycaster is added if missing and set not to ignore reversed graphics, so graphics
        // that face away from the camera still take raycasts.
        _graphicRaycaster = UGUITools.AddMissingComponent<CustomGraphicRaycaster>(CachedGo);
        _graphicRaycaster.ignoreReversedGraphics = false;


        //BG背景按钮
        _strengthBtnGo = GetGameObject("WndFunction2Icon/strengthBtnItem");
        _strengthTr = _strengthBtnGo.GetComponent<Transform>();
        UIEventListener.Get(_strengthBtnGo)._onClick = OnStrengthBtnClickHandler;
        _strengthAddImg = GetComponent<Image>("WndFunction2Icon/strengthBtnItem/icon");
        // DoTween reuses this rotation tween on the strength icon for every fold, and
        // OnStrengthBtnClickHandler does nothing while it is null.
        _strengthTweenRotation = UGUITools.AddMissingComponent<TweenRotation>(_strengthAddImg.gameObject);
        _strengthBtnRedPointGo = GetGameObject("WndFunction2Icon/strengthBtnItem/tipsIcon");
        // The strength red point starts hidden; OnZone2IconRedPointChange decides its state later.
        _strengthBtnRedPointGo.SetActive(false);

        _mountBtnGo = UGUITools.Find(_go, "WndFunction2Icon/mountBtn");
        UIEventListener.Get(_mountBtnGo)._onClick = OnMountBtnClickHandler;

        _itemGo = GetGameObject("item");

        // Each grid lays out 85x85 cells with 5 units of vertical spacing. Zones 1, 3 and 4 anchor
        // at the right top, and zone 2 anchors at the left bottom.
        _layerOut1Go = GetGameObject("WndFunction1Icon/grid");
        _grid1 = _layerOut1Go.AddComponent<GridComponent>();
        _grid1RT = _layerOut1Go.GetComponent<RectTransform>();
        _grid1.SetRectTransform(_grid1RT);
        _grid1.anchorType = AnchorType.RightTop;
        _grid1.Size = new Vector2(85.0f, 85.0f);
        _grid1.SpaceSize = new Vector2(0.0f, 5.0f);

        _layerOut2Go = GetGameObject("WndFunction2Icon/grid");
        _grid2 = _layerOut2Go.AddComponent<GridComponent>();
        _grid2RT = _layerOut2Go.GetComponent<RectTransform>();
        _grid2.SetRectTransform(_grid2RT);
        _grid2.anchorType = AnchorType.LeftBottom;
        _grid2.Size = new Vector2(85.0f, 85.0f);
        _grid2.SpaceSize = new Vector2(0.0f, 5.0f);
        // Second-page container for zone 2. Icons placed here are parented to it, but _grid2 does
        // not manage them.
        _layerOut2Go_Page_1 = GetGameObject("WndFunction2Icon/grid_page_1");


        _friendWndGo = GetGameObject("WndFunction2Icon/friendWndIcon");
        UIButton.Get(_friendWndGo)._onClick = (go) =>
        {
            UIManager.Instance.ShowWnd<WndFriendNew>();
        };
        _rtFriendWndIcon = _friendWndGo.GetComponent<RectTransform>();
        // The friend icon starts hidden, and ActivateFriendIcon shows it when there are new
        // messages.
        _friendWndGo.SetActive(false);
        _friendWndImg = UGUITools.GetComponent<Image>(_friendWndGo, "imgBg");

        //layerOut3
        _layerOut3Go = GetGameObject("WndFunction3Icon/grid");
        _grid3 = _layerOut3Go.AddComponent<GridComponent>();
        _grid3RT = _layerOut3Go.GetComponent<RectTransform>();
        _grid3.SetRectTransform(_grid3RT);
        _grid3.anchorType = AnchorType.RightTop;
        _grid3.Size = new Vector2(85.0f, 85.0f);
        _grid3.SpaceSize = new Vector2(0.0f, 5.0f);
        // Recorded before any fold, so SetGrid3Pos and SetTweenPosition always offset from a fixed
        // base.
        _grid3OriPos = _grid3.transform.localPosition;


        _wndFunction4Go = GetGameObject("WndFunction4Icon");
        // Scene changes and tweens move this whole zone 4 panel, not only its grid.
        _wndFunction4RT = _wndFunction4Go.GetComponent<RectTransform>();
        _layerOut4Go = GetGameObject("WndFunction4Icon/grid");
        _grid4 = _layerOut4Go.AddComponent<GridComponent>();
        _grid4.SetRectTransform(_layerOut4Go.GetComponent<RectTransform>());
        _grid4.anchorType = AnchorType.RightTop;
        _grid4.Size = new Vector2(85.0f, 85.0f);
        _grid4.SpaceSize = new Vector2(0.0f, 5.0f);

        //折叠按钮
        _ctrBtnIcon = GetComponent<Image>("controlBtn/icon");
        _ctrBtn = GetComponent<Button>("controlBtn");
        _ctrBtn.onClick.AddListener(CtrlBtnClickHandler);
        // The fold button stays hidden, and UpdateCtrBtn hides it again on every show.
        _ctrBtn.gameObject.SetActive(false);

        _backSelfServerBtnGo = GetGameObject("backSelfServer");
        UIButton.Get(_backSelfServerBtnGo)._onClick = (gab) =>
        {
            ModelManager.Get<CrossServerModel>().BackToServer();
        };

        //根据 大小两个区 分配 子功能icon 渲染
        for (int rz = 1; rz <= 4; rz++)
        {
            List<ConfigMainui> functionArray = MainUIModel.GetSameZoneUITemplate(rz);
            GameObject currentGrid = null;
            if (rz == 1)
            {
                currentGrid = _layerOut1Go;
            }
            else if (rz == 2)
            {
                currentGrid = _layerOut2Go;
            }
            else if (rz == 3)
            {
                currentGrid = _layerOut3Go;
            }
            else if (rz == 4)
            {
                currentGrid = _layerOut4Go;
            }

            for (int i = 0; i < functionArray.Count; i++)
            {
                ConfigMainui functionIconConfig = functionArray[i];
                if (functionIconConfig.subFunciton == (int)FunctionSubType.Trigger)
                {
                    continue;
                }
                string functionModuleName = functionIconConfig.moduleName;
                // Once a page-2 entry is reached, currentGrid stays on the page-1 container for
                // the rest of this zone's entries, because it is not reset for each item.
                if (functionIconConfig.page == 2)
                {
                    currentGrid = _layerOut2Go_Page_1;
                }

                // With recharge disabled these three entrances are never created, so later
                // red-point and show calls for them find no icon and do nothing.
                if ((functionModuleName.Equals("WndFirstRecharge") ||
                    functionModuleName.Equals("WndMoneyChange") ||
                    functionModuleName.Equals("WndEverydayRecharge")) &&
                    !GlobalDefine.IsOpenRecharge)
                {
                    continue;
                }
             
                //创建当前子功能按钮 并赋予名称 加入相应区域的 展示图集
                GameObject tempgo = UGUITools.AddChild(currentGrid, _itemGo);
                tempgo.transform.localPosition = Vector3.zero;
                tempgo.name = functionModuleName;
                FunctionIcon icon = new FunctionIcon(tempgo);
                icon.SetInfo(functionArray[i]);
                // Restores a red point that was raised before this icon existed.
                if (_hasNoticeModuleName.Contains(functionModuleName))
                {
                    icon.UpdateTipsIcon(true);
                }
                if (!_functionIconDic.ContainsKey(functionModuleName))
                {
                    _functionIconDic.Add(functionModuleName, icon);
                }
           

                //设置按钮激活
                List<string> strList = StringUtil.FormatStr2List(functionArray[i].openCondition, ',');
                // An entry whose openCondition gives no list still gets an icon, but its
                // activation is left as it was and it is added to no grid and not to _gridDic.
                if (strList != null)
                {
                    int conditionType = int.Parse(strList[0]);
                    List<int> conditionValues = new List<int>();
                    for (int j = 1; j < strList.Count; j++)
                    {
                        conditionValues.Add(int.Parse(strList[j]));
                    }
                    // Type 1 is active only if a main role exists and its level reaches the first
                    // value. With condition "1,30", level 29 stays inactive and level 30 becomes
                    // active.
                    if (conditionType == 1)
                    {
                        if (RoleControl.MainRole != null)
                        {
                            if (ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= conditionValues[0])
                            {
                                icon.Active = true;
                            }
                            else
                            {
                                icon.Active = false;
                            }

                            // Four special entrances are then forced off when their model says the
                            // entrance should not show. At most one of these checks applies to an
                            // entry, and none of them can turn an icon on.
                            if (functionArray[i].ID.Equals(FunctionIcon.LEGENDROAD) &&
                                    !ModelManager.Get<LegendRoadModel>().ShouldShowEntrance())
                            {
                                icon.Active = false;
                            }
                            else if (functionArray[i].ID.Equals(FunctionIcon.OPENSERVICE) &&
                                     !ModelManager.Get<OpenServicesModel>().ShouldShowEntrance())
                            {
                                icon.Active = false;
                            }
                            else if (functionArray[i].ID.Equals(FunctionIcon.DIONYSIA) &&
                                     !ModelManager.Get<DionysiaModel>().ShouldShowEntrance())
                            {
                                icon.Active = false;
                            }
                            else if (functionArray[i].ID.Equals(FunctionIcon.COMBINESERVICE) &&
                                     !ModelManager.Get<CommonActivityModel>().ShouldShowCombineServiceActivity())
                            {
                                icon.Active = false;
                            }
                        }
                        else
                        {
                            icon.Active = false;
                        }
                    }
                    else if (conditionType == 2)
                    {
                        // Type 2 starts inactive and becomes active if any listed task is
                        // finished.
                        icon.Active = false;
                        for (int j = 0; j < conditionValues.Count; j++)
                        {
                            if (ModelManager.Get<TaskModel>().IsFinishTask(conditionValues[j]))
                            {
                                icon.Active = true;
                            }
                        }
                    }

                    if (rz == 1)
                    {
                        _grid1.AddChild(tempgo);
                        if (!_gridDic.ContainsKey(functionModuleName))
                        {
                            _gridDic.Add(functionModuleName, _grid1);
                        }
                    }
                    else if (rz == 2)
                    {
                        // Only page-1 entries of zone 2 join _grid2 and _gridDic.
                        if (icon.Info.page == 1)
                        {
                            _grid2.AddChild(tempgo);
                            if (!_gridDic.ContainsKey(functionModuleName))
                            {
                                _gridDic.Add(functionModuleName, _grid2);
                            }
                        }
                    }
                    else if (rz == 3)
                    {
                        _grid3.AddChild(tempgo);
                        if (!_gridDic.ContainsKey(functionModuleName))
                        {
                            _gridDic.Add(functionModuleName, _grid3);
                        }
                    }
                    else if (rz == 4)
                    {
                        _grid4.AddChild(tempgo);
                        if (!_gridDic.ContainsKey(functionModuleName))
                        {
                            _gridDic.Add(functionModuleName, _grid4);
                        }
                    }
                }
            }
        }

        // Zone 3 starts unfolded, and SetGrid3Pos applies the matching position and icon rotation.
        _curState = TaskTeamDisplayState.Display;
        SetGrid3Pos();

        // The bool is ignored; this computes the WndReward red point now that the icons exist.
        OnRewardUpdate(true);

        _systemPreOpenGo = GetGameObject("WndFunction4Icon/systemPreOpenItem");
        _systemPreOpenView = new SystemPreOpenView(_systemPreOpenGo);

        _marrigeItemGo = GetGameObject("WndFunction4Icon/marrigeItem");
        _marrigedNoticeItem = new MarrigedNoticeItem(_marrigeItemGo);

        AddEffect("sfx/prefabs/ui_xitongyindao", "WndFunction4Icon/marrigeItem", Vector2.zero);

        _btnQuitGo = GetGameObject("btnQuit");
        _btnQuitGo.SetActive(false);
        UIButton.Get(_btnQuitGo)._onClick = (GameObject go) =>
        {

            // A dead player cannot leave; error tip 1022 is shown instead.
            if (RoleControl.MainRole.RoleBaseData.IsDead)
            {
                QuickTips.ShowErrorMsg(1022);
                return;
            }

            Action doExit = () =>
            {
                ModelManager.Get<SceneModel>().PassPlayer(99, Vector3.zero, null, ScenePassPlayerType.Normal, true);
            };

            // In the guild manor battle scene the exit waits for confirmation in WndAlert. The
            // left button has no callback, so only the right button runs doExit.
            if (SceneControl.IsInGuildManorBattleScene)
            {
                WndAlert wndAlert = UIManager.Instance.GetWndIntance<WndAlert>();
                string desc = string.Format(LanguageManager.GetError(460158));
                string left = "取消";
                string right = "确定";

                wndAlert.Show(desc, left, right, null, o => { doExit.Invoke(); });
            }
            else
            {
                doExit.Invoke();
            }
        };
    }

    /// <summary>
    /// Re-syncs everything that event handlers may have skipped while the window was hidden or
    /// before the UI existed: icon activation, every red point, cross-server state and zone
    /// positions.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        // After a role change, the list of opened functions is rebuilt once.
        if (isReLogin)
        {
            SelfCreated(null);

            isReLogin = false;

        }


        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer)
        {
            // Effects are removed while the player is in cross-server state.
            RemoveAllEffect();
        }

        ReInitIconActive();

        //新手引导
        if (ModelManager.Get<GuideIIModel>().growGuideItemInfoList.IsHasNotGetAwardGuide)
        {
            _functionIconDic["WndGuideII"].UpdateTipsIcon(true);
        }



        OnSelfSkillListUpdate(null);
        OnAchieveTip(null);
        OnBagRedTip(null);
        OnShapeRedTip(null);
        OnEquipChanged(null);
        OnRoleRedTip(null);
        OnPetRedTip(null);
        // OnStallNewRedPoint and OnTransactionRedTip both write WndTransaction; the full check in
        // OnTransactionRedTip runs two lines later and decides the result.
        OnStallNewRedPoint(null);
        OnEverydayRechargeRedTip(null);
        OnTransactionRedTip(null);
        UpdateCtrBtn();
        OnSceneChange(null);
        UpdateCrossServerState(null);
        OnStoreRedTip(null);
        _systemPreOpenView.SetInfo();
        OnRechargeIcon(null);
        OnRecordDataInit(null);
        OnRuneInfoUpdate(null);
        OnMountBtnState(null);
        //设置界面状态
        if (SceneControl.IsInBattleScene)
        {
            _function2State = Function2IconState.ShowIconAndHideFight;
            StretchChange(false);
        }
    }

    /// <summary>
    /// Returns if InitUI has not yet created the button. The back-to-server button shows only in
    /// cross-server state and outside the two secret-area scenes.
    /// </summary>
    private void UpdateCrossServerState(object data)
    {
        if (_backSelfServerBtnGo == null)
        {
            return;
        }

        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer && !SceneControl.IsInSecretAreaActScene && !SceneControl.IsInSecretAreaReadyScene)
        {
            _backSelfServerBtnGo.SetActive(true);
        }
        else
        {
            _backSelfServerBtnGo.SetActive(false);
        }
    }

    /// <summary>
    /// Checks the wing, magic weapon, artifact and matrix models in that order and stops at the
    /// first that allows an upgrade-type action. The WndShape red point is removed only when none
    /// does.
    /// </summary>
    private void OnShapeRedTip(object data)
    {
        string funName = "WndShape";
        WingModel wingModel = ModelManager.Get<WingModel>();
        if (wingModel.IsCanUpgrade(1) || wingModel.IsCanHuaLing() || wingModel.IsCanHuaXing())
        {
            OnUpdateIcon(funName);
            return;
        }
        MagicWeaponModel magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
        if (magicWeaponModel.IsCanUpgrade(1) || magicWeaponModel.IsCanHuaLing() || magicWeaponModel.IsCanHuaXing())
        {
            OnUpdateIcon(funName);
            return;
        }
        ArtifactModel artifactModel = ModelManager.Get<ArtifactModel>();
        if (artifactModel.IsCanUpgrade() || artifactModel.IsCanUpsection() || artifactModel.IsCanTrans())
        {
            OnUpdateIcon(funName);
            return;
        }
        MatrixModel matrixModel = ModelManager.Get<MatrixModel>();
        if (matrixModel.IsCanUpgrade() || matrixModel.IsCanHuaLing() || matrixModel.IsCanHuaXing())
        {
            OnUpdateIcon(funName);
            return;
        }
     
        OnRemoveNotice(funName);
    }

    /// <summary>
    /// Reached only through Update, once per frame in which _isEquipChanged was set. It tries three
    /// groups of equipment checks in turn (enhancing and soul work, stones and tattoo stones, suit
    /// forging), and any true lights WndEquip.
    /// </summary>
    private void OnEquipRedTip()
    {
        string funName = "WndEquip";
        EquipModel equipModel = ModelManager.Get<EquipModel>();
        bool showBtag1 = equipModel.IsCanStreng()
            || equipModel.IsCanUpStar()
            || equipModel.IsCanBuildSoul()
            || equipModel.IsCanRefineSoul()
            || equipModel.IsCanRefine()
            || equipModel.IsCanAdvance();
        if (showBtag1)
        {
            OnUpdateIcon(funName);
            return;
        }

        bool showBtag2 = equipModel.IsCanInlayStone() ||
            equipModel.IsCanUpgradeStone() ||
            equipModel.IsCanRefineStone() ||
            equipModel.IsCanInlayTattooStone() ||
            equipModel.IsCanUpgradeTattooStone();
        if (showBtag2)
        {
            OnUpdateIcon(funName);
            return;
        }
        bool showBtag3 = equipModel.IsCanForgeSuit();
        if (showBtag3)
        {
            OnUpdateIcon(funName);
            return;
        }
         
        OnRemoveNotice(funName);

    }

    /// <summary>
    /// Defers the check, so many bag or equipment events in one frame end in a single OnEquipRedTip
    /// on the next Update.
    /// </summary>
    private void OnEquipChanged(object data)
    {
        _isEquipChanged = true;
    }

    /// <summary>
    /// The payload is unboxed to int, so any other payload type throws.
    /// </summary>
    private void OnTaskItemInfoAdd(object obj)
    {
        int taskId = (int)obj;
        if (TaskConst.IsCareerTransferTask(taskId))
        {
            OnRoleRedTip(null);
        }
    }

    /// <summary>
    /// Lights WndRole when ability upgrade, fashion, career transfer or veins allow an action.
    /// showBtag5 stays in the OR but is always false.
    /// </summary>
    private void OnRoleRedTip(object data)
    {
        AbilityStateModel abilityModel = ModelManager.Get<AbilityStateModel>();
        bool showBtag1 = abilityModel.IsCanUpgradeAbility();
        bool showBtag2 = _fashionModel.FashionNeedShowRedPoint();
        bool showBtag3 = ModelManager.Get<TransferModel>().IsCareerTransferCanDo();
        bool showBtag4 = ModelManager.Get<VeinsModel>().IsCanUpdate();
        //称号红点改为 点开按钮的时候点亮小红点，所以这里就永远为false，仅作标记而已
        bool showBtag5 = false;

        string funName = "WndRole";
        if (showBtag1 || showBtag3 || showBtag2 || showBtag4 || showBtag5)
        {
            OnUpdateIcon(funName);
            return;
        }
       
        OnRemoveNotice(funName);
    }

    private void OnMarryMainRedTip(object data)
    {
        MarryMainModel model = ModelManager.Get<MarryMainModel>();
        bool showBtag1 = model.IsMarryMainCanDo();
        // The child checks are combined with the main marriage check, so any of the three lights
        // WndMarryMainView.
        showBtag1 = showBtag1 || model.HasChildCanLevelUp() || model.HasChildCanHuaXing();

        string funName = "WndMarryMainView";
        if (showBtag1)
        {
            OnUpdateIcon(funName);
            return;
        }
     
        OnRemoveNotice(funName);
    }

    private void OnPetRedTip(object data)
    {
        // Pet logic and pet-equipment checks come first; the mount checks in showBtag2 go through
        // LuaManager with argument 0 and through MountEquipModel.
        bool showBtag1 = _logicMain.GetIsShowRedPoint() || _petEquipModel.HasBetterPetEquip()
            || _petEquipModel.HasPetEquipCanStreng()
            || _petEquipModel.HasPetEquipCanEnchanting();
        MountEquipModel mountEquipModel = ModelManager.Get<MountEquipModel>();
        bool showBtag2 = LuaManager.Instance.GetMountIsCanShowRedDot(0) || mountEquipModel.GetIsShowRedPoint();
        // The conditional gives the same result as showBtag1 || showBtag2.
        bool showBtag = showBtag1 ? true : showBtag2;

        string funName = "WndPetNew";
        if (showBtag)
        {
            OnUpdateIcon(funName);
            return;
        }
        
        OnRemoveNotice(funName);
    }

    /// <summary>
    /// Rebuilds the achievement model's listAchievedTask from scratch: it clears the list and calls
    /// UpdateTaskAchieved for every task in the task model. The red point then follows whether the
    /// list is non-empty. Because it changes this shared list, OnAchieveTaskChange later reads the
    /// result.
    /// </summary>
    private void OnAchieveTip(object data)
    {
        AchieveModel achieveModel = ModelManager.Get<AchieveModel>();
        //成就红点 才需要算
        achieveModel.listAchievedTask.Clear();
        Dictionary<int, TaskItemInfo> taskItemInfoList = ModelManager.Get<TaskModel>().taskItemInfoList.tasks;
        foreach (var kvp in taskItemInfoList)
            achieveModel.UpdateTaskAchieved(kvp.Key, false);

        bool showTip = achieveModel.listAchievedTask.Count > 0;

        string funName = "WndAchieve";
        if (showTip)
        {
            OnUpdateIcon(funName);
            return;
        }
       
        OnRemoveNotice(funName);
    }

    /// <summary>
    /// Narrower transaction test, covering only the stall and the auction; OnTransactionRedTip
    /// includes these and adds request-buy and holy-equipment conditions.
    /// </summary>
    private void OnStallNewRedPoint(object data)
    {
        //拍卖
        bool showTip1 = ModelManager.Get<StallNewModel>().isShowRedPoint || ModelManager.Get<AuctionModel>().IsNewAuction();
        string funName = "WndTransaction";
        if (showTip1)
        {
            OnUpdateIcon(funName);
            return;
        }
      
        OnRemoveNotice(funName);
    }

    private void OnEverydayRechargeRedTip(object data)
    {
        string funName = "WndEverydayRecharge";
        EverydayRechargeModel model = ModelManager.Get<EverydayRechargeModel>();
        // The everyday-recharge model alone decides this red point; the event payload is not read.
        bool isCanShowRed = model.GetRedTipState();
        if (isCanShowRed)
        {
            OnUpdateIcon(funName);
            return;
        }
        
        OnRemoveNotice(funName);
    }



    private void OnBagRedTip(object obj)
    {
        bool canCompose = ModelManager.Get<BagModel>().IsCanCompose();
        bool holyEquipRed = ModelManager.Get<HolyEquipModel>().IsCanShowRedDot();
        bool canOpenGodSealBox = ModelManager.Get<GodSealBoxModel>().IsCanOpenGodSealBox();
        bool showBtag2 = LuaManager.Instance.GetGodMarkIsCanShowRedDot();

        string funName = "WndBag";
        // The conditional binds after the ORs, as (canCompose || holyEquipRed ||
        // canOpenGodSealBox) ? true : showBtag2, so any of the four conditions lights WndBag.
        bool showBtag = canCompose || holyEquipRed || canOpenGodSealBox ? true : showBtag2;
        if (showBtag)
        {
            OnUpdateIcon(funName);
            return;
        }
     
        OnRemoveNotice(funName);
    }

    //角色那些技能有提升时 检测
    private void OnNeedUpgradeSoulSkill(object obj)
    {
        if (this._functionIconDic.ContainsKey("WndSkillLearn"))
        {
            bool showTip = _skillLearnModel.CheckSoulSkillCanUpgrade() || _skillLearnModel.CurrentHasSkillNeedUpgrade()
                || _skillLearnModel.CheckSkillCanUnlock() || ModelManager.Get<GodBookModel>().IsGodBookRedPointAll();

            this._functionIconDic["WndSkillLearn"].UpdateTipsIcon(showTip);
        }
    }


    //技能相关
    private void OnSelfSkillListUpdate(object obj)
    {
        //自己的技能发生变更时 技能按钮检查红点状态
        if (this._functionIconDic.ContainsKey("WndSkillLearn"))
        {
            var showTip = _skillLearnModel.CheckSoulSkillCanUpgrade() || _skillLearnModel.CurrentHasSkillNeedUpgrade()
                 || _skillLearnModel.CheckSkillCanUnlock() || ModelManager.Get<GodBookModel>().IsGodBookRedPointAll();

            this._functionIconDic["WndSkillLearn"].UpdateTipsIcon(showTip);
        }
    }

    /// <summary>
    /// The skill red point is refreshed only while the window is visible; OnShow covers the hidden
    /// period.
    /// </summary>
    private void OnLevelChangeHandler(object obj)
    {
        if (this.IsVisible && CachedGo != null)
        {
            //技能检查红点更新状态
            OnSelfSkillListUpdate(null);
        }
    }

    //当货币数量变更
    private void OnMoneyUpdate(object obj)
    {
        int moneyType = 0;
        if (obj != null)
        {
            moneyType = (int)obj;
        }
        if (moneyType == (int)EMoneyType.CHIP)
        {
            return;
        }
        //技能检查红点更新状态
        if (this.IsVisible && CachedGo != null)
        {
            OnSelfSkillListUpdate(null);
            OnRuneInfoUpdate(null);
        }

        OnStoreRedTip(null);
        if (moneyType == (int)EMoneyType.YUANBAO ||
            moneyType == (int)EMoneyType.MONEY ||
            moneyType == (int)EMoneyType.COUNT ||
            moneyType == 0)
        {
            OnBagRedTip(null);
        }
        if (moneyType == (int)EMoneyType.YUANBAO ||
            moneyType == (int)EMoneyType.MONEY ||
            moneyType == (int)EMoneyType.COUNT ||
            moneyType == 0)
        {
            OnShapeRedTip(null);
        }
        if (moneyType == (int)EMoneyType.YUANBAO ||
            moneyType == (int)EMoneyType.MONEY ||
            moneyType == (int)EMoneyType.COUNT ||
            moneyType == 0)
        {
            OnEquipChanged(null);
        }
        if (moneyType == (int)EMoneyType.YUANBAO ||
            moneyType == (int)EMoneyType.MONEY ||
            moneyType == (int)EMoneyType.COUNT ||
            moneyType == 0)
        {
            OnRoleRedTip(null);
        }
    }

    /// <summary>
    /// Boss, record, bag and level events all route to OnRuneInfoUpdate, which combines the rune,
    /// wing and record checks into the WndShanHaiZhi point.
    /// </summary>
    private void OnBossDataInit(object obj)
    {
        OnRuneInfoUpdate(null);
    }

    private void OnActiveBossGraph(object obj)
    {
        OnRuneInfoUpdate(null);
    }

    private void OnActiveBossGraphGroup(object obj)
    {
        OnRuneInfoUpdate(null);
    }

    private void OnShanHaiRecordUpgrade(object obj)
    {
        OnRuneInfoUpdate(null);
    }

    private void OnBossCountResponse(object obj)
    {
        OnRuneInfoUpdate(null);
    }
    private void OnBagUpdateShanHaiZhi(object obj)
    {
        OnRuneInfoUpdate(null);
    }

    private void OnChangeMyLevelToUpdateBossGraph(object obj)
    {
        OnRuneInfoUpdate(null);
    }

    /// <summary>
    /// Writes the icon directly without updating _hasNoticeModuleName.
    /// </summary>
    private void OnRuneInfoUpdate(object obj)
    {
        //这里检查显示 _go,主要是在主界面未显示时过滤一些红点刷新操作
        if (!this.IsVisible || CachedGo == null)
        {
            return;
        }
        bool tip1 = _runeModel.HasBlankHoleCanInsert()
                    || _runeModel.HadInsertRuneCanUpgrade()
                    || _wingModel.IsCanFreeGetWingStone()
                    || _shanHaiZhiModel.CanFeed()
                    || _shanHaiZhiModel.CheckBossGraphCanActive()
                    || _shanHaiZhiModel.CheckBossGraphGroupCanActive()
                    || _shanHaiZhiModel.CheckFragmentCanUpgradeOneLv();
        if (this._functionIconDic.ContainsKey("WndShanHaiZhi"))
        {
            this._functionIconDic["WndShanHaiZhi"].UpdateTipsIcon(tip1);
        }
    }

    /// <summary>
    /// The payload must be a bool, and true forces the WndShanHaiZhi point on whatever the other
    /// checks say. Unlike OnRuneInfoUpdate, this runs even while the window is hidden.
    /// </summary>
    private void OnRecordCanFeed(object obj)
    {
        if (this._functionIconDic.ContainsKey("WndShanHaiZhi"))
        {
            bool tip1 = (bool)obj
                        || _runeModel.HasBlankHoleCanInsert()
                        || _runeModel.HadInsertRuneCanUpgrade()
                        || _wingModel.IsCanFreeGetWingStone()
                        || _shanHaiZhiModel.CanFeed()
                        || _shanHaiZhiModel.CheckBossGraphCanActive()
                        || _shanHaiZhiModel.CheckBossGraphGroupCanActive()
                        || _shanHaiZhiModel.CheckFragmentCanUpgradeOneLv();

            this._functionIconDic["WndShanHaiZhi"].UpdateTipsIcon(tip1);
        }
    }

    /// <summary>
    /// Runs only while visible and indexes WndShanHaiZhi without checking the key, so that entry
    /// must exist. It tests fewer conditions than OnRuneInfoUpdate, and OnShow calls
    /// OnRuneInfoUpdate afterwards, which then decides.
    /// </summary>
    private void OnRecordDataInit(object obj)
    {
        if (this.IsVisible && this._go != null)
        {
            bool tip = _shanHaiZhiModel.CanFeed()
            || _runeModel.HasBlankHoleCanInsert()
            || _runeModel.HadInsertRuneCanUpgrade()
            || _wingModel.IsCanFreeGetWingStone()
            || _shanHaiZhiModel.CanFeed();

            this._functionIconDic["WndShanHaiZhi"].UpdateTipsIcon(tip);
        }
    }

    /// <summary>
    /// A newly added record forces the WndShanHaiZhi point on through OnRecordCanFeed.
    /// </summary>
    private void OnAddRecord(object obj)
    {
        if (_go != null)
        {
            OnRecordCanFeed(true);
        }
    }

    /// <summary>
    /// While the zone 2 icons are shown (ShowIconAndHideFight), the strength button's point is
    /// hidden. Otherwise it mirrors whether any zone 2 icon has a red point. DoTween calls this
    /// after every toggle.
    /// </summary>
    private void OnZone2IconRedPointChange(object obj)
    {
        if (_strengthBtnRedPointGo != null)
        {
            bool result = _mainUIModel.CurIconInZone2HasRedPoint();
            if (_function2State == Function2IconState.ShowIconAndHideFight)
            {
                _strengthBtnRedPointGo.SetActive(false);
                return;
            }
            _strengthBtnRedPointGo.SetActive(result);
        }
    }

    /// <summary>
    /// This handler and the next two re-evaluate activation only while the UI exists and is
    /// visible; OnShow repeats the same work.
    /// </summary>
    private void ListenTomorrowIsComing(object obj)
    {
        if (CachedGo != null && IsVisible)
        {
            ReInitIconActive();
        }
    }

    private void ListenCommonActivityInfoUpdate(object obj)
    {
        if (CachedGo != null && IsVisible)
        {
            ReInitIconActive();
        }
    }

    private void OnAllOpenFunctionAnimationFinish(object obj)
    {
        if (CachedGo != null && IsVisible)
        {
            ReInitIconActive();
        }
    }

    /// <summary>
    /// Re-applies every template to its existing icon and recomputes activation with the same
    /// condition rules as InitUI, then repositions all four grids. First recharge and total
    /// recharge are skipped because OnRechargeIcon decides which of the two shows. Unlike InitUI,
    /// the level check here reads a missing player as inactive.
    /// </summary>
    private void ReInitIconActive()
    {
        for (int rz = 1; rz <= 4; rz++)
        {
            List<ConfigMainui> functionArray = MainUIModel.GetSameZoneUITemplate(rz);
            for (int i = 0; i < functionArray.Count; i++)
            {
                string functionModuleName = functionArray[i].moduleName;
                if (functionModuleName.Equals("WndFirstRecharge") ||
                    functionModuleName.Equals("WndMoneyChange"))
                {
                    continue;
                }
                if (_functionIconDic.ContainsKey(functionModuleName))
                {
                    FunctionIcon icon = _functionIconDic[functionModuleName];
                    icon.SetInfo(functionArray[i]);
                    List<string> strList = StringUtil.FormatStr2List(functionArray[i].openCondition, ',');
                    if (strList != null)
                    {
                        int conditionType = int.Parse(strList[0]);
                        List<int> conditionValues = new List<int>();
                        for (int j = 1; j < strList.Count; j++)
                        {
                            conditionValues.Add(int.Parse(strList[j]));
                        }
                        if (conditionType == 1)
                        {
                            if (ModelManager.Get<RoleModel>().SelfScenePlayer != null &&
                                ModelManager.Get<RoleModel>().SelfScenePlayer.player != null &&
                                ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= conditionValues[0])
                            {
                                icon.Active = true;
                            }
                            else
                            {
                                icon.Active = false;
                            }

                            if (functionArray[i].ID.Equals(FunctionIcon.LEGENDROAD) &&
                                !ModelManager.Get<LegendRoadModel>().ShouldShowEntrance())
                            {
                                icon.Active = false;
                            }
                            else if (functionArray[i].ID.Equals(FunctionIcon.OPENSERVICE) &&
                                     !ModelManager.Get<OpenServicesModel>().ShouldShowEntrance())
                            {
                                icon.Active = false;
                            }
                            else if (functionArray[i].ID.Equals(FunctionIcon.DIONYSIA) &&
                                     !ModelManager.Get<DionysiaModel>().ShouldShowEntrance())
                            {
                                icon.Active = false;
                            }
                            else if (functionArray[i].ID.Equals(FunctionIcon.COMBINESERVICE) &&
                                     !ModelManager.Get<CommonActivityModel>().ShouldShowCombineServiceActivity())
                            {
                                icon.Active = false;
                            }
                            //ActivityCode
                            if (functionArray[i].moduleName.Equals("WndEverydayRecharge"))
                            {
                                OnEverydayRechargeIcon();
                            }
                        }
                        else if (conditionType == 2)
                        {
                            icon.Active = false;
                            for (int j = 0; j < conditionValues.Count; j++)
                            {
                                if (ModelManager.Get<TaskModel>().IsFinishTask(conditionValues[j]))
                                {
                                    icon.Active = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        _grid1.Reposition();
        _grid2.Reposition();
        _grid3.Reposition();
        _grid4.Reposition();
    }

    /// <summary>
    /// Returns the grid the icon was registered in, or null for unknown names and for entries never
    /// added to a grid.
    /// </summary>
    public GridComponent Grid(string moduleName)
    {
        if (_gridDic.ContainsKey(moduleName))
        {
            return _gridDic[moduleName];
        }
        return null;
    }

    #endregion

    #region 主界面小红点

    /// <summary>
    /// Records the module in _hasNoticeModuleName without duplicates, then turns the icon's tip on
    /// if the UI exists. An unknown module name stays in the list but shows nothing.
    /// </summary>
    private void OnUpdateIcon(object data)
    {
        string moduleName = (string)data;
        if (!_hasNoticeModuleName.Contains(moduleName))
        {
            _hasNoticeModuleName.Add(moduleName);
        }
        if (CachedGo != null && this._functionIconDic.ContainsKey(moduleName))
        {
            this._functionIconDic[moduleName].UpdateTipsIcon(true);
        }
    }

    /// <summary>
    /// Mirror of OnUpdateIcon: drops the name from the notice list and turns the tip off if the
    /// icon exists.
    /// </summary>
    private void OnRemoveNotice(object data)
    {
        string moduleName = (string)data;
        if (_hasNoticeModuleName.Contains(moduleName))
        {
            _hasNoticeModuleName.Remove(moduleName);
        }
        if (CachedGo != null && this._functionIconDic.ContainsKey(moduleName))
        {
            this._functionIconDic[moduleName].UpdateTipsIcon(false);
        }
    }

    /// <summary>
    /// The payload must be a bool; unboxing anything else throws.
    /// </summary>
    private void OnIsShowLevelAwardIconEffect(object data)
    {
        bool value = (bool)data;
        string iconName = "WndPetLevelAward";
        if (value)
        {
            OnUpdateIcon(iconName);
        }
        else
        {
            OnRemoveNotice(iconName);
        }
        return;
    }

    /// <summary>
    /// Public so that other code can refresh the WndStore point; the argument is unused.
    /// </summary>
    public void OnStoreRedTip(object obj)
    {
        string funName = "WndStore";
        bool storeRed = ModelManager.Get<StoreModel>().IsShowRedDot();
        if (storeRed)
        {
            OnUpdateIcon(funName);
            return;
        }
        
        OnRemoveNotice(funName);
    }

    /// <summary>
    /// Toggles the GameObject rather than Active, and repositions only _grid1, whichever grid holds
    /// the icon.
    /// </summary>
    private void OnAddPetLevelAwardIcon(object data)
    {
        string iconName = (string)data;
        if (CachedGo != null && this._functionIconDic.ContainsKey(iconName))
        {
            this._functionIconDic[iconName].Go.SetActive(true);
            _grid1.Reposition();
        }
        return;
    }

    private void OnRemovePetLevelAwardIcon(object data)
    {
        string iconName = (string)data;
        if (CachedGo != null && this._functionIconDic.ContainsKey(iconName))
        {
            this._functionIconDic[iconName].Go.SetActive(false);
            _grid1.Reposition();
        }
        return;
    }

    /// <summary>
    /// Used by OnRechargeIcon and OnEverydayRechargeIcon. Like the pet level award handlers, it
    /// repositions only _grid1.
    /// </summary>
    private void AddFuncIconByModelName(string moduleName)
    {
        if (CachedGo != null && this._functionIconDic.ContainsKey(moduleName))
        {
            this._functionIconDic[moduleName].Go.SetActive(true);
            _grid1.Reposition();
        }
    }

    private void RemoveFuncIconByModelName(string moduleName)
    {
        if (CachedGo != null && this._functionIconDic.ContainsKey(moduleName))
        {
            this._functionIconDic[moduleName].Go.SetActive(false);
            _grid1.Reposition();
        }
    }

    /// <summary>
    /// Chooses which recharge entrance shows. If the first-recharge reward has not been received,
    /// or there is no record at all, WndFirstRecharge is shown and WndMoneyChange hidden; once it
    /// has been received, the two swap. The matching red point is then recomputed and zone 4 is
    /// repositioned.
    /// </summary>
    private void OnRechargeIcon(object data)
    {
        if (!GlobalDefine.IsOpenRecharge)
        {
            return;
        }
        List<ConfigPaytask> tasks = ModelManager.Get<PayModel>().GetPayTaskDatasByType((int)(PayActivityType.FirstRecharge));
        // Needs at least one first-recharge pay task, and only the first entry is used.
        ConfigPaytask configPaytask = tasks[0];
        TotalPayData firstPayData = ModelManager.Get<PayModel>().GetTotalRechargeDataById(configPaytask.ID);
        if (null != firstPayData && firstPayData.id != 0)
        {
            if (!firstPayData.received)
            {
                RemoveFuncIconByModelName("WndMoneyChange");
                AddFuncIconByModelName("WndFirstRecharge");
                OnFirstRechargeRedTip();
            }
            else
            {
                RemoveFuncIconByModelName("WndFirstRecharge");
                AddFuncIconByModelName("WndMoneyChange");
                OnTotalRechargeRedTip();
            }
        }
        else
        {
            RemoveFuncIconByModelName("WndMoneyChange");
            AddFuncIconByModelName("WndFirstRecharge");
            OnFirstRechargeRedTip();
        }
        if (null != _grid4)
        {
            _grid4.Reposition();
        }
    }

    //ActivityCode
    private void OnEverydayRechargeIcon()
    {
        string moduleName = "WndEverydayRecharge";
        bool isCanShow = ModelManager.Get<EverydayRechargeModel>().IsCanShowEntrance();
        if (isCanShow)
        {
            AddFuncIconByModelName(moduleName);
            return;
        }
        
        RemoveFuncIconByModelName(moduleName);
    }

    /// <summary>
    /// The payload is a sprite name loaded from ui/mainui onto the pet level award icon.
    /// </summary>
    private void SetPetLevelAwardIconImg(object data)
    {
        string fileName = (string)data;
        string iconName = "WndPetLevelAward";
        if (CachedGo != null && this._functionIconDic.ContainsKey(iconName))
        {
            this._functionIconDic[iconName].SetIconImg("ui/mainui", fileName);
        }
        return;
    }

    #endregion

    #region 功能按钮折叠

    /// <summary>
    /// Runs on every scene load and on every show. Guild battle, guild elite ready, hunt and guild
    /// manor ready scenes hide zones 1 and 4 and the preview item (zone 99). The method then
    /// refreshes the activity and cross-server buttons, shows the quit button in the listed scenes,
    /// and places zones 2 to 4 and the friend icon.
    /// </summary>
    private void OnSceneChange(object data)
    {
        if (SceneControl.IsInGuildBattleScene ||
            SceneControl.IsInGuildEliteReadyScene ||
            SceneControl.IsInHunteScene ||
            SceneControl.IsInGuildManorReadyScene)
        {
            SetZoneActive(1, false);
            SetZoneActive(4, false);
            SetZoneActive(99, false);
        }
        else
        {
            SetZoneActive(1, true);
            SetZoneActive(4, true);
            SetZoneActive(99, true);
        }

        SetActiviesBtnsState();
        UpdateCrossServerState(null);

        if (SceneControl.IsHeroBattleFieldScene ||
            SceneControl.IsInHangUpScene ||
            SceneControl.IsInMasterBudoMatchScene ||
            SceneControl.IsInGuildManorBattleScene ||
            SceneControl.IsInGuildScene ||
            SceneControl.IsInWhoIsPVPWaitScene ||
            SceneControl.IsInMarryScene)
        {
            if (_btnQuitGo != null)
                _btnQuitGo.SetActive(true);
        }
        else
        {
            if (_btnQuitGo != null)
                _btnQuitGo.SetActive(false);
        }

        // _grid2RT is null until InitUI, so before then zone placement is skipped.
        if (_grid2RT != null)
        {
            // Battle scenes start with zones 2, 3 and 4 and the friend icon at their hide
            // positions.
            if (SceneControl.IsInBattleScene)
            {
                _grid2RT.anchoredPosition3D = _grid2HidePos;
                _rtFriendWndIcon.anchoredPosition3D = _friendWndIconHidePos;
                _grid3RT.anchoredPosition3D = _grid3HidePos;
                _wndFunction4RT.anchoredPosition3D = _grid4HidePos;
                ConfigSystempreopen systempreopen = ModelManager.Get<MainUIModel>().GetCurLvNeedPreViewOpenSystem();
                bool show = systempreopen != null;
                _systemPreOpenGo.SetActive(show);
            }
            else
            {
                // Outside battle, zone 2 and the friend icon follow the last saved
                // GlobalDefine.MainUIState, while zones 3 and 4 always return to their show
                // positions.
                if (GlobalDefine.MainUIState == Function2IconState.HideIconAndShowFight)
                {
                    _grid2RT.anchoredPosition3D = _grid2HidePos;
                    _rtFriendWndIcon.anchoredPosition3D = _friendWndIconHidePos;
                }
                else if (GlobalDefine.MainUIState == Function2IconState.ShowIconAndHideFight)
                {
                    _grid2RT.anchoredPosition3D = _grid2ShowPos;
                    _rtFriendWndIcon.anchoredPosition3D = _friendWndIconShowPos;
                }
                _grid3RT.anchoredPosition3D = _grid3ShowPos;
                _wndFunction4RT.anchoredPosition3D = _grid4ShowPos;
                ConfigSystempreopen systempreopen = ModelManager.Get<MainUIModel>().GetCurLvNeedPreViewOpenSystem();
                bool show = systempreopen != null;
                _systemPreOpenGo.SetActive(show);
            }
        }
    }

    public void UpdateCtrBtn()
    {
        _ctrBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// True as soon as one direct child of the zone 3 grid is active itself; whether its parent is
    /// active is not considered.
    /// </summary>
    private bool IsFunction3HasOpenIcon()
    {
        for (int i = 0; i < _grid3.gameObject.transform.childCount; i++)
        {
            if (_grid3.gameObject.transform.GetChild(i).gameObject.activeSelf)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// SetTweenPosition flips _curState first, so the rotation below is chosen from the new state.
    /// Folding from Display ends in Hide and turns the icon from 90 to 270 degrees; unfolding turns
    /// it back from 270 to 90.
    /// </summary>
    private void CtrlBtnClickHandler()
    {
        SetTweenPosition(_curState);

        Vector3 from = Vector3.zero, to = Vector3.zero;
        if (_curState == TaskTeamDisplayState.Display)
        {
            from = new Vector3(0.0f, 0.0f, 270.0f);
            to = new Vector3(0.0f, 0.0f, 90.0f);
        }
        else if (_curState == TaskTeamDisplayState.Hide)
        {
            from = new Vector3(0.0f, 0.0f, 90.0f);
            to = new Vector3(0.0f, 0.0f, 270.0f);
        }

        TweenRotation tr = UGUITools.AddMissingComponent<TweenRotation>(_ctrBtnIcon.gameObject);
        tr.from = from;
        tr.to = to;
        tr.style = Tweener.Style.Once;
        tr.duration = 0.3f;
        tr.ResetToBeginning();
        tr.enabled = true;
    }

    /// <summary>
    /// Folding moves zone 3 up by one 85-unit cell per active icon plus 10. With 3 active icons the
    /// offset is 3*85+10 = 265.
    /// </summary>
    private void SetGrid3Pos()
    {
        int count = Grid3ActiveCount;
        if (_curState == TaskTeamDisplayState.Hide)
        {
            _ctrBtnIcon.transform.localEulerAngles = new Vector3(0, 0, 270);
            _grid3.gameObject.transform.localPosition = _grid3OriPos + new Vector3(0, count * 85 + 10, 0);
        }
        else if (_curState == TaskTeamDisplayState.Display)
        {
            _ctrBtnIcon.transform.localEulerAngles = new Vector3(0, 0, 90);
            _grid3.gameObject.transform.localPosition = _grid3OriPos;
        }
    }

    /// <summary>
    /// Reads and flips _curState, and the tween repositions the grid when it finishes.
    /// MainUIModel.Grid3Operation records 0 for a fold and 1 for an unfold.
    /// </summary>
    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        TweenPosition tp = UGUITools.GetTweenPosition(_layerOut3Go, 0.3f, () =>
        {
            _grid3.Reposition();
        });
        int count = Grid3ActiveCount;
        if (_curState == TaskTeamDisplayState.Display)
        {
            _curState = TaskTeamDisplayState.Hide;
            tp.from = _grid3OriPos;
            tp.to = _grid3OriPos + new Vector3(0, count * 85 + 10, 0);
            MainUIModel.Grid3Operation = 0;
        }
        else if (_curState == TaskTeamDisplayState.Hide)
        {
            _curState = TaskTeamDisplayState.Display;
            tp.from = _grid3OriPos + new Vector3(0, count * 85 + 10, 0);
            tp.to = _grid3OriPos;
            MainUIModel.Grid3Operation = 1;
        }
        tp.ResetToBeginning();
        tp.enabled = true;
    }

    /// <summary>
    /// Counts direct children that are active themselves. The count is taken at call time, so an
    /// icon shown mid-tween does not change the target of the running tween.
    /// </summary>
    private int Grid3ActiveCount
    {
        get
        {
            int count = 0;
            for (int i = 0; i < _layerOut3Go.transform.childCount; i++)
            {
                if (_layerOut3Go.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            return count;
        }
    }

    /// <summary>
    /// Does nothing before InitUI. Zones 1 to 4 toggle their grid objects only when the state
    /// differs, and other numbers are ignored. Zone 99 is the system preview item, which can be
    /// turned on only if a preview config exists for the current level.
    /// </summary>
    private void SetZoneActive(int zone, bool value = false)
    {
        if (CachedGo == null)
        {
            return;
        }

        if (zone == 1)
        {
            if (_layerOut1Go.activeSelf != value)
            {
                _layerOut1Go.SetActive(value);
            }
        }
        else if (zone == 2)
        {
            if (_layerOut2Go.activeSelf != value)
            {
                _layerOut2Go.SetActive(value);
            }
        }
        else if (zone == 3)
        {
            if (_layerOut3Go.activeSelf != value)
            {
                _layerOut3Go.SetActive(value);
            }
        }
        else if (zone == 4)
        {
            if (_layerOut4Go.activeSelf != value)
            {
                _layerOut4Go.SetActive(value);
            }
        }
        else if (zone == 99)
        {
            // The comparison is with the requested value, so an item that is off stays off when
            // value is true but no preview config exists.
            if (_systemPreOpenGo.activeSelf != value)
            {
                ConfigSystempreopen systempreopen = ModelManager.Get<MainUIModel>().GetCurLvNeedPreViewOpenSystem();
                bool show = systempreopen != null && value;
                _systemPreOpenGo.SetActive(show);
            }
        }
    }

    #endregion

    #region Update
    public override void Update()
    {
        base.Update();
        // Clearing the flag before the check means any event raised during OnEquipRedTip schedules
        // one more check on the next frame.
        if (_isEquipChanged)
        {
            _isEquipChanged = false;
            OnEquipRedTip();
        }
    }
    #endregion

    #region methods
    /// <summary>
    /// 活动btns 状态控制
    /// </summary>
    private void SetActiviesBtnsState()
    {
        bool haveActiviesOpened = false;

        int qianghuaId = 24;

        int qianghuaCount = 4;

        for (int i = 0; i < qianghuaCount; i++)
        {
            DailyactivitesState state = ModelManager.Get<DailyActivitesModel>().GetCurActivityState(qianghuaId + i, false);

            if (state == DailyactivitesState.STARTING || state == DailyactivitesState.ALLTIME)
            {
                haveActiviesOpened = true;
            }
        }


        int shenheId = 30;

        int shenheCount = 3;

        for (int i = 0; i < shenheCount; i++)

        {
            DailyactivitesState state = ModelManager.Get<DailyActivitesModel>().GetCurActivityState(shenheId + i, false);

            if (state == DailyactivitesState.STARTING || state == DailyactivitesState.ALLTIME)
            {
                haveActiviesOpened = true;
            }
        }

        if (_functionIconDic.ContainsKey("WndSpringFestivalMain"))

        {
            _functionIconDic["WndSpringFestivalMain"].Go.SetActive(haveActiviesOpened);
            _grid1.Reposition();

        }
    }

    private void OnActivitesOpen(object obj)
    {
        int actid = (int)obj;

        // && binds tighter than ||, so the test is 24 to 27 or 30 to 32, and id 28 matches
        // neither. Opening shows the entrance at once but does not reposition the grid.
        if (actid >= 24 && actid <= 27 || actid >= 30 && actid <= 32)
        {
            if (_functionIconDic.ContainsKey("WndSpringFestivalMain"))
            {
                _functionIconDic["WndSpringFestivalMain"].Go.SetActive(true);
            }
        }
    }

    private void OnActivitesClose(object obj)
    {
        int actid = (int)obj;

        // Uses the same id ranges as OnActivitesOpen and hides the entrance without repositioning
        // the grid.
        if (actid >= 24 && actid <= 27 || actid >= 30 && actid <= 32)
        {
            if (_functionIconDic.ContainsKey("WndSpringFestivalMain"))
            {
                _functionIconDic["WndSpringFestivalMain"].Go.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Returns at once when zone 2 is already shown. Otherwise the zone 2 and friend tweens get
    /// zero duration, so the following DoTween shows them instantly, and OnMainUIStateChange
    /// carries the new state.
    /// </summary>
    public void ChangeFunction2ToFirstPage(int page)
    {
        if (_function2State == Function2IconState.ShowIconAndHideFight)
        {
            return;//直接隐藏
        }
        AddTweenUIPosition();
        _grid2TweenUIPosition.duration = 0.0f;
        _friendWndTweenUIPosition.duration = 0.0f;
        ResetTween();

        DoTween();
        EventManager.Send(EventEnum.OnMainUIStateChange, _function2State);
    }

    /// <summary>
    /// Creates each tween only once, and later calls keep its settings. The zone 3 and 4 tweens are
    /// created only in a battle scene, matching ResetTween and DoTween, which touch them only in
    /// battle scenes.
    /// </summary>
    private void AddTweenUIPosition()
    {
        if (_grid2TweenUIPosition == null)
        {
            _grid2TweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_layerOut2Go);
            _grid2TweenUIPosition.method = Tweener.Method.Linear;
            _grid2TweenUIPosition.duration = 0.3f;
        }

        if (_grid3TweenUIPosition == null && SceneControl.IsInBattleScene)
        {
            _grid3TweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_layerOut3Go);
            _grid3TweenUIPosition.method = Tweener.Method.Linear;
            _grid3TweenUIPosition.duration = 0.3f;
        }

        if (_grid4TweenUIPosition == null && SceneControl.IsInBattleScene)
        {
            _grid4TweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_wndFunction4Go);
            _grid4TweenUIPosition.method = Tweener.Method.Linear;
            _grid4TweenUIPosition.duration = 0.3f;
        }

        if (_friendWndTweenUIPosition == null)
        {
            _friendWndTweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_friendWndGo);
            _friendWndTweenUIPosition.method = Tweener.Method.Linear;
            _friendWndTweenUIPosition.duration = 0.3f;
        }
    }

    /// <summary>
    /// Needs AddTweenUIPosition to have run first, and every caller in this class does so.
    /// </summary>
    private void ResetTween()
    {
        _strengthTweenRotation.ResetToBeginning();
        _grid2TweenUIPosition.ResetToBeginning();

        _friendWndTweenUIPosition.ResetToBeginning();

        if (SceneControl.IsInBattleScene)
        {
            _grid3TweenUIPosition.ResetToBeginning();
            _grid4TweenUIPosition.ResetToBeginning();
        }
    }

    /// <summary>
    /// The finished callback is set after PlayForward; when none is given, null is set.
    /// </summary>
    private void SetGridTweenUIPositionPlay(TweenUIPosition tween, Vector3 from, Vector3 to, System.Action callback = null)
    {
        tween.from = from;
        tween.to = to;
        tween.PlayForward();
        tween.SetFinishedCallback(callback);
    }
    #endregion
    #region callback
    private void OnStrengthBtnClickHandler(GameObject go)
    {
        if (null == _strengthTweenRotation)
        {
            return;
        }
        StretchChange();
    }

    /// <summary>
    /// Order matters: the tweens must exist before ResetTween, and DoTween flips _function2State,
    /// which the event then carries.
    /// </summary>
    private void StretchChange(bool needSendEvent = true)
    {
        AddTweenUIPosition();

        ResetTween();

        DoTween();

        if (needSendEvent)
        {
            EventManager.Send(EventEnum.OnMainUIStateChange, _function2State);
        }
    }

    /// <summary>
    /// Requests show with 0 when a mount id or kun id is set, and with 1 otherwise. Rest is stopped
    /// if the current mount's config has IsClose equal to 1.
    /// </summary>
    private void OnMountBtnClickHandler(GameObject go)
    {
        int mountId = RoleControl.SelfData.SyncData.mount_id;
        int kun = RoleControl.SelfData.SyncData.kun_id;

        bool isMount = (mountId != 0 || kun != 0);

        LuaManager.Instance.RequestMountShow(isMount ? 0 : 1, 0);

        //关闭挂机
        ConfigMount config = ConfigManager.GetConfig<ConfigMount>(mountId);
        if (config != null && config.IsClose == 1)
        {
            ModelManager.Get<RestModel>().StopRest();
        }
    }

    /// <summary>
    /// Without self data the level counts as 0. The button shows when the level reaches the
    /// ConstValue of const config 1802.
    /// </summary>
    private void OnMountBtnState(object obj)
    {
        int playerLv = 0;
        if (RoleControl.SelfData != null)
        {
            playerLv = RoleControl.SelfData._level;
        }
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(1802);
        double minLv = constConfig.ConstValue;

        Util.SetActiveExt(_mountBtnGo, playerLv >= minLv);
    }

    /// <summary>
    /// Toggles _function2State. Showing zone 2 rotates the strength icon from 0 to 135 degrees in
    /// 0.2 s and slides zone 2 and the friend icon from hide to show; hiding does the reverse.
    /// Zones 3 and 4 slide only in battle scenes, and their callbacks snap them to the show
    /// position if the scene has left battle by the time the tween ends.
    /// </summary>
    private void DoTween()
    {
        if (_function2State == Function2IconState.HideIconAndShowFight)
        {
            _function2State = Function2IconState.ShowIconAndHideFight;
            _strengthTweenRotation.from = Vector3.zero;
            _strengthTweenRotation.to = new Vector3(0.0f, 0.0f, 135.0f);
            _strengthTweenRotation.duration = 0.2f;
            _strengthTweenRotation.PlayForward();

            SetGridTweenUIPositionPlay(_grid2TweenUIPosition, _grid2HidePos, _grid2ShowPos);

            SetGridTweenUIPositionPlay(_friendWndTweenUIPosition, _friendWndIconHidePos, _friendWndIconShowPos);

            if (SceneControl.IsInBattleScene)
            {
                SetGridTweenUIPositionPlay(_grid3TweenUIPosition, _grid3HidePos,
                _grid3ShowPos, () =>
                {
                    if (!SceneControl.IsInBattleScene)
                    {
                        _grid3RT.anchoredPosition3D = _grid3ShowPos;
                    }
                });

                SetGridTweenUIPositionPlay(_grid4TweenUIPosition, _grid4HidePos,
                _grid4ShowPos, () =>
                {
                    if (!SceneControl.IsInBattleScene)
                    {
                        _wndFunction4RT.anchoredPosition3D = _grid4ShowPos;
                    }
                });
            }
        }
        else
        {
            _function2State = Function2IconState.HideIconAndShowFight;
            _strengthTweenRotation.from = new Vector3(0.0f, 0.0f, 135.0f);
            _strengthTweenRotation.to = Vector3.zero;
            _strengthTweenRotation.duration = 0.2f;
            _strengthTweenRotation.PlayForward();

            SetGridTweenUIPositionPlay(_grid2TweenUIPosition, _grid2ShowPos, _grid2HidePos);

            SetGridTweenUIPositionPlay(_friendWndTweenUIPosition, _friendWndIconShowPos, _friendWndIconHidePos);

            if (SceneControl.IsInBattleScene)
            {
                SetGridTweenUIPositionPlay(_grid3TweenUIPosition, _grid3ShowPos,
                _grid3HidePos, () =>
                {
                    if (!SceneControl.IsInBattleScene)
                    {
                        _grid3RT.anchoredPosition3D = _grid3ShowPos;
                    }
                });

                SetGridTweenUIPositionPlay(_grid4TweenUIPosition, _grid4ShowPos,
                _grid4HidePos, () =>
                {
                    if (!SceneControl.IsInBattleScene)
                    {
                        _wndFunction4RT.anchoredPosition3D = _grid4ShowPos;
                    }
                });
            }
        }
        // Saved globally so that OnSceneChange places zone 2 the same way after the next scene
        // load.
        GlobalDefine.MainUIState = _function2State;
        OnZone2IconRedPointChange(null);
    }

    /// <summary>
    /// Sets the tip directly and bypasses _hasNoticeModuleName, so a later OnRemoveNotice or an
    /// icon rebuild can override it. An unknown name logs an error.
    /// </summary>
    public void SetIconRedPoint(string moduleName, bool value)
    {
        if (this._functionIconDic.ContainsKey(moduleName))
        {
            FunctionIcon icon = this._functionIconDic[moduleName];
            icon.UpdateTipsIcon(value);
        }
        else
        {
            Debug.LogError("找不到的模块名称：" + moduleName);
        }
    }

    #endregion
    #region 属性
    private LoginModel loginModel
    {
        get
        {
            return ModelManager.Get<LoginModel>();
        }
    }

    #endregion
    protected override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Disposes the marriage notice item after the base Dispose, if InitUI created one.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (_marrigedNoticeItem != null)
        {
            _marrigedNoticeItem.Dispose();
        }
    }

    /// <summary>
    /// Resets state for a new role. Zone 2 is saved as hidden, the dictionaries and the notice list
    /// are emptied (effects are not destroyed here), and the window is marked invisible and
    /// disposed. isReLogin makes the next OnShow rebuild the opened functions.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        isReLogin = true;

        _function2State = Function2IconState.HideIconAndShowFight;
        GlobalDefine.MainUIState = _function2State;
        _functionIconDic.Clear();
        _gridDic.Clear();
        _functionEffectDic.Clear();
        _hasNoticeModuleName.Clear();
        IsVisible = false;
        Dispose();
    }

    private TweenScale _friendMsgTweenScale;
    private TweenUIAlpha _friendMsgTweenAlpha;

    /// <summary>
    /// Acts only while visible with a built UI. A positive count shows the icon and starts
    /// ping-pong tweens on its background: scale to 1.2 and alpha to 0.5, each over 0.6 s. Zero or
    /// a negative count stops both tweens, resets the colour to white and the scale to 1.2, and
    /// hides the icon.
    /// </summary>
    public void ActivateFriendIcon(int newMsgCount)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        if (newMsgCount > 0)//有新留言
        {
            _friendWndGo.SetActive(true);
            // The count text under the tip icon is hidden, so only the animation signals new
            // messages.
            UGUITools.Find(_friendWndGo, "imgBg/tipIcon/Text").SetActive(false);
            _friendMsgTweenScale = TweenScale.Begin(_friendWndImg.gameObject, 0.6f, new Vector2(1.2f, 1.2f));
            _friendMsgTweenScale.enabled = true;
            _friendMsgTweenScale.style = Tweener.Style.PingPong;

            _friendMsgTweenAlpha = TweenUIAlpha.Begin(_friendWndImg.gameObject, 0.6f, 0.5f, false);
            _friendMsgTweenAlpha.enabled = true;
            _friendMsgTweenAlpha.style = Tweener.Style.PingPong;
        }
        else
        {
            _friendWndImg.color = Color.white;
            _friendWndImg.rectTransform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            if (_friendMsgTweenAlpha != null)
            {
                _friendMsgTweenAlpha.enabled = false;
            }
            if (_friendMsgTweenScale != null)
            {
                _friendMsgTweenScale.enabled = false;
            }
            _friendWndGo.SetActive(false);
        }
    }
}
