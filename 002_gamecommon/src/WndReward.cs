/*
 * Reward window with a column of tab buttons, one per id in BUTTON_ORDES, each tied to a title, a
 * child GameObject name and a ToggleView by the same integer id. Init fills those maps and reads a
 * corner-icon map from const config 10001; InitUI builds the buttons and binds view objects.
 * HandleTabChange is the central refresh: it recomputes visible buttons, picks a tab, switches
 * views, sends a model request and updates red points. Show, button clicks and OnShow set
 * _tabIndex before calling it, and listeners added in OnShow and removed in OnHide keep visibility
 * and red points current while the window is open. Lua hooks can replace or follow the default tab
 * handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndReward : WndBase {
    /// <summary>
    /// Static callback run from Update; it stays assigned after the window hides.
    /// </summary>
    public static Action onUpdate;

    #region UI Define

    GameObject _btnPrefab;
    int _tabIndex;   // reward type id of the open tab; -1 until one is chosen

    //save the text of tab
    public Dictionary<int, string> _titleDic = new Dictionary<int, string>();
    /// <summary>
    /// Child GameObject names looked up in InitUI; id 13 has a title and a button but no entry here
    /// or in _logicViewMap.
    /// </summary>
    public Dictionary<int, string> _goNameDic = new Dictionary<int, string>();

    //title
    UnityEngine.UI.Text _title;

    //grids
    GridLayoutGroup _grid;

    //close btn
    UnityEngine.UI.Button _btnClose;

    #endregion UI Define

    //logical
    Dictionary<int, ToggleView> _logicViewMap = new Dictionary<int, ToggleView>();

    //save the logic btn
    Dictionary<int, UIToggleButton> _logicBtnMap = new Dictionary<int, UIToggleButton>();
    //save the conner icon
    Dictionary<int, Image> _logicBtnConnerMap = new Dictionary<int, Image>();
    /// <summary>
    /// Corner icon asset name per tab id, read from const config 10001; buttons whose id is missing
    /// here get their corner image hidden.
    /// </summary>
    Dictionary<int, string> _connerConfigMap = new Dictionary<int, string>();

    /// <summary>
    /// Last red point state per tab id, written by ShowTip for visible buttons and cleared at the
    /// start of each OnRewardUpdate.
    /// </summary>
    Dictionary<int, bool> _redPointShowState = new Dictionary<int, bool>();

    //reward model
    private RewardModel _rewardModel = ModelManager.Get<RewardModel>();
    /// <summary>
    /// The same RewardModel as _rewardModel, fetched again in Init; HandleTabChange uses it to
    /// clear the open-server tip.
    /// </summary>
    private RewardModel _mod;

    //all button orders
	public static int[] BUTTON_ORDES = new int[] {12, 1, 0, 13, //13为鸿蒙悟道Button
		50, 51, 8, 2, 9, 10, 11, 7, 4, 3, 5, 6
	}; 
    
    //打开的时候触发
    public override void Init() {
        // The maps are filled with Add, so calling Init twice on one instance throws on duplicate
        // keys, and so does an id repeated in the const config.
        _mod = ModelManager.Get<RewardModel>();
        base.Init();
        InitBaseInfo();

        wndType = WndType.NeedBg;
        _tabIndex = -1;

        _connerConfigMap.Clear();
        string constConfig = ConfigManager.GetConfig<ConfigConstconfig>(10001).ConstList;
        // Each row is read as tab id in column 0 and corner asset name in column 1.
        var tabArray = StringUtil.FormatStr22DList(constConfig);
        for (int i = 0; i < tabArray.Count; i++) {
            _connerConfigMap.Add(StringUtil.Str2Int(tabArray[i][0]), tabArray[i][1]);
        }
    }
    /// <summary>
    /// init _titleDic，_goNameDic，_logicViewMap
    /// </summary>
    private void InitBaseInfo() {
        #region _titleDic and _goNameDic
        _titleDic.Add(0, LanguageManager.GetWord(1001778));
        _titleDic.Add(1, LanguageManager.GetWord(1001779));
        _titleDic.Add(2, LanguageManager.GetWord(1001780));
        _titleDic.Add(3, LanguageManager.GetWord(1001781));
        _titleDic.Add(4, LanguageManager.GetWord(1001782));
        _titleDic.Add(5, LanguageManager.GetWord(1001783));
        _titleDic.Add(6, LanguageManager.GetWord(1001784));
        _titleDic.Add(7, LanguageManager.GetWord(1001785));
        _titleDic.Add(8, LanguageManager.GetWord(1001786));
        _titleDic.Add(9, LanguageManager.GetWord(1001787));
        _titleDic.Add(10, LanguageManager.GetWord(1001788));
        _titleDic.Add(11, LanguageManager.GetWord(1001789));
        _titleDic.Add(12, LanguageManager.GetWord(1001790));
        _titleDic.Add(13, "鸿蒙悟道");
        _titleDic.Add(50, "按赞好康");
        _titleDic.Add(51, "绑定账号");

        _goNameDic.Add(0, "ViewSignIn");
        _goNameDic.Add(1, "ViewLogin");
        _goNameDic.Add(2, "ViewLevelYuanbao");
        _goNameDic.Add(3, "ViewExchange");
        _goNameDic.Add(4, "ViewPayLimit");
        _goNameDic.Add(5, "ViewReserve");
        _goNameDic.Add(6, "ViewPopularize");
        _goNameDic.Add(7, "ViewOpenServer");
        _goNameDic.Add(8, "ViewDailyGift");
        _goNameDic.Add(9, "ViewMonthCard");
        _goNameDic.Add(10, "ViewGrowthFund");
        _goNameDic.Add(11, "ViewDailyBack");
        _goNameDic.Add(12, "ViewRushLevel");
        _goNameDic.Add(50, "ViewThumbsup");
        _goNameDic.Add(51, "ViewBindAccount");
        #endregion
        #region _logicViewMap
        _logicViewMap.Add(0, new ViewSignIn());
        _logicViewMap.Add(1, new ViewLoginReward());
        _logicViewMap.Add(2, new ViewLevelYuanbao());
        _logicViewMap.Add(3, new ViewExchange());
        _logicViewMap.Add(4, new ViewPayLimit());
        _logicViewMap.Add(5, new ViewReserve());
        _logicViewMap.Add(6, new ViewPopularize());
        _logicViewMap.Add(7, new ViewOpenServer());
        _logicViewMap.Add(8, new ViewDailyGift());
        _logicViewMap.Add(9, new ViewMonthCard());
        _logicViewMap.Add(10, new ViewGrowthFund());
        _logicViewMap.Add(11, new ViewDailyBack());
        _logicViewMap.Add(12, new ViewRushLevel());
        _logicViewMap.Add(50,new ViewThumbsup());
        _logicViewMap.Add(51,new ViewBindAccount());
        #endregion
    }
    protected override void InitUI() {
        base.InitUI();
        // 获得资源 
        _btnPrefab = GetGameObject("btnScroll/btnPrefab");

        //button grid
        GameObject btnGrid = GetGameObject("btnScroll/grid");

        //added tab btn
        int btnOrder = 0;
        int btnOrderID = 0;
        // BUTTON_ORDES fixes both the display order and the order used to pick a default tab; each
        // id needs a _titleDic entry, and a repeated id would throw in _logicBtnMap.Add. The
        // button name holds the id so OnClickBtn can parse it back.
        for (btnOrder = 0; btnOrder < BUTTON_ORDES.Length; btnOrder++) {
            GameObject go = UGUITools.AddChild(btnGrid, _btnPrefab);
            var uiTogBtn = go.AddComponent<UIToggleButton>();
            btnOrderID = BUTTON_ORDES[btnOrder];
            uiTogBtn.InitUI();
            uiTogBtn.text.text = _titleDic[btnOrderID];
            uiTogBtn.name = btnOrderID.ToString();
            uiTogBtn._onClick = OnClickBtn;
            _uiTab.AddTab(uiTogBtn);
            _logicBtnMap.Add(btnOrderID, uiTogBtn);

            Image connerSprite = UGUITools.GetComponent<Image>(uiTogBtn.gameObject, "connerIcon");
            _logicBtnConnerMap.Add(btnOrderID, connerSprite);
        }

        //find all view gameobject, according to _logicViewMap
        var itor = _goNameDic.GetEnumerator();
        while (itor.MoveNext()) {
            //find the unit action go
            int goType = itor.Current.Key;
            string goName = itor.Current.Value;
            // Views whose id is not in BUTTON_ORDES are hidden and never bound; the rest get their
            // GameObject so isActive can toggle them.
            GameObject go = GetGameObject(goName);

            if (!BUTTON_ORDES.Contains(goType)) {
                go.SetActive(false);
                continue;
            }

            if (_logicViewMap.ContainsKey(goType))
                _logicViewMap[goType].gameObject = go;
        }

        _grid = GetComponent<GridLayoutGroup>("btnScroll/grid");
        _title = GetComponent<Text>("CommonWnd/titleText");
        _btnClose = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        // The close button is moved out of the common frame to sit directly under the window root.
        _btnClose.transform.SetParent(CachedTramsform);
        _btnClose.onClick.AddListener(OnClickClose);
    }

    void OnClickClose() {

        IsVisible = false;
    }
    /// <summary>
    /// 显示界面，窗口打开调用
    /// </summary>
    /// <param name="tabIndex"> 主菜单页签按鈕索引  </param>
    public void Show(int tabIndex = 0) {
        // The requested tab is stored before either branch: an already open window reruns the tab
        // change at once, otherwise selection waits for OnShow, which reads _tabIndex.
        _tabIndex = tabIndex;
        if (IsVisible && null != CachedGo) {

            HandleTabChange(_tabIndex); //show tab on logical, to show the unit on visible

            return;
        }

        IsVisible = true;

    }

    void AddListener() {
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChange);
        EventManager.Regist(EventEnum.SignInUpdate, OnRewardUpdate);
        EventManager.Regist(EventEnum.RewardUpdate, OnRewardUpdate);
        EventManager.Regist(EventEnum.OnPayEventChange, OnRewardUpdate);
        EventManager.Regist(EventEnum.OnRespDailyActivityBackList, OnUpdateBtnVisible);
    }

    void RemoveListener() {
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnLevelChange);
        EventManager.UnRegist(EventEnum.SignInUpdate, OnRewardUpdate);
        EventManager.UnRegist(EventEnum.RewardUpdate, OnRewardUpdate);
        EventManager.UnRegist(EventEnum.OnPayEventChange, OnRewardUpdate);
        EventManager.UnRegist(EventEnum.OnRespDailyActivityBackList, OnUpdateBtnVisible);
    }

    protected override void OnShow() {
        base.OnShow();
        AddListener();

        HandleTabChange(_tabIndex);

        // Tab 11's visibility depends on DailyBackModel.isShowView, so the list is requested here,
        // and the OnRespDailyActivityBackList listener reruns HandleBtnVisibleState(false) when
        // the reply arrives.
        if (_rewardModel.IsOpen(11)) {
            DailyBackModel model = ModelManager.Get<DailyBackModel>();
            model.MsgReqDailyActivityBackList();
        }
		
		//随着面板继续打开的关闭掉坐骑的界面
		LuaManager.Instance.Hide ("WndMountChange");
    }

    private void OnUpdateBtnVisible(object obj = null) {
        HandleBtnVisibleState(false);
    }

    /// <summary>
    /// 处理按钮显示状态
    /// </summary>
    private void HandleBtnVisibleState(bool isResetPos = true) {
        var model = ModelManager.Get<RewardModel>();
        // canGetDic gets a key for each reward Type that has at least one ConfigReward the model
        // reports as not yet got; only type 1 reads it below.
        var canGetDic = new Dictionary<int, bool>();


        {
            var rewardConfigs = ConfigManager.GetConfigs<ConfigReward>();
            for (int i = 0; i < rewardConfigs.Count; i++) {
                var cfg = rewardConfigs[i] as ConfigReward;
                if (!canGetDic.ContainsKey(cfg.Type)) {

                    // 是否已领取
                    if (!model.HasGot(cfg.ID)) {
                        canGetDic[cfg.Type] = true;
                    }
                }
            }
        }

        // 遍历，显示对应按钮
        {
            var itor = _logicBtnMap.GetEnumerator();
            while (itor.MoveNext()) {

                int type = itor.Current.Key;
                UIToggleButton btn = itor.Current.Value;
                // Tabs 1, 11 and 12 need both the open flag and their own condition; all other
                // tabs, 0 included, follow IsOpen alone here, and OnLevelChange may hide tab 0
                // afterwards.
                if (type == 1) {

                    // 每日登录 控制
                    bool isShowUI = _rewardModel.IsOpen(type) && canGetDic.ContainsKey(1);
                    btn.SetActive(isShowUI);

                } else if (type == 11){

                    // 天天领奖 控制
                    bool isShowUI = _rewardModel.IsOpen(type) && ModelManager.Get<DailyBackModel>().isShowView;
                    btn.SetActive(isShowUI);

                }else if (type == 12) // 冲级
                {
                    bool isShowUI = _rewardModel.IsOpen(type) && !ModelManager.Get<RewardModel>().IsNoLevelRewardCanGet();
                    btn.SetActive(isShowUI);
                } else {
                
                    btn.SetActive(_rewardModel.IsOpen(type)); // 一般按钮

                }
            }
        }

        Util.CheckLuaFunc("WndReward.HandleBtnVisibleStateed");

        int count = 0;
        var itor2 = _logicBtnMap.GetEnumerator();
        while (itor2.MoveNext()) {

            UIToggleButton btn = itor2.Current.Value;
            if (btn.gameObject.activeSelf) ++count;
        }

        //重新计算 grid 布局高度
        RectTransform gridRec = _grid.transform as RectTransform;
        if (isResetPos)
            gridRec.SetY(0);
        // The grid height fits the visible buttons: cell height times count plus spacing between
        // them, so 5 buttons with cell 80 and spacing 10 give 440, and no buttons give 0. Passing
        // false keeps the current scroll offset during refreshes.
        gridRec.SetHeight(_grid.cellSize.y * count + _grid.spacing.y * (count > 0 ? count - 1 : 0));
    }

    /// <summary>
    /// 显示界面右下角标记
    /// </summary>
    void UpdateTabBtns() {
        var itor = _logicBtnMap.GetEnumerator();
        while (itor.MoveNext()) {

            int type = itor.Current.Key;
            if (_connerConfigMap.ContainsKey(type)) {
                Util.SetActiveExt(_logicBtnConnerMap[type].gameObject, true);
                string resName = "ui/reward";
                // The config string is the asset name; the callback sets the sprite whenever
                // loading completes, using the type captured for this iteration.
                ResourceManager.LoadAsset(resName, (obj, p) => {
                    UGUITools.SetSprite(_logicBtnConnerMap[type], obj as Sprite);
                    _logicBtnConnerMap[type].SetNativeSize();
                }, _connerConfigMap[type]);

            }
            else {
                Util.SetActiveExt(_logicBtnConnerMap[type].gameObject, false);
            }
        }

        {
            HandleBtnVisibleState(false);
        }
    }

    void HandleTabChange(int index) {
        // A Lua result of 1 skips all default handling; 2 runs it and then calls the follow-up
        // hook at the end.
        var suppressDefault = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (suppressDefault == 1) {
            return;
        }
        // Visibility is recomputed before the default-tab search below, which takes the first
        // BUTTON_ORDES id whose button is active; the index argument only goes to Lua, and
        // selection uses _tabIndex.
        UpdateTabBtns();
        OnLevelChange(null);
        
        //@ 设置默认打开标签  

        if (_tabIndex < 0) {
      
            for (int i = 0; i < BUTTON_ORDES.Length; i++) {
                    if (_logicBtnMap[BUTTON_ORDES[i]].gameObject.activeSelf)
                    {
                        _tabIndex = BUTTON_ORDES[i];
                        break;
                    }
                
            }
        }
        

        var itor = _logicBtnMap.GetEnumerator();
        while (itor.MoveNext()) {
            int key = itor.Current.Key; //type
            UIToggleButton btn = itor.Current.Value;

            if (_logicViewMap.ContainsKey(key)) {
                _logicViewMap[key].isActive = (key == _tabIndex);
            }


            // Views and toggle states both follow _tabIndex; an id without a view, such as 13,
            // only changes its toggle.
            btn.isOn = key == _tabIndex;

        }

        //save the title
        _title.text = _titleDic[_tabIndex];

        //request
        var model = ModelManager.Get<RewardModel>();
        // Tab 0 requests sign-in data; every other tab requests the general reward check.
        if (_tabIndex == 0) {
            model.ReqCheckSign(); //Call packet
        } else {
            model.ReqChackReward();//Call packet
        }

        //额外处理
        if (_tabIndex == 7) {
            _mod.showOpenServerTip = false;
        }

        //设置每日豪礼界面的红点显示
        if (_tabIndex == 8)
        {
            // For tabs 8, 10 and 9 a per-player key stores year*1000 plus UTC day of year, a value
            // that grows each day, so the stored value is raised once per day on the first visit
            // to that tab.
            var key = RoleControl.SelfPlayerID + "_maxLoginData";
            int tempKey = PlayerPrefs.GetInt(key, 0);
            DateTime time = DateTime.UtcNow;
            var year = time.Year;
            var day = DateTime.UtcNow.DayOfYear;
            //存在新的一天
            var newKey = year * 1000 + day;

            if (tempKey < newKey)
            {
                PlayerPrefs.SetInt(key, newKey);
            }
        }
        else if (_tabIndex == 10) //成长基金记录 每天的红点
        {
            var key = RoleControl.SelfPlayerID + "_GrowthFundRedDot";
            int tempKey = PlayerPrefs.GetInt(key, 0);
            DateTime time = DateTime.UtcNow;
            var year = time.Year;
            var day = DateTime.UtcNow.DayOfYear;
            //存在新的一天，更新
            var newKey = year * 1000 + day;

            if (tempKey < newKey)
            {
                PlayerPrefs.SetInt(key, newKey);
            }
        }
        else if (_tabIndex == 9) // 月卡记录 每天的红点
        {
            var key = RoleControl.SelfPlayerID + "_MonthCard";
            int tempKey = PlayerPrefs.GetInt(key, 0);
            DateTime time = DateTime.UtcNow;
            var year = time.Year;
            var day = DateTime.UtcNow.DayOfYear;
            //存在新的一天，更新
            var newKey = year * 1000 + day;

            if (tempKey < newKey)
            {
                PlayerPrefs.SetInt(key, newKey);
            }
        }

        // Red points are refreshed last so they match the visibility and selection just set.
        OnRewardUpdate(null);//触发一下
        if (suppressDefault == 2)
        {
            suppressDefault = _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
        }
    }

    protected override void OnHide() {
        RemoveListener();
        // Resetting to -1 makes the next HandleTabChange pick the first visible button unless a
        // caller sets _tabIndex first.
        _tabIndex = -1;
        base.OnHide();

        var itor = _logicViewMap.GetEnumerator();
        while (itor.MoveNext()) {
            ToggleView view = itor.Current.Value;
            view.isActive = false;
        }
        
            
    }
    public override void Dispose() {
        _logicBtnMap.Clear();
        _logicBtnConnerMap.Clear();
        if (_logicViewMap.Count > 0) {
            var itor = _logicViewMap.GetEnumerator();
            while (itor.MoveNext()) {
                ToggleView view = itor.Current.Value;
                view.OnDispose();
            }
        }
        base.Dispose();
    }
    void OnRewardUpdate(object obj) {
        
        _redPointShowState.Clear();
        //update the tip
        var itor = _logicBtnMap.GetEnumerator();
        while (itor.MoveNext()) {
            int btnKey = itor.Current.Key;

            bool isShow = _rewardModel.GetTabRedDotState(btnKey);

            ShowTip(btnKey, isShow);
        }
    }

    public void ShowTip(int i, bool show) {
        // Hidden buttons are skipped, so they get no _redPointShowState entry after the clear in
        // OnRewardUpdate; each button prefab needs a tipIcon child.
        if (_logicBtnMap != null && _logicBtnMap[i].gameObject.activeSelf) {
            GameObject tip = UGUITools.Find(_logicBtnMap[i].gameObject, "tipIcon");


            tip.SetActive(show);


            if (!_redPointShowState.ContainsKey(i))
                _redPointShowState.Add(i, show);
            else
                _redPointShowState[i] = show;
        }
    }



    #region listener
    void OnClickBtn(GameObject go) {
        // The button name was set to the tab id in InitUI.
        int type = int.Parse(go.name);
        _tabIndex = type;
        HandleTabChange(type);
    }
    // 监听自己升级
    void OnLevelChange(object obj) {
        // Level stays 0 when no self scene player exists, which hides the sign-in button whenever
        // SignOpenLevel is above 0.
        int level = 0;
        var model = ModelManager.Get<RoleModel>();
        if (model.SelfScenePlayer != null && model.SelfScenePlayer.player != null) {
            level = model.SelfScenePlayer.player.level;
        }
        bool visibility = _rewardModel.IsOpen(0) && !(level < GlobalDefine.SignOpenLevel);
        _logicBtnMap[0].gameObject.SetActive(visibility);
    }



	public override void Update()
	{
        base.Update();
        // Runs the static hook on each Update call while one is assigned.
        if (onUpdate != null)
            onUpdate();
	}
    #endregion
}
