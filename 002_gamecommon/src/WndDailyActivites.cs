/*
 * Drives the daily-activities window, which has a left column of activity-type toggles and a right
 * side for the selected type. The toggles are built from the model's visible type names. The right
 * side is a grid of activity rows, or a share panel when the type name contains "FB". Toggle and
 * row views are pooled in two lists and reused by index on each refresh; extra ones are hidden,
 * not destroyed. _curTab is the shared selection: Open, Show and SetParam set it before the window
 * shows, OnShow renders with it, and OnHide resets it to 0. Global events refresh rows, red dots
 * and offline text, and Update re-checks red dots every half second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndDailyActivites : WndBase
{
    private List<DailyActivityItem> activitesList; //活动列表
    private List<DailyActivityType> activityTypeList; //左边导航

    private UnityEngine.UI.Button _closeBtn;
    private UnityEngine.UI.ScrollRect _scorll;
    private GameObject grid;
    private GameObject gridItem;
    private GameObject gridLeft;
    private GameObject gridLeftItem;

    private UnityEngine.UI.Button BtnWarm;
    private UnityEngine.UI.Button BtnWeek;

    private UnityEngine.UI.Toggle tabWeek;
    private UnityEngine.UI.Toggle tabNotice;
    private UnityEngine.UI.Toggle tabDaily;

    UnityEngine.UI.Text lblBtnWarm;

    DailyActivityBtns conBtns; //+按钮列表
    DailyActivityReward conReward; // 领取按钮

    UnityEngine.UI.Text _txtOfflineInfo;
    BRIBETEC.UI.ButtonHelper _btnAddOffline;

    DailyActivityFBShare fbShare;

    /// <summary>
    /// Cached in Init and used by the tab lookups in RenderActivitesData, SetParam and Show.
    /// </summary>
    DailyActivitesModel _dailyActivitesModel;

    public override void Init()
    {
        base.Init();
        _dailyActivitesModel = ModelManager.Get<DailyActivitesModel>();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        // The loop runs once and reads reward config id 1. The icon of its first reward item is
        // lowercased and added to DependentList, together with "ui/guideii".
        for (int i = 0; i < 1; i++)
        {
            ConfigActrewardconfig configAct = ConfigManager.GetConfig<ConfigActrewardconfig>(i + 1);
            if (configAct == null)
            {
                Log.LogError(string.Format("id={0}的ConfigActrewardconfig数据不存在", i + 1));
                continue;
            }
            // The reward list must hold at least one id, because only index 0 is read to find the
            // icon.
            List<int> ItemList = RecyclePoolControl.GetCacheList<List<int>>(configAct.RewardList);
            ConfigItemBase configItem = ConfigManager.GetConfig<ConfigItemBase>(ItemList[0]);
            if (configItem != null)
            {
                string icon = configItem.Icon;
                icon = icon.ToLower();
                DependentList.Add(icon);
            }
        }

        DependentList.Add("ui/guideii");
    }
    protected override void InitUI()
    {
        base.InitUI();
        // Order matters: events are registered first, then InitCom looks up the widgets, and only
        // then can AddEvent attach listeners to the buttons and toggles that InitCom found.
        RegEvent();
        InitCom();
        AddEvent();
    }

    private void InitCom()
    {
        _closeBtn = GetComponent<UnityEngine.UI.Button>("CommonCloseBtn");
        tabDaily = GetComponent<UnityEngine.UI.Toggle>("toggles/Toggle0");
        tabWeek = GetComponent<UnityEngine.UI.Toggle>("toggles/Toggle1");
        tabNotice = GetComponent<UnityEngine.UI.Toggle>("toggles/Toggle2");
        // The three toggles join _uiTab in order 0, 1, 2. AddEvent gives click handlers only to
        // tabWeek and tabNotice, and those open other windows.
        _uiTab.AddTab(tabDaily);
        _uiTab.AddTab(tabWeek);
        _uiTab.AddTab(tabNotice);
        BtnWeek = GetComponent<UnityEngine.UI.Button>("BtnWeek");
        BtnWarm = GetComponent<UnityEngine.UI.Button>("BtnWarm");
        lblBtnWarm = GetComponent<UnityEngine.UI.Text>("BtnWarm/Text");

        _scorll = GetComponent<UnityEngine.UI.ScrollRect>("scrollView");
        grid = GetGameObject("scrollView/inviteGrid");
        gridItem = GetGameObject("scrollView/inviteGrid/item");
        // The template rows stay hidden. Each visible row is a clone made by UGUITools.AddChild
        // and activated on its own.
        gridItem.SetActive(false);
        grid.GetComponent<UnityEngine.UI.GridLayoutGroup>().startAxis = UnityEngine.UI.GridLayoutGroup.Axis.Horizontal;
        gridLeft = GetGameObject("scrollLeft/inviteGrid");
        gridLeftItem = GetGameObject("scrollLeft/inviteGrid/item");
        gridLeftItem.SetActive(false);

        conBtns = new DailyActivityBtns(GetGameObject("ConList"));
        conReward = new DailyActivityReward(GetGameObject("ConReward"));

        activitesList = new List<DailyActivityItem>();
        activityTypeList = new List<DailyActivityType>();
        lblBtnWarm.text = LanguageManager.GetWord(17000);

        _txtOfflineInfo = _go.Search<UnityEngine.UI.Text>("offlineInfo");
        // The click handler captures this parsed constant list and passes its first four values to
        // WndStore.Show, so the list must have at least four entries.
        List<int> offlineDimondCostList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(250005).ConstList);
        _btnAddOffline = new ButtonHelper(_go.Search("btnAdd"));
        _btnAddOffline.SetClickEvent(delegate
        {
            UIManager.Instance.GetWndIntance<WndStore>().Show(offlineDimondCostList[0],
                offlineDimondCostList[1],
                offlineDimondCostList[2],
                offlineDimondCostList[3]);
        });

        fbShare = new DailyActivityFBShare(GetGameObject("fbSharePanel"));
        // Starts hidden. RenderTypeActivities shows either this panel or the scroll view, never
        // both.
        fbShare.SetVisible(false);
    }


    private void RenderActivitesData()
    {
        // Resets the model's daily data before reading type names, so the toggles and rows below
        // reflect the reset state.
        ModelManager.Get<DailyActivitesModel>().ResetDailyActivitiesData();

        int count = 0;
        List<string> typenameLst = _dailyActivitesModel.GetShowDailyActivityTypes();
        // If the stored tab is out of range, it falls back to the first type. Example: _curTab 5
        // with three visible types becomes 0.
        if (_curTab >= typenameLst.Count)
        {
            _curTab = 0;
        }
        foreach (string type in typenameLst)
        {
            DailyActivityType dat = null;
            // Pooled toggle count is reused and renamed. Once the pool runs out, a new toggle is
            // cloned with RenderTypeActivities as its click callback and its index in the list.
            if (count < activityTypeList.Count)
            {
                dat = activityTypeList[count];
                dat.gameObject.SetActive(true);
                dat.ShowRedPoint(false);
                dat.ResetShowTypeName(type, count);
            }
            else
            {
                GameObject go = UGUITools.AddChild(gridLeft, gridLeftItem);
                dat = new DailyActivityType(go, type, RenderTypeActivities, count);
                dat.gameObject.SetActive(true);
                dat.ShowRedPoint(false);
                activityTypeList.Add(dat);
            }

            // Only the toggle at _curTab fills the right side. The other toggles just get their
            // names and cleared red dots.
            if (count == _curTab)
            {
                RenderTypeActivities(type, count);
            }
            count++;
        }
        // Toggles past the current type count stay pooled but hidden, so a later refresh with more
        // types can reuse them.
        for (int i = count; i < activityTypeList.Count; i++)
        {
            activityTypeList[i].gameObject.SetActive(false);
        }
        // Red dots queued in the model are applied to their type toggles, then the queue is
        // cleared so they are not applied again on the next render.
        List<ConfigDailyactivites> red =
           ModelManager.Get<DailyActivitesModel>().redDailyDctivites;
        foreach (ConfigDailyactivites da in red)
        {
            ShowRedInUI(da, true);
        }
        ModelManager.Get<DailyActivitesModel>().redDailyDctivites.Clear();

        conReward.UpdateData();
    }

    /// <summary>
    /// Sets the tab before making the window visible. An index past the type count falls back to 0
    /// when RenderActivitesData runs.
    /// </summary>
    public void Open(int tabIndex)
    {
        _curTab = tabIndex;
        IsVisible = true;
    }

    /// <summary>
    /// 按点击的不同选项刷新右边活动显示
    /// </summary>
    /// <param name="typeName">活动的名称</param>
    /// <param name="indexCount">活动的索引值</param>
    private void RenderTypeActivities(String typeName, int indexCount)
    {
        int count = 0;
        // Stores the clicked index as the current tab. Then only the toggle whose _typeName equals
        // typeName ends up selected, and SetSelectState is called only for toggles whose isOn
        // differs from that target.
        _curTab = indexCount;
        for (int k = count; k < activityTypeList.Count; k++)
        {
            if (typeName == activityTypeList[k]._typeName && !activityTypeList[k].btnToggle.isOn)
            {
                activityTypeList[k].SetSelectState(true);
            }
            else if (typeName != activityTypeList[k]._typeName && activityTypeList[k].btnToggle.isOn)
            {
                activityTypeList[k].SetSelectState(false);
            }
        }
        // 如果是FB的话特殊处理，右边显示的是FB分享面板
        if (typeName.IndexOf("FB") != -1)
        {
            fbShare.SetVisible(true);
            // FB types show only the share panel and return early, so the pooled rows keep their
            // previous data while the scroll view is hidden.
            Util.SetActiveExt(_scorll.gameObject, false);
            return;
        }
        else
        {
            fbShare.SetVisible(false);
            Util.SetActiveExt(_scorll.gameObject, true);
        }
        count = 0;
        bool isCrossServer = false;
        // Without self data, rows get the not-cross-server state.
        if (RoleControl.SelfData != null)
        {
            isCrossServer = RoleControl.SelfData.isInCrossServer;
        }

        //根据类型得到数据
        DailyActivitesModel dailyActivityModel = ModelManager.Get<DailyActivitesModel>();
        List<ConfigDailyactivites> dailyItemList = dailyActivityModel.GetShowDailyActivitiesItem(typeName);
        List<ConfigDailyactivites> stopItemList = new List<ConfigDailyactivites>();
        List<ConfigDailyactivites> showItemList = new List<ConfigDailyactivites>();

        foreach (ConfigDailyactivites da in dailyItemList)
        {
            if (dailyActivityModel.CheckActStateIsEnd(da.ID))
            {
                stopItemList.Add(da);
                continue;
            }
            showItemList.Add(da);
        }
        // Ongoing items come first and ended items are appended after them; each group keeps the
        // model's order. Example: A(ended), B, C(ended), D becomes B, D, A, C.
        showItemList.AddRange(stopItemList);
        DailyActivityItem dai = null;
        foreach (ConfigDailyactivites da in showItemList)
        {
            if (count < activitesList.Count)
            {
                dai = activitesList[count];
                dai.gameObject.SetActive(true);
            }
            else
            {
                GameObject go = UGUITools.AddChild(grid, gridItem);
                // Row indices passed to DailyActivityItem are 1-based: count 0 gives index 1.
                dai = new DailyActivityItem(go, count + 1);
                dai.gameObject.SetActive(true);
                activitesList.Add(dai);
            }
            dai.SetData(da);
            dai.SetCrossServerState(isCrossServer);
            count++;
        }
        for (int i = count; i < activitesList.Count; i++)
        {
            activitesList[i].gameObject.SetActive(false);
        }
        // A value of 1 scrolls the list back to the top each time a type is rendered.
        _scorll.verticalNormalizedPosition = 1;
    }

    /// <summary>
    /// Pushes the current cross-server flag to every pooled row, hidden ones included. The handler
    /// does nothing while the window is hidden or before the rows list exists.
    /// </summary>
    private void OnInCrossServerHander(object obj)
    {
        if (IsVisible && activitesList != null)
        {
            if (RoleControl.SelfData != null)
            {
                bool isIn = RoleControl.SelfData.isInCrossServer;
                foreach (var item in activitesList)
                {
                    item.SetCrossServerState(isIn);
                }
            }
        }
    }

    /// <summary>
    /// The payload must be a boxed int level, or the cast throws. Every pooled row receives it
    /// through ChangeLimitLv.
    /// </summary>
    private void OnPoughLimitLvChangeHander(object obj)
    {
        if (IsVisible && activitesList != null)
        {
            if (RoleControl.SelfData != null)
            {
                int lv = (int)obj;
                foreach (var item in activitesList)
                {
                    item.ChangeLimitLv(lv);
                }
            }
        }
    }

    private void UpdateOfflineInfo()
    {
        // Fills language entry 1000514 with the model's remaining offline time, formatted as hours
        // and minutes using language entry 1000515.
        _txtOfflineInfo.text = string.Format(LanguageManager.GetWord(1000514), Util.FormatTime(ModelManager.Get<OfflineModel>().OfflineRestTime, 
            TimeFormatType.Hour_Min, LanguageManager.GetWord(1000515)));
    }

    void ListenOfflineDataUadate(object obj)
    {
        UpdateOfflineInfo();
    }

    /// <summary>
    /// Countdown that throttles Update: it starts at 0, so the first visible frame runs the checks,
    /// and after that it runs every 0.5 s. While the window is hidden, even base.Update is skipped.
    /// </summary>
    private float _checkTime = 0;
    public override void Update()
    {
        if (!IsVisible)
            return;
        base.Update();
        _checkTime -= Time.deltaTime;
        if (_checkTime > 0)
        {
            return;
        }
        _checkTime = 0.5f;


        if (activitesList != null)
        {
            foreach (var item in activitesList)
            {
                item.Update();
            }
        }

        if (activityTypeList != null)
        {
            DailyActivitesModel dailyActivityModel = ModelManager.Get<DailyActivitesModel>();
            
            List<string> activityType = dailyActivityModel.GetActStateType();
            List<ConfigDailyactivites> acItem;
            for (int i = 0; i < activityTypeList.Count; i++)
            {
                if (activityTypeList[i].gameObject!=null&&activityTypeList[i].gameObject.activeSelf)
                {

                    // Two type indices work out their red dot locally. The dot is lit when any
                    // item has MaxCount from 0 to 998, a used count below MaxCount, and an open
                    // activity time, and its ID is not 2 or 20. Example: MaxCount 3, used 1, in
                    // time, ID 5 gives a dot. All other types are lit only if the model's
                    // GetActStateType list contains their name.
                    if (DailyActivitesUtil.GetIndexByTypeName(activityTypeList[i]._typeName) == (int)ActivityByDay.Normal_Limit_Everyday ||
                       DailyActivitesUtil.GetIndexByTypeName(activityTypeList[i]._typeName) == (int)ActivityByDay.Normal_Grabplacebyguildact_Everyweek)
                    {

                        acItem = dailyActivityModel.GetShowDailyActivitiesItem(activityTypeList[i]._typeName);
                        if (acItem == null)
                        {
                            continue;
                        }
                        bool hasAcitivety = BRIBETEC.Linq.Linq.Any(acItem, v => v.MaxCount >= 0 && v.MaxCount<999 &&
                            dailyActivityModel.GetActvityCount(v.ID) < v.MaxCount
                            && dailyActivityModel.IsInActivityTime(v.ID, 0)
                           && v.ID != 2  && v.ID != 20); ///特殊处理2：工会战
                        activityTypeList[i].ShowRedPoint(hasAcitivety);
                        continue;
                    }
                    activityTypeList[i].ShowRedPoint(activityType.IndexOf(activityTypeList[i]._typeName) >= 0);
                }
            }
        }
    }
    /// <summary>
    /// Parameters from SetParam, kept for OnShow and cleared in OnHide.
    /// </summary>
    object[] _params;
    /// <summary>
    /// Index of the selected type toggle, shared by rendering, the tab lookups and the level-change
    /// reopen.
    /// </summary>
    int _curTab;

    /// <summary>
    /// 传入参数，能直接找到并弹出任务
    /// </summary>
    /// <param name="paramlist"></param>
    protected override void SetParam(params object[] paramlist)
    {
        // The first parameter is cast to an int activity id. The tab whose type name equals that
        // activity's LargeTypeName is selected; if no type matches, _curTab keeps its value.
        base.SetParam(paramlist);
        _params = paramlist;
        if (_params == null || _params.Length == 0)
            return;
        int activityId = (int)_params[0];
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(activityId);
        string typeName = config.LargeTypeName;
        List<string> typenameLst = _dailyActivitesModel.GetShowDailyActivityTypes();
        for (int i = 0; i < typenameLst.Count; i++)
        {
            if (typeName.Equals(typenameLst[i]))
            {
                _curTab = i;
                break;
            }
        }
    }

    /// <summary>
    /// Makes the same tab lookup as SetParam but stores no parameters, so OnShow opens no
    /// description and accepts no task.
    /// </summary>
    public void Show(int activityId)
    {
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(activityId);
        string typeName = config.LargeTypeName;
        List<string> typenameLst = _dailyActivitesModel.GetShowDailyActivityTypes();
        for (int i = 0; i < typenameLst.Count; i++)
        {
            if (typeName.Equals(typenameLst[i]))
            {
                _curTab = i;
                break;
            }
        }
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Renders first, so the pooled rows exist before the parameter handling below uses them.
        // The answer handler is removed before it is added, so repeated shows keep a single
        // subscription.
        RenderActivitesData();

        AnswerControl.ReqInit();
        ControlManager.Get<AnswerControl>().onUpdate -= OnAnswerUpdate;
        ControlManager.Get<AnswerControl>().onUpdate += OnAnswerUpdate;

        UpdateOfflineInfo();
        if (_params != null)
        {
            int count = _params.Length;
            // One parameter opens WndTaskDesc for that activity. With two parameters, the second
            // is an activity id passed to DoAcceptTask on every pooled row.
            if (count == 1)
            {
                int activityId = (int)_params[0];
                ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(activityId);
                UIManager.Instance.ShowWnd<WndTaskDesc>(config.ID);
            }
            else if (count == 2)
            {
                int activityId = (int)_params[1];
                for (int i = 0; i < activitesList.Count; i++)
                {
                    activitesList[i].DoAcceptTask(activityId);
                }
            }
        }

        // Requests fresh offline data. When it arrives, the OnOfflineInfoUpdate event refreshes
        // the offline text through ListenOfflineDataUadate.
        ModelManager.Get<OfflineMsg>().ReqOfflineData();
        ModelManager.Get<MasterBudoMsg>().ReqMasterBudoOver();
    }

    protected override void OnHide()
    {
        
        ControlManager.Get<AnswerControl>().onUpdate -= OnAnswerUpdate;

        base.OnHide();
        if(conReward != null)
        {
            conReward.ClearAnimation();
        }
        // Resetting the tab and parameters means a later plain open starts on the first type and
        // triggers no description or task accept.
        _curTab = 0;
        _params = null;

    }


    /// <summary>
    /// Registered once from InitUI and removed only in Dispose, so these handlers stay live while
    /// the window is hidden. Each entry must match its UnRegEvent counterpart with the same
    /// delegate.
    /// </summary>
    private void RegEvent()
    {
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnChangeMyLevelHander);
        EventManager.Regist(EventEnum.OnShowDailyActivityUIRedPoint, onShowRed);
        EventManager.Regist(EventEnum.OnDoubleActivityChange, OnDoubleActivityChangeHander);
        EventManager.Regist(EventEnum.OnActivityChange, onActvityChange);
        EventManager.Regist(EventEnum.OnHideDailyActivityRedPoint, OnRemoveNotice);
        EventManager.Regist(EventEnum.OnInCrossServer, OnInCrossServerHander);
        EventManager.Regist(EventEnum.OnPoughLimitLvChange, OnPoughLimitLvChangeHander);
        EventManager.Regist(EventEnum.OnOfflineInfoUpdate, ListenOfflineDataUadate);
        // Both events run a full RenderActivitesData rebuild, whether or not the window is
        // visible.
        EventManager.Regist(EventEnum.OnTaskRingUpdate, OnRaidSuccessHandler);
        EventManager.Regist(EventEnum.OnDailyTaskClear, OnRaidSuccessHandler);
    }

    private void UnRegEvent()
    {
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnChangeMyLevelHander);
        EventManager.UnRegist(EventEnum.OnShowDailyActivityUIRedPoint, onShowRed);
        EventManager.UnRegist(EventEnum.OnDoubleActivityChange, OnDoubleActivityChangeHander);
        EventManager.UnRegist(EventEnum.OnActivityChange, onActvityChange);
        EventManager.UnRegist(EventEnum.OnHideDailyActivityRedPoint, OnRemoveNotice);
        EventManager.UnRegist(EventEnum.OnInCrossServer, OnInCrossServerHander);
        EventManager.UnRegist(EventEnum.OnPoughLimitLvChange, OnPoughLimitLvChangeHander);
        EventManager.UnRegist(EventEnum.OnOfflineInfoUpdate, ListenOfflineDataUadate);
        EventManager.UnRegist(EventEnum.OnTaskRingUpdate, OnRaidSuccessHandler);
        EventManager.UnRegist(EventEnum.OnDailyTaskClear, OnRaidSuccessHandler);
    }


    void OnRaidSuccessHandler(object obj)
    {
        RenderActivitesData();
    }


    void onShowRed(object obj)
    {
        // Expects a ConfigDailyactivites payload and lights the toggle of that activity's type.
        ConfigDailyactivites dailyA = obj as ConfigDailyactivites;
        ShowRedInUI(dailyA, true);
    }

    void OnRemoveNotice(object obj)
    {

    }
    void onActvityChange(object obj)
    {
        if (IsVisible && conReward != null)
        {
            conReward.UpdateData();
        }
    }

    void OnDoubleActivityChangeHander(object obj)
    {
        if (activitesList != null)
        {
            foreach (var item in activitesList)
            {
                // Rows are updated even while the window is hidden, so they are current at the
                // next show.
                item.UpdateDoubleActivity();
            }
        }
    }

    void OnChangeMyLevelHander(object obj)
    {
        if (IsVisible && CachedGo != null)
        {
            // On a level change while visible, reopens on the current tab.
            Open(_curTab);
        }
    }

    /// <summary>
    /// Lights the red dot on every toggle whose _typeName equals the activity's LargeTypeName.
    /// While the window is hidden or has no cached object, nothing changes.
    /// </summary>
    private void ShowRedInUI(ConfigDailyactivites dailyA, bool isShow)
    {
        if (IsVisible && CachedGo != null)
        {
            string type = dailyA.LargeTypeName;
          
            
            int count = 0;
            for (int i = count; i < activityTypeList.Count; i++)
            {
                if (type == activityTypeList[i]._typeName)
                {
                    activityTypeList[i].ShowRedPoint(true);
                }
            }
        }
    }

    /// <summary>增加事件</summary>
    void AddEvent()
    {
        // The close button hides this window through UIManager. The week and notice toggles open
        // WndDailyActivityWeek and WndAlertTimer.
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        UIUtil.SetClickFunc(tabWeek, OnDailyWeekClickHandler, null);
        UIUtil.SetClickFunc(tabNotice, OnWarnClickHandler, null);
    }

    private void OnDailyWeekClickHandler(GameObject go)
    { 
       UIManager.Instance.ShowWnd<WndDailyActivityWeek>();
    }


    /// <summary>移除事件</summary>
    void RemoveEvent()
    {

    }

    void OnWarnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndAlertTimer>();
    }
    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    /// <summary>
    /// Reads AnswerControl's current state and passes it to every pooled row with UpdateState(12,
    /// state). This happens only while the window is visible.
    /// </summary>
    void OnAnswerUpdate(int type, int value)
    {
        if (IsVisible)
        {
            int state = ControlManager.Get<AnswerControl>().state;
            if (activitesList != null)
            {
                foreach (var item in activitesList)
                {
                    item.UpdateState(12, state);
                }
            }
        }
    }

    /// <summary>
    /// Disposes the helpers and pooled rows, then sets activitesList to null; the handlers check
    /// for null and skip. Events are unregistered after base.Dispose, so no registered handler
    /// outlives the window.
    /// </summary>
    public override void Dispose()
    {
        if (conBtns != null)
        {
            conBtns.Dispose();
        }
        if (conReward != null)
        {
            conReward.Dispose();
        }
        if (activitesList != null)
        {
            foreach (var item in activitesList)
            {
                item.Dispose();
            }
            activitesList.Clear();
            activitesList = null;
        }
        base.Dispose();
        RemoveEvent();
        UnRegEvent();
        _btnAddOffline.Dispose();
    }
}
