/*
 * Runs the NPC dialog window. It can open three ways: from an NPC click, which walks the main role
 * to the NPC first; from a call with an NPC template id; or from a ShowNpcTalk event carrying a
 * TalkData. Each path fills showNpcData, the name, the dialog text and the model path before
 * setting IsVisible. OnShow lays out the text and, in normal mode, builds the button column from
 * tasks, the config Functions string, NPC-linked tasks and caller-supplied entries. Function
 * buttons carry an index back into _strFuncList, so OnBtnItemClick can parse the clicked entry and
 * pass it to LogicNpcTalk. OnHide undoes OnShow's event registrations and the countdown timer, and
 * resets per-open state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
/// <summary>
/// NPC对话框
/// </summary>
public class WndNpcTalk : WndBase
{
    /// <summary>
    /// 对话
    /// </summary>
    private enum ShowType
    {
        /// <summary>
        /// Built from the NPC config, with task and function buttons.
        /// </summary>
        normal,
        /// <summary>
        /// Text and model only: the button column is hidden, and a click on the window runs
        /// _callback.
        /// </summary>
        manual,
    }
    /// <summary>
    /// 对话中显示的数据对象
    /// </summary>
    private ShowDialogData showNpcData = new ShowDialogData();
    /// <summary>
    /// npc ID
    /// </summary>
    public int npcID
    {
        // Returns the id of the NPC shown most recently, because showNpcData is created once,
        // reused across opens and not reset in OnHide.
        get
        {
            if(showNpcData != null)
                return showNpcData.npcShowId;
            return 0;
        }
    }
    /// <summary>
    /// npc id
    /// </summary>
    private bool _isOpenByNpcId;
    /// <summary>
    /// 当天上表是关联npc
    /// </summary>
    private bool _isOpenByWeekTaskLink;
    /// <summary>
    /// npc配置
    /// </summary>
    private ConfigNpc _npcConfig;
    /// <summary>
    /// 是否显示功能图标
    /// </summary>
    private bool _isShowFunctions = true;
    /// <summary>
    /// 界面最小高度
    /// </summary>
    private const float MIN_HEIGHT = 86f;
    /// <summary>
    /// 动态加载表数据
    /// </summary>
    private List<TalkData> _dynamicTalkDataList = new List<TalkData>();
    /// <summary>
    /// 任务列表
    /// </summary>
    private List<ConfigTaskconfig> _taskInfoList = new List<ConfigTaskconfig>();
    /// <summary>
    /// 功能列表
    /// </summary>
    private List<string> _strFuncList = new List<string>();
    /// <summary>
    /// 功能交叉服限制列表
    /// </summary>
    private List<int> crossServerLimit = new List<int>();
    /// <summary>
    /// NPC ID
    /// </summary>
    private uint _uid;
    /// <summary>
    /// 对话内容
    /// </summary>
    private Text _txtDialog;
    /// <summary>
    /// 对话框背景
    /// </summary>
    private Image _imgBg0;
    /// <summary>
    /// 显示NPC模型的UI
    /// </summary>
    private GameObject _goRiChar;
    /// <summary>
    /// NPC名字
    /// </summary>
    private Text _txtName;
    /// <summary>
    /// Model display returned by LogicNpcTalk.ShowTalkModel; it is passed back on the next show and
    /// disposed in OnHide.
    /// </summary>
    private DyeRoleDisplay dyeRoleDisplay;
    /// <summary>
    /// 功能列表
    /// </summary>
    private RectTransform _rtBtns;
    /// <summary>
    /// Its cell height plus vertical spacing gives the per-button step used when sizing _rtBtns.
    /// </summary>
    private GridLayoutGroup _gird;
    /// <summary>
    /// 菜单项
    /// </summary>
    private GameObject _goBtn;
    /// <summary>
    /// 菜单项列表
    /// </summary>
    private List<GameObject> _goBtnList = new List<GameObject>();
    /// <summary>
    /// 对话类型
    /// </summary>
    private ShowType _showType;
    /// <summary>
    /// 对话内容
    /// </summary>
    private string _strDialog;
    /// <summary>
    /// 超级陷阱战剩余cd
    /// </summary>
    private int _guildBossChallengeCD;
    /// <summary>
    /// npc模型资源路径
    /// </summary>
    private string _modelResUrl;
    /// <summary>
    /// NPC名称
    /// </summary>
    private string _name;
    /// <summary>
    /// 功能列表菜单项回调
    /// </summary>
    private Action _callback;
    /// <summary>
    /// 定时器
    /// </summary>
    private int _timerId = -1;
    /// <summary>
    /// Scene NPC whose functions are listed. OpenView sets it, or ShowNpcTalkByNpcID looks it up;
    /// when it is null, AddFunctions adds no function buttons.
    /// </summary>
    private RoleNpcBase _npcBase;
    /// <summary>
    /// NPC the main role is walking toward; OnChangeTargetNpc clears its selected highlight.
    /// </summary>
    private RoleNpcBase _targetNpcBase;
    /// <summary>
    /// Facing the NPC had before OpenView turned it toward the player; ResetNpcAngle restores it.
    /// </summary>
    private float _npcAngle;
    private RoleControl _roleControl;
    /// <summary>
    /// 任务对话
    /// </summary>
    private Vector3 _txtVec;
    /// <summary>
    /// 角色的比例
    /// </summary>
    private float scaleValue = 1.2f;
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        // These subscriptions last as long as the window object and are not removed in OnHide; the
        // show-only ones are registered at the end of OnShow.
        base.Init();
        _roleControl = ControlManager.Get<RoleControl>();
        EventManager.Regist(EventEnum.OnNpcClick, OnNpcClick);
        EventManager.Regist(EventEnum.ShowNpcTalk, OnManualOpen);
        EventManager.Regist(EventEnum.ChangeTargetNpc, OnChangeTargetNpc);
        EventManager.Regist(EventEnum.onSceneDispose, OnChangeScene);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }
    /// <summary>
    /// 初始化控件
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        _txtDialog = GetComponent<Text>("scrollRect/txtDialog");
        _imgBg0 = GetComponent<Image>("imgBg0");
        UIEventListener.Get(CachedGo)._onClick = OnClick;
        _goRiChar = GetChildTransform("riChar").gameObject;
        _txtName = GetComponent<Text>("riChar/txtName");
        _rtBtns = GetChildTransform("btns");
        _gird = GetComponent<GridLayoutGroup>("btns/grid");
        _goBtn = GetChildTransform("btns/grid/btn").gameObject;
        // The template button stays hidden; AddBtnItem clones it into the same grid.
        _goBtn.SetActive(false);
        // Start position of the dialog text, restored on every show so text moved inside the
        // scroll rect during an earlier open starts from the same place.
        _txtVec = _txtDialog.rectTransform.anchoredPosition3D;
    }
    /// <summary>
    /// 打开界面
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        // Moves the window to the end of its siblings so it draws above the others under the same
        // parent.
        CachedTramsform.SetAsLastSibling();
        _txtName.text = _name;
        
        // '$' marks a line break, so "Hello$Traveller" shows on two lines. The text height is then
        // set to its preferred height so the scroll content fits it.
        _strDialog = _strDialog.Replace("$", "\n");
        _txtDialog.text = _strDialog;
        UIUtil.SetHeight(_txtDialog.rectTransform, _txtDialog.preferredHeight);
        _txtDialog.rectTransform.anchoredPosition3D = _txtVec;
        if (_showType == ShowType.normal)
        {
            // Normal mode needs the NPC config. Without it the method returns here: no buttons or
            // model are built, and the show-time events below are not registered.
            if(this._npcConfig == null)
            {
                Log.LogError("_npcConfig == null");
                return;
            }
            int npcID = this._npcConfig.ID;
            // Guild boss NPCs request fresh data here. The results reach the window through the
            // handlers registered at the end of this method, and those handlers rebuild the
            // buttons.
            if(npcID == GuildBossModel.NPC_GUILD_BOSS)
            {
                ModelManager.Get<GuildBossModel>().RequestGuildBossMinFightTime();
            }else if(npcID == GuildBossModel.NPC_GUILD_MANAGER)
            {
                ModelManager.Get<GuildBossModel>().MsgRequestGuildBossCallTimes();
            }
            // Build order: AddTasks clears the column, then function buttons, NPC-linked tasks and
            // dynamic entries are appended. RebuildButtons repeats the same order.
            AddTasks();
            if(_isShowFunctions)
            {
                AddFunctions();
            }
            AddNpcLinkTasks();
            AddDynamicFunction();
            // The column is shown only when at least one button was created.
            _rtBtns.gameObject.SetActive(_goBtnList.Count != 0 );

            //OpenModel.
            dyeRoleDisplay = LogicNpcTalk.ShowTalkModel(null, dyeRoleDisplay,_modelResUrl, _goRiChar, showNpcData.ResId, scaleValue);
        }
        else if (_showType == ShowType.manual)
        {
            _rtBtns.gameObject.SetActive(false);
            //OpenModel 
            dyeRoleDisplay = LogicNpcTalk.ShowTalkModel(null, dyeRoleDisplay, _modelResUrl, _goRiChar, showNpcData.ResId, scaleValue);
        }
        else
        {
            Log.LogError("不可能存在的showType值");
        }
        // Opening the dialog stops the main role and sends OnRemoveHandupOrAutoWalk to the
        // listeners of that event.
        RoleControl.MainRole.StopMove();
        EventManager.Send(EventEnum.OnRemoveHandupOrAutoWalk);
        // Registered on each show and removed in OnHide, so these refreshes run only while the
        // dialog is open.
        EventManager.Regist(EventEnum.OnCatchGhostEmployeeTime, UpdateFunctionIcon);
        EventManager.Regist(EventEnum.OnGuildBossEnterCD, UpdateGuildBossCD);
        EventManager.Regist(EventEnum.OnPVPAwardInfoUpdate, UpdateSyncPvpAwardInfo);
        EventManager.Regist(EventEnum.ReceiveGuildBossCallTimes, ReceiveGuildBossCallTimes);
        EventManager.Regist(EventEnum.OnInCrossServer, OnInCrossServerHander);
    }

    /// <summary>
    /// Appends caller-supplied entries. Each one has its own callback, so a click runs that
    /// callback and hides the window instead of going through OnBtnItemClick.
    /// </summary>
    void AddDynamicFunction()
    {
        for (int i = 0; i < _dynamicTalkDataList.Count;i++ )
        {
            AddBtnItem(_dynamicTalkDataList[i].name, _dynamicTalkDataList[i].clickCallBack);
        }
        // Height is 86, plus one cell-and-spacing step per button, plus 10. With a 40-unit cell,
        // 10 spacing and 3 buttons: 86 + 150 + 10 = 246. Width stays at 254.
        _rtBtns.sizeDelta = new Vector2(254f, WndNpcTalk.MIN_HEIGHT + (_gird.cellSize.y + _gird.spacing.y) * _goBtnList.Count + 10f);     
    }

    /// <summary>
    /// Chooses the opening text for a clicked NPC. If the NPC reports it cannot run its functions,
    /// the text becomes the NPC's own reason and the mode switches to manual, so no buttons are
    /// built. Otherwise one '|'-separated entry of Dialogs is picked at random.
    /// </summary>
    private void SetNpcTips()
    {
        
        ConfigNpc configNpc = ConfigManager.GetConfig<ConfigNpc>(showNpcData.npcShowId);
        if (configNpc == null)
        {

            return;
        }

        string dialogs = configNpc.Dialogs;
        if (configNpc.ID == 3003)
        {
            _strDialog = showNpcData.canNotDonpcFunDesc;
        }else if (showNpcData.isCanDoNpcFun == false )
        {
            _strDialog = showNpcData.canNotDonpcFunDesc;
            _showType = ShowType.manual;
            return;
        }
        
        _strDialog = "";
        if (string.IsNullOrEmpty(dialogs) == false)
        {
            string[] dialogsArray = dialogs.Split('|');
            // The integer Random.Range excludes its upper bound, so with "a|b|c" the index is 0, 1
            // or 2. An empty Dialogs leaves the text empty.
            int randIndex = UnityEngine.Random.Range(0, dialogsArray.Length);
            _strDialog = dialogsArray[randIndex];
        }
    }

    /// <summary>
    /// 添加npc相关的任务
    /// </summary>
    void AddNpcLinkTasks()
    {
        if (_npcConfig == null)
        {
            return;
        }
        // Linked tasks are offered only when the window was not opened through ShowNpcTalkByNpcID.
        // Each button runs the task's own click callback.
        if (_isOpenByNpcId == false && _npcConfig != null)
        {
            int curNpcId = _npcConfig.ID;
            List<TaskItemInfo> ret = TaskUtil.GetCurNpcTakeTasks(curNpcId);
            for (int i = 0; i < ret.Count; i++)
            {
                TaskItemInfo configTask = ret[i];
                AddBtnItem(configTask.taskTemplate.Title, configTask.NpcBtnClickCallback);
            }
        }
    }
    /// <summary>
    /// Starts a rebuild by clearing the task list and destroying every existing button. It reads
    /// _npcConfig.ID, so callers must make sure the config is set; OnShow and RebuildButtons both
    /// check this first.
    /// </summary>
    void AddTasks()
    {
        int npcId = _npcConfig.ID;
        _taskInfoList.Clear();
        for (int i = 0; i < _goBtnList.Count; i++)
        {
            GameObject.Destroy(_goBtnList[i]);
        }
        _goBtnList.Clear();
        if(TaskUtil.IsCanAcceptDailyTask)
        {
            int modelID = ModelManager.Get<RoleModel>().SelfScenePlayer.player.model_id;
            ConfigCareerconfig modelCfg = ConfigManager.GetConfig<ConfigCareerconfig>(modelID);
        }
    }

    /// <summary>
    /// -1 means no countdown is active. Resetting the id after unregistering stops OnHide and
    /// repeated rebuilds from unregistering the same timer twice.
    /// </summary>
    void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }
    /// <summary>
    /// Turns the NPC config's Functions string into buttons. Entries are '|'-separated, each in the
    /// form "type:param:label", and the label is often a format string filled from game state by
    /// the branch for its type. An entry can be skipped, relabelled or grayed; a skipped entry
    /// still uses up its position i, so every button's param maps back to the right _strFuncList
    /// entry.
    /// </summary>
    void AddFunctions()
    {
        if (_npcBase == null)
            return;
        RoleNpcData npcData = _npcBase.RoleBaseData;
        if (npcData == null)
            return;
        ConfigNpc configNpc = npcData._npcConfig;
        if (configNpc == null)
            return;
        string functions = configNpc.Functions;
        if ("" == functions)
            return;
        // Every existing button is destroyed here, including task buttons added earlier in OnShow.
        // That is why the refresh handlers rebuild the whole button list through RebuildButtons.
        for (int i = 0; i < _goBtnList.Count; i++)
        {
            GameObject.Destroy(_goBtnList[i]);
        }
        _goBtnList.Clear();
        string[] strFunctions = functions.Split('|');
        _strFuncList.Clear();
        crossServerLimit.Clear();
        _strFuncList.AddRange(strFunctions);
        // CrossSForbiden is read in parallel with the function list. A 1 at position i blocks
        // function i while in cross server; positions past its end count as 0.
        if (configNpc.CrossSForbiden != null)
        {
            crossServerLimit.AddRange(configNpc.CrossSForbiden);
        }
        // When opened from a week task link, no function buttons are shown at all.
        if (_isOpenByWeekTaskLink)
        {
            _strFuncList.Clear();
        }
        for (int i = 0; i < _strFuncList.Count; i++)
        {
            string funcInfo = _strFuncList[i];
            int isCrossLimit = 0;
            if (crossServerLimit.Count > i)
            {
                isCrossLimit = crossServerLimit[i];
            }
            if (string.IsNullOrEmpty(funcInfo) == false)
            {
                string[] funcParts = funcInfo.Split(':');
                // A malformed entry is logged and skipped, but its index is still used up.
                if (funcParts.Length != 3)
                {
                    Log.LogError("funcParts.Length != 3: " + funcInfo);
                    continue;
                }
                string strFunction = funcParts[2];
                bool btnDisable = false;
                if(funcParts[0] == "CallHelper")
                {
                    strFunction = string.Format(strFunction,RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.task_sync_data.catchghost_employtimes);
                }else if(funcParts[0] == "GuildBossEnter")
                {
                    // While the CD is positive, the label gets the remaining seconds and a
                    // one-second timer decrements the CD and rebuilds. That rebuild registers the
                    // next timer, so 3 shows 3, 2, 1, and at 0 no new timer is registered. Calling
                    // RemoveTimer first keeps only one timer alive.
                    if(_guildBossChallengeCD > 0)
                    {
                        strFunction += string.Format(LanguageManager.GetWord(1001382),_guildBossChallengeCD);
                        RemoveTimer();
                        _timerId = TimerManager.Regist(1.0f,(id)=>{
                            --_guildBossChallengeCD;
                            RebuildButtons();
                        },1);
                    }
                }else if(funcParts[0] == "TrialNpcFunBtn")
                {
                    // The label holds three '_'-separated variants, and TrialModel picks one. 0
                    // shows the mission number; 1 shows 2 minus the fail count (one failure gives
                    // 1); 2 shows the third text as is. Any other value keeps the raw label.
                    string[] strParts = strFunction.Split('_');
                    var curTData =
                        RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
                    int funcIndex = ModelManager.Get<TrialModel>().GetTrialNpcBtnAction;
                    if (funcIndex == 0)
                    {
                        strFunction = string.Format(strParts[0], curTData.mission_num);
                    }
                    else if (funcIndex == 1)
                    {
                        strFunction = string.Format(strParts[1], 2 - curTData.failcount);
                    }
                    else if (funcIndex == 2)
                    {
                        strFunction = strParts[2];
                    }
                }else if(funcParts[0] == "ExchangeNewYear" ||
                         funcParts[0] == "ExchangeLantern")
                {
                    ConfigExchangeitemconfig tmpConfig = null;
                    // ExchangeLantern's param is a comma list whose second value is the exchange
                    // id; ExchangeNewYear's param is the id itself. ExchangeType 2 reads
                    // NumExchangeLeft, any other type reads NumExchangeAdvLeft, and a count of 0
                    // or less grays the button.
                    if (funcParts[0] == "ExchangeLantern")
                    {
                        List<int> tempNums = StringUtil.FormatStr2IntList(funcParts[1], ',');
                        tmpConfig = ConfigManager.GetConfig<ConfigExchangeitemconfig>(tempNums[1]);
                    }
                    else
                    {
                        tmpConfig = ConfigManager.GetConfig<ConfigExchangeitemconfig>(StringUtil.Str2Int(funcParts[1]));
                    }
                    if (tmpConfig != null)
                    {
                        var tmpModel = ModelManager.Get<NewYearModel>();
                        var numLeft = 2 == tmpConfig.ExchangeType ? tmpModel.NumExchangeLeft : tmpModel.NumExchangeAdvLeft;
                        strFunction = string.Format(strFunction, numLeft);
                        btnDisable = numLeft <= 0;
                    }
                }else if(funcParts[0] == "Plough")
                {
                    // Shows how many of bag item 9124 the player has. With none, it shows constant
                    // 5030 (or 20 if that config is missing), followed by an extra word.
                    int numOfPlant = ModelManager.Get<BagModel>().Pack.NumOf(9124,true,0);
                    if(numOfPlant > 0)
                    {
                        strFunction = string.Format(strFunction,numOfPlant);
                    }else
                    {
                        int defaultPlantNum = 20;
                        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(5030);
                        if(constConfig != null)
                        {
                            defaultPlantNum = (int)constConfig.ConstValue;
                        }
                        strFunction = string.Format(strFunction, defaultPlantNum + LanguageManager.GetWord(1001383));
                    }
                }else if(funcParts[0] == "observer")
                {
                    // Listed only while the NPC's sync state is OBSERVER.
                    if(npcData.SyncData.state != (int)PlayerActionState.OBSERVER)
                        continue;
                }else if(funcParts[0] == "herobattlefield")
                {
                    // Hidden when the NPC has no activity; an extra word is appended when it is
                    // complete.
                    var curState = ModelManager.Get<HeroBattleFieldModel>().GetHeroNpcState(configNpc.ID);
                    if(curState == HeroNpcState.noAct)
                    {
                        continue;
                    }else if(curState == HeroNpcState.complete)
                    {
                        strFunction += LanguageManager.GetWord(1001384);
                    }
                }else if(funcParts[0] == "GetRedPackage")
                {
                }else if(funcParts[0] == "SyncPvpGetAward")
                {
                    int curPvpCount = ModelManager.Get<SyncPvpModel>().dailyCount;
                    bool hasGetAward = ModelManager.Get<SyncPvpModel>().hasGetAward;
                    // If the award was taken, the label is replaced by a fixed word. Otherwise,
                    // with 2 of 5 matches played, the label is filled with 2 and 5; at 5 or more
                    // another fixed word replaces it. Constant 6004 must exist, because its value
                    // is read directly.
                    int totalCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(6004).ConstValue;
                    if(hasGetAward)
                    {
                        strFunction = LanguageManager.GetWord(1001385);
                    }else
                    {
                        if(curPvpCount < totalCount)
                        {
                            strFunction = string.Format(strFunction,curPvpCount,totalCount);
                        }else
                        {
                            strFunction = LanguageManager.GetWord(1001386);
                        }
                    }
                }else if(funcParts[0] == "OpenGuildBoss")
                {
                    if(ModelManager.Get<GuildModel>().selfGuildData != null)
                    {
                        var guildLevelCfg = ConfigManager.GetConfig<ConfigGuildlevelconfig>(ModelManager.Get<GuildModel>().selfGuildData.guild_level);
                        // With a guild, fills in ActTimesPerWeek for the guild level minus
                        // callBossLeftTimes (3 - 1 = 2, for example); without a guild it fills in
                        // 0.
                        strFunction = string.Format(strFunction,guildLevelCfg.ActTimesPerWeek - ModelManager.Get<GuildBossModel>().callBossLeftTimes);
                    }else
                    {
                        strFunction = string.Format(strFunction,0);
                    }
                }else if(funcParts[0] == "CrossServer")
                {
                    // Hidden when GamePlatform.IsIntermodalTest() is true.
                    if (GamePlatform.IsIntermodalTest())
                    {
                        continue;
                    }
                }else if(funcParts[0] == "HunteDefend")
                {
                    // The label depends only on whether the NPC shares the main role's camp.
                    if (RoleControl.SelfData != null)
                    {
                        bool isSameCamp = _npcBase.IsSameCamp(RoleControl.MainRole);
                        if(isSameCamp)
                        {
                            strFunction = LanguageManager.GetWord(1001387);
                        }else
                        {
                            strFunction = LanguageManager.GetWord(1001388);
                        }
                    }
                } else if (funcParts[0] == "GetTackHolidayReward")
                {
                    // GetCurFestActivity runs first so that festState is current. The entry is
                    // hidden unless the festival is STARTING, and grayed when activity 41 has
                    // ended.
                    DailyActivitesUtil.GetCurFestActivity();
                    if (DailyActivitesUtil.festState != DailyactivitesState.STARTING)
                    {
                        continue;
                    }
                    else
                    {
                        btnDisable = ModelManager.Get<DailyActivitesModel>().CheckActStateIsEnd(41);
                    }
                }
                else if (funcParts[0] == "MentorBaishi" || funcParts[0] == "MentorCancel"||
                    funcParts[0] == "MentorScore" ||funcParts[0] == "MentorGraduate" )
                {
                }
                else if (funcParts[0] == "DemonTowerNpcFunBtn")
                {
                    DemonTowerModel curTData =ModelManager.Get<DemonTowerModel>();

                    // Same three-variant scheme as TrialNpcFunBtn, driven by DemonTowerModel:
                    // current floor, 2 minus the fail count, or the fixed third text.
                    string[] strParts = strFunction.Split('_');

                    int funcIndex = ModelManager.Get<DemonTowerModel>().GetDemonTowerNpcBtnAction;
                    if (funcIndex == 0)
                    {
                        strFunction = string.Format(strParts[0], curTData.cur_floor);
                    }
                    else if (funcIndex == 1)
                    {
                        strFunction = string.Format(strParts[1], 2 - curTData.fail_count);
                    }
                    else if (funcIndex == 2)
                    {
                        strFunction = strParts[2];
                    }
               
                }else if(funcParts[0] == "UpdateGuildBoss")
                {
                    var bossModel = ModelManager.Get<GuildBossModel>();
                    // At the highest boss id the label becomes a fixed word; otherwise it shows
                    // the boss level.
                    strFunction = bossModel.IsMaxGuildBossId(bossModel.bossId) ?  LanguageManager.GetWord(1001389) : String.Format(strFunction, bossModel.bossLevel);
                }
                else
                {
                    // Any type not matched above uses its label exactly as written.
                    strFunction = funcParts[2];
                }
                GameObject go = AddBtnItem(strFunction);
                // Replaces AddBtnItem's default param with the task count plus i, the position in
                // _strFuncList. OnBtnItemClick reverses this.
                UIEventListener.Get(go)._param = _taskInfoList.Count + i;

                // Grayed when the branch disabled it, or when in cross server and this function's
                // limit flag is 1.
                UGUITools.SetGray(go, btnDisable || (isCrossServer && isCrossLimit == 1));
            }   
        }
        // Same height rule as AddDynamicFunction.
        _rtBtns.sizeDelta = new Vector2(254f, WndNpcTalk.MIN_HEIGHT + (_gird.cellSize.y + _gird.spacing.y) * _goBtnList.Count + 10f);     
    }
    /// <summary>
    /// 是否在跨服
    /// </summary>
    bool isCrossServer
    {
        // True only when self data exists and reports being in cross server.
        get { return RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer && RoleControl.SelfData.isInCrossServer; }
    }
    /// <summary>
    /// Builds the model prefab path from showNpcData.ResId; the NPC config lookup only decides
    /// whether this runs. A missing resource config is logged and leaves _modelResUrl unchanged.
    /// </summary>
    void SetTalkModel()
    {
        ConfigNpc configNpc = ConfigManager.GetConfig<ConfigNpc>(showNpcData.npcShowId);
        if (configNpc != null)
        {
            int resID = showNpcData.ResId;
            ConfigResmodel configResModel = ConfigManager.GetConfig<ConfigResmodel>(resID);
            if (configResModel != null)
            {
                _modelResUrl = string.Format("prefab/char/{0}", configResModel.ResUrl);
            }
            else
            {
                Log.LogError("null != configResModel: " + showNpcData.npcShowId);
            }
        }
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    protected override void OnHide()
    {
        // Resets per-open state so the next open starts from defaults. showNpcData and scaleValue
        // are not reset here.
        base.OnHide();
        _uid = 0;
        _modelResUrl = null;
        _name = null;
        _strDialog = string.Empty;
        _callback = null;
        _isOpenByNpcId = false;
        _isOpenByWeekTaskLink = false;
        _npcConfig = null;
        _isShowFunctions = true;
        _npcBase = null;
        _targetNpcBase = null;
        if (dyeRoleDisplay != null) { dyeRoleDisplay.Dispose(); }
        // Destroys all clones; the hidden template in the grid is kept.
        for (int i = 0; i < _goBtnList.Count; i++)
        {
            GameObject.Destroy(_goBtnList[i]);
        }
        _goBtnList.Clear();
        // This also empties a list handed in through AddDynamicBtnInfo or ShowNpcTalkByNpcID,
        // because the same list object is held.
        _dynamicTalkDataList.Clear();
        EventManager.UnRegist(EventEnum.OnCatchGhostEmployeeTime, UpdateFunctionIcon);
        EventManager.UnRegist(EventEnum.OnGuildBossEnterCD, UpdateGuildBossCD);
        EventManager.UnRegist(EventEnum.OnPVPAwardInfoUpdate, UpdateSyncPvpAwardInfo);
        EventManager.UnRegist(EventEnum.ReceiveGuildBossCallTimes, ReceiveGuildBossCallTimes);
        EventManager.UnRegist(EventEnum.OnInCrossServer, OnInCrossServerHander);
        // Stops a running guild boss countdown so it cannot rebuild a closed window.
        RemoveTimer();
    }
    /// <summary>
    /// 获取菜单项
    /// </summary>
    private GameObject AddBtnItem(string name, Action callback = null)
    {
        GameObject go = GameObject.Instantiate(_goBtn);
        go.transform.SetParent(_goBtn.transform.parent, false);
        Util.GetComponent<Text>(go, "txt").text = name;
        go.SetActive(true);
        UIEventListener l = UIEventListener.Get(go);
        // The default param is the button's position in _goBtnList; AddFunctions overwrites it for
        // function buttons.
        l._param = _goBtnList.Count;
        // Without a callback, the click goes through OnBtnItemClick and the param. With one, the
        // callback runs and the window hides, without restoring the NPC's facing.
        if (null == callback)
        {
            l._onClick = OnBtnItemClick;
        }
        else
        {
            l._onClick = (obj) =>
            {
                callback();
                this.IsVisible = false;
            }; 
        }
        _goBtnList.Add(go);
        return go;
    }
    /// <summary>
    /// 菜单项点击事件
    /// </summary>
    private void OnClick(GameObject go)
    {
        // A click anywhere on the window restores the NPC's facing, runs the manual-mode callback
        // if one is set, and closes the window.
        ResetNpcAngle();
        if (null != _callback)
        {
            _callback();
        }
        this.IsVisible = false;
    }
    private void ResetNpcAngle()
    {
        // Looks the NPC up again by template id; if it is no longer in the scene, nothing is
        // restored.
        RoleNpcBase npc = _roleControl.GetNpcByTemplateId(showNpcData.npcShowId);
        if (null != npc)
        {
            npc.SetAngle(_npcAngle);
        }
    }
    /// <summary>
    /// 菜单项点击事件
    /// </summary>
    private void OnBtnItemClick(GameObject go)
    {
        ResetNpcAngle();
        UIEventListener l = UIEventListener.Get(go);
        // A param below the task count selects a task to accept. Otherwise, subtracting the task
        // count gives the _strFuncList index: with no tasks, param 2 is the third function entry.
        int index = (int)l._param;
        if(index < _taskInfoList.Count)
        {
            ConfigTaskconfig configTask = _taskInfoList[index];
            ModelManager.Get<TaskModel>().RequestAcceptsTask(configTask.ID);
        }
        else
        {
            index -= _taskInfoList.Count;
            string curFunction = _strFuncList[index];
            string[] strParts = curFunction.Split(':');
            if (3 != strParts.Length)
            {
                Log.LogError("3 != strParts.Length: " + curFunction);
                return;
            }
            int crossLimit = 0;
            if(crossServerLimit.Count > index)
            {
                crossLimit = crossServerLimit[index];
            }
            // A blocked function shows a tip and leaves the window open.
            if(crossLimit == 1 && isCrossServer)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(109001));
                return;
            }
            string funcType = strParts[0];

            // LogicNpcTalk carries out the function. When it returns true, this method returns at
            // once, leaving the window open and the dynamic list untouched.
            bool needHide  = LogicNpcTalk.TalkFunLogic(funcType,strParts,_name,_npcBase,_uid,showNpcData,npcID);
            if (needHide)
            {
                return;
            }
        }
        _dynamicTalkDataList.Clear();
        this.IsVisible = false;
    }
    /// <summary>
    /// ShowNpcTalk handler: switches to manual mode with the given text, model resource, name and
    /// window-click callback. The resource id must have a ConfigResmodel entry, because its ResUrl
    /// is read directly.
    /// </summary>
    private void OnManualOpen(object obj)
    {
        TalkData data = obj as TalkData;
        if(data == null)
        {
            return;
        }
        _showType = ShowType.manual;
        _strDialog = data.talk;
        int resId = data.resId;
        showNpcData.ResId = resId;
        ConfigResmodel resModel = ConfigManager.GetConfig<ConfigResmodel>(resId);
        _modelResUrl = string.Format("prefab/char/{0}", resModel.ResUrl);
        _name = data.name;
        _callback = data.clickCallBack;
        this.IsVisible = true;
    }

    /// <summary>
    /// Keeps the caller's list object itself, so the Clear calls in OnHide and OnBtnItemClick also
    /// empty the caller's list. The entries appear on the next OnShow or rebuild.
    /// </summary>
    public void AddDynamicBtnInfo(List<TalkData> talkDataList)
    {
        _dynamicTalkDataList = talkDataList;
    }

    /// <summary>
    /// Replaces the text and shows the window if it is hidden; OnShow applies the '$' line breaks.
    /// </summary>
    public void SetDialogText(string content)
    {
        _strDialog = content;
        if (IsVisible == false)
            IsVisible = true;
    }

    /// <summary>
    /// npcid显示Npc对话
    /// </summary>
    /// <param name="npcId"></param>
    /// <param name="talkDataList"></param>
    public void ShowNpcTalkByNpcID(int npcId, List<TalkData> talkDataList, bool isWeekTaskLinkOpen = false, string content = "",bool isShowFunction = true)
    {
        // Opens in normal mode from a template id instead of a clicked NPC. _isOpenByNpcId then
        // suppresses NPC-linked tasks.
        _showType = ShowType.normal;
        _isShowFunctions = isShowFunction;
        _isOpenByNpcId = true;
        _dynamicTalkDataList = talkDataList;
        _isOpenByWeekTaskLink = isWeekTaskLinkOpen;
        _npcConfig = ConfigManager.GetConfig<ConfigNpc>(npcId);
        _npcBase = _roleControl.GetNpcByTemplateId(npcId);

        showNpcData.npcShowId = npcId;
        if (_npcConfig != null && _npcConfig.TransportToXY!=null && _npcConfig.TransportToXY.Count>0)
            showNpcData.NpcToId = _npcConfig.TransportToXY[0];

        // showNpcData is shared across opens, so these fields are reset before a matching scene
        // NPC, if found, overrides them.
        showNpcData.isCanDoNpcFun = false;
        showNpcData.IsNpcMonster = false;
        showNpcData.CopyId = 0;
        if (_npcBase != null)
        {
            showNpcData.isCanDoNpcFun = _npcBase.isCanDoNpcFun();
            showNpcData.canNotDonpcFunDesc = _npcBase.canNotDonpcFunDesc();
            showNpcData.CopyId = _npcBase.CopyID;
            showNpcData.IsNpcMonster = _npcBase is RoleCountryMonster;
            if (showNpcData.IsNpcMonster)
            {
                showNpcData.monster_logic_state = (Monster_Logic_State)((_npcBase as RoleCountryMonster).RoleBaseData.SyncData.logic_state);
            }
            if (_npcBase.RoleBaseData != null)
            {
                showNpcData.paramInt = _npcBase.RoleBaseData.paramInt;
                showNpcData.templateId = _npcBase.RoleBaseData._templateId;
                showNpcData.ResId = _npcBase.RoleBaseData.ResId;
            }
        }
        else if (_npcConfig != null)
        {
            showNpcData.ResId = _npcConfig.ResID;
        }

        if (_npcConfig != null)
        {
            int resId = _npcConfig.ResID;
            scaleValue = _npcConfig.ScaleUIValue;
            _name = _npcConfig.Name;
            _strDialog = _npcConfig.Dialogs;
            // Unlike SetNpcTips, every '|' entry is shown on its own line; a non-empty content
            // replaces them all.
            _strDialog = _strDialog.Replace("|", "\n");
            if (content != "")
            {
                _strDialog = content;
            }
            ConfigResmodel configResModel = ConfigManager.GetConfig<ConfigResmodel>(resId);
            if (configResModel != null)
            {
                _modelResUrl = string.Format("prefab/char/{0}", configResModel.ResUrl);
            }
            else
            {
                Log.LogError("null != configResModel: " + npcId);
            }
        }
        if(IsVisible == false)
        {
            IsVisible = true;
        }
    }
    /// <summary>
    /// Refuses while the main role is in team movement; otherwise walks to the clicked NPC.
    /// </summary>
    private void OnNpcClick(object obj)
    {
        if (RoleControl.MainRole.IsInTeamMove())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(4041));
            return;
        }
        RoleNpcBase npc = obj as RoleNpcBase;
        RunToNpc(npc);
    }
    /// <summary>
    /// Extra actions after reaching an NPC. When SceneControl.IsInHunteScene holds, a team captain
    /// at the blue or red NPC sends a request. A world boss NPC with a dungeon uid is joined when
    /// the team allows changing scene alone.
    /// </summary>
    private void CheckOtherHandle(RoleNpcBase npc)
    {
        if(SceneControl.IsInHunteScene)
        {
            var teamModel = ModelManager.Get<TeamModel>();
            if(teamModel.IsCaptain)
            {
                int templateID = npc.RoleBaseData._templateId;
                if(templateID == HunteUtil.Blue_Npc || templateID == HunteUtil.Red_Npc)
                {
                    ModelManager.Get<HunteModel>().MsgRequesetLeaderOpenBuyHuntWarHp(templateID);
                }
            }
        }else if(npc.NpcEnterCopyType == NPC_ENTER_COPY_TYPE.WORLD_BOSS)
        {
            RoleNpc roleNpc = npc as RoleNpc;
            if(roleNpc != null)
            {
                if(roleNpc.RoleBaseData.SyncData.dungeon_uid > 0 && ModelManager.Get<TeamModel>().CanChangeSecneBySelf())
                {
                    ModelManager.Get<DungeonModel>().RequestJoinNpcDungeon(roleNpc._id,roleNpc.RoleBaseData.SyncData.dungeon_uid);
                }
            }
        }
    }
    private void RunToNpc(RoleNpcBase npc)
    {
        if (npc == null)
        {
            return;
        }
        // Distances are compared squared. A check value below 1 is raised to 4, which means within
        // 2 units.
        float sqrCheckDis=npc.SqrCheckDis;
        if (sqrCheckDis < 1f) { sqrCheckDis = 4; } //竞技场圣碑显示不正确的BUG。

        RoleNpcData npcData = npc.RoleBaseData;
        RoleSelf self = RoleControl.MainRole;
        Vector3 selfPos = self.GetPos();
        Vector3 npcPos = npc.GetPos();
        float curX = selfPos.x;
        float curZ = selfPos.z;
        float npcX = npcPos.x;
        float npcZ = npcPos.z;
        float xOffset = npcX - curX;
        float zOffset = npcZ - curZ;
        // Runs on arrival, or at once when already close. It ignores the result if the NPC was
        // removed meanwhile, and opens the view only for isArrived.
        Action<uint, MoveResult> callback = (id, result) =>
        {
            if (false == _roleControl.HasRole(id))
            {
                return;
            }
            npc.RemoveSelectedState();
            if (result == MoveResult.isArrived)
            {
                OpenView(npc);
                CheckOtherHandle(npc);
            }
        };
        // Offsets of 1.5 and 1 give 2.25 + 1 = 3.25, which is within 4, so the window opens
        // without moving.
        if (xOffset * xOffset + zOffset * zOffset <= sqrCheckDis)
        {
            callback(npc._id, MoveResult.isArrived);
            //弹出对话窗
        }
        else
        {
            RoleControl.MainRole.Path2DstPos(npcPos, callback);
            // Remembered so OnChangeTargetNpc can clear the highlight added on the next line.
            _targetNpcBase = npc;
            npc.AddSelectedState();
        }
    }
    /// <summary>
    /// Fills the window from a scene NPC and shows it. It returns without showing for an NPC with
    /// no data or config, one whose type is ENTER_AFTER_DIALOG, world boss ones (CheckOtherHandle
    /// still handles those), and catch-pet NPCs, which send OnEnterCatchPetCopy instead.
    /// </summary>
    public void OpenView(RoleNpcBase npc)
    {
        RoleNpcData npcData = npc.RoleBaseData;
        if (npcData == null)
        {
            return;
        }
        _npcConfig = ConfigManager.GetConfig<ConfigNpc>(npc.RoleBaseData.npcId);
        if (_npcConfig == null) { return; }
        if (npc.NpcEnterCopyType == NPC_ENTER_COPY_TYPE.ENTER_AFTER_DIALOG) { return; }
        if (npc.NpcEnterCopyType == NPC_ENTER_COPY_TYPE.WORLD_BOSS || npc.NpcEnterCopyType == NPC_ENTER_COPY_TYPE.WORLD_BOSS_DEAD) { return; }
        if (_npcConfig.EnterIm == (int)NPC_ENTER_COPY_TYPE.CATCH_PET)
        {
            EventManager.Send(EventEnum.OnEnterCatchPetCopy, npc);
            return;
        }

        RoleSelf self = RoleControl.MainRole;
        Vector3 selfPos = self.GetPos();
        Vector3 npcPos = npc.GetPos();
        _showType = ShowType.normal;
        _npcBase = npc;

        _uid = npc._id;

        showNpcData.npcShowId = _npcConfig.ID;
        showNpcData.ResId = npcData.ResId;
        showNpcData.CopyId = npc.CopyID;
        showNpcData.templateId = npc.RoleBaseData._templateId;
        showNpcData.IsNpcMonster = npc is RoleCountryMonster;
        if (_npcConfig != null && _npcConfig.TransportToXY != null && _npcConfig.TransportToXY.Count > 0)
            showNpcData.NpcToId = _npcConfig.TransportToXY[0];
        if (showNpcData.IsNpcMonster)
        {
            showNpcData.monster_logic_state = (Monster_Logic_State)(npc as RoleCountryMonster).RoleBaseData.SyncData.logic_state;
        }
        showNpcData.isCanDoNpcFun = npc.isCanDoNpcFun();
        showNpcData.canNotDonpcFunDesc = npc.canNotDonpcFunDesc();
        showNpcData.paramInt = npc.RoleBaseData.paramInt;
        scaleValue = _npcConfig.ScaleUIValue;
        if (_npcConfig.ID == (int)NPC_Type.HISTORIAN)//洛隐的缩放大小修改成第二职业的真身缩放大小。
        {
            scaleValue = npc.RoleBaseData._scaleUIValue;
        }
        if (npc == null)
        {
            if (_npcConfig != null)
            {
                _name = _npcConfig.Name;
            }
            return;
        }
        _name = npc.RoleBaseData._name;
        // SetNpcTips can switch to manual mode here, before the window is shown.
        SetNpcTips();
        SetTalkModel();
        if (_npcConfig.ID != (int)NPC_Type.IMMORTAL_FRUIT)
        {
            npcPos = npc.GetPos();
            selfPos = self.GetPos();
            Vector3 offsetPos = selfPos - npcPos;
            // Vector2.Angle from +z gives 0 to 180 whichever side the player is on, so a negative
            // x mirrors it into 180 to 360: the player at +x gives 90, at -x gives 270. The NPC's
            // old facing is saved before it turns.
            float npcAngle = Vector2.Angle(Vector2.up, new Vector2(offsetPos.x, offsetPos.z));
            if (offsetPos.x < 0)
            {
                npcAngle = 360 - npcAngle;
            }
            _npcAngle = npc.GetAngle();
            npc.SetAngle(npcAngle);
        }
        
        // Sent with the NPC's config id before the window is made visible.
        EventManager.Send(EventEnum.NeedDaymicCreateNPCBtn, npc.RoleBaseData.npcId);
        this.IsVisible = true;
        // Triggers OnChangeTargetNpc, which clears the highlight on the NPC that was walked to.
        EventManager.Send(EventEnum.ChangeTargetNpc, null);
    }

    private void OnChangeTargetNpc(object obj)
    {
        // Acts only if the target still exists in the scene.
        if(_targetNpcBase != null && _roleControl.HasRole(_targetNpcBase._id))
        {
            _targetNpcBase.RemoveSelectedState();
        }
    }

    /// <summary>
    /// 勇者寻心召唤猎手数量
    /// </summary>
    private void UpdateFunctionIcon(object obj)
    {
        // Redraws the labels that count from sync data, such as CallHelper.
        if (IsVisible && null != CachedGo)
        {
            RebuildButtons();
        }
    }
    private void UpdateGuildBossCD(object obj)
    {
        // The CD is stored even while hidden, so the next open shows it.
        _guildBossChallengeCD = (int)obj;
        if(IsVisible && null != CachedGo)
        {
            RebuildButtons();
        }
    }

    private void UpdateSyncPvpAwardInfo(object obj)
    {
        if(IsVisible && null != CachedGo)
        {
            RebuildButtons();
        }
    }

    private void ReceiveGuildBossCallTimes(object obj)
    {
        if(IsVisible && null != CachedGo)
        {
            RebuildButtons();
        }
    }

    private void OnInCrossServerHander(object obj)
    {
        if(IsVisible)
        {
            if(null != CachedGo)
            {
                
            }
        }
    }

    /// <summary>
    /// Disposing the scene closes the dialog, and OnHide runs its cleanup.
    /// </summary>
    private void OnChangeScene(object data)
    {
        if (IsVisible)
        {
            this.IsVisible = false;
        }
    }

    private void OnBagUpdate(object obj)
    {
        // A bag change can alter item-count labels such as Plough, so the column is rebuilt.
        if (IsVisible && null != CachedGo)//此时打开界面是因为场景推送需要隐藏菜单。
        {
            RebuildButtons();
        }
    }

    /// <summary>
    /// Rebuilds the column in OnShow's order, without the guild boss requests. It does nothing in
    /// manual mode or without a config, so late events cannot add buttons to a text-only dialog.
    /// </summary>
    private void RebuildButtons()
    {
        if (_showType != ShowType.normal || _npcConfig == null)
            return;
        AddTasks();
        if (_isShowFunctions)
        {
            AddFunctions();
        }
        AddNpcLinkTasks();
        AddDynamicFunction();
        _rtBtns.gameObject.SetActive(_goBtnList.Count != 0);
    }
}
