/*
 * Runs a social window that lists recent contacts, friends, enemies and a blacklist under a chat
 * tab, or mail under a mail tab, and shows a private chat, a mail reader or a placeholder
 * background on the right. Each list is a GridScroller that calls back to bind a pooled row
 * Transform to the model entry at an index, with one row view kept per Transform in a dictionary.
 * Clicking a contact makes it FriendModel.curPrivateChatFriendItemInfo, adds it to recent
 * contacts, marks it read and rebuilds the chat scroll from the model's stored record. Sent text
 * goes through ChatModel together with any pending item link. Model events paired in RegistEvents
 * and UnRegistAllEvent refresh lists and red-point badges, and InitUI must have built every
 * scroller before OnShow or any handler runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.Linq;
using game_common.net_msg;

/// <summary>
/// Overrides the window lifecycle: Init reads config, InitUI builds the view tree, RegistEvents and
/// UnRegistAllEvent pair model events, and OnShow and OnHide resync state each time the window
/// opens or closes.
/// </summary>
public class WndFriendNew : WndBase
{
    private FriendModel _friendModel;
    private MailModel _mailModel;
    private ChatModel _chatModel;
    /// <summary>
    /// Values of _curIndex and indexes into the tab lists; they follow the order of the two tab
    /// paths in InitTabView.
    /// </summary>
    private const int TAB_CHAT = 0;
    private const int TAB_MAIL = 1;

    /// <summary>
    /// Replaced by UpdateRecentList with the model's sorted recent list;
    /// OnRecentViewScrollChangeHandler indexes into it, so it must match the count last given to
    /// the recent scroller.
    /// </summary>
    private List<FriendItemInfo> _recentViewInfoList = new List<FriendItemInfo>();
    /// <summary>
    /// Messages for the current chat partner, rebuilt by UpdateChatScrollView; the chat scroll
    /// fills its rows by index into this list.
    /// </summary>
    private List<ChatResponseInfo> _chatResponseInfoList = new List<ChatResponseInfo>();

    /// <summary>
    /// Window position used when the input row pops up without its buttons;
    /// OnGotKeyboardHeightHandler overwrites it from the reported keyboard height.
    /// </summary>
    private Vector2 _inputActivePos = ChatUtil.wndChatActivePos;
    private Vector2 _inputInactivePos = ChatUtil.wndChatInActivePos;
    /// <summary>
    /// InitUI looks up Toggle0 to Toggle3, and the TOGGLE_* constants below index the resulting
    /// lists, so the count and the constants must stay in step.
    /// </summary>
    private const int TOP_TOGGLE_LENGTH = 4;
    private const int TOGGLE_RECENT = 0;
    private const int TOGGLE_FRIEND = 1;
    private const int TOGGLE_ENEMY = 2;
    private const int TOGGLE_BLACK_LIST = 3;
    private List<NormalToggleView> _topToggleList;
    private NormalToggleView _currentToggle;
    /// <summary>
    /// Parallel to _topToggleList: the same index gives that toggle's red point and the count text
    /// inside it.
    /// </summary>
    private List<Image> _topToggleRedPointList; 
    private List<Text> _topToggleNoticeTextList;
    /// <summary>
    /// Selected top toggle, read with _curIndex to decide whether the enemy follow row replaces the
    /// normal chat input.
    /// </summary>
    private int _currentToggleIndex; 

    //左导航部分
    private GameObject _leftPanel;
    //右视图部分
    private GameObject _rightPanel;

    //好友
    private GameObject _friendView;

    //近期
    private GameObject _recentView;

    //邮件
    private GameObject _mailView;

    //仇人
    private GameObject _enemyView;
    //黑名单
    private GameObject _blackView;

    //聊天部分 
    private GameObject _chatView;

    //邮件阅读部分
    private GameObject _mailReadView;
    
    //没打开界面的时候的背景图片
    private GameObject _noneSelectionBg;
 

    //添加好友按钮
    private GameObject _goAddFriend;
    //送礼按钮
    private GameObject _goPresent;
    //黑名单按钮
    private GameObject _goBlackList;
    //点击击杀记录按钮时 下红点
    private GameObject _goKillEnemyRedPoint;
    //仇人输入框
    private GameObject _enemyInputGo;
    //复选框
    private CheckBox _checkBox;



    //聊天视图界面

    //输入按钮
    private GameObject _inputGo;
    //语音按钮
    private Button _voiceBtn;
    //手输按钮
    private Button _shuruBtn;
    //聊天记录按钮
    private Button _historyBtn;
    //表情按钮
    private Button _emotionBtn;
    //大喇叭按钮
    private Image _bigLoudSpeakBtn;
    //发送按钮
    private Button _sendBtn;
    //录音按钮
    private Button _recordBtn;
    //聊天输入框
    private InputFieldII _chatInputText;
    /// <summary>
    /// Click listener on the chat input; speak mode switches it off so taps on the hidden field do
    /// nothing.
    /// </summary>
    private UIEventListener _inputTextListener;
    private RectTransform _inputBg;

    /// <summary>
    /// Selects which input row is visible; SwitchInputState handles Keyboard and Speak and does
    /// nothing for None.
    /// </summary>
    private enum InputType
    {
        None = 0,
        Keyboard = 1,
        Speak = 2,
    }

    //聊天 邮件 视图
    private Toggle _curToggle;
    /// <summary>
    /// Parallel lists for the chat and mail tabs, indexed by TAB_CHAT and TAB_MAIL.
    /// </summary>
    private List<Toggle> _tabBtnList;
    private List<GameObject> _tabBtnGoList;
    private List<GameObject> _tabBtnRedPointGoList;

    //好友界面
    private GameObject _friendViewScrollRect;
    private GridScroller _friendViewGridScroller;
    /// <summary>
    /// Maps each pooled row Transform to the view wrapping it, so a recycled row is rebound instead
    /// of wrapped again.
    /// </summary>
    private Dictionary<Transform, FriendItemView> _friendViewShownItemDic;
    /// <summary>
    /// Selected friend row and its data; the data outlives row recycling so the bind callback can
    /// reapply the highlight to whichever row shows it.
    /// </summary>
    private FriendItemView _currentFriendItem;
    private FriendItemInfo _currentFriendInfo;
    //仇人击杀记录界面
    private Text _txtNewKillCount;

    //仇人界面
    private GameObject _enemyViewScrollRect;
    private GridScroller _enemyViewGridScroller;
    /// <summary>
    /// Dispose calls Dispose on every view in this dictionary.
    /// </summary>
    private Dictionary<Transform, EnemyItemView> _enemyViewShowItemDic;

    //黑名单界面
    private GameObject _blackViewScrollRect;
    private GridScroller _blackViewGridScroller;
    private Dictionary<Transform, FriendItemView> _blackViewShownItemDic;

    //近期界面
    private GameObject _recentViewScrollRect;
    private GridScroller _recentViewGridScroller;
    private Dictionary<Transform, RecentlyConnectMsgItemView> _rencentViewShownItemDic;
    private RecentlyConnectMsgItemView _currentRecentItem;
    private FriendItemInfo _currentRecentInfo;

    //邮件界面
    private GameObject _mailViewScrollRect;
    private GridScroller _mailViewGridScroller;
    private Dictionary<Transform, MailItemView> _mailViewShownItemDic;
    private MailItemView _currentMailItem;
    private MailItemInfo _currentMailInfo;

    //聊天记录界面部分

    //对话区域,都在聊天界面
    private GameObject _nameContainerGo;
    private Text _nameStateText;
    private Text _vipLvText;
    private Text _onlineStateText;

    /// <summary>
    /// Written by LockOrUnLockScreen.
    /// </summary>
    private LockScreenState _lockState;
    private GameObject _notReadGo;
    private GameObject _reportGo;

    /// <summary>
    /// Chat bubble list; RefreshScroll gives it a count and it asks OnChatViewValueChanged to fill
    /// each row.
    /// </summary>
    private MonmentScrollView<ChatItemView> _chatViewScroll;

    /// <summary>
    /// Right-side mail reader; assigning its Info displays that mail.
    /// </summary>
    private RightMailPanel _mailReadPanel;
    private GameObject _topToggleListGo;
    private Text _textNoneSelection;

    /// <summary>
    /// Mirrors the selected top toggle as a FriendSelectType, set in UpdateViewByToggleIndex.
    /// </summary>
    private FriendSelectType _friendSelectType;
    public FriendSelectType friendSelectType
    {
        get { return _friendSelectType; }
    }

    /// <summary>
    /// Selected bottom tab: 0 for the contact lists, 1 for mail. OnShow, the enemy handlers and
    /// UpdateChatScrollView branch on it.
    /// </summary>
    private int _curIndex;
    /// <summary>
    /// Resets for a role change: hides the window, drops the chat scroll, empties every cached
    /// list, forgets the pending talk target and then runs Dispose for the enemy row views.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        IsVisible = false;

        // UpdateChatScrollView skips RefreshScroll while this is null.
        if (_chatViewScroll != null)
        {
            _chatViewScroll.Clear();
            _chatViewScroll = null;
        }
        _recentViewInfoList.Clear();
        _chatResponseInfoList.Clear();
        if (null != _topToggleNoticeTextList)
        {
            _topToggleNoticeTextList.Clear();
        }
        if (null != _topToggleRedPointList)
        {
            _topToggleRedPointList.Clear();
        }
        if (null != _topToggleList)
        {
            _topToggleList.Clear();
        }
        if (null != _tabBtnList)
        {
            _tabBtnList.Clear();
        }
        if (null != _tabBtnGoList)
        {
            _tabBtnGoList.Clear();
        }
        if (null != _tabBtnRedPointGoList)
        {
            _tabBtnRedPointGoList.Clear();
        }
        _currentTalkingTargetInfo = null;
        Dispose();
    }

    /// <summary>
    /// Besides the base disposal, only the enemy row views get a Dispose call; the other row
    /// dictionaries are not touched here.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (null != _enemyViewShowItemDic)
        {
            var itr = _enemyViewShowItemDic.GetEnumerator();
            while (itr.MoveNext())
            {
                EnemyItemView view = itr.Current.Value;
                view.Dispose();
            }
        }        
    }

    /// <summary>
    /// Seconds the report warning stays up before fading, read in Init with a default of 5.
    /// </summary>
    public float _reportDisplayTime;

    /// <summary>
    /// Level value read from config in Init, defaulting to 400.
    /// </summary>
    public int _selfCanReportLv;

    /// <summary>
    /// Flags the window as needing a background and as disposed with its scene, loads the report
    /// timing, and subscribes to the server-wide gift effect. That subscription is separate from
    /// RegistEvents and UnRegistAllEvent does not remove it.
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        this._disposeOnSceneDispose = true;
        _reportDisplayTime = ConstManager.GetConstCfgFloatValue(740001, 5f);
        _selfCanReportLv = ConstManager.GetConstCfgIntValue(740001, 400);
        EventManager.Regist(EventEnum.OnAllServerPlayGiftEffect, PlayFollowerEffect);
    }

    /// <summary>
    /// Radio behaviour for the top toggles: turns the previous toggle off, turns the clicked one
    /// on, stores its list index and swaps the left list. InitUI, OnShow and OpenRencentViewAndChat
    /// call it with _topToggleList[0] to force the recent list.
    /// </summary>
    private void ToggleChangedHandler(NormalToggleView obj)
    {
        if (this._currentToggle != null)
        {
            this._currentToggle.IsOn = false;
        }
        this._currentToggle = obj;
        this._currentToggle.IsOn = true;

        // IndexOf gives -1 for a toggle not in the list; UpdateViewByToggleIndex then switches no
        // view but still clears the selection.
        int index = this._topToggleList.IndexOf(obj);
        this._currentToggleIndex = index;

        this.UpdateViewByToggleIndex(this._currentToggleIndex);

    }

    /// <summary>
    /// Maps a toggle index to a FriendSelectType and its list view, then clears the model's
    /// selected contact and this window's friend and recent highlights so no selection carries into
    /// the new list.
    /// </summary>
    private void UpdateViewByToggleIndex(int index)
    {
        switch (index)
        {
            case TOGGLE_RECENT:
                this._friendSelectType = FriendSelectType.Recently;
                SwitchToRecentView();
                break;
            case TOGGLE_FRIEND:
                this._friendSelectType = FriendSelectType.Friend;
                SwitchToFriendView();
                break;
            case TOGGLE_ENEMY:
                this._friendSelectType = FriendSelectType.Enemy;
                SwitchToEnemyView();
                break;
            case TOGGLE_BLACK_LIST:
                this._friendSelectType = FriendSelectType.BlackList;
                SwitchToBlackListView();
                break;
            default:
                break;
        }
        _friendModel.friendItemInfoList.curSelectedFriendItemInfo = null;

        ResetSelectState();
    }

    FriendItemInfo _currentTalkingTargetInfo;
    /// <summary>
    /// Opens a chat with the given contact. When visible the chat opens at once; otherwise the
    /// target is parked in _currentTalkingTargetInfo for OnShow, which opens it through
    /// OpenRencentViewAndChat.
    /// </summary>
    public void TalkWithOther(FriendItemInfo info)
    {
        _currentTalkingTargetInfo = info;
        if (IsVisible)
        {
            OpenRencentViewAndChat();
        }
        else
        {
            IsVisible = true;
        }
    }

    //邮件界面
    private void SwitchToMailView()
    {
        // Mail tab: shows the mail list and reader, hides the chat, refreshes the list (which
        // re-shows the placeholder when nothing is unread or unclaimed), then opens the first mail
        // that needs attention.
        _recentView.SetActive(false);
        _friendView.SetActive(false);
        _mailView.SetActive(true);
        _enemyView.SetActive(false);
        _blackView.SetActive(false);
        _textNoneSelection.text = LanguageManager.GetWord(8111 + 3);
        _chatView.SetActive(false);
        _noneSelectionBg.SetActive(false);
        _mailReadView.SetActive(true);
        UpdateMailList();

        JumpToFirstNotReadMail();
    }

    //仇人列表
    private void SwitchToEnemyView()
    {
        // Enemy list: resizes the enemy scroller straight from the model and refreshes the
        // kill-record badge; no online-state request is made here.
        _enemyView.SetActive(true);
        _recentView.SetActive(false);
        _friendView.SetActive(false);
        _mailView.SetActive(false);
        _blackView.SetActive(false);
        _textNoneSelection.text = LanguageManager.GetWord(750003);
        _noneSelectionBg.SetActive(true);
        _chatView.SetActive(false);
        _mailReadView.SetActive(false);

        int count = _friendModel.friendItemInfoList.EnemyItemInfoList().Count;
        _enemyViewGridScroller.UpdateItemCount(count, false, false);
        UpdateGoEnemyRecordBtnRedpoint();
    }

    //switch to friend view
    private void SwitchToFriendView()
    {
        // Friend list: the row count is not set here; the online-state request leads to
        // OnRecentlyConnectFriendOnlineState, which calls UpdateFriendList while this view is
        // active.
        _recentView.SetActive(false);
        _friendView.SetActive(true);
        _mailView.SetActive(false);
        _blackView.SetActive(false);
        _enemyView.SetActive(false);
        _textNoneSelection.text = LanguageManager.GetWord(8112);
        _noneSelectionBg.SetActive(true);
        _chatView.SetActive(false);
        _mailReadView.SetActive(false);

        RequestFriendOnlineState();
    }

    /// <summary>
    /// Drops the friend and recent highlights. The friend branch needs _currentFriendItem to be set
    /// whenever _currentFriendInfo is; the recent branch checks both. The enemy selection is kept.
    /// </summary>
    private void ResetSelectState()
    {
        if (_currentFriendInfo != null)
        {
            _currentFriendItem.Selected(false);
            _currentFriendInfo = null;
            _currentFriendItem = null;
        }

        if (_currentRecentInfo != null && _currentRecentItem != null)
        {
            _currentRecentItem.Selected(false);
            _currentRecentItem = null;
            _currentRecentInfo = null;
        }
    }


    //switch to recent view 
    private void SwitchToRecentView()
    {
        // Recent list: like the friend list, rows are resized when
        // OnRecentlyConnectFriendOnlineState fires while this view is active.
        _recentView.SetActive(true);
        _friendView.SetActive(false);
        _mailView.SetActive(false);
        _blackView.SetActive(false);
        _enemyView.SetActive(false);
        _textNoneSelection.text = LanguageManager.GetWord(8112);
        _noneSelectionBg.SetActive(true);
        _chatView.SetActive(false);
        _mailReadView.SetActive(false);

        RequestFriendOnlineState();
    }
    //黑名单列表
    private void SwitchToBlackListView()
    {
        // Blacklist: resized directly, since it makes no online-state request.
        _blackView.SetActive(true);
        _friendView.SetActive(false);
        _recentView.SetActive(false);
        _mailView.SetActive(false);
        _enemyView.SetActive(false);
        _textNoneSelection.text = LanguageManager.GetWord(8113);
        _noneSelectionBg.SetActive(true);
        _chatView.SetActive(false);
        _mailReadView.SetActive(false);

        UpdateBlackList();
    }

    /// <summary>
    /// Builds the whole window: fetches the three models, creates the row dictionaries, finds the
    /// panels, runs the Init helpers, wraps the four top toggles and selects the recent one. The
    /// Init helpers read the models, panels and dictionaries set above, so those lines must stay
    /// first.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        _friendModel = ModelManager.Get<FriendModel>();
        _mailModel = ModelManager.Get<MailModel>();
        _chatModel = ModelManager.Get<ChatModel>();
        // Created before the Init helpers run, because those helpers give the scrollers callbacks
        // that look rows up in these dictionaries.
        _friendViewShownItemDic = new Dictionary<Transform, FriendItemView>();
        _rencentViewShownItemDic = new Dictionary<Transform, RecentlyConnectMsgItemView>();
        _mailViewShownItemDic = new Dictionary<Transform, MailItemView>();
        _blackViewShownItemDic = new Dictionary<Transform, FriendItemView>();
        _enemyViewShowItemDic = new Dictionary<Transform, EnemyItemView>();

        var boxClose = UIButton.Get(this.GetGameObject("CommonWnd/CommonCloseBtn"));
        boxClose._onClick = WndCloseHandler;

        _leftPanel = GetGameObject("LeftPanel");
        _rightPanel = GetGameObject("RightPanel");

        _chatView = UGUITools.Find(_rightPanel, "ChatView");

        _mailReadView = UGUITools.Find(_rightPanel, "MailReadView");

        _mailReadPanel = new RightMailPanel(_mailReadView);

        _noneSelectionBg = UGUITools.Find(_rightPanel, "NoneSelectionBg");

        _textNoneSelection = Util.GetComponent<Text>(_noneSelectionBg, "Text");

        // Order matters: InitFriendFunctionView looks under _friendView from InitFriendView, and
        // the input helpers look under _chatView found above.
        InitTabView();
        InitRecentView();
        InitFriendView();
        InitMailView();
        InitEnemyView();
        InitBlackView();
        InitChatView();
        InitInputView();
        InitEnemyInputView();
        InitFriendFunctionView();


        _topToggleListGo = GetGameObject("LeftPanel/TopToggleList");
        _topToggleList = new List<NormalToggleView>();
        this._topToggleRedPointList = new List<Image>();
        this._topToggleNoticeTextList = new List<Text>();
        // Hierarchy Toggle i becomes index i in all three lists, which the TOGGLE_* constants rely
        // on; each red point starts hidden.
        for (int i = 0; i != TOP_TOGGLE_LENGTH; ++i)
        {
            string path = "TopToggleList/Toggle" + i;
            GameObject go = UGUITools.Find(_leftPanel, path);
            var toggle = new NormalToggleView(ToggleChangedHandler, go);
            toggle.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
            _topToggleList.Add(toggle);

            var redPoint = Util.GetComponent<Image>(_leftPanel, path +"/tipIcon");
            redPoint.gameObject.SetActive(false);
            _topToggleRedPointList.Add(redPoint);

            var text = Util.GetComponent<Text>(_leftPanel, path + "/tipIcon/Text");
            this._topToggleNoticeTextList.Add(text);
        }

        // Selecting the recent toggle also hides the other lists and the chat view and requests
        // online states.
        ToggleChangedHandler(this._topToggleList[TOGGLE_RECENT]);
    }

    /// <summary>
    /// Sets up the blacklist scroller: vertical, rows cloned from the hidden ItemTemplate under
    /// Grid, bound by OnBlackViewScrollChangeHandler. The recent, friend, mail and enemy lists
    /// repeat this pattern.
    /// </summary>
    private void InitBlackView()
    {
        _blackView = UGUITools.Find(_leftPanel, "OptionList/BlackView");
        _blackViewScrollRect = UGUITools.Find(_blackView, "ScrollRect");
        _blackViewGridScroller = _blackViewScrollRect.AddComponent<GridScroller>();
        _blackViewGridScroller.MoveType = UIPageViewScrollType.Vertical;
        var grid = UGUITools.Find(_blackViewScrollRect, "Grid");
        _blackViewGridScroller._grid = grid.GetComponent<RectTransform>();
        var itemTemplate = UGUITools.Find(grid, "ItemTemplate");
        // The template stays hidden so only its clones show as rows.
        itemTemplate.SetActive(false);
        _blackViewGridScroller._itemPrefab = itemTemplate;
        _blackViewGridScroller.Init(OnBlackViewScrollChangeHandler);
        UpdateBlackList();
    }

    /// <summary>
    /// Reuses or creates the view for this Transform, then binds it to entry index of
    /// SortBlackList(). The row count comes from BlackItemInfoList, so both must hold the same
    /// entries for index to stay in range.
    /// </summary>
    private void OnBlackViewScrollChangeHandler(Transform trans, int index)
    {
        if (!_blackViewShownItemDic.ContainsKey(trans))
        {
            var view = new FriendItemView(trans.gameObject);
            _blackViewShownItemDic.Add(trans, view);
        }

        var info = _friendModel.friendItemInfoList.SortBlackList()[index];
        var itemView = _blackViewShownItemDic[trans];
        itemView.Info = info;
    }

    private void UpdateBlackList()
    {
        // The dictionary is turned into a list only to get its count for the scroller.
        List<FriendItemInfo> list = Util.DicToList(_friendModel.friendItemInfoList.BlackItemInfoList);
        _blackViewGridScroller.UpdateItemCount(list.Count);
    }

    /// <summary>
    /// Hooks the add-friend, gift and blacklist buttons under the friend list, plus the kill-record
    /// button under the enemy list.
    /// </summary>
    private void InitFriendFunctionView()
    {
        var functionGo = UGUITools.Find(_friendView, "FunctionList");

        _goAddFriend = UGUITools.Find(functionGo, "BtnAddFriend");
        UIButton.Get(_goAddFriend)._onClick = BtnAddFriendClickHandler;

        _goPresent = UGUITools.Find(functionGo, "BtnPresent");
        UIButton.Get(_goPresent)._onClick = BtnPresentClickHandler;

        _goBlackList = UGUITools.Find(functionGo, "BtnBlackList");
        UIButton.Get(_goBlackList)._onClick = AddBlackListClickHandler;

        //仇人界面击杀记录按钮
        var goKillRecord = GetGameObject("LeftPanel/OptionList/EnemyView/FunctionList/BtnKillRecord");
        UIButton.Get(goKillRecord)._onClick = KillRecordBtnClickHandler;

    }

    private void BtnPresentClickHandler(GameObject obj)
    {
        UIManager.Instance.ShowWnd<WndSendGift>();
    }

    /// <summary>
    /// Blocked while the player is on a cross server; OnShow also greys the button in that state.
    /// </summary>
    private void BtnAddFriendClickHandler(GameObject obj)
    {
        if (RoleControl.SelfData.isInCrossServer)
        {
            QuickTips.ShowErrorMsg(GlobalDefine.Add_FRIEND_IN_CROSS_SERVER_ERROR_CODE);
            return;
        }
        UIManager.Instance.ShowWnd<WndAddFriend>();
    }

    /// <summary>
    /// Creates the chat and mail tabs. Each click handler looks the clicked object up in
    /// _tabBtnGoList, so the handler gets the tab's position, 0 for chat and 1 for mail, rather
    /// than the loop variable. Each tab is also registered with _uiTab, whose script hook
    /// TabBtnClickHandler consults.
    /// </summary>
    private void InitTabView()
    {
        _tabBtnList = new List<Toggle>();
        _tabBtnGoList = new List<GameObject>();
        _tabBtnRedPointGoList = new List<GameObject>();
        string[] _tabBtnPath = new[] {"tabBtns/tab1","tabBtns/tab2"};
        for (int i = 0; i < _tabBtnPath.Length; ++i)
        {
            var toggle = this.GetComponent<Toggle>(_tabBtnPath[i]);
            var goTabBtn = toggle.gameObject;
            UIUtil.SetClickFunc(goTabBtn, go => {
                int index = this._tabBtnGoList.IndexOf(go);
                this.TabBtnClickHandler(index);
            });
            _uiTab.AddTab(goTabBtn);
            _tabBtnGoList.Add(goTabBtn);
            _tabBtnList.Add(toggle);

            var tipGo = GetGameObject(_tabBtnPath[i] + "/imgRedPoint");
            tipGo.SetActive(false);
            _tabBtnRedPointGoList.Add(tipGo);
        }
        // Starts on the chat tab; no tab toggle is marked on until TabBtnClickHandler first runs.
        _curIndex = 0;
    }

    /// <summary>
    /// Same scroller setup as the blacklist; UpdateRecentList copies in the model's sorted recent
    /// list before rows are bound.
    /// </summary>
    private void InitRecentView()
    {
        _recentView = UGUITools.Find(_leftPanel, "OptionList/RecentView");
        _recentViewScrollRect = UGUITools.Find(_recentView, "ScrollRect");
        _recentViewGridScroller = _recentViewScrollRect.AddComponent<GridScroller>();
        _recentViewGridScroller.MoveType = UIPageViewScrollType.Vertical;
        var grid = UGUITools.Find(_recentViewScrollRect, "Grid");
        _recentViewGridScroller._grid = grid.GetComponent<RectTransform>();
        var itemTemplate = UGUITools.Find(grid, "ItemTemplate");
        itemTemplate.SetActive(false);
        _recentViewGridScroller._itemPrefab = itemTemplate;
        _recentViewGridScroller.Init(OnRecentViewScrollChangeHandler);
        UpdateRecentList();
    }

    /// <summary>
    /// Finds the chat area: the unread banner, the report warning with clickable text, the name,
    /// VIP and online header, and the message scroll. The scroll only gets its objects and callback
    /// here; RefreshScroll supplies data later.
    /// </summary>
    private void InitChatView()
    {
        _notReadGo = UGUITools.Find(_chatView, "chatSrcollView/notRead");
        UIEventListener.Get(_notReadGo)._onClick = NotReadClickHandler;
        _notReadGo.SetActive(false);
        _reportGo = GetGameObject("RightPanel/ChatView/chatSrcollView/reportWarm");
        _reportGo.SetActive(false);

        var txtReport = GetGameObject("RightPanel/ChatView/chatSrcollView/reportWarm/txtReport");
        // Opens the report window for the current chat partner; nothing happens when no chat is
        // open.
        UIEventListener.Get(txtReport)._onClick = (go) => {
            if (_friendModel.curPrivateChatFriendItemInfo != null)
            {
                uint friendId = _friendModel.curPrivateChatFriendItemInfo.friendStruct.playerid;
                string friendName = _friendModel.curPrivateChatFriendItemInfo.friendStruct.name;
                UIManager.Instance.GetWndIntance<WndReportII>().Show(friendId, friendName);
            }
        };
      
        //初始化聊天框对话界面
        var chatSrcollView = UGUITools.Find(_chatView, "chatSrcollView/scrollView");
        var itemTemplate = UGUITools.Find(chatSrcollView, "grid/itemTemplate");
        _nameContainerGo = UGUITools.Find(_chatView, "chatSrcollView/nameStateContainer");
        _nameStateText = Util.GetComponent<Text>(_chatView, "chatSrcollView/nameStateContainer/nameStateText");
        _vipLvText = Util.GetComponent<Text>(_chatView, "chatSrcollView/nameStateContainer/txtVipLv");
        _onlineStateText = Util.GetComponent<Text>(_chatView, "chatSrcollView/nameStateContainer/onlineStateText");

        _chatViewScroll = new MonmentScrollView<ChatItemView>();
        _chatViewScroll.gameObject = chatSrcollView;
        _chatViewScroll.itemGo = itemTemplate;
        _chatViewScroll.callBack = OnChatViewValueChanged;
    }

    /// <summary>
    /// Builds the row shown instead of the text input for enemies: a checkbox that follows or
    /// unfollows the chat partner after a confirm dialog.
    /// </summary>
    private void InitEnemyInputView()
    {
        _enemyInputGo = GetGameObject("RightPanel/ChatView/enemyGo");
        _enemyInputGo.SetActive(false);

        GameObject checkBoxGo = GetGameObject("RightPanel/ChatView/enemyGo/checkBox");
        _checkBox = new CheckBox(checkBoxGo, false, true);
        _checkBox.SetDes(LanguageManager.GetWord(750009));
        // Reads the current chat partner, so a chat must be open. Ticking asks to confirm a
        // follow, then checks the player holds follwEnemyCost of money type 2 before requesting
        // it; unticking shows the remaining follow time and asks to confirm cancelling.
        _checkBox.onValueChangeCallback = (bool value, CheckBox cb) => 
        {
            var info = _friendModel.curPrivateChatFriendItemInfo;
            uint id = info.friendStruct.playerid;
            string name = info.friendStruct.name;
            if (value)
            {
                
                UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo("", LanguageManager.GetWord(750007, name) , () => 
                {
                    if (!MoneyUtil.CheckIsEnough(2, _friendModel.follwEnemyCost))
                    {
                        QuickTips.ShowMsg(LanguageManager.GetError(1100008));
                       
                    }
                    else
                    {
                        _friendModel.MsgRequestFollowEnemies(id);
                    }
                }
                , null);
            }
            else
            {
                // Remaining follow time is follow_end_time minus server time, formatted as hours
                // and minutes for the dialog.
                long remainTime = info.friendStruct.follow_end_time - Util.GetServerTime();
                string timeStr = Util.FormatTime(remainTime, TimeFormatType.Hour_Min, "{0}时{1}分");
                UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo("", LanguageManager.GetWord(750008, name, timeStr), () => 
                {
                    _friendModel.MsgRequestCancelFollowEnemies(id);
                    
                }
                , null);
            }
        };
    }

    /// <summary>
    /// Wires the input row: voice and keyboard switchers, history, emotions, the big loudspeaker,
    /// send, and a record button reacting to down, up, enter, exit and click. Ends in keyboard
    /// mode.
    /// </summary>
    private void InitInputView()
    {
        _inputGo = UGUITools.Find(_chatView, "inputGo");
        _inputBg = Util.GetComponent<RectTransform>(_chatView, "Background");

        _voiceBtn = Util.GetComponent<Button>(_inputGo, "voiceBtn");
        UIButton.Get(_voiceBtn.gameObject)._onClick = VoiceBtnClickedHandler;
        _shuruBtn = Util.GetComponent<Button>(_inputGo, "shuruBtn");
        UIButton.Get(_shuruBtn.gameObject)._onClick = ShuruBtnClickedHandler;


        _historyBtn = Util.GetComponent<Button>(_inputGo, "historyBtn");
        _historyBtn.onClick.AddListener(OnHistoryBtnClickHandler);
        _emotionBtn = Util.GetComponent<Button>(_inputGo, "emotionBtn");
        _emotionBtn.onClick.AddListener(OnEmotionBtnClickHandler);
        _bigLoudSpeakBtn = Util.GetComponent<Image>(_inputGo, "bigLoudSpeakerBtn");
        UIButton.Get(_bigLoudSpeakBtn.gameObject)._onClick = BigLouderSpeakerBtnClickHandler;
        _sendBtn = Util.GetComponent<Button>(_inputGo, "sendBtn");
        _sendBtn.onClick.AddListener(OnSendBtnClickHandler);

        _recordBtn = Util.GetComponent<Button>(_inputGo, "recordBtn");

        var _recordBtnListener = UIEventListener.Get(_recordBtn.gameObject);
        _recordBtnListener._onClick = VoiceClick;
        _recordBtnListener._onDown = VoiceBtnOnDown;
        _recordBtnListener._onUp = VoiceBtnOnUp;
        _recordBtnListener._onEnter = VoiceBtnEnter;
        _recordBtnListener._onExit = VoiceBtnExit;

        _chatInputText = UGUITools.Find(_inputGo, "inputText").AddMissingComponent<InputFieldII>();
        _chatInputText.textComponent = Util.GetComponent<Text>(_inputGo, "inputText/Text");
        _chatInputText.transition = Selectable.Transition.None;
        _inputTextListener = UIEventListener.Get(_chatInputText.gameObject);
        // Clicking the field sets the static InputFieldII callback to open the SDK edit box with
        // the current text and the screen width as one of its arguments.
        _inputTextListener._onClick = (go) =>
        {
            InputFieldII._callback = () =>
            {
                float x = 0;
                float y = UnityEngine.Screen.width;
                SDK.ShowEditorBox(_chatInputText.text, "30", "0", "0", "30", y.ToString(), x.ToString());
            };
        };

        SwitchInputState(InputType.Keyboard);
    }

    /// <summary>
    /// Lets the _uiTab script hook act first: result 1 stops here, result 2 runs the hook again
    /// after the switch. Otherwise moves the tab highlight, stores _curIndex and swaps the left
    /// side through SetIndex.
    /// </summary>
    private void TabBtnClickHandler(int index)
    {
        int luaRsult = _uiTab.CheckLuaFunc("TabBtnClickHandler", index.ToString());
        if (luaRsult == 1)
            return;

        this._curIndex = index;
        if (_curToggle != null)
        {
            _curToggle.isOn = false;
        }

        _curToggle = _tabBtnList[_curIndex];
        _curToggle.isOn = true;

        SetIndex(index);
        if(luaRsult == 2)
        {
            luaRsult = _uiTab.CheckLuaFunc("TabBtnClickHandler", index.ToString());
        }
    }

    /// <summary>
    /// Index 0 shows the top toggles and rebuilds the last chosen top list; index 1 hides them and
    /// opens mail. Any other index does nothing.
    /// </summary>
    private void SetIndex(int index)
    {
        if (index == 0)
        {
            _topToggleListGo.SetActive(true); 
            _mailView.SetActive(false);
            this.UpdateViewByToggleIndex(this._currentToggleIndex);
        }
        else if (index == 1)
        {
            _topToggleListGo.SetActive(false);
            SwitchToMailView();
        }
    }

    /// <summary>
    /// While the voice window is up, dragging off the record button switches it to the SongKai
    /// display, which VoiceBtnOnUp checks on release.
    /// </summary>
    void VoiceBtnExit(GameObject go)
    {
        if (UIManager.Instance.GetWndIntance<WndVoice>().IsVisible)
        {
            UIManager.Instance.GetWndIntance<WndVoice>().SetDisplay(VoiceDisplayState.SongKai);
        }
    }

    /// <summary>
    /// Dragging back onto the record button restores the LuYing display.
    /// </summary>
    void VoiceBtnEnter(GameObject go)
    {
        if (UIManager.Instance.GetWndIntance<WndVoice>().IsVisible)
        {
            UIManager.Instance.GetWndIntance<WndVoice>().SetDisplay(VoiceDisplayState.LuYing);
        }
    }

    /// <summary>
    /// On release, a SongKai display shows a tip and clears curVoiceNeedSend before StopSpeech, so
    /// StopSpeech sees the flag false.
    /// </summary>
    void VoiceBtnOnUp(GameObject go)
    {
         VoiceDisplayState displayState = UIManager.Instance.GetWndIntance<WndVoice>().voiceDisplayState;
        if (displayState == VoiceDisplayState.SongKai)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000409));
            ControlManager.Get<ChatControl>().curVoiceNeedSend = false;
        }
        ControlManager.Get<ChatControl>().StopSpeech();
    }

    /// <summary>
    /// Stores channel 10 on ChatControl before Speech starts on that channel.
    /// </summary>
    void VoiceBtnOnDown(GameObject go)
    {
        ControlManager.Get<ChatControl>().curNeedSendChannel = 10;
        Log.LogNormal("WNDchannel:" + ControlManager.Get<ChatControl>().curNeedSendChannel);
        ControlManager.Get<ChatControl>().Speech(10);
    }

    /// <summary>
    /// Sets curVoiceNeedSend to true before stopping speech.
    /// </summary>
    void VoiceClick(GameObject go)
    {
        ControlManager.Get<ChatControl>().curVoiceNeedSend = true;
        ControlManager.Get<ChatControl>().StopSpeech();
    }

    /// <summary>
    /// Same scroller setup as the blacklist, sized from SortedFriendItemInfoList.
    /// </summary>
    private void InitFriendView()
    {
        _friendView = UGUITools.Find(_leftPanel, "OptionList/FriendView");
        _friendViewScrollRect = UGUITools.Find(_friendView, "ScrollRect");
        _friendViewGridScroller = _friendViewScrollRect.AddComponent<GridScroller>();
        _friendViewGridScroller.MoveType = UIPageViewScrollType.Vertical;
        var grid = UGUITools.Find(_friendViewScrollRect, "Grid");
        _friendViewGridScroller._grid = grid.GetComponent<RectTransform>();
        var itemTemplate = UGUITools.Find(grid, "ItemTemplate");
        itemTemplate.SetActive(false);
        _friendViewGridScroller._itemPrefab = itemTemplate;
        _friendViewGridScroller.Init(OnFriendViewScrollChangeHandler);
        UpdateFriendList();
    }

    private void InitMailView()
    {
        _mailView = UGUITools.Find(_leftPanel, "OptionList/MailView");
        _mailViewScrollRect = UGUITools.Find(_mailView, "ScrollRect");
        _mailViewGridScroller = _mailViewScrollRect.AddComponent<GridScroller>();
        _mailViewGridScroller.MoveType = UIPageViewScrollType.Vertical;
        var grid = UGUITools.Find(_mailViewScrollRect, "Grid");
        _mailViewGridScroller._grid = grid.GetComponent<RectTransform>();
        var itemTemplate = UGUITools.Find(grid, "ItemTemplate");
        itemTemplate.SetActive(false);
        _mailViewGridScroller._itemPrefab = itemTemplate;
        _mailViewGridScroller.Init(OnMailViewScrollChangeHandler);

        UpdateMailList();
    }

    /// <summary>
    /// Also finds the kill-record badge and its count text, hidden until
    /// UpdateGoEnemyRecordBtnRedpoint shows them. The enemy row count is set by SwitchToEnemyView,
    /// OnAddEnemy and OnRemoveEnemy.
    /// </summary>
    private void InitEnemyView()
    {
        _enemyView = GetGameObject("LeftPanel/OptionList/EnemyView");
        _txtNewKillCount = this.GetComponent<Text>("LeftPanel/OptionList/EnemyView/FunctionList/BtnKillRecord/imgRedpoint/Text");    
        _goKillEnemyRedPoint = GetGameObject("LeftPanel/OptionList/EnemyView/FunctionList/BtnKillRecord/imgRedpoint");
        _goKillEnemyRedPoint.SetActive(false);   

        _enemyViewScrollRect = UGUITools.Find(_enemyView, "ScrollRect");
        _enemyViewGridScroller = _enemyViewScrollRect.AddComponent<GridScroller>();
        _enemyViewGridScroller.MoveType = UIPageViewScrollType.Vertical;
        var grid = UGUITools.Find(_enemyViewScrollRect, "Grid");
        _enemyViewGridScroller._grid = grid.GetComponent<RectTransform>();
        var itemTemplate = UGUITools.Find(grid, "ItemTemplate");
        itemTemplate.SetActive(false);
        _enemyViewGridScroller._itemPrefab = itemTemplate;

        _enemyViewGridScroller.Init(OnEnemyViewScrollChangeHandler);
        UpdateFriendList();
    }

    /// <summary>
    /// Hides the unread banner and rebuilds the chat from the model.
    /// </summary>
    private void NotReadClickHandler(GameObject go)
    {
        _notReadGo.SetActive(false);
        UpdateChatScrollView();
    }

    /// <summary>
    /// Only UnLockBottom hides the unread banner and rebuilds the chat; other states are just
    /// stored.
    /// </summary>
    private void LockOrUnLockScreen(LockScreenState state)
    {
        _lockState = state;
        if (state == LockScreenState.UnLockBottom)
        {
            _notReadGo.SetActive(false);
            UpdateChatScrollView();
        }
    }

    /// <summary>
    /// Rebuilds the chat for the current partner: looks it up in RecentlyConnectFriendList by
    /// player id, turns its record into message infos, sets the header and input row, marks every
    /// message read and refreshes the scroll. Callers add the partner to recent contacts first,
    /// since the lookup indexes the dictionary directly.
    /// </summary>
    private void UpdateChatScrollView()
    {
        if (_friendModel.curPrivateChatFriendItemInfo == null)
        {
            return;
        }
        _chatResponseInfoList.Clear();
        uint curId = _friendModel.curPrivateChatFriendItemInfo.friendStruct.playerid;

        FriendItemInfo itemInfo = _friendModel.friendItemInfoList.RecentlyConnectFriendList[curId];

        List<ChatResponseInfo> list = _friendModel.RecordDataToChatResponseInfoList(itemInfo);

        // Player id 10000 hides the header and both input rows, so that conversation takes no
        // input; any other id shows the header.
        if (itemInfo.friendStruct.playerid != 10000u)
        {
            _nameContainerGo.SetActive(true);
            // The follow row replaces the text input only when the partner is an enemy and the
            // chat tab's enemy list is selected; the same enemy opened from the recent list gets
            // normal input.
            if (itemInfo.friendType == FriendType.Enemy && _curIndex == 0 && this._currentToggleIndex == TOGGLE_ENEMY)
            {
                _inputGo.SetActive(false);
                _enemyInputGo.SetActive(true);
            }
            else
            {
                _inputGo.SetActive(true);
                _enemyInputGo.SetActive(false);
            }
            
            _nameStateText.text = itemInfo.friendStruct.name;
            _onlineStateText.text = itemInfo.GetOnLineStateStr();
            // VIP label shows only above level 0, as V plus the level, e.g. V3.
            if (itemInfo.friendStruct.vip_lv > 0)
            {
                _vipLvText.gameObject.SetActive(true);
                _vipLvText.text = "V" + itemInfo.friendStruct.vip_lv;
            }
            else
            {
                _vipLvText.gameObject.SetActive(false);
            }
        }
        else
        {
            _nameContainerGo.SetActive(false);
            _inputGo.SetActive(false);
            _enemyInputGo.SetActive(false);
        }

        // The scroll binds by index into this window's copy of the messages.
        for (int i = 0; i < list.Count; ++i)
        {
            _chatResponseInfoList.Add(list[i]);
        }
        for (int i = 0; i < _chatResponseInfoList.Count; ++i)
        {
            _chatResponseInfoList[i].isRead = true;
        }
        if (_chatViewScroll != null)
        {
            RefreshScroll();
        }
    }

    /// <summary>
    /// Passes only the message count; rows are filled through OnChatViewValueChanged.
    /// </summary>
    private void RefreshScroll()
    {
        _chatViewScroll.SetDataReverse(_chatResponseInfoList.Count);
    }

    /// <summary>
    /// Indexes past the end of the message list are ignored; each bound message is marked read.
    /// </summary>
    private void OnChatViewValueChanged(int index, ChatItemView item)
    {
        if (this._chatResponseInfoList.Count > index)
        {
            this._chatResponseInfoList[index].isRead = true;
            item.Info = this._chatResponseInfoList[index];
        }
    }

    /// <summary>
    /// Clears the field only while the window is visible.
    /// </summary>
    internal void ClearInputContent()
    {
        if (IsVisible)
        {
            this._chatInputText.text = string.Empty;
        }
    }

    /// <summary>
    /// Drops pending item link data whose display text the user has deleted, checks the text may be
    /// sent, then strips symbols, swaps link display text for the encoded item with ReplaceItemStr,
    /// stores the result as the request content and sends it.
    /// </summary>
    private void OnSendBtnClickHandler()
    {
        if (_chatModel.chatLinkRequestInfo.linkItemInfo != null)
        {
            string nowInputContent = _chatModel.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent;
            bool isLinkItemInput = _chatInputText.text.IndexOf(nowInputContent) != -1;
            if (!isLinkItemInput)
            {
                _chatModel.ClearChatLinkData();
            }
        }

        // CheckCanSendMessage writes the stripped text back into the field, so the StripSymbols
        // call below runs on already stripped text.
        if (!CheckCanSendMessage())
        {
            return;
        }

        string temp = _chatInputText.text;
        temp = UITextHelper.StripSymbols(temp);
        temp = MessageDecodeUtil.ReplaceItemStr(temp, _chatModel.chatLinkRequestInfo);

        _chatModel.chatLinkRequestInfo.content = temp;

        SendMsg();

    }

    /// <summary>
    /// Rewrites the field with the stripped text as a side effect, then applies
    /// ChatUtil.CheckCanSendMsg with 10 as its second argument.
    /// </summary>
    private bool CheckCanSendMessage()
    {
        string inputStr = _chatInputText.text;

        ///替换特殊字符
        inputStr = UITextHelper.StripSymbols(inputStr);
        _chatInputText.text = inputStr;
        return ChatUtil.CheckCanSendMsg(inputStr, 10);
    }

    /// <summary>
    /// Sends the stored content to the current partner's id cast to int, then clears link data,
    /// saves the field text to input history and empties the field. A chat partner must be set;
    /// OnChatSendDisplayTask also calls this.
    /// </summary>
    private void SendMsg()
    {
        _chatModel.OnMsgPrivateChatRequest(_chatModel.chatLinkRequestInfo.content, (int)_friendModel.curPrivateChatFriendItemInfo.friendStruct.playerid, _chatModel.chatLinkRequestInfo);
        _chatModel.ClearChatLinkData();
        _chatModel.SaveInput(_chatInputText.text);
        _chatInputText.text = string.Empty;
    }

    /// <summary>
    /// Returns the input row to the chat view while the window is visible.
    /// </summary>
    internal void WndChatExtendHide()
    {
        if (IsVisible)
        {
            SetInputPopup(false);
        }
    }

    /// <summary>
    /// Opens the buy window when the bag holds no big loudspeaker, otherwise the send window.
    /// </summary>
    private void BigLouderSpeakerBtnClickHandler(GameObject obj)
    {
        var hasItem = ModelManager.Get<BagModel>().Pack.NumOf(ChatUtil.bigLoudspeakerId, true) > 0;
        if (!hasItem)
        {
            UIManager.Instance.GetWndIntance<WndBuyLoudSpeakerDetailInfo>().Show(OpenLoudSpeakerType.Big);
        }
        else
        {
            UIManager.Instance.GetWndIntance<WndLoudSpeakerSend>().Show(OpenLoudSpeakerType.Big);
        }
    }

    /// <summary>
    /// Moves the input row between the chat view and the window root and slides the whole window.
    /// Showing anchors the window at bottom centre and reparents the row with 132.5 insets each
    /// side; with useEmotion false every button is hidden so only the text field stays. Hiding
    /// undoes this. posVec stays Vector2.one when neither branch runs, and then no tween starts.
    /// </summary>
    private void SetInputPopup(bool isShow, bool useEmotion = true)
    {
        Vector2 posVec = Vector2.one;
        RectTransform tranSelf = _go.GetComponent<RectTransform>();
        RectTransform inputTextRect = _chatInputText.GetComponent<RectTransform>();
        RectTransform inputParentRect = _inputGo.GetComponent<RectTransform>();
        // Each branch checks the row's current parent, so a repeat call in the same direction
        // changes nothing.
        if (isShow && _inputGo.transform.parent != _go)
        {
            tranSelf.anchorMin = GlobalDefine.Vector2_CENTER_LOW;
            tranSelf.anchorMax = GlobalDefine.Vector2_CENTER_LOW;
            tranSelf.pivot = GlobalDefine.Vector2_CENTER_LOW;

            Util.SetParentExt(_inputGo, _go, false);
            inputParentRect.anchoredPosition = new Vector2(0f, ChatUtil.INPUT_OFFSET);

            inputParentRect.SetOffsetMin(132.5f);
            inputParentRect.SetOffsetMax(-132.5f);

            if(!useEmotion)
            {
                _emotionBtn.gameObject.SetActive(false);
                _historyBtn.gameObject.SetActive(false);
                _sendBtn.gameObject.SetActive(false);
                SetVoiceBtnActive(false);
                inputTextRect.offsetMax = new Vector2(-14f, 0f);
                inputTextRect.offsetMin = new Vector2(14f, 0f);
                inputTextRect.SetHeight(38f);
            }

            // With emotions the fixed ChatUtil position is used; without, _inputActivePos set from
            // the keyboard height.
            posVec = useEmotion ? ChatUtil.wndChatActivePos : _inputActivePos;
        }
        else if (!isShow && _inputGo.transform.parent != _chatView)
        {
            tranSelf.anchorMin = GlobalDefine.Vector2_CENTER_CENTER;
            tranSelf.anchorMax = GlobalDefine.Vector2_CENTER_CENTER;
            tranSelf.pivot = GlobalDefine.Vector2_CENTER_CENTER;

            
            Util.SetParentExt(_inputGo, _chatView, false);
            inputParentRect.anchoredPosition = Vector2.zero;
            inputParentRect.SetOffsetMin(0f);
            inputParentRect.SetOffsetMax(0f);

            // Only the no-emotion popup hides the history button, so its state tells whether the
            // buttons and text insets need restoring.
            if (!_historyBtn.gameObject.activeSelf)
            {
                SetVoiceBtnActive(true);
                _emotionBtn.gameObject.SetActive(true);
                _historyBtn.gameObject.SetActive(true);
                _sendBtn.gameObject.SetActive(true);

                inputTextRect.offsetMin = new Vector2(57.8f, 0f);
                inputTextRect.offsetMax = new Vector2(-207f, 0f);
                inputTextRect.SetHeight(38f);
            }

            posVec = useEmotion ? ChatUtil.wndChatInActivePos : _inputInactivePos;
        }
        
        // Slides the window to posVec over 0.2 seconds, restarting the tween from its beginning.
        if (posVec != Vector2.one)
        {
            TweenUIPosition tween = TweenUIPosition.Begin(_go, 0.2f, posVec);
            tween.ResetToBeginning();
            tween.enabled = true;
        }
    }

    /// <summary>
    /// Forces keyboard mode, then opens or closes the extension window together with the input
    /// popup.
    /// </summary>
    private void OnEmotionBtnClickHandler()
    {
        SwitchInputState(InputType.Keyboard);

        var wnd = UIManager.Instance.GetWndIntance<WndChatExtention>();
        if (wnd.IsVisible)
        {
            SetInputPopup(false);
            wnd.IsVisible = false;
        }
        else
        {
            SetInputPopup(true);
            wnd.IsVisible = true;
        }
    }

    private void OnHistoryBtnClickHandler()
    {
        UIManager.Instance.GetWndIntance<WndHistory>().IsVisible = true;
    }

    private void VoiceBtnClickedHandler(GameObject obj)
    {
        SwitchInputState(InputType.Speak);
    }

    /// <summary>
    /// Hiding always applies; showing is allowed only when Util.ShowVoiceBtn returns true.
    /// </summary>
    private void SetVoiceBtnActive(bool value)
    {
        bool showValue = value;
        if (value)
        {
            showValue = Util.ShowVoiceBtn();
        }

        if(_voiceBtn.gameObject != null)
        {
            _voiceBtn.gameObject.SetActive(showValue);
        }
    }

    /// <summary>
    /// Keyboard shows the text field and voice button; Speak shows the record button and the
    /// back-to-keyboard button and disables the field and its click listener.
    /// </summary>
    private void SwitchInputState(InputType type)
    {
        switch (type)
        {
            case InputType.Keyboard:
                _shuruBtn.gameObject.SetActive(false);
                SetVoiceBtnActive(true);
                _recordBtn.gameObject.SetActive(false);
                _chatInputText.gameObject.SetActive(true);
                _chatInputText.interactable = true;
                _inputTextListener.enable = true;
                break;
            case InputType.Speak:                
                _shuruBtn.gameObject.SetActive(true);
                SetVoiceBtnActive(false);
                _recordBtn.gameObject.SetActive(true);
                _chatInputText.gameObject.SetActive(false);
                _chatInputText.interactable = false;
                _inputTextListener.enable = false;
                break;
            default:
                break;
        }
    }

    private void ShuruBtnClickedHandler(GameObject obj)
    {
        SwitchInputState(InputType.Keyboard);
    }

    /// <summary>
    /// Binds enemy rows from EnemyItemInfoList() and reapplies the selection by reference to
    /// _currentEnemyInfo. With no enemy selected, a recycled row keeps whatever highlight it had.
    /// </summary>
    private void OnEnemyViewScrollChangeHandler(Transform trans, int index)
    {
        if (!_enemyViewShowItemDic.ContainsKey(trans))
        {
            var view = new EnemyItemView(trans.gameObject);
            _enemyViewShowItemDic.Add(trans, view);
        }

        var info = _friendModel.friendItemInfoList.EnemyItemInfoList()[index];
        var itemView = _enemyViewShowItemDic[trans];
        itemView.Info = info;
        itemView.OnClick = EnemyItemViewClickHandler;

        if (this._currentEnemyInfo != null)
        {
            if (itemView.Info == this._currentEnemyInfo)
            {
                itemView.Selected(true);
                this._currentEnemyItem = itemView;
            }
            else
            {
                itemView.Selected(false);
            }
        }
    }

    /// <summary>
    /// Selected enemy data and row; EnemyItemView instances are stored in this FriendItemView
    /// field, so EnemyItemView derives from FriendItemView.
    /// </summary>
    FriendItemInfo _currentEnemyInfo;
    FriendItemView _currentEnemyItem;

    /// <summary>
    /// Binds a mail row, skipping indexes past the sorted list. With a mail open, the matching row
    /// is highlighted and becomes _currentMailItem, un-highlighting the previous one; with none,
    /// every bound row is un-highlighted and _currentMailItem dropped.
    /// </summary>
    private void OnMailViewScrollChangeHandler(Transform trans, int index)
    {
        if (!_mailViewShownItemDic.ContainsKey(trans))
        {
            var view = new MailItemView(trans.gameObject);
            _mailViewShownItemDic.Add(trans, view);
        }

        var list = _mailModel.mailItemInfoLit.SortedMailItemInfoList;
        if (index >= list.Count)
        {
            return;
        }

        var info = list[index];
        var itemView = _mailViewShownItemDic[trans];
        itemView.Info = info;
        itemView.OnClick = MailItemViewClickHandler;

        if (this._currentMailInfo != null)
        {
            var selected = this._currentMailInfo == itemView.Info;
            itemView.Selected(selected);
            if (selected)
            {
                if (this._currentMailItem != itemView)
                {
                    if (this._currentMailItem != null)
                        this._currentMailItem.Selected(false);
                    this._currentMailItem = itemView;
                }
            }
        }
        else
        {
            itemView.Selected(false);
            if (this._currentMailItem != null)
            {
                this._currentMailItem = null;
            }
        }
    }

    /// <summary>
    /// Shows the reader if the placeholder was up, moves the highlight to the clicked row and opens
    /// its mail with highlightItem false, since the highlight is already set here.
    /// </summary>
    private void MailItemViewClickHandler(BaseItemView obj)
    {
        if (_noneSelectionBg.activeSelf)
        {
            _mailReadView.SetActive(true);
            _noneSelectionBg.SetActive(false);
        }
        var view = obj as MailItemView;
        if (this._currentMailItem != null)
        {
            this._currentMailItem.Selected(false);
        }
        view.Selected(true);
        this._currentMailItem = view;
        OpenMailWithInfo(view.Info, false);
    }


    /// <summary>
    /// Binds from _recentViewInfoList and shows each row's read state. Selection is matched by
    /// player id, not reference, so it still matches when the list holds a different object for the
    /// same player.
    /// </summary>
    private void OnRecentViewScrollChangeHandler(Transform trans, int index)
    {
        if (!_rencentViewShownItemDic.ContainsKey(trans))
        {
            var view = new RecentlyConnectMsgItemView(trans.gameObject);
            _rencentViewShownItemDic.Add(trans, view);
        }

        var info = _recentViewInfoList[index];
        var itemView = _rencentViewShownItemDic[trans];
        itemView.Info = info;
        itemView.SetReadState(info.messageState);
        itemView.OnClick = RecentViewItemClickHandler;

        if (this._currentRecentInfo != null)
        {
            if (this._currentRecentInfo.friendStruct.playerid == itemView.Info.friendStruct.playerid)
            {
                itemView.Selected(true);
                this._currentRecentItem = itemView;
            }
            else
            {
                itemView.Selected(false);
            }
        }
    }

    /// <summary>
    /// Payload is the removed friends. If the selected friend is among them the chat is hidden
    /// behind the placeholder; the friend list is then resized. _currentFriendInfo itself is left
    /// set.
    /// </summary>
    private void RemoveFriendHandler(object obj)
    {
        List<FriendStruct> list = obj as List<FriendStruct>;
        for (int i = 0; i != list.Count; ++i)
        {
            uint uid = list[i].playerid;
            if (this._currentFriendInfo != null && this._currentFriendInfo.friendStruct.playerid == uid)
            {
                _noneSelectionBg.SetActive(true);
                _chatView.SetActive(false);
                break;
            }
        }
        this.UpdateFriendList();
    }

    /// <summary>
    /// Enter sends while this window is visible and WndChat is not; the coroutine started first
    /// clears and refocuses the field at the end of the frame, after the send has read the text.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if(this.CachedGo != null)
        {
            if (IsVisible && Input.GetKeyDown(KeyCode.Return))
            {
                if (ViewManager.Get<WndChat>().IsVisible)
                {
                    return;
                }
                Main.Instance.StartCoroutine(UpdateCaretPos());
                OnSendBtnClickHandler();
            }
        }
    }

    /// <summary>
    /// Waits for the end of the frame so the clear lands after this frame's input handling.
    /// </summary>
    IEnumerator UpdateCaretPos()
    {
        yield return new WaitForEndOfFrame();
        _chatInputText.text = string.Empty;
        _chatInputText.caretPosition = 0;
        _chatInputText.ActivateInputField();
    }

    private void AddFriendHandler(object obj)
    {
        this.UpdateFriendList();
    }


    private void UpdateFriendList()
    {
        _friendViewGridScroller.UpdateItemCount(_friendModel.friendItemInfoList.SortedFriendItemInfoList.Count);
    }

    /// <summary>
    /// Same binding as the enemy list, from SortedFriendItemInfoList; index must be below the count
    /// last passed by UpdateFriendList.
    /// </summary>
    private void OnFriendViewScrollChangeHandler(Transform trans, int index)
    {
        if (!_friendViewShownItemDic.ContainsKey(trans))
        {
            var view = new FriendItemView(trans.gameObject);
            _friendViewShownItemDic.Add(trans, view);
        }

        var info = _friendModel.friendItemInfoList.SortedFriendItemInfoList[index];
        var itemView = _friendViewShownItemDic[trans];
        itemView.Info = info;
        itemView.OnClick = FriendViewItemClickHandler;

        if (this._currentFriendInfo != null)
        {
            if (itemView.Info == this._currentFriendInfo)
            {
                itemView.Selected(true);
                this._currentFriendItem = itemView;
            }
            else
            {
                itemView.Selected(false);
            }
        }
    }

    /// <summary>
    /// Refreshes whichever of the recent and friend lists is showing.
    /// </summary>
    private void OnRecentlyConnectFriendOnlineState(object obj)
    {
        if (_recentView.activeSelf)
        {
            this.UpdateRecentList();
        }
        if (_friendView.activeSelf)
        {
            this.UpdateFriendList();
        }
    }

    private void UpdateRecentList()
    {
        // Keeps the list the model returns, then resizes the scroller to its count.
        _recentViewInfoList = _friendModel.friendItemInfoList.SortedRecentlyItemInfoList;
        _recentViewGridScroller.UpdateItemCount(_recentViewInfoList.Count);
    }
        
    /// <summary>
    /// Opens a chat with the clicked enemy: sets the model's selection and chat partner, adds the
    /// enemy to recent contacts, rebuilds the chat, marks the conversation read and sends
    /// OnLookPrivateChatMsg. Unlike the friend and recent handlers it reapplies the highlight even
    /// for the row already selected.
    /// </summary>
    private void EnemyItemViewClickHandler(BaseItemView obj)
    {
        var view = obj as EnemyItemView;
		_friendModel.friendItemInfoList.curSelectedFriendItemInfo = view.Info;
        if (_noneSelectionBg.activeSelf)
        {
            _chatView.SetActive(true);
            _noneSelectionBg.SetActive(false);
        }

        //这个界面警报条要弹出来
        ReportTipsShow();

        if (view != null && view.Info != null)
        {
            if (this._currentEnemyItem != null)
            {
                this._currentEnemyItem.Selected(false);
            }

            view.Selected(true);
            this._currentEnemyItem = view;
            this._currentEnemyInfo = view.Info;

            var info = view.Info;
            _friendModel.curPrivateChatFriendItemInfo = info;
            // Must precede UpdateChatScrollView, which reads RecentlyConnectFriendList by this id.
            _friendModel.friendItemInfoList.AddRecentlyConnectFriend(info);
            UpdateChatScrollView();


            //点击双方才知道已读了，对方也知道已读
            _friendModel.friendItemInfoList.RecentlyConnectFriendList[view.Info.friendStruct.playerid].messageState = MessageState.HadRead;

            EventManager.Send(EventEnum.OnLookPrivateChatMsg);
        }

        // Swaps in the follow row for enemies on the enemy list and sets the checkbox from the
        // enemy's follow state.
        this.UpdateInputView(view.Info);

    }
    
    /// <summary>
    /// Same flow as the enemy handler, but a blacklisted player gets no chat: the chat view opens
    /// while its content, selection and read state stay unchanged. Clicking the already selected
    /// row skips the highlight change.
    /// </summary>
    private void FriendViewItemClickHandler(BaseItemView obj)
    {
        var view = obj as FriendItemView;
        _friendModel.friendItemInfoList.curSelectedFriendItemInfo = view.Info;
        if (_noneSelectionBg.activeSelf)
        {
            _chatView.SetActive(true);
            _noneSelectionBg.SetActive(false);
        }

        //这个界面警报条要弹出来
        ReportTipsShow();

        if (view != null && view.Info != null && !_friendModel.friendItemInfoList.BlackItemInfoList.ContainsKey(view.Info.friendStruct.playerid))
        {
            if (view != this._currentFriendItem)
            {
                if (this._currentFriendItem != null)
                {
                    this._currentFriendItem.Selected(false);
                }

                view.Selected(true);
                this._currentFriendItem = view;
                this._currentFriendInfo = view.Info;
            }
            
            var info = view.Info;
            _friendModel.curPrivateChatFriendItemInfo = info;
            _friendModel.friendItemInfoList.AddRecentlyConnectFriend(info);
            UpdateChatScrollView();


            //点击双方才知道已读了，对方也知道已读
            _friendModel.friendItemInfoList.RecentlyConnectFriendList[view.Info.friendStruct.playerid].messageState = MessageState.HadRead;

            EventManager.Send(EventEnum.OnLookPrivateChatMsg);
        }

        this.UpdateInputView(view.Info);
    }
    /// <summary>
    /// Same flow for recent contacts; it also forces _curIndex to 0 and marks the row read straight
    /// away. OnShow calls it with the remembered row.
    /// </summary>
    private void RecentViewItemClickHandler(BaseItemView obj)
    {
        _curIndex = 0; //主要为了点聊天信息
        var view = obj as RecentlyConnectMsgItemView;
        _friendModel.friendItemInfoList.curSelectedFriendItemInfo = view.Info;
        view.SetReadState(MessageState.HadRead);
        if (_noneSelectionBg.activeSelf)
        {

            _chatView.SetActive(true);
            _noneSelectionBg.SetActive(false);

        }

        //这个界面警报条要弹出来
        ReportTipsShow();

        if (view != null && view.Info != null)
        {
            if (view != this._currentRecentItem)
            {
                if (this._currentRecentItem != null)
                {
                    this._currentRecentItem.Selected(false);
                }

                view.Selected(true);
                this._currentRecentItem = view;
                this._currentRecentInfo = view.Info;
            }

            var info = view.Info;
            this._friendModel.curPrivateChatFriendItemInfo = info;
            this._friendModel.friendItemInfoList.AddRecentlyConnectFriend(info);
            UpdateChatScrollView();


            //点击双方才知道已读了，对方也知道已读
            _friendModel.friendItemInfoList.RecentlyConnectFriendList[view.Info.friendStruct.playerid].messageState = MessageState.HadRead;

            EventManager.Send(EventEnum.OnLookPrivateChatMsg);
        }

        this.UpdateInputView(view.Info);

    }

    /// <summary>
    /// Decides on the follow row from the top toggle alone, not _curIndex, and sets the checkbox
    /// from IsFollowEnemy().
    /// </summary>
    private void UpdateInputView(FriendItemInfo itemInfo)
    {
        if (itemInfo.friendType == FriendType.Enemy && this._currentToggleIndex == TOGGLE_ENEMY)
        {
            _inputGo.SetActive(false);
            _enemyInputGo.SetActive(true);
            bool isFollowEnemies = itemInfo.IsFollowEnemy();
            _checkBox.SetSelect(isFollowEnemies);
        }
        else
        {
            _inputGo.SetActive(true);
            _enemyInputGo.SetActive(false);
        }
    }

    /// <summary>
    /// Saves friend records and the unsent input before hiding.
    /// </summary>
    private void WndCloseHandler(GameObject obj)
    {
        _friendModel.SaveRecord();
        ModelManager.Get<ChatModel>().SaveInputContentToLocal();
        IsVisible = false;
    }

    /// <summary>
    /// Resyncs on each show: greys add-friend on a cross server, replays the last recent row, opens
    /// a pending TalkWithOther target, refreshes the current list or mail, then updates all four
    /// badges. On the chat tab the recent and friend lists request online states, and the enemy
    /// list also rebuilds itself.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        if (RoleControl.SelfData.isInCrossServer)
        {
            UGUITools.SetGray(_goAddFriend, true);
        }
        else
        {
            UGUITools.SetGray(_goAddFriend, false);
        }

        // Replays the click on the remembered row, then forces the chat tab and recent toggle;
        // that switch hides the chat view and clears the recent selection through
        // ResetSelectState.
        if (_currentRecentItem != null)
        {
            //收到别人的私聊才显示消息在聊天界面
            RecentViewItemClickHandler(this._currentRecentItem);
            TabBtnClickHandler(0);
            ToggleChangedHandler(this._topToggleList[0]);
        }

        // A TalkWithOther target opens after the replay above, so it decides which chat ends up
        // shown.
        if (_currentTalkingTargetInfo!=null)
        {
            OpenRencentViewAndChat();
        }

        
        if (_curIndex == 0)
        {
            // Both this lookup and _currentToggleIndex hold the same index after
            // ToggleChangedHandler.
            int toggleType = _topToggleList.IndexOf(_currentToggle);
            switch (toggleType)
            {
                case TOGGLE_RECENT:
                    RequestFriendOnlineState();
                    break;
                case TOGGLE_FRIEND:
                    RequestFriendOnlineState();
                    break;
                case TOGGLE_ENEMY:
                    RequestFriendOnlineState();
                    SwitchToEnemyView();
                    break;
                default:
                    break;
            }
        }
        else if (_curIndex == 1)
        {
            // Mail tab: shows the reader, refreshes the list and jumps to the first mail needing
            // attention.
            _noneSelectionBg.SetActive(false);
            _mailReadView.SetActive(true);
            UpdateMailList();
            JumpToFirstNotReadMail();
        }

        UpdateChatTipIcon();
        UpdateMailTipIcon();
        UpdateRecentTipIcon();
        UpdateEnemyTipIcon();
    }

    /// <summary>
    /// Switches to the chat tab and recent list, then makes the parked target the chat partner,
    /// adds it to recent contacts and records it as the recent selection so its row highlights when
    /// bound, and clears the target.
    /// </summary>
    void OpenRencentViewAndChat()
    {
        _curIndex = 0;
        TabBtnClickHandler(0);
        ToggleChangedHandler(this._topToggleList[0]);
        // Shown after the toggle switch, because that switch hides the chat view.
        _chatView.SetActive(true);
        _noneSelectionBg.SetActive(false);
        ReportTipsShow();

        this._friendModel.curPrivateChatFriendItemInfo = _currentTalkingTargetInfo;
        this._friendModel.friendItemInfoList.AddRecentlyConnectFriend(_currentTalkingTargetInfo);
        _currentRecentInfo = _currentTalkingTargetInfo;
        _currentTalkingTargetInfo = null;
        RequestFriendOnlineState();
        UpdateChatScrollView();
    }

    private void RequestFriendOnlineState()
    {

        // Requests online states for every recent contact id; lists refresh when
        // OnRecentlyConnectFriendOnlineState fires.
        _friendModel.OnMsgGetPlayerListOnlineStateRequest(_friendModel.friendItemInfoList.RecentlyConnectFriendIdList);
    }

    private int _reportTimerId;

    /// <summary>
    /// Shows the report warning only when the player's level is at most a configured value (default
    /// 300), e.g. level 250 shows it and 301 returns. Each call cancels the previous timer, so the
    /// banner stays _reportDisplayTime seconds after the latest click, then fades over 0.3 seconds,
    /// hides, and gets its CanvasGroup alpha reset to 1 so the next show is opaque.
    /// </summary>
    void ReportTipsShow()
    {
        int mainRoleLv = RoleControl.MainRole.RoleBaseData._level;
        int needLevel = ConstManager.GetConstCfgIntValue(740002, 300);
        if (mainRoleLv > needLevel)
        {
            return;
        }

        if (_reportGo != null)
        {
            _reportGo.SetActive(true);
        }

        TimerManager.UnRegist(_reportTimerId);
        _reportTimerId = TimerManager.Regist(_reportDisplayTime, (int id) =>
        {
            if (_reportGo != null)
            {
                TweenUIAlpha.Begin(_reportGo, 0.3f, 0, true, () =>
                {
                    _reportGo.SetActive(false);
                    if (_canvasGroup == null)
                    {
                        _canvasGroup = _reportGo.GetComponent<CanvasGroup>();
                    }
                    _canvasGroup.alpha = 1f;
                });
            }
        });
    }

    /// <summary>
    /// Fetched from the report warning the first time a fade completes.
    /// </summary>
    UnityEngine.CanvasGroup _canvasGroup;

    /// <summary>
    /// Forgets the open mail, calls IsShowOrHide(true) on the small chat window when it exists and
    /// returns the input to keyboard mode.
    /// </summary>
    protected override void OnHide()
    {       
        base.OnHide();      
        _currentMailInfo = null;
        if (UIManager.Instance.GetWndIntance<WndSmallChat>() != null)
        {
            UIManager.Instance.GetWndIntance<WndSmallChat>().IsShowOrHide(true);
        }

        SwitchInputState(InputType.Keyboard);

    }

    /// <summary>
    /// Each registration here has a matching UnRegist in UnRegistAllEvent; OnChatSendItem and
    /// OnChatSendChat share one handler, as do OnUpdateMailView and OnHasNotReadMail.
    /// </summary>
    protected override void RegistEvents()
    {
        EventManager.Regist(EventEnum.OnAddFriendSucess, AddFriendHandler);
        EventManager.Regist(EventEnum.OnRemoveFriendSuccess, RemoveFriendHandler);
        EventManager.Regist(EventEnum.OnRecentlyConnectFriendOnlineState, OnRecentlyConnectFriendOnlineState);
        EventManager.Regist(EventEnum.OnStoryInputClick, OnStoryInputClickHandler);
        EventManager.Regist(EventEnum.OnHalfInputCommitInput, CommitInput);
        EventManager.Regist(EventEnum.OnPushChatResponse, OnPushChatResponse);
        EventManager.Regist(EventEnum.OnLookPrivateChatMsg, OnUpdateRecentHandler);
        EventManager.Regist(EventEnum.OnChatSendItem, OnChatSendItemHandler);
        EventManager.Regist(EventEnum.OnChatSendChat, OnChatSendItemHandler);
        EventManager.Regist(EventEnum.OnChatSendEmotion, OnChatSendEmotionHandler);
        EventManager.Regist(EventEnum.OnChatSendDisplayTask, OnChatSendDisplayTask);
        EventManager.Regist(EventEnum.OnDisplayPrivateChatMsg, UpdatePrivateChatMsg);
        EventManager.Regist(EventEnum.OnCloseKeyboard, OnCloseKeyboard);
        EventManager.Regist(EventEnum.OnGotGotKeyboardHeight, OnGotKeyboardHeightHandler);
        EventManager.Regist(EventEnum.OnUpdateMailView, OnUpdateMailHandler);
        EventManager.Regist(EventEnum.OnHasNotReadMail, OnUpdateMailHandler);
        EventManager.Regist(EventEnum.OnAddMailSuccess, OnAddMailHandler);
        EventManager.Regist(EventEnum.OnRemoveMail, OnRemoveMailView);
        EventManager.Regist(EventEnum.OnGotMailAttach, OnGotMailAttachHandler);
        EventManager.Regist(EventEnum.OnAddBlackListSuccess, OnAddBlackListSuccessHandler);
        EventManager.Regist(EventEnum.OnRemoveBlackListSuccess, OnRemoveBlackListSuccessHandler);
        EventManager.Regist(EventEnum.OnUpdateNewMsg, OnNewMsg);
        EventManager.Regist(EventEnum.OnAddEnemy, OnAddEnemy);
        EventManager.Regist(EventEnum.OnRemoveEnemy, OnRemoveEnemy);
        EventManager.Regist(EventEnum.OnUpdateFriendInfo, OnUpdateFriendInfo);
        EventManager.Regist(EventEnum.OnReciveNewKillEnemy, OnReciveNewKillEnemy);
    }

    /// <summary>
    /// Outside battle scenes, plays a UI effect; once it is loaded, a ten-second timer destroys the
    /// effect object and hides WndEffect.
    /// </summary>
    void PlayFollowerEffect(object data)
    {
        if (!SceneControl.IsInBattleScene)
        {
            UIManager.Instance.GetWndIntance<WndEffect>().ShowEffect("sfx/prefabs/ui_piaohua_02", (go) =>
            {
                UIManager.Instance.GetWndIntance<WndEffect>().ClearShowEffectdBack();
                TimerManager.Regist(10.0f, (int index) => { UnityEngine.Object.Destroy(go); UIManager.Instance.HideWnd<WndEffect>(); });
            });
        }
    }

    /// <summary>
    /// Payload is the keyboard height in screen pixels as a string. It is scaled to UI units by
    /// UI_HEIGHT over Screen.height, reduced by WND_OFFSET and stored as the no-button popup
    /// position, then the input pops up without buttons. E.g. a 600 pixel keyboard on a 1920 pixel
    /// screen with a UI height of 1080 gives 337.5 before the offset.
    /// </summary>
    private void OnGotKeyboardHeightHandler(object obj)
    {
        string jsonParam = (string)obj;
        float keyboardHeight = StringUtil.Str2Float(jsonParam);
        float scale = GlobalDefine.UI_HEIGHT / Screen.height;
        float currOffsetHeight = keyboardHeight * scale;

        float wndOffsetY = currOffsetHeight - ChatUtil.WND_OFFSET;

        _inputActivePos.Set(0, wndOffsetY);
        
        SetInputPopup(true, false);
    }

    /// <summary>
    /// Sends a commit from the half-screen input only while visible, mid-input and with text in the
    /// field.
    /// </summary>
    private void CommitInput(object obj)
    {
        if (this.IsVisible && this.CachedGo != null && _chatInputText != null && _chatInputText._isInputing)
        {
            if (_chatInputText.text != string.Empty)
            {
                this.OnSendBtnClickHandler();
            }
        }
    }

    private void OnGotMailAttachHandler(object obj)
    {
        UpdateMailList();
        JumpToFirstNotReadMail();
    }

    /// <summary>
    /// Finds the first sorted mail that is unread or has unclaimed attachments, scrolls it into
    /// view and opens it; with none, drops the mail highlight. E.g. for [read and claimed, read
    /// with an unclaimed attachment, unread] it opens index 1.
    /// </summary>
    private void JumpToFirstNotReadMail()
    {
        var list = _mailModel.mailItemInfoLit.SortedMailItemInfoList;
        var index = list.FindIndex(mailItemInfo =>
        {
            return mailItemInfo.mailStruct.isread == 0 || (mailItemInfo.mailStruct.isgetattach == 0 && mailItemInfo.mailStruct.attachs.Count > 0);
        });

        if (index != -1)
        {
            _mailViewGridScroller.DisplayItemFromStartIdx(index);
            OpenMailWithInfo(list[index]);
        }
        else
        {
            if (_currentMailItem != null)
            {
                _currentMailItem.Selected(false);
            }
            _currentMailItem = null;
        }
    }

    /// <summary>
    /// Skips the mail already open. Otherwise records it, rebinds rows when highlightItem is true
    /// so the mail binder moves the highlight, shows it in the reader and sends a read request if
    /// unread.
    /// </summary>
    private void OpenMailWithInfo(MailItemInfo info, bool highlightItem = true)
    {
        // This return also skips the read request, so reopening the open mail sends nothing.
        if (this._currentMailInfo == info)
        {
            return;
        }
        this._currentMailInfo = info;
        // 邮件图标高亮功能在这里做
        if(highlightItem)
        {
            this.UpdateMailList();
        }

        _mailReadPanel.Info = info;

        if (info.mailStruct.isread == 0)
        {
            _mailModel.OnMsgReadMailRequest(info.mailStruct.uid);
        }
    }

    private void OnAddBlackListSuccessHandler(object obj)
    {
        UpdateBlackList();
    }

    private void OnRemoveBlackListSuccessHandler(object obj)
    {
        UpdateBlackList();
    }


    private void OnUpdateRecentHandler(object obj)
    {
        UpdateRecentTipIcon();
    }

    private void OnNewMsg(object obj)
    {
        UpdateChatTipIcon();
    }

    private void OnAddEnemy(object obj)
    {
        int count = _friendModel.friendItemInfoList.EnemyItemInfoList().Count;
        _enemyViewGridScroller.UpdateItemCount(count, false, false);
    }

    /// <summary>
    /// After resizing, if the chat-tab enemy list is showing and the selected contact is no longer
    /// in EnemyInfoDic, the enemy view is switched to again, which hides the chat with the removed
    /// enemy.
    /// </summary>
    private void OnRemoveEnemy(object obj)
    {
        int count = _friendModel.friendItemInfoList.EnemyItemInfoList().Count;
        _enemyViewGridScroller.UpdateItemCount(count, false, false);

        if (_curIndex == 0 && this._currentToggleIndex == TOGGLE_ENEMY)
        {
            if (_friendModel.friendItemInfoList.curSelectedFriendItemInfo != null)
            {
                uint id = _friendModel.friendItemInfoList.curSelectedFriendItemInfo.friendStruct.playerid;
                bool isInEnemyList = _friendModel.friendItemInfoList.EnemyInfoDic.ContainsKey(id);
                if (!isInEnemyList)
                {
                    SwitchToEnemyView();
                }
            }
        }
    }

    /// <summary>
    /// Keeps the follow checkbox in line with follow_end_time for the open enemy chat: ticked while
    /// time remains, unticked once it has run out, calling SetSelect only when the state differs.
    /// </summary>
    private void OnUpdateFriendInfo(object obj)
    {
        FriendItemInfo info = obj as FriendItemInfo;
        if (_curIndex == 0 && this._currentToggleIndex == TOGGLE_ENEMY)
        {
            if (_friendModel.curPrivateChatFriendItemInfo != null && _friendModel.curPrivateChatFriendItemInfo.friendStruct.playerid == info.friendStruct.playerid)
            {

    
                int serverTime = Util.GetServerTime();
                uint endTime = info.friendStruct.follow_end_time;
                // The uint and int operands both widen to long, so an expired follow gives a
                // negative value instead of wrapping.
                long remainTime = endTime - serverTime;
                if (remainTime > 0 && !_checkBox.select)
                {
                    _checkBox.SetSelect(true);
                }

                if (remainTime <= 0 && _checkBox.select)
                {
                    _checkBox.SetSelect(false);
                }

            }
        }
    }

    /// <summary>
    /// Badges refresh here only while visible; OnShow refreshes them on the next show.
    /// </summary>
    void OnReciveNewKillEnemy(object obj)
    {
        if (this.IsVisible)
        {
            UpdateChatTipIcon();
            UpdateEnemyTipIcon();
            UpdateGoEnemyRecordBtnRedpoint();
        }
    }

    /// <summary>
    /// Badge shows how many contacts have unread messages, capped at 99: 120 shows 99, and 0 hides
    /// the badge.
    /// </summary>
    private void UpdateRecentTipIcon()
    {
        int count = _friendModel.friendItemInfoList.GetNotReadMessageFriends().Count;
        int value = count;
        value = value > 99 ? 99 : value;
        if (value != 0)
        {
            _topToggleRedPointList[TOGGLE_RECENT].gameObject.SetActive(true);
            _topToggleNoticeTextList[TOGGLE_RECENT].text = value.ToString();
        }
        else
        {
            _topToggleRedPointList[TOGGLE_RECENT].gameObject.SetActive(false);
        }
    }


    protected override void UnRegistAllEvent()
    {
        EventManager.UnRegist(EventEnum.OnAddFriendSucess, AddFriendHandler);
        EventManager.UnRegist(EventEnum.OnRemoveFriendSuccess, RemoveFriendHandler);
        EventManager.UnRegist(EventEnum.OnAddMailSuccess, OnAddMailHandler);
        EventManager.UnRegist(EventEnum.OnRemoveMail, OnRemoveMailView);
        EventManager.UnRegist(EventEnum.OnRecentlyConnectFriendOnlineState, OnRecentlyConnectFriendOnlineState);
        EventManager.UnRegist(EventEnum.OnStoryInputClick, OnStoryInputClickHandler);
        EventManager.UnRegist(EventEnum.OnChatSendItem, OnChatSendItemHandler);
        EventManager.UnRegist(EventEnum.OnChatSendChat, OnChatSendItemHandler);
        EventManager.UnRegist(EventEnum.OnChatSendEmotion, OnChatSendEmotionHandler);
        EventManager.UnRegist(EventEnum.OnChatSendDisplayTask, OnChatSendDisplayTask);
        EventManager.UnRegist(EventEnum.OnDisplayPrivateChatMsg, UpdatePrivateChatMsg);
        EventManager.UnRegist(EventEnum.OnPushChatResponse, OnPushChatResponse);
        EventManager.UnRegist(EventEnum.OnCloseKeyboard, OnCloseKeyboard);
        EventManager.UnRegist(EventEnum.OnUpdateMailView, OnUpdateMailHandler);
        EventManager.UnRegist(EventEnum.OnLookPrivateChatMsg, OnUpdateRecentHandler);
        EventManager.UnRegist(EventEnum.OnAddBlackListSuccess, OnAddBlackListSuccessHandler);
        EventManager.UnRegist(EventEnum.OnRemoveBlackListSuccess, OnRemoveBlackListSuccessHandler);
        EventManager.UnRegist(EventEnum.OnHalfInputCommitInput, CommitInput);
        EventManager.UnRegist(EventEnum.OnGotGotKeyboardHeight, OnGotKeyboardHeightHandler);
        EventManager.UnRegist(EventEnum.OnUpdateNewMsg, OnNewMsg);
        EventManager.UnRegist(EventEnum.OnHasNotReadMail, OnUpdateMailHandler);
        EventManager.UnRegist(EventEnum.OnGotMailAttach, OnGotMailAttachHandler);
        EventManager.UnRegist(EventEnum.OnAddEnemy, OnAddEnemy);
        EventManager.UnRegist(EventEnum.OnRemoveEnemy, OnRemoveEnemy);
        EventManager.UnRegist(EventEnum.OnUpdateFriendInfo, OnUpdateFriendInfo);
        EventManager.UnRegist(EventEnum.OnReciveNewKillEnemy, OnReciveNewKillEnemy);
    }

    private void OnUpdateMailHandler(object obj)
    {
        if (this.IsVisible)
        {
            UpdateMailTipIcon();
        }
    }

    /// <summary>
    /// Returns the input row to the chat view when the keyboard closes.
    /// </summary>
    private void OnCloseKeyboard(object obj)
    {
        SetInputPopup(false, true);
    }

    private void OnPushChatResponse(object obj)
    {
        //显示信息在聊天界面里面
        ChatResponseInfo responseInfo = obj as ChatResponseInfo;
        // Only responses of type 10 refresh the chat, recent list and recent badge.
        if (responseInfo.type == 10)
        {
            UpdateChatScrollView();
            UpdateRecentList();
            UpdateRecentTipIcon();
        }
    }

    private void UpdatePrivateChatMsg(object obj)
    {
        UpdateChatScrollView();
        UpdateRecentList();
        UpdateRecentTipIcon();
        
    }

    /// <summary>
    /// Sends the given string as content directly, without the field checks the send button
    /// applies.
    /// </summary>
    private void OnChatSendDisplayTask(object obj)
    {
        _chatModel.chatLinkRequestInfo.content = (string)obj;
        SendMsg();
    }

    /// <summary>
    /// Appends an emotion code only when this window is the top popup; ids below 10 get a leading
    /// zero, so 7 becomes #07 and 12 becomes #12.
    /// </summary>
    private void OnChatSendEmotionHandler(object obj)
    {
        if (WndBase.GetOpenTopWnd(UIConfig.UILayer.popup) is WndFriendNew)
        {
            int data = (int)obj;
            string content;
            if (data < 10)
            {
                content = "#0" + data;
            }
            else
            {
                content = "#" + data;
            }
            _chatInputText.text += content;
        }
    }

    /// <summary>
    /// Inserts a linked item when this window is the top popup, after dropping link data whose text
    /// was deleted. If a link is still present its display text is replaced in place and end
    /// becomes place plus the new length; otherwise the text is appended and place and end mark its
    /// span. E.g. a 3-character field plus a 6-character link gives place 3 and end 9.
    /// </summary>
    private void OnChatSendItemHandler(object data)
    {
        if (WndBase.GetOpenTopWnd(UIConfig.UILayer.popup) is WndFriendNew)
        {
            if (_chatModel.chatLinkRequestInfo.linkItemInfo != null)
            {
                string nowInputContent = _chatModel.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent;
                bool isLinkItemInput = _chatInputText.text.IndexOf(nowInputContent) != -1;
                if (!isLinkItemInput)
                {
                    _chatModel.ClearChatLinkData();
                }
            }

            LinkItemInfo info = data as LinkItemInfo;

            if (_chatModel.chatLinkRequestInfo.hasLinkItem)
            {
                _chatInputText.text = _chatInputText.text.Replace(
                                                        _chatModel.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent, 
                                                        info.chatInputDisplayContent);

                int _linkItemInfoLen  = info.chatInputDisplayContent.Length;

                _chatModel.chatLinkRequestInfo.end = _chatModel.chatLinkRequestInfo.place + _linkItemInfoLen;
                _chatModel.chatLinkRequestInfo.hasLinkItem = true;
                _chatModel.chatLinkRequestInfo.linkItemInfo = info;
            }
            else
            {
                int _chatInputTextLen = _chatInputText.text.Length;
                _chatModel.chatLinkRequestInfo.place = _chatInputTextLen;
                int _linkItemInfoLen = info.chatInputDisplayContent.Length;
                _chatModel.chatLinkRequestInfo.end = _chatInputTextLen + _linkItemInfoLen;

                _chatInputText.text = _chatInputText.text + info.chatInputDisplayContent;
                _chatModel.chatLinkRequestInfo.hasLinkItem = true;
                _chatModel.chatLinkRequestInfo.linkItemInfo = info;
            }
        }
    }

    /// <summary>
    /// Needs a selected friend. The confirm text depends on whether that friend is already
    /// blacklisted; confirming sends AddBlackListRequeset with the id read when the button is
    /// pressed, not when the dialog opened.
    /// </summary>
    private void AddBlackListClickHandler(GameObject obj)
    {
        if (_currentFriendInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000888));//"请先选择要拉黑的玩家"
            return;
        }
        string msgStr = "";
        if (_currentFriendInfo.friendType == FriendType.BlackItemInfoList)
        {
            msgStr = LanguageManager.GetWord(1000889);//"确认要将该玩家移除黑名单吗？"
        }
        else
        {
            msgStr = LanguageManager.GetWord(1000890) + _currentFriendInfo.friendStruct.name + LanguageManager.GetWord(1000891);
        }

        UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(string.Empty, msgStr, 
            () => {
            ModelManager.Get<FriendModel>().AddBlackListRequeset(_currentFriendInfo.friendStruct.playerid);
        }, 
            () => {}); 
    }

    private void KillRecordBtnClickHandler(GameObject obj)
    {
        UIManager.Instance.ShowWnd<WndKillRecord>();
    }

    /// <summary>
    /// Replaces the input text with the event's string.
    /// </summary>
    private void OnStoryInputClickHandler(object obj)
    {
        string killGotoStr = (string)obj;
        _chatInputText.text = killGotoStr;
    }

    /// <summary>
    /// Payload is the removed mails. If the open mail is among them, tries to open the next mail
    /// needing attention; if the open mail stays the same, the reader is hidden behind the
    /// placeholder and the selection cleared.
    /// </summary>
    private void OnRemoveMailView(object obj) //updatemaillist
    {
        UpdateMailList();
        List<MailStruct> uidList = obj as List<MailStruct>;

        if (_currentMailInfo != null)
        {
            for (int i = 0; i != uidList.Count; ++i)
            {
                int uid = uidList[i].uid;
                if (_currentMailInfo.mailStruct.uid == uid)
                {
                    var oldInfo = _currentMailInfo;
                    JumpToFirstNotReadMail();
                    if (_currentMailInfo != oldInfo)
                    {
                        break;
                    }
                    _noneSelectionBg.SetActive(true);
                    _mailReadView.SetActive(false);
                    if (_currentMailInfo != null)
                    {
                        _currentMailInfo = null;
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Resizes the mail list only when the mail tab is showing.
    /// </summary>
    private void OnAddMailHandler(object obj)
    {
        if (this.IsVisible && this._curIndex == 1)
        {
            UpdateMailList();
        }
    }

    private void UpdateMailList()
    {
        List<MailItemInfo> list = _mailModel.mailItemInfoLit.SortedMailItemInfoList;
        int count = list.Count;
        _mailViewGridScroller.UpdateItemCount(count, false, false);
        // && binds tighter than ||, so this reads: empty list, or nothing unread and no unclaimed
        // attachment; then the placeholder replaces the reader.
        if (count == 0 || _mailModel.mailItemInfoLit.GetNotReadMail().Count == 0 && _mailModel.mailItemInfoLit.GetNotGetAttachMailCount()== 0)
        {
            _noneSelectionBg.SetActive(true);
            _mailReadView.SetActive(false);
        }
    }



    /// <summary>
    /// Lights the enemy toggle's red point while the model reports new kills.
    /// </summary>
    private void UpdateEnemyTipIcon()
    {
        bool hasNewKill = ModelManager.Get<FriendModel>().hasNewKillEnemy;
        _topToggleRedPointList[TOGGLE_ENEMY].gameObject.SetActive(hasNewKill);
    }

    private void UpdateGoEnemyRecordBtnRedpoint()
    {
        // Badge shows newKillNum; the count text is left unchanged while the badge is hidden.
        bool hasNew = _friendModel.hasNewKillEnemy;
        _goKillEnemyRedPoint.SetActive(hasNew);
        if (hasNew)
        {
            int count = _friendModel.newKillNum;
            _txtNewKillCount.text = count.ToString();
        }
    }

    //微聊刷新
    private void UpdateChatTipIcon()
    {
        // Chat tab badge is on for any contact with unread messages or for new enemy kills.
        int count = _friendModel.friendItemInfoList.GetNotReadMessageFriends().Count;
        bool showChatTip = count > 0 || _friendModel.hasNewKillEnemy;
        _tabBtnRedPointGoList[TAB_CHAT].SetActive(showChatTip);
    }

    private void UpdateMailTipIcon()
    {
        // Mail tab badge is on while any mail is unread; unclaimed attachments alone do not light
        // it.
        int count = _mailModel.mailItemInfoLit.GetNotReadMail().Count;
        int value = count;
        value = value > 99 ? 99 : value;
        if (value != 0)
        {
            _tabBtnRedPointGoList[TAB_MAIL].SetActive(true);
        }
        else
        {
            _tabBtnRedPointGoList[TAB_MAIL].SetActive(false);
        }
    }

}
