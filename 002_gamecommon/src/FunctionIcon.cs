/*
 * Main-UI function button bound to a ConfigMainui row. The constructor finds the child images and
 * button and registers click, cross-server, key-press and scene-dispose events. SetInfo assigns
 * the row and loads the icon and label sprites asynchronously. Once both loads finish, the
 * cross-server grey and lock state is recomputed. Clicks dispatch on template.ID to special
 * handlers or open the window by module name, and clear some main-UI red points. In battle scenes
 * a click also arms a timer that closes the window after a period with no input.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class FunctionIcon
{
    #region fields
    private GameObject _go;
    private Image _icon;
    private Image _iconText;
    private Image _tipIcon;
    private Image _btnBg;
    private Button _btn;
    /// <summary>
    /// Compared against template.ID in the click handler. HANGMAP and MOBA_MAP_ID are map ids
    /// passed to PassPlayer instead.
    /// </summary>
    public static int HANGNUM = 11; //红魔幻境
    public static int HANGMAP = 104; //红魔幻境
    public static int REWARD = 8; //奖励
    public static int FRIEND = 9; //社交
    public static int UPGRADE = 15; //升级
    public static int MOBAFunID = 19; //MOBA
    public static int MOBA_MAP_ID = 134;//MOBA地图ID
    public static int SHAPE = 22; //神装
    public static int FIRST_RECHARGE = 16;
    public static int TOTALPAY = 17;
    public static int EVERYDAY_TOTALPAY = 18;
    public static int HOMELAND = 42;//家园
    public static int SHANHAIZHI = 52;//神奇山海志
    public static int GAMBLE = 40;//幸运赌博
    public static int LEGENDROAD = 350;//冠名传说
    public static int OPENSERVICE = 35;//开服活动
    public static int DIONYSIA = 63;//狂欢庆典
    public static int COMBINESERVICE = 64;//合服活动

    /// <summary>
    /// Null until SetInfo runs. While null, clicks do nothing.
    /// </summary>
    public ConfigMainui template;
    #endregion

    private bool _showText;
    /// <summary>
    /// The setter only stores the flag.
    /// </summary>
    public bool showText
    {
        get { return _showText; }
        set
        {
            if (_showText == value)
                return;
            _showText = value;
        }
    }

    /// <summary>
    /// The last requested red-point state. It is kept so a change in grey state can recompute tip
    /// visibility.
    /// </summary>
    private bool _showTip;
    private MainUIModel _mainUIModel;

    private GameObject _goLock;
    /// <summary>
    /// Id of the pending auto-hide timer. Key presses, clicks in battle scenes and scene disposal
    /// unregister it.
    /// </summary>
    private int _timer20sId;
    TaskModel _taskModel;

    private TimeInfo _timeinfo;
    private int _repeatTimerID;

    //跨服置灰状态
    bool _isGray;

    /// <summary>
    /// Delay handed to TimerManager for the auto-hide in BattleSceneHideWnd.
    /// </summary>
    float _noOpreateTimeToHideWnd = 20;

    private bool isGray
    {
        get { return _isGray; }
        // Assigning the same value is a no-op. Grey sets the background and every button colour
        // state to 100/255 (about 0.39) grey. Un-grey restores white and the default colour block.
        set
        {
            if (value == _isGray)
                return;

            _isGray = value;
            if (null != _go)
            {
                ColorBlock cb = new ColorBlock();
                cb.normalColor = new Color(100 / 255f, 100 / 255f, 100 / 255f, 1);
                cb.pressedColor = new Color(100 / 255f, 100 / 255f, 100 / 255f, 1);
                cb.highlightedColor = new Color(100 / 255f, 100 / 255f, 100 / 255f, 1);
                cb.disabledColor = new Color(100 / 255f, 100 / 255f, 100 / 255f, 1);
                cb.colorMultiplier = 1;

                if (isGray)
                {
                    _btnBg.color = new Color(100 / 255f, 100 / 255f, 100 / 255f, 1);
                    _btn.colors = cb;
                }
                else
                {
                    _btnBg.color = new Color(1, 1, 1, 1);
                    _btn.colors = ColorBlock.defaultColorBlock;
                }
            }
        }
    }

    /// <summary>
    /// The models are fetched before InitView, because InitView registers handlers that use them.
    /// </summary>
    public FunctionIcon(GameObject go)
    {
        _go = go;
        _mainUIModel = ModelManager.Get<MainUIModel>();
        _taskModel = ModelManager.Get<TaskModel>();
        InitView();
    }

    /// <summary>
    /// Counts finished sprite loads for the current template. SetInfo resets it.
    /// </summary>
    private int loadCount = 0;
    private void InitView()
    {
        _icon = UGUITools.GetComponent<Image>(_go, "icon");
        _btn = _go.GetComponent<Button>();
        _iconText = UGUITools.GetComponent<Image>(_go, "text");
        _tipIcon = UGUITools.GetComponent<Image>(_go, "tipsIcon");
        // The tip is hidden until UpdateTipsIcon, DelayShowRedPoint or OnCrossServer shows it.
        _tipIcon.gameObject.SetActive(false);
        _btnBg = UGUITools.GetComponent<Image>(_go, "kuangBg");
        showText = false;
        InitEvent();
    }

    private void InitEvent()
    {
        _btn.onClick.AddListener(IconClickHandler);

        EventManager.Regist(EventEnum.OnInCrossServer, OnCrossServer);
        EventManager.Regist(EventEnum.OnAnyKeyDown, OnAnyKeyDown);
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);

    }

    /// <summary>
    /// Any key cancels the pending timer. In battle scenes it then re-arms the timer, so the delay
    /// counts from the last key press.
    /// </summary>
    void OnAnyKeyDown(object obj)
    {
        TimerManager.UnRegist(_timer20sId);
        if (SceneControl.IsInBattleScene)
        {
           BattleSceneHideWnd();
        }
    }

    void OnSceneDispose(object obj)
    {
        // Requires template to be set, because the window is looked up by its moduleName.
        WndBase wnd = ViewManager.Get(template.moduleName) as WndBase;
        if (wnd.disposeOnSceneDispose)
        {
            //场景切换后自动取消
            if (!SceneControl.IsInBattleScene && _taskModel.taskItemInfoList.curOperationTaskType == (int)TaskType.SnowMountainOld && _taskModel.taskItemInfoList.stopAutoTask)
            {
                TimerManager.UnRegist(_timer20sId);
                _taskModel.taskItemInfoList.forceStopAutoTask = false;
                _taskModel.taskItemInfoList.stopAutoTask = false;
                _taskModel.taskItemInfoList.AutoNextTask();
            }
        }
        
    }
    
    /// <summary>
    /// A grey icon only shows a tip and returns, skipping every step below.
    /// </summary>
    private void IconClickHandler()
    {
        if (isGray)
        {
            QuickTips.ShowMsg(109001);
            return;
        }
        if (template != null)
        {
            if (template.ID == HANGNUM)
            {
                DoHangAction();
            }
            else if (template.ID == MOBAFunID)
            {
                ViewManager.Get<WndMobaEntrance>().Open(EntranceSubPageType.Moba);
            }
            else if (template.ID == UPGRADE)
            {
                List<MenuBtnInfo> upgradeMenuBtnInfoList = ModelManager.Get<UpgradeModel>().upgradeMenuBtnInfoList;
                if (upgradeMenuBtnInfoList.Count > 0)
                {
                    EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndUpgrade"); // 点击界面，强制删除该红点显示，也防止数据错误导数据错误而示红点消不掉

                    // With a single entry, its callback runs directly. With more, a popup menu
                    // opens at the click point, 50 units lower.
                    if (upgradeMenuBtnInfoList.Count == 1)
                        upgradeMenuBtnInfoList[0].clickCallBack(null);//点击升级，弹出浮动菜单
                    else
                    {
                        Vector3 upbtnPosRT = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
                        // Shifts the converted mouse position so the UI centre is the origin. For
                        // example, with a UI of 1280 by 720, point (640, 360) becomes (0, 0).
                        upbtnPosRT -= new Vector3(GlobalDefine.UI_WIDTH / 2f, GlobalDefine.UI_HEIGHT / 2f);

                        UIManager.Instance.GetWndIntance<WndButtonsMenu>().Show(null
                            , upgradeMenuBtnInfoList
                            , upbtnPosRT.x, upbtnPosRT.y - 50);
                    }
                }
            }
                //幸运赌博
            else if (template.ID == GAMBLE)
            {
                int type = ModelManager.Get<GambleModel>().GetReaonableGambleType();
                ViewManager.Get<WndGamble>().Show(type);
            }
            else if (template.ID == SHAPE)
            {
                UIManager.Instance.ShowWnd<WndShape>(ShapeTab.Wing);
            }
            else if (template.ID == TOTALPAY)
            {
                 ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);

                bool isCanGetTotalRechargeReward = ModelManager.Get<RewardModel>().IsCanGetTotalRechargeReward();
                if (!isCanGetTotalRechargeReward)
                {
                    EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndMoneyChange"); // 点击累计充值界面，强制删除该红点显示，也防止数据错误导数据错误而示红点消不掉
                }
            }
            else if (template.ID == EVERYDAY_TOTALPAY)
            {
                UIManager.Instance.ShowWnd<WndEverydayRecharge>();

                string key = string.Format("{0}_maxEverydayRecharge", RoleControl.SelfPlayerID);
                int value = PlayerPrefs.GetInt(key, 0);

                // Encodes the UTC day as year*1000 plus the day of the year. Because DayOfYear is
                // at most 366, the value rises strictly from day to day.
                int curTime = System.DateTime.UtcNow.Year * 1000 + System.DateTime.UtcNow.DayOfYear;
                // Only the first click of a UTC day records the day and may remove the red point.
                if (value < curTime)
                {
                    PlayerPrefs.SetInt(key, curTime);
                    bool isRed = ModelManager.Get<EverydayRechargeModel>().GetRedTipState();
                    if (!isRed)
                    {
                        EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndEverydayRecharge"); // 点击每日累计充值界面，强制删除该红点显示，也防止数据错误导数据错误而示红点消不掉
                    }
                }
            }
            else if (template.ID == FIRST_RECHARGE)
            {
                // Returning here also skips the battle-scene timer and the openMainUIWnd event at
                // the end.
                if (!GlobalDefine.IsOpenRecharge)
                {
                    return;
                }

                UIManager.Instance.OpenWndByID(template.moduleName);

                /// key记录玩家角色ID
                string key = string.Format("{0}_firstRechargeInfo", RoleControl.SelfPlayerID);
                /// value记录点击时间，值获取到前日期，显示红点需大于
                int value = PlayerPrefs.GetInt(key, 0);

                int curTime = System.DateTime.UtcNow.Year * 1000 + System.DateTime.UtcNow.DayOfYear;
                // The stored day is written here but not used to decide the red point below.
                if (value < curTime)
                {
                    PlayerPrefs.SetInt(key, curTime);
                }

                List<ConfigPaytask> dataList = ModelManager.Get<PayModel>().GetPayTaskDatasByType((int)PayTaskType.LANGUAGE_CONF_PAY_FIRST);
                // Only the first pay-task row of the first-recharge type is checked.
                ConfigPaytask paytask = dataList[0];
                game_common.net_msg.TotalPayData payData = ModelManager.Get<PayModel>().GetTotalRechargeDataById(paytask.ID);

                // Red only when pay data exists with a non-zero id and is not yet received. Null
                // pay data leaves it false, so the red point is removed.
                bool isFirstRechargeRed = false;
                if (payData != null && payData.id != 0)
                {
                    if (payData.received)
                        isFirstRechargeRed = false;
                    else
                        isFirstRechargeRed = true;
                }
                else if (payData != null && payData.id == 0)
                    isFirstRechargeRed = false;

                if (!isFirstRechargeRed)
                {
                    EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndFirstRecharge"); // 点击首充界面，强制删除该红点显示，也防止数据错误导数据错误而示红点消不掉                    
                }
            }
            else if (template.ID == HOMELAND) //家园
            {
                if (RoleControl.MainRole.IsInSpecialActivityStatus)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001368));
                }
                else
                {
                    UIManager.Instance.OpenWndByID(template.moduleName);
                }
            }
            else if(template.ID == COMBINESERVICE)//合服活动
            {
                UIManager.Instance.GetWndIntance<WndCommonActivity>().Show(true);
            }
            else
            {
                UIManager.Instance.OpenWndByID(template.moduleName);
            }

            // These checks run after the dispatch above for every id that did not return early.
            if (template.ID == REWARD)
            {
                EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndReward"); // 点击界面，强制删除该红点显示，也防止数据错误导数据错误而示红点消不掉
            }

            if (template.ID == FRIEND)
            {
                // The friend red point is removed only when there is no unread mail and no friend
                // has unread messages.
                if (ModelManager.Get<MailModel>().mailItemInfoLit.GetNotReadMail().Count == 0 &&
                                          ModelManager.Get<FriendModel>().friendItemInfoList.GetNotReadMessageFriends().Count == 0)
                {
                    EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndFriend");
                }
            }

            if (template.ID == SHANHAIZHI)
            {
                bool isNotice = ModelManager.Get<ShanHaiZhiModel>().CanFeed();
                UpdateTipsIcon(isNotice);
            }

            // Re-arms the auto-hide timer after the window has been opened.
            if (SceneControl.IsInBattleScene)
            {
                //移除20秒周期性计时
                TimerManager.UnRegist(_timer20sId);
                BattleSceneHideWnd();
            }

            EventManager.Send(EventEnum.openMainUIWnd);
        }
    }


    /// <summary>
    /// Does not unregister an earlier timer itself, so callers unregister _timer20sId first.
    /// </summary>
    void BattleSceneHideWnd()
    {
        //战斗场景任务中的20秒内无操作，自动关闭界面，开启自动寻路
        //显示在此区间内才会有此操作
        RoleSelf selfPlayer = RoleControl.MainRole;
        int level = selfPlayer.RoleBaseData.SyncData.player.level;
        // The level range is inclusive at both ends. Outside it, no timer is armed.
        if (level < _taskModel.taskItemInfoList.openWndWaitToCloseStartLv || level > _taskModel.taskItemInfoList.openWndWaitToCloseEndLv)
            return;

        // The last argument is the repeat value passed to TimerManager. When the timer fires, it
        // resumes the auto task only outside battle scenes. It hides the window whenever the
        // current task type is SnowMountainOld.
        _timer20sId = TimerManager.Regist(_noOpreateTimeToHideWnd, (int id) =>
            {
                if (!SceneControl.IsInBattleScene && _taskModel.taskItemInfoList.curOperationTaskType == (int)TaskType.SnowMountainOld)
                {
                    _taskModel.taskItemInfoList.forceStopAutoTask = false;
                    _taskModel.taskItemInfoList.stopAutoTask = false;
                    _taskModel.taskItemInfoList.AutoNextTask();
                }
                if (_taskModel.taskItemInfoList.curOperationTaskType == (int)TaskType.SnowMountainOld)
                    UIManager.Instance.HideWndByID(template.moduleName);
            }, 1);
    }

    /// <summary>
    /// The icon greys only when the player is in a cross-server state and the row's
    /// showInCrossServer equals 1. Rows with any other value never grey. The lock overlay follows
    /// the grey state, and the tip shows only when it was requested and the icon is not grey.
    /// </summary>
    void OnCrossServer(object obj)
    {
        if (RoleControl.SelfData != null &&
            RoleControl.SelfData.isInCrossServer && template != null && template.showInCrossServer == 1)
        {
            isGray = true;
        }
        else
        {
            isGray = false;
        }
        if (_go != null)
        {
            SetLockState(isGray);
        }

        if (null != _tipIcon && null != _tipIcon.gameObject)
            _tipIcon.gameObject.SetActive(_showTip && !isGray);
    }

    /// <summary>
    /// Static, so it can be called without an icon instance. On a map whose subType is not 1, it
    /// checks the team level against the second integer of main-UI row 11's openCondition. If the
    /// check passes, it moves the player to HANGMAP at the origin. On a map whose subType is 1, it
    /// raises the hang-up event instead.
    /// </summary>
    public static void DoHangAction()
    {
        if (RoleControl.MainRole.IsInTeamMove())
        {
            //协战状态无法操作
            QuickTips.ShowMsg(LanguageManager.GetWord(4045));
            return;
        }

        //10->关卡， 关卡-》进入主动挂机关卡
        if (ModelManager.Get<SceneModel>().ConfigMapConfig.subType != 1)
        {
            bool isTeamLevelBelow = false;

            string openCondition = ConfigManager.GetConfig<ConfigMainui>(11).openCondition;
            if (openCondition != null)
            {
                List<int> list = StringUtil.FormatStr2ListInt(openCondition);
                isTeamLevelBelow = ModelManager.Get<TeamModel>().CheckTeamLevelBelow(list[1]);
                if (isTeamLevelBelow)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(901));
                    QuickTips.ShowMsg(LanguageManager.GetWord(902, list[1]));
                }
            }

            if (!isTeamLevelBelow)
            {
                ModelManager.Get<SceneModel>().PassPlayer(HANGMAP, new Vector3(0, 0, 0));
            }
        }
        else
        {
            //主动挂机
            EventManager.Send(EventEnum.OnHangUpClick);
        }
    }

    /// <summary>
    /// Follows the same pattern as DoHangAction, using the MOBA row and map. Players already on the
    /// MOBA map only get a message.
    /// </summary>
    public static void DoChangeMapAction()
    {
        if (RoleControl.MainRole.IsInTeamMove())
        {
            //协战状态无法操作
            QuickTips.ShowMsg(LanguageManager.GetWord(4045));
            return;
        }

        if (ModelManager.Get<SceneModel>().SceneId != MOBA_MAP_ID)
        {
            bool isTeamLevelBelow = false;

            string openCondition = ConfigManager.GetConfig<ConfigMainui>(MOBAFunID).openCondition;
            if (openCondition != null)
            {
                List<int> list = StringUtil.FormatStr2ListInt(openCondition);
                isTeamLevelBelow = ModelManager.Get<TeamModel>().CheckTeamLevelBelow(list[1]);
                if (isTeamLevelBelow)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(901));
                    QuickTips.ShowMsg(LanguageManager.GetWord(902, list[1]));
                }
            }

            if (!isTeamLevelBelow)
            {
                ModelManager.Get<SceneModel>().PassPlayer(MOBA_MAP_ID, new Vector3(0, 0, 0));
            }
        }else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001369));
        }
    }

    public void IconActive(bool value)
    {
        if (_icon != null)
            _icon.gameObject.SetActive(value);
    }

    /// <summary>
    /// The main-UI model's zone-2 dictionary is updated only when it already holds this module
    /// name. Only then is OnZone2IconRedPointChange sent.
    /// </summary>
    public void UpdateTipsIcon(bool isNotice)
    {
        _showTip = isNotice;
        _tipIcon.gameObject.SetActive(_showTip && !_isGray);
        if (_mainUIModel.iconInZone2RedPoints.ContainsKey(template.moduleName))
        {
            _mainUIModel.iconInZone2RedPoints[template.moduleName] = _showTip;
            EventManager.Send(EventEnum.OnZone2IconRedPointChange);
        }
    }

    /// <summary>
    /// Ignores _showTip and the grey state. The next OnCrossServer or DelayShowRedPoint call
    /// recomputes visibility from them.
    /// </summary>
    public void JustSetIconRedPoint(bool value)
    {
        if (_tipIcon != null)
            _tipIcon.gameObject.SetActive(value);
    }

    public void DelayShowRedPoint()
    {
        _tipIcon.gameObject.SetActive(_showTip && !_isGray);
    }

    private void OnLoadFinish()
    {
        // 控件读取都完成后再进行显示
        loadCount++;
        // The two loads are the icon and the label sprite, and they can finish in either order.
        // The cross-server refresh runs once, when the second one completes.
        if (loadCount == 2)
        {
            OnCrossServer(null);
        }
    }

    public void SetInfo(ConfigMainui template)
    {
        // When the same row is set again, nothing is reloaded and only the grey and lock state is
        // refreshed.
        if (this.template == template)
        {
            OnCrossServer(null);
            return;
        }

        loadCount = 0;
        // Goes through the isGray setter, so an icon that was grey gets its colours restored
        // before the new sprites arrive.
        isGray = false;

        this.template = template;
        ResourceManager.LoadAsset("ui/mainui", (o, p) =>
        {
            UGUITools.SetSprite(_icon, o as Sprite);
            _icon.SetNativeSize();
            OnLoadFinish();
        }, template.icon);

        ResourceManager.LoadAsset("ui/mainui", (o, p) =>
        {
            UGUITools.SetSprite(_iconText, o as Sprite);
            _iconText.SetNativeSize();
            OnLoadFinish();
        }, template.uiName);

        // 累计充值红点处理
        if (this.template.ID == REWARD)
        {
            // Applies the current pay state once, then listens for later pay updates.
            OnPayUpdate(null);
            EventManager.Regist(EventEnum.PayActivityUpdate,OnPayUpdate);
            EventManager.Regist(EventEnum.Payed, OnPayUpdate);
        }
    }

    /// <summary>
    /// Loads a sprite for the icon only. It does not touch loadCount, so it never triggers the
    /// cross-server refresh.
    /// </summary>
    public void SetIconImg(string path, string iconName)
    {
        ResourceManager.LoadAsset(path, (o, p) =>
        {
            UGUITools.SetSprite(_icon, o as Sprite);
            _icon.SetNativeSize();

        }, iconName);
    }

    public ConfigMainui Info
    {
        get { return template; }
    }

    public GameObject Go
    {
        get { return _go; }
    }

    public bool Active
    {
        get
        {
            if (_go == null)
                return false;
            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
                _go.SetActive(value);
        }
    }

    private void OnPayUpdate(object obj)
    {
    }

    private void OnTick(int id)
    { }

    /// <summary>
    /// The "Lock" child is created lazily, only on the first call with true, as a 32×32 image
    /// offset by (23, 23). After that it is only toggled.
    /// </summary>
    public void SetLockState(bool isVisible)
    {
        if (_goLock == null)
        {
            if (isVisible)
            {
                _goLock = new GameObject("Lock");
                _go.AddChild(_goLock, true);
                var image = _goLock.AddComponent<Image>();
                image.preserveAspect = true;
                image.SetImage("ui/common", "xiaosuo");

                RectTransform rect = image.rectTransform;
                rect.anchoredPosition = new Vector2(23, 23);
                rect.sizeDelta = new Vector2(32, 32);
            }
        }

        if (_goLock != null)
            _goLock.SetActive(isVisible);
    }
}
