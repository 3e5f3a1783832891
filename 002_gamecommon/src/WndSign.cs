/*
 * Runs several game windows and models: a paged kill-record list with a filter panel, a debug
 * command window with its buttons, and the draw feature's red-point controller and data model.
 * WndKillRecord asks FriendModel for pages of kill records, caches them per page in the model's
 * dictionary, flattens them into one list for a recycling GridScroller, and fetches the next page
 * as the user scrolls near the end. WndGM sends typed or button-picked commands to the server
 * through ChatModel, and runs "!c" commands locally through a name-to-handler map. GambleControl
 * recomputes the draw red point from GambleModel whenever the bag, level or draw storage changes.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

/// <summary>
/// Window listing kill records from FriendModel.playerBeKillDataDic, filtered by a set of checked
/// ConfigEnemyfilter IDs.
/// </summary>
public class WndKillRecord : WndBase
{
    private UnityEngine.UI.Image _imgSortBg;

    private UnityEngine.UI.Image _imgSort;

    private UnityEngine.UI.Text _txtWarm;

    private CheckBoxItemView _curSelectCheckBoxItemView;

    private GameObject _sortGo;

    private GameObject _sortGridGo;

    private GameObject _sortItemGo;

    private GameObject _gridGo;

    private GameObject _scrowRectGo;

    private GameObject _templateGo;

    private GridScroller _gridScroller;

    private FriendModel _friendModel;

    /// <summary>
    /// One view per recycled scroller transform, created the first time that transform is shown and
    /// reused after that.
    /// </summary>
    private Dictionary<Transform, KillRcordItemView> _showItemDic = new Dictionary<Transform, KillRcordItemView>();

    /// <summary>
    /// All cached pages flattened in the dictionary's enumeration order; the scroller's item index
    /// indexes straight into this list.
    /// </summary>
    private List<PlayerBeKillData> _infoList = new List<PlayerBeKillData>();

    /// <summary>
    /// Last page requested. It starts at 1, goes back to 1 on a filter change, and is never raised
    /// above FriendModel.maxKillEnemiesPage.
    /// </summary>
    private int _pageIndex = 1;

    /// <summary>
    /// IDs of the checked filters, sent with every page request and with the clear request.
    /// InitSortPanel fills it with every config ID.
    /// </summary>
    private List<int> _sortOrderMapIdList = new List<int>();

    /// <summary>
    /// Config objects kept in step with _sortOrderMapIdList: added and removed together with their
    /// IDs.
    /// </summary>
    private List<ConfigEnemyfilter> _sortOrderEnemyFilterCfgs = new List<ConfigEnemyfilter>();

    public override void Init()
    {
        base.Init();
        _friendModel = ModelManager.Get<FriendModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        // The image on the "sort" panel itself serves as the hit area that MouseClickDownHandler
        // tests clicks against.
        _imgSortBg = this.GetComponent<UnityEngine.UI.Image>("sort");
        _imgSort = this.GetComponent<UnityEngine.UI.Image>("titles/imgSort");
        UIEventListener.Get(_imgSort.gameObject)._onClick = delegate
        {
            if (_sortGo != null)
            {
                _sortGo.SetActive(true);
            }
        };
        GameObject go = GetGameObject("clearRecordBtn");
        UIButton.Get(go)._onClick = delegate
        {
            // Passes the current checked filter ID list with the delete request.
            _friendModel.MsgDelEnemiesKillLogByMap(_sortOrderMapIdList);
        };
        _sortGo = GetGameObject("sort");
        _sortGridGo = GetGameObject("sort/grid");
        _sortItemGo = GetGameObject("sort/grid/item");
        // The filter panel starts closed. The item template is hidden, and copies of it are added
        // under the grid.
        _sortGo.SetActive(false);
        _sortItemGo.SetActive(false);
        GameObject closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(closeBtnGo)._onClick = delegate
        {
            base.IsVisible = false;
        };
        _txtWarm = this.GetComponent<UnityEngine.UI.Text>("txtWarm");
        _txtWarm.text = LanguageManager.GetWord(750005);
        _templateGo = GetGameObject("scrowView/grid/itemTemplate");
        _templateGo.SetActive(false);
        _gridGo = GetGameObject("scrowView/grid");
        _scrowRectGo = GetGameObject("scrowView");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        // Starts with zero items; OnResponseKillEnemies sets the real count once a page arrives.
        _gridScroller.Init(OnScrollChange, 0, default(Vector2));
        // Must run after _sortGridGo and _sortItemGo are looked up above, because it clones the
        // item into the grid.
        InitSortPanel();
    }

    private void InitSortPanel()
    {
        // One checked box is made per ConfigEnemyfilter, and each ID is added below, so at first
        // the filter covers every config.
        _sortOrderMapIdList.Clear();
        List<ConfigEnemyfilter> list = ConfigManager.GetConfigs<ConfigEnemyfilter>().Cast<ConfigEnemyfilter>().ToList();
        for (int i = 0; i < list.Count; i++)
        {
            ConfigEnemyfilter configEnemyfilter = list[i];
            CheckBoxInfo checkBoxInfo = new CheckBoxInfo();
            checkBoxInfo.index = configEnemyfilter.ID;
            checkBoxInfo.data = configEnemyfilter;
            checkBoxInfo.content = configEnemyfilter.name;
            CheckBoxInfo info = checkBoxInfo;
            GameObject go = UGUITools.AddChild(_sortGridGo, _sortItemGo);
            CheckBoxItemView checkBoxItemView = new CheckBoxItemView(go);
            checkBoxItemView.info = info;
            checkBoxItemView.SetSelect(true);
            checkBoxItemView.callback = ChekBoxClickHandler;
            _sortOrderMapIdList.Add(configEnemyfilter.ID);
            _sortOrderEnemyFilterCfgs.Add(configEnemyfilter);
        }
    }

    /// <summary>
    /// Keeps the filter lists in step with the checkbox, then drops every cached page and asks
    /// again for page 1. Cached pages belong to the old filter. Example: filters 1,2,3 are checked
    /// and 2 is unchecked; the list becomes [1,3], the dictionary is emptied, and page 1 is
    /// requested with [1,3].
    /// </summary>
    private void ChekBoxClickHandler(bool value, CheckBoxItemView itemView)
    {
        ConfigEnemyfilter configEnemyfilter = itemView.info.data as ConfigEnemyfilter;
        if (value)
        {
            // Guards against adding the same ID twice if a checked box reports checked again.
            if (!_sortOrderMapIdList.Contains(configEnemyfilter.ID))
            {
                _sortOrderMapIdList.Add(configEnemyfilter.ID);
                _sortOrderEnemyFilterCfgs.Add(configEnemyfilter);
            }
        }
        else
        {
            _sortOrderEnemyFilterCfgs.Remove(configEnemyfilter);
            _sortOrderMapIdList.Remove(configEnemyfilter.ID);
        }
        _friendModel.playerBeKillDataDic.Clear();
        _pageIndex = 1;
        _friendModel.MsgRequestKillEnemies(1, _sortOrderMapIdList);
    }

    /// <summary>
    /// GridScroller callback for each item that becomes visible: it binds the record at index to
    /// the view for that transform. When the fourth item from the end shows, it asks for the next
    /// page. Example: with 20 records, showing index 16 raises _pageIndex to 2 and requests page 2
    /// if that page is not cached and max is at least 2. With fewer than 4 records, Count-4 is
    /// negative, so no more pages are fetched.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        KillRcordItemView newView;
        if (!_showItemDic.ContainsKey(trans))
        {
            newView = new KillRcordItemView(trans.gameObject);
            _showItemDic.Add(trans, newView);
        }
        KillRcordItemView killRcordItemView = _showItemDic[trans];
        PlayerBeKillData info = _infoList[index];
        killRcordItemView.info = info;
        if (index == _infoList.Count - 4)
        {
            _pageIndex++;
            // At the last page the clamp keeps _pageIndex at max. That page is normally cached
            // already, so no request goes out.
            if (_pageIndex > _friendModel.maxKillEnemiesPage)
            {
                _pageIndex = _friendModel.maxKillEnemiesPage;
            }
            // Skips the request when this page is already in the model's cache, so one page is not
            // fetched twice while scrolling back and forth.
            if (!_friendModel.playerBeKillDataDic.ContainsKey(_pageIndex))
            {
                _friendModel.MsgRequestKillEnemies(_pageIndex, _sortOrderMapIdList);
            }
        }
    }

    /// <summary>
    /// Asks for the first page with the current filter each time the window opens.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        _friendModel.MsgRequestKillEnemies(1, _sortOrderMapIdList);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        // The response handler goes through the global EventManager, so UnRegistAllEvent removes
        // it by hand; the mouse handler uses the base class's RegistEvent.
        EventManager.Regist(EventEnum.OnResponseKillEnemies, OnResponseKillEnemies);
        RegistEvent(EventEnum.OnMouseClickDown, MouseClickDownHandler);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnResponseKillEnemies, OnResponseKillEnemies);
    }

    /// <summary>
    /// Closes the filter panel when a click lands outside the panel's rectangle, tested in screen
    /// space through the UI camera. It does nothing if the window object or the image is gone.
    /// </summary>
    private void MouseClickDownHandler(object obj)
    {
        if (!(CachedGo == null) && _imgSortBg != null && _imgSortBg.transform != null)
        {
            if (!RectTransformUtility.RectangleContainsScreenPoint(_imgSortBg.rectTransform, Input.mousePosition, Main.Instance.UICamera))
            {
                _sortGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the flat list from every cached page after any response. The scroller gets the new
    /// count and two flags taken from whether the filter panel is open: sortClosed and its inverse.
    /// </summary>
    private void OnResponseKillEnemies(object obj)
    {
        _infoList.Clear();
        foreach (KeyValuePair<int, List<PlayerBeKillData>> item in _friendModel.playerBeKillDataDic)
        {
            _infoList.AddRange(item.Value);
        }
        bool sortClosed = !_sortGo.activeSelf;
        _gridScroller.UpdateItemCount(_infoList.Count, sortClosed, !sortClosed);
    }

    /// <summary>
    /// On closing, stores the server time as the last view time, clears the new-kill flag, and
    /// broadcasts OnReciveNewKillEnemy so listeners can update their markers.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _friendModel.lastRequestKillEnemiesTime = Util.GetServerTime();
        _friendModel.hasNewKillEnemy = false;
        EventManager.Send(EventEnum.OnReciveNewKillEnemy, null);
    }
}

/// <summary>
/// Sends a complaint message to the server with its type, title and content.
/// </summary>
public class GMModel : ModelBase
{
    public override void Init()
    {
        base.Init();
    }

    public void SendComplant(int type, string title, string content)
    {
        NetManager.SendMsg(new MsgGmComplaints() { complaint_type = type, title = title, content = content });
    }
}

/// <summary>
/// Debug command window. Config-driven buttons fill in or send commands, the send button passes the
/// typed text to the server through ChatModel, and the client button runs local "!c" commands and
/// keyword toggles.
/// </summary>
public class WndGM : WndBase
{
    private UnityEngine.UI.Button _closeBtn;

    private UnityEngine.RectTransform _scrollRectRt;

    private UnityEngine.RectTransform _gridRt;

    private GridScroller _cmdScroller;

    private GameObject _itemPrefab;

    private List<ConfigBase> _configGMList;

    private Dictionary<Transform, GMBtn> _gmBtnShownDic;

    private UnityEngine.UI.InputField _inputField;

    private UnityEngine.UI.Button _sendBtn;

    private UnityEngine.UI.Button _storyBtn;

    private UnityEngine.UI.Text _sendText;

    /// <summary>
    /// Client command table. Each handler takes the single word that follows the command name in
    /// the input.
    /// </summary>
    private Dictionary<string, Action<string>> _clientGMCallMap;

    private ChatModel _chatModel;

    private List<GMBtn> _gmBtnList = new List<GMBtn>();

    /// <summary>
    /// Whether the main HUD windows are shown right now. It starts true, so the first "showMainUI"
    /// hides them.
    /// </summary>
    private bool _showMainUI = true;

    public override void Init()
    {
        base.Init();
        this.wndType = WndType.NeedBg;
        _clientGMCallMap = new Dictionary<string, Action<string>> {
            {"ChangeFrame", this.ChangeFrame},
            {"UpdateConfigs", this.UpdateConfigs},
            {"ChangeRole", this.ChangeRole},
            {"SetAutoFight", this.SetAutoFight},
            {"ShowAllTestServers", this.ShowAllTestServers},
            {"ShowMainRoleAttrib", this.ShowMainRoleAttrib},
        };
        _chatModel = ModelManager.Get<ChatModel>();
        // These two events are registered in Init, not on show, so both handlers check IsVisible
        // before touching the UI.
        EventManager.Regist(EventEnum.OnGMRecive, OnGmRecive);
        EventManager.Regist(EventEnum.OnStoryInputClick, OnStoryInputClickHandler);
    }

    /// <summary>
    /// The event data must be a string; the cast throws otherwise.
    /// </summary>
    private void OnStoryInputClickHandler(object data)
    {
        if (IsVisible && _inputField != null)
        {
            string text = (string)data;
            _inputField.text = text;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = this.GetComponent<UnityEngine.UI.Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
        _scrollRectRt = Util.GetComponent<RectTransform>(_go, "scrollRect");
        _gridRt = Util.GetComponent<RectTransform>(_scrollRectRt, "grid");
        _itemPrefab = UGUITools.Find(_scrollRectRt.gameObject, "grid/templateBtn");
        _itemPrefab.SetActive(false);
        _configGMList = ConfigManager.GetConfigs<ConfigGm>();
        _gmBtnShownDic = new Dictionary<Transform, GMBtn>();
        _cmdScroller = _scrollRectRt.gameObject.AddComponent<GridScroller>();
        _cmdScroller.MoveType = UIPageViewScrollType.Vertical;
        _cmdScroller._itemPrefab = _itemPrefab;
        _cmdScroller._grid = _gridRt;
        // The GM button list is fixed, so the full config count is given to the scroller up front.
        _cmdScroller.Init(OnShowNewItemCallback, _configGMList.Count, default(Vector2));
        _inputField = this.GetComponent<UnityEngine.UI.InputField>("InputField");
        _sendText = this.GetComponent<UnityEngine.UI.Text>("historyScroll/viewport/content");
        _sendText.text = "";
        _sendBtn = this.GetComponent<UnityEngine.UI.Button>("sendBtn");
        _sendBtn.onClick.AddListener(SendBtnClickHandler);
        _storyBtn = this.GetComponent<UnityEngine.UI.Button>("storyBtn");
        _storyBtn.onClick.AddListener(StoryBtnClickHandler);
        UIEventListener.Get(GetGameObject("btnClientGM"))._onClick = OnBtnClientGMClick;
    }

    /// <summary>
    /// Binds a recycled transform to the GM config at itemIdx. The GMBtn and its click callback are
    /// created once per transform and only get new Info afterwards.
    /// </summary>
    private void OnShowNewItemCallback(Transform _willVisibleItemRT, int itemIdx)
    {
        GMBtn gmBtn;
        if (!_gmBtnShownDic.ContainsKey(_willVisibleItemRT))
        {
            gmBtn = new GMBtn(_willVisibleItemRT.gameObject);
            gmBtn._btnClick = BtnClickHandler;
            _gmBtnShownDic.Add(_willVisibleItemRT, gmBtn);
        }
        else
        {
            gmBtn = _gmBtnShownDic[_willVisibleItemRT];
        }
        gmBtn.Info = _configGMList[itemIdx] as ConfigGm;
    }

    /// <summary>
    /// Stores the parameter as an int preference. Save writes it out at once.
    /// </summary>
    private void ShowAllTestServers(string strParam)
    {
        PlayerPrefs.SetInt("showAllTestServers", StringUtil.Str2Int(strParam));
        PlayerPrefs.Save();
    }

    private void ShowMainRoleAttrib(string param)
    {
        RoleSelf mainRole = RoleControl.MainRole;
        RoleSelfData roleBaseData = mainRole.RoleBaseData;
        QuickTips.ShowMsg($"isDead: {roleBaseData.IsDead}, isStun: {roleBaseData.IsStun}, isFixed: {roleBaseData.IsFixed}, isChuangong: {roleBaseData.IsChuangong}, isDoubleResting: {roleBaseData.IsDoubleResting}, isWaittingBattleStart: {roleBaseData.IsWaitingBatlleStart}, isHitedTrack: {roleBaseData.IsWaitingBatlleStart}");
        QuickTips.ShowMsg($"IsSkilling: {mainRole.IsSkilling()}, CurSkillCanMove: {mainRole.CurSkillCanMove()}");
    }

    /// <summary>
    /// Sets both the game's default frame setting and Unity's target frame rate to the same value,
    /// for example "!c ChangeFrame 30" gives 30.
    /// </summary>
    private void ChangeFrame(string strParam)
    {
        int frameRate = StringUtil.Str2Int(strParam);
        GlobalDefine.DEFAULT_TARGET_FRAME = frameRate;
        Application.targetFrameRate = frameRate;
    }

    /// <summary>
    /// Only the exact string "0" disables auto fight. Any other parameter, "false" included,
    /// enables it.
    /// </summary>
    private void SetAutoFight(string strParam)
    {
        if ("0" == strParam)
        {
            Define._canAutoFight = false;
        }
        else
        {
            Define._canAutoFight = true;
        }
    }

    /// <summary>
    /// The parameter needs at least five comma-separated parts, or the indexing throws. The first
    /// part is the model name handed to LoadMainModel, for example "name,1,2,3,4".
    /// </summary>
    private void ChangeRole(string str)
    {
        string[] modelParts = str.Split(',');
        string modelName = modelParts[0];
        StringUtil.Str2Int(modelParts[1]);
        StringUtil.Str2Int(modelParts[2]);
        StringUtil.Str2Int(modelParts[3]);
        StringUtil.Str2Int(modelParts[4]);
        RoleControl.MainRole.LoadMainModel(modelName);
    }

    /// <summary>
    /// Reloads each config named in a comma-separated list.
    /// </summary>
    private void UpdateConfigs(string strConfigNames)
    {
        foreach (string configName in strConfigNames.Split(','))
        {
            ConfigManager.UpdateConfig(configName);
        }
    }

    /// <summary>
    /// "!c" input is split on spaces, so "!c ChangeFrame 60" gives key "ChangeFrame" and parameter
    /// "60". Words after the third are ignored, and a parameter cannot contain spaces. The keyword
    /// checks below are separate substring tests, so one input can trigger several of them.
    /// </summary>
    private void OnBtnClientGMClick(GameObject go)
    {
        string inputStr = _inputField.text;
        if (inputStr.StartsWithSimple("!c "))
        {
            string[] cmdParts = inputStr.Split(' ');
            // Fewer than three parts returns from the whole method, so the keyword checks below
            // are skipped as well.
            if (cmdParts.Length < 3)
            {
                return;
            }
            string key = cmdParts[1];
            if (_clientGMCallMap.ContainsKey(key))
            {
                _clientGMCallMap[key](cmdParts[2]);
                _chatModel.SaveInput(inputStr);
                Log.LogNormal("客户端指令执行成功!");
            }
            else
            {
                Log.LogError($"不存在{key}指令!");
            }
        }
        // Any input containing "proto" flips network logging on or off.
        if (inputStr.Contains("proto"))
        {
            Log.IS_LOG_NET_INFO = !Log.IS_LOG_NET_INFO;
        }
        if (inputStr.Contains("gameserver"))
        {
            // Unlocks the achievement for task config 500001, then submits that task type's
            // finished count plus one to its rank.
            int configId = 500001;
            string gameServerId = ModelManager.Get<GameServerModel>().GetGameServerId(configId);
            SDK.HW_UnLockAchievement(gameServerId);
            ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(configId);
            string gameServerRankId = ModelManager.Get<GameServerModel>().GetGameServerRankId(configId);
            int finishNum = ModelManager.Get<GameServerModel>().HasFinishGameServerTaskNum(config.SubTaskType);
            finishNum++;
            SDK.HW_SubmitGameServerRank(gameServerRankId, finishNum.ToString());
            LogUtil.Log($"#### GM @@@@HW_UnLockAchievement, HW_SubmitGameServerRankserverId={gameServerId}gameServerRankId={gameServerRankId}finishNum{finishNum}");
        }
        // Hides or restores the main HUD windows and the FPS display as a group, and writes the
        // new state into the output text.
        if (inputStr.Contains("showMainUI"))
        {
            if (_showMainUI)
            {
                UIManager.Instance.HideWnd<WndFunctionIcon>();
                UIManager.Instance.HideWnd<WndSmallMapIcon>();
                UIManager.Instance.HideWnd<WndJoystick>();
                UIManager.Instance.HideWnd<WndRoleAndPetInfo>();
                UIManager.Instance.HideWnd<WndTaskTeam>();
                UIManager.Instance.HideWnd<WndSceneSkill>();
                UIManager.Instance.HideWnd<WndSmallChat>();
                UIManager.Instance.HideWnd<WndExpProgressBar>();
                UIManager.Instance.GetWndIntance<WndDebug>().SetFPSActive(false);
                _sendText.text = LanguageManager.GetWord(1000939) + "\n关闭主界面";
            }
            else
            {
                UIManager.Instance.ShowWnd<WndFunctionIcon>();
                UIManager.Instance.ShowWnd<WndSmallMapIcon>();
                UIManager.Instance.ShowWnd<WndJoystick>();
                UIManager.Instance.ShowWnd<WndRoleAndPetInfo>(true);
                UIManager.Instance.ShowWnd<WndTaskTeam>();
                UIManager.Instance.ShowWnd<WndSceneSkill>();
                UIManager.Instance.ShowWnd<WndSmallChat>();
                UIManager.Instance.ShowWnd<WndExpProgressBar>();
                UIManager.Instance.GetWndIntance<WndDebug>().SetFPSActive(true);
                _sendText.text = LanguageManager.GetWord(1000939) + "\n显示主界面";
            }
            _showMainUI = !_showMainUI;
        }
    }

    /// <summary>
    /// Button callback for configs whose flag is not 0: it only fills the input so the command can
    /// be edited before sending.
    /// </summary>
    private void BtnClickHandler(string command)
    {
        _inputField.text = command;
    }

    /// <summary>
    /// Clears the output first, so any server reply from OnGmRecive appears on its own. Empty input
    /// shows a tip instead of sending.
    /// </summary>
    private void SendBtnClickHandler()
    {
        _sendText.text = "";
        string text = _inputField.text;
        if (text == "")
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000938));
        }
        else
        {
            _chatModel.OnMsgGMOrderChatRequest(text);
            _chatModel.SaveInput(text);
        }
    }

    private void StoryBtnClickHandler()
    {
        UIManager.Instance.GetWndIntance<WndHistory>().Show(new Vector3(-353f, -35f, 0f));
    }

    private void CloseBtnClickHandler()
    {
        base.IsVisible = false;
    }

    /// <summary>
    /// Appends the server reply to the output with no separator. An empty reply is replaced with
    /// the default message text.
    /// </summary>
    private void OnGmRecive(object data)
    {
        if (IsVisible)
        {
            string text = (string)data;
            if (text == "")
            {
                text = LanguageManager.GetWord(1000939);
            }
            _sendText.text += text;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}

/// <summary>
/// View for one GM config button. A click sends the command straight away when flag is 0; otherwise
/// the command goes to _btnClick.
/// </summary>
public class GMBtn
{
    private GameObject _go;

    private UnityEngine.UI.Button _gmBtn;

    private UnityEngine.UI.Text _gmBtnText;

    private UnityEngine.UI.Image _btnImg;

    private ConfigGm _info;

    public Action<string> _btnClick;

    private ChatModel _chatModel;

    public ConfigGm Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    /// <summary>
    /// Falls back to 65 when the object has no Image.
    /// </summary>
    public float Height
    {
        get
        {
            return _btnImg == null ? 65f : _btnImg.rectTransform.rect.height;
        }
    }

    public GMBtn(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _chatModel = ModelManager.Get<ChatModel>();
        _gmBtn = _go.GetComponent<UnityEngine.UI.Button>();
        _gmBtn.onClick.AddListener(BtnClickHandler);
        _gmBtnText = UGUITools.GetComponent<Text>(_go, "Text");
        _btnImg = _go.GetComponent<Image>();
    }

    private void BtnClickHandler()
    {
        ChatLinkRequestInfo obj = new ChatLinkRequestInfo
        {
            channel = 2,
            content = _info.command,
            hasLinkItem = false
        };
        // Flag 0 sends the command to the server through ChatModel; the callback is optional and
        // null-checked.
        if (_info.flag == 0)
        {
            _chatModel.OnMsgGMOrderChatRequest(_info.command);
        }
        else
        {
            _btnClick?.Invoke(_info.command);
        }
    }

    private void UpdateView()
    {
        _gmBtnText.text = _info.btnName;
    }
}

/// <summary>
/// Keeps the main-UI red point for "WndGamble" in step with the draw state. It starts listening to
/// bag, level and storage changes only after the first scene has loaded.
/// </summary>
public class GambleControl : ControlBase
{
    private GambleModel _gamebleModel;

    public override void Init()
    {
        base.Init();
        InitEvent();
        _gamebleModel = ModelManager.Get<GambleModel>();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.firstLoadedScene, ListenSelfCreated);
    }

    private void UpdateGambleRedPoint()
    {
        // Shows the red point if any draw stage is affordable or storage holds items; otherwise
        // removes it.
        EventManager.Send(_gamebleModel.AnyGambleStageShoudRedPoint() || _gamebleModel.ShouldGambleStorageShowRedPoint() ? EventEnum.OnUpdateMainUIRedPoint : EventEnum.OnRemoveMainUIRedPoint, "WndGamble");
    }

    private void ListenSelfCreated(object obj)
    {
        EventManager.Regist(EventEnum.bagUpdate, ListenBagUpdate);
        EventManager.Regist(EventEnum.OnChangeMyLevel, ListenLevelChange);
        // Re-evaluates the red point whenever the player's draw storage items field changes.
        RoleControl.SelfPlayerData.draw_data.RegisterFieldUpdateCallBack("drawitems", ListenGambleStorageUpdate);
        UpdateGambleRedPoint();
    }

    private void ListenLevelChange(object obj)
    {
        UpdateGambleRedPoint();
    }

    private void ListenBagUpdate(object obj)
    {
        UpdateGambleRedPoint();
    }

    private void ListenGambleStorageUpdate()
    {
        UpdateGambleRedPoint();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }
}

/// <summary>
/// Draw feature data: menu entries, cached drop lists, draw counts per ID, the auto-draw
/// preference, and the red-point rules.
/// </summary>
public class GambleModel : ModelBase
{
    public int ItemSlotReadyTakeFromStorage;

    // 是否自动抽卡的黄钻不足提示的key
    public static string GambleAutoBuyNoticeKey = "GAMBLEAUTOBUYNOTICE";

    /// <summary>
    /// Combined with the player ID in IsAutoGambleKey and SetAutoGambleKey, so the preference is
    /// kept per character.
    /// </summary>
    private static string _autoGambleKey = "AUTOGMABLE";

    /// <summary>
    /// Drop ID lists parsed from ConfigDraw once per draw type and cached; normal and rare lists
    /// are kept in separate maps.
    /// </summary>
    private readonly Dictionary<int, List<int>> _gambleDropItemMap;
    private readonly Dictionary<int, List<int>> _gambleDropRareItemMap;
    private GambleServerRecordHelper _gambleServerRecordHelper;
    private GamblePersonRecordHelper _gamblePersonRecordHelper;

    /// <summary>
    /// Created on first access and kept afterwards.
    /// </summary>
    public GambleServerRecordHelper ServerRecordHelper
    {
        get { return _gambleServerRecordHelper = _gambleServerRecordHelper ?? new GambleServerRecordHelper(); }
    }

    public GamblePersonRecordHelper PersonRecordHelper
    {
        get { return _gamblePersonRecordHelper = _gamblePersonRecordHelper ?? new GamblePersonRecordHelper(); }
    }

    /// <summary>
    /// Built anew on each get: one entry per ConfigDraw whose Level is at most the player's level,
    /// each opening WndGamble on that config's ID.
    /// </summary>
    public List<MenuBtnInfo> GambleMenuBtnList
    {
        get
        {
            var gambleMenuThreeBtnList =
                ConfigManager.GetConfigs<ConfigDraw>()
                    .Cast<ConfigDraw>()
                    .Where(v => v.Level <= RoleControl.SelfData._level)
                    .Select(v =>
                    {
                        MenuBtnInfo temp = new MenuBtnInfo()
                        {
                            text = v.Name,
                            clickCallBack = (obj) =>
                            {
                                UIManager.Instance.GetWndIntance<WndGamble>().Show(v.ID);
                            }
                        };
                        return temp;
                    }
                    ).ToList();
            return gambleMenuThreeBtnList;
        }
    }

    public GambleModel()
    {
        _gambleDropItemMap = new Dictionary<int, List<int>>();
        _gambleDropRareItemMap = new Dictionary<int, List<int>>();
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    /// <summary>
    /// Adds or overwrites the count for id.
    /// </summary>
    public void SetGambleCnt(int id, int cnt)
    {
        if(_gamebleCntMap.ContainsKey(id))
        {
            _gamebleCntMap[id] = cnt;
            return;
        }
        _gamebleCntMap.Add(id, cnt);
    }

    /// <summary>
    /// Returns 0 for an ID that was never set.
    /// </summary>
    public int GetGambleCnt(int id)
    {
        if (!_gamebleCntMap.ContainsKey(id)) return 0;
        return _gamebleCntMap[id];
    }

    /// <summary>
    /// Parses the config's comma-separated list the first time a type is asked for, then returns
    /// the cached list itself. A caller that changes the list therefore changes the cache.
    /// </summary>
    public List<int> GetGambleDropItemList(int gambleType, bool isRare = false)
    {
        List<int> outt;
        if (isRare)
        {
            if (!_gambleDropRareItemMap.TryGetValue(gambleType, out outt))
            {
                outt = ConfigManager.GetConfig<ConfigDraw>(gambleType).RareItemList.FormatStr2IntList(',');
                _gambleDropRareItemMap.Add(gambleType, outt);
            }
        }
        else
        {
            if (!_gambleDropItemMap.TryGetValue(gambleType, out outt))
            {
                outt = ConfigManager.GetConfig<ConfigDraw>(gambleType).ItemList.FormatStr2IntList(',');
                _gambleDropItemMap.Add(gambleType, outt);
            }
        }
        return outt;
    }

    public bool ShouldShowGambleBuyTip()
    {
        return !IsAutoGambleKey();
    }

    /// <summary>
    /// Reads "&lt;playerId&gt;_AUTOGMABLE". Only a stored 1 counts as on, and a missing key reads
    /// as 0.
    /// </summary>
    public bool IsAutoGambleKey()
    {
        var isAutoGamble = UnityEngine.PlayerPrefs.GetInt(string.Format("{0}_{1}", RoleControl.SelfPlayerID, _autoGambleKey), 0);
        if (isAutoGamble == 1)
            return true;
        return false;
    }

    public void SetAutoGambleKey(bool isAutoGamble)
    {
        UnityEngine.PlayerPrefs.SetInt(string.Format("{0}_{1}", RoleControl.SelfPlayerID, _autoGambleKey), isAutoGamble ? 1 : 0);
    }

    /// <summary>
    /// Field initializers read these config constants when GambleModel is constructed, so configs
    /// must be loaded before then.
    /// </summary>
    readonly int _condition1 = (int)ConfigManager.GetConfig<ConfigConstconfig>(710001).ConstValue;
    readonly int _condition2 = (int)ConfigManager.GetConfig<ConfigConstconfig>(710002).ConstValue;

    /// <summary>
    /// Needs both the level threshold and an owned count of item 26 that reaches the second
    /// constant.
    /// </summary>
    public bool ShouldShowAutoGambleButton()
    {
        return RoleControl.SelfData._level >= _condition1 &&
               BagModel.NumOwn(26, true) >= _condition2;
    }

    /// <summary>
    /// Null-checks the player and draw data so it can run before the player exists.
    /// </summary>
    public bool ShouldGambleStorageShowRedPoint()
    {
        return RoleControl.SelfPlayerData != null && RoleControl.SelfPlayerData.draw_data != null && RoleControl.SelfPlayerData.draw_data.drawitems.count > 0;
    }

    /// <summary>
    /// True when any draw config's single-draw cost is currently affordable.
    /// </summary>
    public bool AnyGambleStageShoudRedPoint()
    {
        return ConfigManager.GetConfigs<ConfigDraw>()
                   .Cast<ConfigDraw>().Select(v => v.ID).Any(ShouldGambleStageShowRedPoint);
    }

    /// <summary>
    /// DrawCost1 holds "itemId,count". For example, "5,3" means owning at least 3 of item 5.
    /// Configs above the player's level never show.
    /// </summary>
    public bool ShouldGambleStageShowRedPoint(int gambleType)
    {
        ConfigDraw configDraw = ConfigManager.GetConfig<ConfigDraw>(gambleType);
        if (configDraw.Level > RoleControl.SelfData._level)
            return false;
        List<int> costInfo = configDraw.DrawCost1.FormatStr2ListInt(',');
        return BagModel.NumOwn(costInfo[0], true) >= costInfo[1];
    }

    /// <summary>
    /// Splits owned cost items into bands so that at most one draw-count button is marked. times 1
    /// needs the listed cost and fewer than 10 owned; times 10 needs 10 to 44 owned; times 50 needs
    /// at least 45. Example: owning 12 marks only the 10-draw button. Only the item ID is read from
    /// the 10 and 50 cost strings. Other times values return false.
    /// </summary>
    public bool ShouldGambleStageShowRedPoint(int gambleType, int times)
    {
        var configDraw = ConfigManager.GetConfig<ConfigDraw>(gambleType);
        if (configDraw.Level > RoleControl.SelfData._level)
            return false;
        if (times == 1)
        {
            var costInfo = configDraw.DrawCost1.FormatStr2ListInt(',');
            var ownedNum = BagModel.NumOwn(costInfo[0], true);
            return ownedNum >= costInfo[1] && ownedNum < 10;
        }
        if (times == 10)
        {
            var costInfo = configDraw.DrawCost10.FormatStr2ListInt(',');
            var ownedNum = BagModel.NumOwn(costInfo[0], true);
            return ownedNum >= 10 && ownedNum < 45;
        }
        if (times == 50)
        {
            var costInfo = configDraw.DrawCost50.FormatStr2ListInt(',');
            var ownedNum = BagModel.NumOwn(costInfo[0], true);
            return ownedNum >= 45;
        }
        return false;
    }

    /// <summary>
    /// Picks the ID of the draw config with the highest Level not above the player's level.
    /// Example: with levels 1, 20 and 40 and a player at 30, it picks the level-20 config. Ties
    /// keep the first config found, and it returns 1 when no level fits.
    /// </summary>
    public int GetReaonableGambleType()
    {
        var mylevel = RoleControl.SelfData._level;
        var lv = 0;
        var type = 1;
        ConfigManager.GetConfigs<ConfigDraw>().Cast<ConfigDraw>().Foreach(v =>
        {
            if (v.Level > lv && mylevel >= v.Level)
            {
                lv = v.Level;
                type = v.ID;
            }
        });
        return type;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
    }
    /// <summary>
    /// Draw counts per draw ID, filled by SetGambleCnt.
    /// </summary>
    readonly Dictionary<int, int> _gamebleCntMap = new Dictionary<int, int>();
}
