///主界面UI小窗口
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using game_common.net_msg;
using DG.Tweening;


/// <summary>
/// Drives the small chat panel on the main screen and the buttons around it: a scrolling list of
/// recent chat lines, a pop-out panel with channel tabs and a send box, push-to-talk voice buttons
/// for world, guild and team, notice, red packet and limited-store icons, the rest and auto-fight
/// buttons, and the improve shortcut. Init registers event handlers and InitUI looks up every child
/// object by path and wires the click callbacks. Most handlers return early while the window is
/// hidden, so OnShow calls the same refresh methods again to catch up. Chat lines reach the list
/// through AddItem, which reuses views once about eight exist, and through WebChannelClickHandler,
/// which rebuilds the list from the model queue of the chosen channel. Dispose clears _isInitedUI,
/// so AddItem does nothing until InitUI has run again.
/// </summary>
public class WndSmallChat : WndBase
{
    #region 属性

    /// <summary>
    /// X position given to the whole window when the pop-out panel is shown; the hide animation
    /// moves it to webX - 452, which is 70.
    /// </summary>
    public const float webX = 522;
    /// <summary>
    /// Y position used only by WebPlayerHandler when it pins the window.
    /// </summary>
    public const float webY = 200;
    /// <summary>
    /// Y position the window slides to when the emotion picker opens, so the picker has room below
    /// the panel.
    /// </summary>
    public const float webHightY = 525;
    GameObject _gridGo;
    //小管口message列表
    RectTransform _gridRT;
    ChatGrid _chatGrid;

    GameObject _itemViewGo;


    //小窗口下边龙岛图标（武馆、语音）
    GameObject _noticeIcon0;
    GameObject _noticeIcon1;
    GameObject _noticeIcon2;
    List<GameObject> _noticeGoList = new List<GameObject>();
    GameObject _clubSendPosGo;

    //语音
    GameObject _voiceBtnGo;
    Image _imgVoiceToChannel;
    GameObject _noticeIcon3;
    GameObject _friendMsgGo;
    GameObject _redWalletMsgGo;
    GameObject _fullServerRedPackageGo;//全服红包
    GameObject _limitStoreGo;//限时商店

    GameObject _goMsgNum;
    GameObject _goMsgRedPoint;
    Text _txtMsgNum;
    /// <summary>
    /// Display names in the same order as the seven channel tabs built in InitUI, so a tab index
    /// also indexes this list. Entry 1 is the label shown at start-up, and entry 6 replaces the
    /// camp tab's name when the camp tab is selected outside a camp scene.
    /// </summary>
    private List<string> _channelNameList = new List<string>() { LanguageManager.GetWord(1000189), LanguageManager.GetWord(1000397), LanguageManager.GetWord(1000399), LanguageManager.GetWord(1000400), LanguageManager.GetWord(1000398), LanguageManager.GetWord(1000401), LanguageManager.GetWord(1001391) };

    List<Toggle> _channelTabBtnList;

    Toggle _curSelectToggle;
    List<Text> _channelTabBtnTextList;

    GameObject _webGo;

    GameObject _allChannelBtnGo;
    GameObject _wordChannelBtnGo;

    GameObject _clubChannelBtnGo;
    GameObject _teamChannelBtnGo;
    GameObject _currentChannelBtnGo;

    GameObject _systemChannelBtnGo;

    GameObject _emotionBtnGo;
    GameObject _sendBtnGo;
    InputField _chatInputField;
    Text _curSelectText;
    GameObject _channelSelectGo;
    SmallChatChannelSelectView _smallChatChannelSelectView;

    //扩展按钮
    GameObject _stretchBtnGo;
    //设置按钮
    GameObject _setBtnGo;
    Dictionary<string, GameObject> _functionEffectDic = new Dictionary<string, GameObject>();
    List<GameObject> _goAutoFightTypeList = new List<GameObject>();
    GameObject _fightObjGo;
    GameObject _restObjGo;
    GameObject _improveGo;//改善
    GameObject _improveEffectGo;
    Image _stregtchImg;
    Image _stretchScale;
    Image _setBtnScale;
    RectTransform _rightGridRT;
    Image _imgRestTag;

    Image _imgResting;
    /// <summary>
    /// Level needed to start resting. This default of 80 is replaced in Init by the constant config
    /// with id 98 when that config exists.
    /// </summary>
    int _restOpenLv = 80;

    //小窗口web的切换功能按钮
    GameObject _webStrengthBtnGo;
    RectTransform _webStrengthRT;
    Image _webArrowImg;
    /// <summary>
    /// Records whether the pop-out panel is slid in or out. The control button reads it to choose
    /// the direction of the slide and of the arrow rotation, then flips it.
    /// </summary>
    TaskTeamDisplayState _controlState = TaskTeamDisplayState.Display;
    Image _redPoint;
    Image _openWndChatImg;
    Image _friendMsgImg;
    CanvasGroup _noticeCanvasGroup;
    //新消息通知
    GameObject _goChannelNewTips;

    Text _textChannelNewTipCount;
    GameObject _goFriendNewTips;
    Text _textFriendNewTipCount;

    ScrollRect _scrollRect;
    RectTransform _scrollRectRT;

    Image _bgImg;
    Image _imgClubSendPosMask;
    RectTransform _bgImgRT;

    RectTransform _noticeGroupRT;

    /// <summary>
    /// Views currently shown in the small chat grid. AddItem appends to it until it holds eight
    /// views and then recycles, and ClearChat destroys and empties it.
    /// </summary>
    List<MainUIChatItemView> _itemViewList =new List<MainUIChatItemView>();
    int _itemIndex;
    Sprite _kuozhanSprite;
    Sprite _shousuoSprite;
    /// <summary>
    /// Current height mode of the chat list; StretchBtnClickHandler flips it between the 150-high
    /// and the 275-high layout.
    /// </summary>
    SmallChatState _smallChatSate = SmallChatState.Small;
    GameObject _containerGo;
    RectTransform _containerRT;
    TweenUIPosition _tweenUIPosition;
    /// <summary>
    /// Anchored offsets of the container: shown at y 0 and pushed down by 290 when the main UI
    /// hides its fight area. OnMainUIStateChange tweens between them and IsShowOrHide snaps to
    /// them.
    /// </summary>
    Vector3 _showPos = new Vector3(0, 0);
    Vector3 _hidePos = new Vector3(0, -290);
    /// <summary>
    /// Cooldown in seconds for sending your position to the guild. It is replaced in Init by
    /// constant config 3031 when present, and it drives both the mask fill animation and the reset
    /// timer.
    /// </summary>
    float _sendToClubPosCDTime = 20;
    LockTargetSetting _lockTargetSetting;
    MsgNoticeRedPacket _redPackageDynamicData;
    /// <summary>
    /// Packet id behind the guild red packet icon; 0 means none, and the click handler ignores 0.
    /// </summary>
    int _curRedWalletUid = 0;
    /// <summary>
    /// Guild packet ids the player has already clicked. An id in this list never makes the icon
    /// reappear from an update event.
    /// </summary>
    List<int> _hasClickRedWalletUidList = new List<int>();
    /// <summary>
    /// Same pair of fields as above, kept separately for the server-wide red packet icon.
    /// </summary>
    int _curFullServerRedPackageUid = 0;
    List<int> _hasClickFullServerRedPackageUid = new List<int>();
    /// <summary>
    /// Static so every instance shares it; InitUI fills it with three voice icon frames from the
    /// chat bundle.
    /// </summary>
    public static List<Sprite> _aniSpritList = new List<Sprite>();
    int _curSelectChannelIndex = 0;
    /// <summary>
    /// Send channels the long-press voice button cycles through. With a single entry the cycle
    /// index always returns to 0. ClearOnChangeRole rebuilds it with the same value.
    /// </summary>
    List<int> _voiceChannelList = new List<int>() { 2 };
    /// <summary>
    /// Tab index of the camp channel, matching the sixth path in the tab list built in InitUI.
    /// </summary>
    int campChannel = 5;
    /// <summary>
    /// Anchored position restored when the window leaves the popup layer in
    /// OnOnTopSmallChatHandler.
    /// </summary>
    Vector3 initV3 = new Vector3(934, 115, 0);
    /// <summary>
    /// AddItem returns at once while this is false. It becomes true only at the very end of InitUI,
    /// after the grid and template exist, and Dispose resets it.
    /// </summary>
    private bool _isInitedUI = false;

    /// <summary>
    /// 初始界面信息
    /// </summary>
    public override void Init()
    {
        // Caches the models and the role control used by the click handlers. The two optional
        // constant configs then override the rest-unlock level, which is also copied into
        // GlobalDefine.DaZuoOpenLv, and the position-sharing cooldown.
        _roleModel = ModelManager.Get<RoleModel>();
        _restModel = ModelManager.Get<RestModel>();
        _teamModel = ModelManager.Get<TeamModel>();
        _guildModel = ModelManager.Get<GuildModel>();
        _roleControl = ControlManager.Get<RoleControl>();
        var cons = ConfigManager.GetConfig<ConfigConstconfig>(98);
        if (cons != null)
        {
            _restOpenLv = (int)cons.ConstValue;
            GlobalDefine.DaZuoOpenLv = _restOpenLv;
        }
        var cons1 = ConfigManager.GetConfig<ConfigConstconfig>(3031);
        if (cons1 != null)
        {
            _sendToClubPosCDTime = (float)cons1.ConstValue;
        }

        // Asset bundles this window depends on; InitUI later reads sprites from the chat and main
        // UI bundles synchronously.
        DependentList.Add("ui/emoji");
        DependentList.Add("ui/chat");
        DependentList.Add("ui/mainui");

        DependentList.Add("font/fzhtjw.ttf");
        _uiLayerConfig = UIConfig.UILayer.mainui;
        wndType = WndType.NoBg;

        // Each registration maps a game event to a refresh method. Several handlers return early
        // while the window is hidden, and OnShow calls them again when it becomes visible.
        EventManager.Regist(EventEnum.OnPushChatResponse, OnPushChatResponse);
        EventManager.Regist(EventEnum.OnNoticeNewRedPckage, OnRedWalletUpdate);
        EventManager.Regist(EventEnum.OnNoticeUpdate, OnNoticeUpdate);
        EventManager.Regist(EventEnum.OnShowNoticeRedPoint, OnShowNoticeRedPoint);
        EventManager.Regist(EventEnum.OnPersonTeamStateChange, OnTeamStateChange);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnGuildStateChange);
        EventManager.Regist(EventEnum.onAutoPlayAudio, StartPlayAudio);
        EventManager.Regist(EventEnum.OnUpdateFriendIcon, OnFriendMsgUpdate);
        EventManager.Regist(EventEnum.OnLookPrivateChatMsg, OnLookPrivateChatMsgHandler);
        EventManager.Regist(EventEnum.OnTopSmallChat, OnOnTopSmallChatHandler);

        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onJoystickChange, OnJoyStickChange);
        EventManager.Regist(EventEnum.OnUpdateNewMsg, OnNewMsg);
        EventManager.Regist(EventEnum.OnReciveNewKillEnemy, OnNewMsg);
        EventManager.Regist(EventEnum.OnMainUIStateChange, OnMainUIStateChange);
        EventManager.Regist(EventEnum.onRestStateChanged, OnRestStateChanged);
        EventManager.Regist(EventEnum.OnZone2IconRedPointChange, OnZone2IconRedPointChange);

        EventManager.Regist(EventEnum.OnMysteryShopListUpdate, OnLimitStoreUpdate);
        EventManager.Regist(EventEnum.OnMysteryShopRedDotUpdate, OnLimitStoreUpdate);
    }
    /// <summary>
    /// Fetched from ControlManager on every access instead of being cached in a field.
    /// </summary>
    private ChatControl control { get { return ControlManager.Get<ChatControl>(); } }
    /// <summary>
    /// UI本身内容相关的功能信息
    /// </summary>
    protected override void InitUI()
    {
        // The tween on the container is set up once here and reused by OnMainUIStateChange, which
        // only changes its from and to values before replaying it.
        base.InitUI();
        _containerGo = GetGameObject("container");
        _containerRT = _containerGo.GetComponent<RectTransform>();
        _tweenUIPosition = _containerGo.AddMissingComponent<TweenUIPosition>();
        _tweenUIPosition.method = Tweener.Method.Linear;
        _tweenUIPosition.duration = 0.3f;
        _fightObjGo = GetGameObject("container/fightObj");
        _fightObjGo.SetActive(false);
        _improveGo = GetGameObject("improveObj");

        UIButton.Get(_improveGo)._onClick = OnClickImprove;
        // The effect loads through a callback, so _improveEffectGo stays null until it arrives.
        // The null checks in OnZone2IconRedPointChange and OnClickImprove cover that gap.
        AddEffect("sfx/prefabs/ui_xitongyindao", "improveObj/imgRest", Vector2.zero, (go) =>
        {
            _improveEffectGo = go;
            _improveEffectGo.SetActive(go.activeSelf);
        });
        _improveGo.SetActive(false);

        _restObjGo = GetGameObject("restObj");
        _restObjGo.SetActive(false);

        UIButton.Get(_restObjGo)._onClick = OnRestBtnClickHandler;

        _gridGo = GetGameObject("container/scrowView/grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        // ChatGrid lays out the chat item views; AddItem and HandleFunctionChatItem add and remove
        // children through it rather than through the transform directly.
        _chatGrid = _gridGo.AddComponent<ChatGrid>();
        _chatGrid.SetParams(0, 30);

        // Template object cloned for each new chat line in AddItem.
        _itemViewGo = GetGameObject("container/scrowView/grid/itemView");

        _scrollRect = GetComponent<ScrollRect>("container/scrowView");
        _scrollRectRT = _scrollRect.GetComponent<RectTransform>();
        _noticeCanvasGroup = GetGameObject("container/btnGroup").GetComponent<CanvasGroup>();

        _goFriendNewTips = GetGameObject("container/rightBtnGroup/friendWndIcon/imgBg/tipIcon");
        _goChannelNewTips = GetGameObject("container/rightBtnGroup/openChatWnd/bg/tipIcon");
        _textFriendNewTipCount = UGUITools.GetComponent<Text>(_goFriendNewTips, "Text");
        // The friend tip count text is hidden here and never filled, so the friend tip shows only
        // as a badge, while the channel tip below shows a number.
        _textFriendNewTipCount.gameObject.SetActive(false);
        _textChannelNewTipCount = UGUITools.GetComponent<Text>(_goChannelNewTips, "Text");


        GameObject rightGridGo = GetGameObject("container/rightGrid");
        _rightGridRT = rightGridGo.GetComponent<RectTransform>();

        ///小窗口下面的语音类图标
        //武馆
        _noticeIcon0 = GetGameObject("container/btnGroup/grid/noticeIcon0");
        _noticeGoList.Add(_noticeIcon0);
        //公会
        _noticeIcon1 = GetGameObject("container/btnGroup/grid/noticeIcon1");
        _noticeGoList.Add(_noticeIcon1);
        //队伍
        _noticeIcon2 = GetGameObject("container/btnGroup/grid/noticeIcon2");
        _noticeGoList.Add(_noticeIcon2);
        //公告
        _noticeIcon3 = GetGameObject("container/rightGrid/noticeIcon3");
        _noticeIcon3.SetActive(false);
        //红包
        _redWalletMsgGo = GetGameObject("container/rightGrid/noticeIcon4");
        _redWalletMsgGo.SetActiveExt(false);
        //全服红包
        _fullServerRedPackageGo = GetGameObject("container/rightGrid/noticeIcon5");
        _fullServerRedPackageGo.SetActiveExt(false);
        //限时商店
        _limitStoreGo = GetGameObject("container/rightGrid/noticeIcon6");
        _limitStoreGo.SetActiveExt(false);
        _redPoint = GetComponent<Image>("container/rightGrid/noticeIcon3/redPoint");

        _redPoint.gameObject.SetActive(false);
        _clubSendPosGo = GetGameObject("container/btnGroup/clubSendPos");
        GameObject imgBgGo = GetGameObject("container/btnGroup/clubSendPos/imgBg");
        UIButton.Get(imgBgGo)._onClick = ClubSendPosBtnClickHandler;
        _clubSendPosGo.SetActive(false);
        _imgClubSendPosMask = GetComponent<Image>("container/btnGroup/clubSendPos/imgMask");
        _imgClubSendPosMask.gameObject.SetActive(false);

        _friendMsgGo = GetGameObject("container/rightBtnGroup/friendWndIcon");
        UIButton.Get(_friendMsgGo)._onClick = OnFriendMsgClickHandler;
        _goMsgNum = GetGameObject("container/webGo/btnMsgNum");
        UIButton.Get(_goMsgNum)._onClick = (go) =>
        {
            int channel = -1;
            UIManager.Instance.GetWndIntance<WndChat>().OpenChatWnd(channel);
        };
        _goMsgRedPoint = GetGameObject("container/webGo/btnMsgNum/imgRedPoint");
        _goMsgRedPoint.SetActive(false);
        _txtMsgNum = GetComponent<Text>("container/webGo/btnMsgNum/imgRedPoint/txtNum");
        _stregtchImg = GetComponent<Image>("container/scrowView/stretch");

        // Adds a reference to the bundle before the asynchronous load, and sets the stretch
        // button's expand sprite only if the load returns a sprite.
        ResourceManager.AddRef("ui/mainui");
        ResourceManager.LoadAsset("ui/mainui", (sp, path) =>
         {
             if (sp != null)
             {
                 UGUITools.SetSprite(_stregtchImg, sp as Sprite);
             }
         }, "liaoTian_kuozhan");

        _stretchBtnGo = GetGameObject("container/scrowView/stretch");
        UIEventListener.Get(_stretchBtnGo)._onClick = StretchBtnClickHandler;

        // The stretch and settings buttons each have a second, larger image wired to the same
        // handler, so either image triggers the action.
        _stretchScale = GetComponent<Image>("container/scrowView/stretchScale");
        UIEventListener.Get(_stretchScale.gameObject)._onClick = StretchBtnClickHandler;

        _setBtnGo = GetGameObject("container/scrowView/setBtn");
        UIButton.Get(_setBtnGo)._onClick = SetBtnClickHandler;

        _setBtnScale = GetComponent<Image>("container/scrowView/setbtnScale");
        UIEventListener.Get(_setBtnScale.gameObject)._onClick = SetBtnClickHandler;

        _openWndChatImg = GetComponent<Image>("container/rightBtnGroup/openChatWnd/bg");
        _openWndChatImg.gameObject.SetActive(true);
        UIButton.Get(_openWndChatImg.gameObject)._onClick = (go) =>
        {
            int channel = -1;
            UIManager.Instance.GetWndIntance<WndChat>().OpenChatWnd(channel);
        };

        _friendMsgImg = GetComponent<Image>("container/rightBtnGroup/friendWndIcon/imgBg");

        _bgImg = GetComponent<Image>("container/scrowView/bg");
        _bgImgRT = _bgImg.gameObject.GetComponent<RectTransform>();
        UIEventListener.Get(_bgImg.gameObject)._onClick = SmallChatClickHandler;

        UIButton.Get(_noticeIcon3)._onClick = OnNoticeClickHandler;
        UIButton.Get(_redWalletMsgGo)._onClick = OnRedWalletClickHandler;
        UIButton.Get(_fullServerRedPackageGo)._onClick = OnFullServerRedPackageClickHandler;
        UIButton.Get(_limitStoreGo)._onClick = OnLimitStoreHandler;

        //小窗口下面的语音系统
        #region 语音
        UIButton.Get(_noticeIcon0)._onClick = VoiceClick;
        UIButton.Get(_noticeIcon0)._onDown = VoiceBtnOnDown;
        UIButton.Get(_noticeIcon0)._onUp = VoiceBtnOnUp;
        UIButton.Get(_noticeIcon0)._onEnter = VoiceBtnEnter;
        UIButton.Get(_noticeIcon0)._onExit = VoiceBtnExit;

        UIButton.Get(_noticeIcon1)._onClick = VoiceClick;
        UIButton.Get(_noticeIcon1)._onDown = VoiceBtnOnDown;
        UIButton.Get(_noticeIcon1)._onUp = VoiceBtnOnUp;
        UIButton.Get(_noticeIcon1)._onEnter = VoiceBtnEnter;
        UIButton.Get(_noticeIcon1)._onExit = VoiceBtnExit;

        UIButton.Get(_noticeIcon2)._onClick = VoiceClick;
        UIButton.Get(_noticeIcon2)._onDown = VoiceBtnOnDown;
        UIButton.Get(_noticeIcon2)._onUp = VoiceBtnOnUp;
        UIButton.Get(_noticeIcon2)._onEnter = VoiceBtnEnter;
        UIButton.Get(_noticeIcon2)._onExit = VoiceBtnExit;
        _noticeIcon0.SetActive(false);
        _noticeIcon1.SetActive(false);
        _noticeIcon2.SetActive(false);
        #endregion
        OnPushChatResponse(null);
        // Defaults to true when the model is missing, so the guild voice and position-sharing
        // buttons show unless the model reports no guild.
        bool guildIsOpen = true;

        if (_guildModel != null)
        {
            guildIsOpen = _guildModel.IsInGuildByGuildId();
        }
        SetGuildVoiceBtnActive(guildIsOpen);
        _clubSendPosGo.SetActive(guildIsOpen);

        bool isInTeam = true;
        if (_teamModel != null)
        {
            isInTeam = _teamModel.IsInTeam();
        }
        SetTeamVoiceBtnActive(isInTeam);
        _noticeGroupRT = GetGameObject("container/noticeGroup").GetComponent<RectTransform>();
        // Frames are added in a fixed order, frame 1, frame 2, then the base icon, and the list
        // replaces the shared static list as a whole.
        List<Sprite> aniSpritList = new List<Sprite>();

        var item = ResourceManager.GetAsset("ui/chat", "yuyin-tubiao-1");
        aniSpritList.Add(item as Sprite);

        item = ResourceManager.GetAsset("ui/chat", "yuyin-tubiao-2");
        aniSpritList.Add(item as Sprite);

        item = ResourceManager.GetAsset("ui/chat", "yuyin-tubiao");
        aniSpritList.Add(item as Sprite);
        _aniSpritList = aniSpritList;
        //小窗口悬浮窗口web所有标签信息，标签的chat按钮
        _webGo = GetGameObject("container/webGo");

        //小窗口悬浮窗口web所有标签信息，聊天的所有标签信息
        string[] webChannelBtnPath =
        {
            "container/webGo/grid/allChannel",
            "container/webGo/grid/wordChannel",
            "container/webGo/grid/clubChannel",
            "container/webGo/grid/teamChannel",
            "container/webGo/grid/currentChannel",
            "container/webGo/grid/campChannel",//阵营频道战
            "container/webGo/grid/systemChannel"
        };
        _channelTabBtnList = new List<Toggle>();
        _channelTabBtnTextList = new List<Text>();
        // Builds the tab and label lists in path order. That order defines the tab index used by
        // ChatUtil.GetChannelBySmallChatIndex, _channelNameList and campChannel.
        for (int i = 0; i < webChannelBtnPath.Length; ++i)
        {
            //小窗口悬浮窗口web单个标签信息
            Toggle toggle = GetComponent<Toggle>(webChannelBtnPath[i]);
            UIEventListener.Get(toggle.gameObject)._onClick = WebChannelClickHandler;
            _channelTabBtnList.Add(toggle);
            Text text = GetComponent<Text>(webChannelBtnPath[i] + "/Text");
            _channelTabBtnTextList.Add(text);
        }

        // Starts on tab 0 with send channel 0. SendBtnClickHandler maps send channel 0 to
        // ChatName.NineTown, which is why the label shows name 1 rather than name 0.
        _curSelectDisplayChannelIndex = 0;
        _curSelectNeedSendChannel = 0;
        _curSelectToggle = _channelTabBtnList[0];
        if (_curSelectToggle != null)
        {
            _curSelectToggle.isOn = true;
        }

        if (_channelTabBtnTextList[0] != null)
        {
            // Colour index 11 marks the selected tab label and index 7 an unselected one, matching
            // WebChannelClickHandler.
            _channelTabBtnTextList[0].color = ColorUtil.Colors[11];
        }


        //小窗口web单标签聊天功能按钮
        _emotionBtnGo = GetGameObject("container/webGo/biaoqing");
        UIButton.Get(_emotionBtnGo)._onClick = EmotionBtnClickHandler;
        _sendBtnGo = GetGameObject("container/webGo/fasongBtn");
        UIButton.Get(_sendBtnGo)._onClick = SendBtnClickHandler;

        _chatInputField = GetComponent<InputField>("container/webGo/InputField");
        _curSelectText = GetComponent<Text>("container/webGo/curSelectChannel/Text");
        _curSelectText.text = _channelNameList[1];
        _channelSelectGo = GetGameObject("container/webGo/curSelectChannel/channelSelect");
        _smallChatChannelSelectView = new SmallChatChannelSelectView(_channelSelectGo);
        // Toggles the channel drop-down open or closed on each click.
        UIButton.Get(GetGameObject("container/webGo/curSelectChannel"))._onClick = (go) =>
        {
            if (!_smallChatChannelSelectView.Active)
            {
                _smallChatChannelSelectView.Active = true;
            }
            else
            {
                _smallChatChannelSelectView.Active = false;
            }
        };
        //小窗口悬浮框切换功能按钮
        _webStrengthBtnGo = GetGameObject("container/webGo/controlBtn");
        _webStrengthRT = _webStrengthBtnGo.GetComponent<RectTransform>();
        _webArrowImg = GetComponent<Image>("container/webGo/controlBtn/icon");
        // Slides the whole window, not only the panel: when shown it moves to x = webX - 452 and
        // the arrow turns from 180 to 0 degrees, and the next click reverses both. The current y
        // is kept in each case.
        UIButton.Get(_webStrengthBtnGo)._onClick = (gb) =>
        {
            Vector3 startRot;
            Vector3 endRot;
            if (_controlState == TaskTeamDisplayState.Display)
            {
                startRot = new Vector3(0, 0, 180);
                endRot = new Vector3(0, 0, 0);
                _controlState = TaskTeamDisplayState.Hide;
                float targetXPos = webX - 452;
                TweenUIPosition.Begin(CachedGo, 0.3f, new Vector3(targetXPos, CachedTramsform.anchoredPosition3D.y));
            }
            else
            {
                startRot = new Vector3(0, 0, 0);
                endRot = new Vector3(0, 0, 180);
                _controlState = TaskTeamDisplayState.Display;
                TweenUIPosition.Begin(CachedGo, 0.3f, new Vector3(webX, CachedTramsform.anchoredPosition3D.y));
            }

            // The rotation tween is added once, then reset and re-enabled on every click so the
            // arrow animation replays from its start angle.
            TweenRotation rotation = _webArrowImg.gameObject.AddMissingComponent<TweenRotation>();
            rotation.from = startRot;
            rotation.to = endRot;
            rotation.style = Tweener.Style.Once;
            rotation.duration = 0.3f;
            rotation.ResetToBeginning();
            rotation.enabled = true;
        };
        _webGo.SetActive(false);

        // Records the start-up time and the login flag in globals, as soon as the main UI chat
        // window has been built.
        GlobalDefine.START_UP_TIME = RealTime.time;
        GlobalDefine.IS_LOGIN_SUC = true;

        // If the chess game window is already open, the chat window moves to the popup layer at
        // once, just as the top event would.
        bool viewIsVisible = UIManager.Instance.GetWndIntance<WndChessGame>().IsVisible;
        if (viewIsVisible)
        {
            OnOnTopSmallChatHandler(true);
        }
        // Collects the three auto-fight indicators goAutoFightType0 to goAutoFightType2; an
        // indicator's index in this list is the auto-fight type it stands for.
        for (int i = 0; i < 3; ++i)
        {
            _goAutoFightTypeList.Add(GetGameObject("container/fightObj/goHandup" + "/goAutoFightType" + i));
        }
        _imgRestTag = GetComponent<Image>("restObj/imgRest/imgRestTag");
        _imgResting = GetComponent<Image>("restObj/imgRest/imgResting");
        _imgRestTag.gameObject.SetActive(false);
        GameObject handupGo = GetGameObject("container/fightObj/goHandup");
        UIButton.Get(handupGo)._onClick = HandupClickHander;
        _fightObjGo = GetGameObject("container/fightObj");
        UpdateAutoFightState(0);
        SetWorldVoiceBtnActive(true);
        // Set last, so chat lines pushed during the setup above are not built into a
        // half-initialised grid.
        _isInitedUI = true;
    }

    protected override void OnShow()
    {
        // Handlers skip their work while the window is hidden, so each of these calls brings one
        // part of the window up to date with the current state.
        base.OnShow();
        SetChannelActive();
        SetRestObjActive();
        OnRestStateChanged(null);
        OnNewMsg(null);
        IsShowOrHide(true);
        OnZone2IconRedPointChange(null);

        OnLimitStoreUpdate(null);
        OnRedWalletUpdateEx();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Destroys the limited-store effect; OnLimitStoreUpdate creates it again on the next show.
        RemoveAllEffects();
    }

    void OnServerAIControlStateChanged(object obj)
    {
        // The payload must be a boxed int auto-fight type, which is passed straight to
        // UpdateAutoFightState.
        int autoFightType = (int)obj;
        UpdateAutoFightState(autoFightType);
    }

    void OnMainUIStateChange(object obj)
    {
        // Only ShowIconAndHideFight and ShowIconAndFight set new end points. Any other state
        // replays the tween with whatever from and to it last held.
        Function2IconState ucis = (Function2IconState)obj;
        if (IsVisible && CachedGo != null)
        {
            _tweenUIPosition.ResetToBeginning();
            if (ucis == Function2IconState.ShowIconAndHideFight)
            {
                _tweenUIPosition.from = _showPos;
                _tweenUIPosition.to = _hidePos;
            }
            else if (ucis == Function2IconState.ShowIconAndFight)
            {
                _tweenUIPosition.from = _hidePos;
                _tweenUIPosition.to = _showPos;
            }
            _tweenUIPosition.PlayForward();
        }
    }

    /// <summary>
    /// Created the first time the rest tag is shown and then only enabled or disabled, so the tag
    /// spins only while the role is resting.
    /// </summary>
    TweenRotation _imgRestTagTweenRotation;

    private void OnRestStateChanged(object obj)
    {
        // Rest indicators are not updated in battle scenes; SetRestObjActive hides the whole rest
        // button there.
        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        if (IsVisible && CachedGo != null)
        {
            var restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
            // Any rest state other than REST_NONE counts as resting, so both indicators and the
            // spin turn on.
            bool isResting = restState == GlobalDefine.REST_NONE ? false : true;
            if (_imgResting != null)
            {
                _imgResting.gameObject.SetActive(isResting);
            }
            if (_imgRestTag != null)
            {
                _imgRestTag.gameObject.SetActive(isResting);
            }
            if (_imgRestTag != null)
            {
                if (_imgRestTagTweenRotation == null)
                {
                    _imgRestTagTweenRotation = _imgRestTag.gameObject.AddMissingComponent<TweenRotation>();
                }
                _imgRestTagTweenRotation.enabled = isResting;
            }
        }
    }

    private HolyEquipModel _holyEquipModel;
    private MarryMainModel _marryMainModel;

    void OnZone2IconRedPointChange(object obj)
    {
        // Level at which the improve button can appear: 40 unless constant config 650001 overrides
        // it. Below that level the button is left as it was, which is hidden from InitUI onward.
        int showLv = 40;
        var constConfig = ConfigManager.GetConfig<ConfigConstconfig>(650001);
        if (constConfig != null)
        {
            showLv = (int)constConfig.ConstValue;
        }
        if (_improveGo != null)
        {
            if (RoleControl.SelfData._level >= showLv)
            {
                bool isShow = false;
                MainUIModel mainUIModel = ModelManager.Get<MainUIModel>();
                // The sources are checked in order and the checks stop at the first one that wants
                // a red point: each module in ImproveModules, then the holy equipment model, then
                // the marriage model's five conditions, then the Lua god-mark check.
                for (int i = 0; i < ImproveModules.Length; ++i)
                {
                    if (mainUIModel.ModuleHasRedPoint(ImproveModules[i]))
                    {
                        isShow = true;
                        break;
                    }
                }
                if (!isShow)
                {
                    if (_holyEquipModel == null)
                    {
                        _holyEquipModel = ModelManager.Get<HolyEquipModel>();
                    }
                    if (_holyEquipModel.IsCanShowRedDot())
                    {
                        isShow = true;
                    }
                }
                if (!isShow)
                {
                    if (_marryMainModel == null)
                    {
                        _marryMainModel = ModelManager.Get<MarryMainModel>();
                    }
                    if (_marryMainModel.IsImmortalCanUpgrade() || _marryMainModel.IsImmortalCanBreak() || _marryMainModel.IsImmortalHaveOneChange() || _marryMainModel.HasChildCanHuaXing() || _marryMainModel.HasChildCanLevelUp())
                    {
                        isShow = true;
                    }
                }
                if (!isShow)
                {
                   isShow = LuaManager.Instance.GetGodMarkIsCanShowRedDot();
                }
                if (isShow)
                {
                    // The glow is turned back on only when the button was hidden before. Once
                    // OnClickImprove has turned it off, it stays off for as long as the button
                    // stays visible.
                    if (_improveEffectGo != null && !_improveGo.activeSelf)
                    {
                        _improveEffectGo.SetActive(true);
                    }
                    _improveGo.SetActive(true);
                }
                else
                {
                    _improveGo.SetActive(false);
                }

            }
        }
    }

    void UpdateAutoFightState(int autoFightType)
    {
        // Shows only the indicator whose index equals the type: type 1 shows goAutoFightType1, and
        // a type outside 0 to 2 hides all three.
        for (int i = 0; i < _goAutoFightTypeList.Count; ++i)
        {
            _goAutoFightTypeList[i].SetActive(autoFightType == i);
        }
    }

    void HandupClickHander(GameObject go)
    {
        // Any auto-fight type other than NO_AUTO_FIGHT is switched off; NO_AUTO_FIGHT becomes
        // ON_HOOK_FIGHT. The indicators are then redrawn from the value the role control reports
        // back.
        _roleControl.SetAutoFight(_roleControl.AutoFightType == AUTO_FIGHT.NO_AUTO_FIGHT ?
            AUTO_FIGHT.ON_HOOK_FIGHT : AUTO_FIGHT.NO_AUTO_FIGHT);
        UpdateAutoFightState(_roleControl.AutoFightType);
    }


    void OnClickImprove(GameObject go)
    {
        // Opening the improve window also turns off the glow. OnZone2IconRedPointChange leaves it
        // off while the button stays visible.
        UIManager.Instance.OpenWndByID(WndId.WndImprove);
        if (_improveEffectGo != null)
        {
            _improveEffectGo.SetActive(false);
        }
    }
    RestModel _restModel;

    TeamModel _teamModel;
    GuildModel _guildModel;
    void OnRestBtnClickHandler(GameObject go)
    {
        // REST_NONE starts a rest after two checks, the level (error 1012) and the map's
        // sitforbidden flag (error 1011 unless it is 0). REST_REST stops the rest and closes the
        // pop notice. Any other rest state does nothing.
        var restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
        if (restState == GlobalDefine.REST_NONE)
        {
            if (RoleControl.MainRole.RoleBaseData._level < _restOpenLv)
            {
                QuickTips.ShowErrorMsg(1012);
                return;
            }
            else if ( SceneControl.CurScene._configMapConfig.sitforbidden == 0)
            {
                _restModel.StartRest();
            }
            else
            {
                QuickTips.ShowErrorMsg(1011);
            }

        }
        else if (restState == GlobalDefine.REST_REST)
        {
            _restModel.StopRest();
            UIManager.Instance.HideWnd<WndPopNotice>();
        }
    }
    RoleModel _roleModel;
    RoleControl _roleControl;
    public void IsShowOrHide(bool value)
    {
        // Does nothing before the window's transform exists.
        if (CachedTramsform == null)
            return;
        if (value)
        {
            // When asked to show, the container sits at _showPos only if the global main UI state
            // equals Display, in or out of battle; otherwise, and whenever value is false, it sits
            // at _hidePos.
            if (SceneControl.IsInBattleScene && GlobalDefine.MainUIState == (int)TaskTeamDisplayState.Display)
            {
                _containerRT.anchoredPosition3D = _showPos;
            }
            else if (GlobalDefine.MainUIState == (int)TaskTeamDisplayState.Display)
            {
                _containerRT.anchoredPosition3D = _showPos;
            }
            else
            {
                _containerRT.anchoredPosition3D = _hidePos;
            }
        }
        else
        {
            _containerRT.anchoredPosition3D = _hidePos;
        }
    }

    void OnSceneLoaded(object data)
    {
        // A scene change can add or remove the camp tab and the rest button, so both are
        // refreshed.
        SetChannelActive();
        SetRestObjActive();
    }

    private void SetFightObjActive()
    {
        if (!IsVisible || _fightObjGo == null)
        {
            return;
        }
        // The fight panel shows only in a battle scene and only for a player who is not an
        // observer.
        bool isObserver = RoleControl.SelfData.IsObserver;
        bool isInNewbieScene = SceneControl.IsInNewbieScene(SceneControl.CurScene.SceneId);
        if (SceneControl.IsInBattleScene && !isObserver)
        {
            _fightObjGo.SetActive(true);
        }
        else
        {
            _fightObjGo.SetActive(false);
        }
    }

    
    private void SetRestObjActive()
    {
        if (!IsVisible || _restObjGo == null)
        {
            return;
        }
        // The rest button is the inverse of the battle flag: hidden in battle scenes and shown
        // everywhere else.
        if (SceneControl.IsInBattleScene)
        {
            _restObjGo.SetActive(false);
        }
        else
        {
            _restObjGo.SetActive(true);
        }
    }

    void SetChannelActive(object data = null)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        // The camp tab at index campChannel is shown only inside a camp scene. The bounds and null
        // checks cover calls made before InitUI has built the tab list.
        if (ChatUtil.IsInCampScene())
        {
            if (_channelTabBtnList != null && _channelTabBtnList.Count > campChannel
                && _channelTabBtnList[campChannel].gameObject != null)
            {
                _channelTabBtnList[campChannel].gameObject.SetActive(true);
            }
        }
        else
        {
            if (_channelTabBtnList != null && _channelTabBtnList.Count > campChannel
                && _channelTabBtnList[campChannel].gameObject != null)
            {
                _channelTabBtnList[campChannel].gameObject.SetActive(false);
            }
            //当阵营频道战结束时，默认选择为全体频道
            if (_curSelectDisplayChannelIndex == campChannel)
            {
                WebChannelClickHandler(_channelTabBtnList[0].gameObject);
            }
        }
    }

    Vector3 _oriWebPos;

    /// <summary>
    /// Hides the open-chat and settings buttons. Outside test mode it also hides the three voice
    /// icons and pins the window at (webX, webY).
    /// </summary>
    void WebPlayerHandler()
    {
        _openWndChatImg.gameObject.SetActive(false);
        _setBtnGo.gameObject.SetActive(false);
        if (!Define._isTest)
        {
            _noticeIcon0.SetActive(false);
            _noticeIcon1.SetActive(false);
            _noticeIcon2.SetActive(false);
            float xV = webX;
            _oriWebPos = new Vector3(xV, webY, 0);
            CachedTramsform.anchoredPosition3D = _oriWebPos;
        }
    }




    private int _curSelectDisplayChannelIndex = 0;
    private int _curSelectNeedSendChannel = 0;
    void WebChannelClickHandler(GameObject go)
    {
        // Ignores the click when no tab is tracked yet and when the clicked tab is already
        // selected, so a re-click does not rebuild the list.
        Toggle toggle = go.GetComponent<Toggle>();
        if (_curSelectToggle == null)
        {
            return;
        }
        if (_curSelectToggle != null && _curSelectToggle == toggle)
        {
            return;
        }

        // The tab's position in _channelTabBtnList is its index in all the related lists: label
        // colours, names, and the channel mapping.
        int preIndex = _channelTabBtnList.IndexOf(_curSelectToggle);
        _channelTabBtnTextList[preIndex].color = ColorUtil.Colors[7];
        _curSelectToggle.isOn = false;

        int selectIndex = _channelTabBtnList.IndexOf(toggle);
        _curSelectToggle = _channelTabBtnList[selectIndex];
        _curSelectToggle.isOn = true;
        _channelTabBtnTextList[selectIndex].color = ColorUtil.Colors[11];


        _curSelectDisplayChannelIndex = selectIndex;
        // Tab 0 (all) and tab 6 (system) change only what is displayed. The send channel and the
        // label keep their last value, so sending from those tabs uses the previously chosen
        // channel.
        if (_curSelectDisplayChannelIndex != 0 && _curSelectDisplayChannelIndex != 6)
        {
            _curSelectNeedSendChannel = ChatUtil.GetChannelBySmallChatIndex(selectIndex);
            SetChannel(_curSelectDisplayChannelIndex);
        }

        // Keeps an open chat extension window on the same channel as the new tab.
        if (UIManager.Instance.GetWndIntance<WndChatExtention>().IsVisible)
            UIManager.Instance.GetWndIntance<WndChatExtention>().SwitchWnd(ChatUtil.GetChannelBySmallChatIndex(_curSelectDisplayChannelIndex));
        ClearChat();

        // ClearChat has just emptied _itemViewList, so every queued message goes through AddItem,
        // which recycles the last grid view once eight views exist.
        Queue<ChatResponseInfo> queue = model.GetChatResposeInfoQueue(ChatUtil.GetChannelBySmallChatIndex(_curSelectDisplayChannelIndex));
        int i = 0;
        var etr = queue.GetEnumerator();
        while (etr.MoveNext())
        {
            var chatInfo = etr.Current;
            if (_itemViewList != null)
            {
                if (i >= _itemViewList.Count)
                {
                    AddItem(chatInfo);
                }
                else
                {
                    _itemViewList[i].Go.SetActive(true);
                    _itemViewList[i].Info = chatInfo;
                }
            }

            i++;
        }



    }

    public void SetChannel(int index)
    {
        // The label normally shows the name at this index. When the displayed tab is the camp tab
        // (5) outside a camp scene, it shows name 6 instead.
        _curSelectNeedSendChannel = ChatUtil.GetChannelBySmallChatIndex(index);
        if (_curSelectDisplayChannelIndex == 5 && !ChatUtil.IsInCampScene())
        {
            _curSelectText.text = _channelNameList[6];
        }
        else
        {
            _curSelectText.text = _channelNameList[index];
        }
    }

    public void SwitchChannel(int index)
    {
        // Calls SetChannel, then sets the send channel to the same mapped value again.
        SetChannel(index);
        _curSelectNeedSendChannel = ChatUtil.GetChannelBySmallChatIndex(index);
    }

    void ClearChat()
    {
        // Each view is removed from ChatGrid before its object is destroyed, so the grid no longer
        // lists a destroyed transform.
        for (int i = 0; i < _itemViewList.Count; ++i)
        {
            _chatGrid.RemoveChild(_itemViewList[i].Go.transform);
            GameObject.Destroy(_itemViewList[i].Go);
        }
        _itemViewList.Clear();
    }


    /// <summary>
    /// Fetched from ModelManager on each access, like chatModel further down.
    /// </summary>
    private ChatModel model { get { return ModelManager.Get<ChatModel>(); } }

    private void EmotionBtnClickHandler(GameObject go)
    {
        // Opens the emotion picker for the channel of the displayed tab and raises the window to
        // webHightY.
        UIManager.Instance.GetWndIntance<WndChatExtention>().OpenByOtherWnd(ChatExtentionType.Emotion, ChatUtil.GetChannelBySmallChatIndex(_curSelectDisplayChannelIndex));
        TweenUIPosition.Begin(CachedGo, 0.3f, new Vector3(webX, webHightY));
    }

    private void SendBtnClickHandler(GameObject go)
    {
        // Send channel 6 only shows a tip and sends nothing; the input text is kept. Send channel
        // 0 is sent as ChatName.NineTown.
        if (_curSelectNeedSendChannel == 6)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001392));
        }
        else
        {
            int channel = _curSelectNeedSendChannel;
            if (channel == 0)
            {
                channel = ChatName.NineTown;
            }
            // The input box is cleared only when ChannelSendMsg returns true, so text that fails
            // to send stays in the box.
            bool input = ChatUtil.ChannelSendMsg(channel, _chatInputField.text);
            if (input)
            {
                _chatInputField.text = "";//输入完清除输入内容
            }
        }
    }

    private void OnStoryInputClickHandler(object data)
    {
        // The small chat's input box is written only when the full chat, friend and loudspeaker
        // windows are all closed, so the text goes to whichever input box the player is looking
        // at. The handlers below use the same check.
        if (IsVisible && !isFriendOpened && !isChatOpened && !isBigLouderSpeakerOpened)
        {
            string content = (string)data;
            _chatInputField.text = content;
        }
    }

    //处理发送物品Tips链接
    private void OnChatSendItemHandler(object data)
    {
        if (IsVisible && !isFriendOpened && !isChatOpened && !isBigLouderSpeakerOpened)
        {
            // If the player has deleted the earlier link text from the box, the stored link data
            // is cleared first, so the new link is appended instead of replacing something that is
            // gone.
            if (model.chatLinkRequestInfo.linkItemInfo != null)
            {
                string str = model.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent;
                if (_chatInputField.text.IndexOf(str) == -1)
                {
                    model.ClearChatLinkData();
                }
            }

            LinkItemInfo info = data as LinkItemInfo;
            if (model.chatLinkRequestInfo.hasLinkItem)
            {
                // Swaps the old link text for the new one in place; the start position stays and
                // the end moves to place plus the new length.
                _chatInputField.text = _chatInputField.text.Replace(model.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent, info.chatInputDisplayContent);
                int curlength = _chatInputField.text.Length;
                int addLength = info.chatInputDisplayContent.Length;
                model.chatLinkRequestInfo.end = model.chatLinkRequestInfo.place + addLength;
                model.chatLinkRequestInfo.hasLinkItem = true;
                model.chatLinkRequestInfo.linkItemInfo = info;
            }
            else
            {
                // Appends the link at the end of the text. Example: with input "hi" (length 2) and
                // link text of length 7, place becomes 2 and end becomes 9.
                int curlength = _chatInputField.text.Length;
                model.chatLinkRequestInfo.place = curlength;
                int addLength = info.chatInputDisplayContent.Length;
                model.chatLinkRequestInfo.end = curlength + addLength;
                _chatInputField.text += info.chatInputDisplayContent;
                model.chatLinkRequestInfo.hasLinkItem = true;
                model.chatLinkRequestInfo.linkItemInfo = info;
            }
        }
    }

    private void OnChatSendEmotionHandler(object data)
    {
        if (IsVisible && !isFriendOpened && !isChatOpened && !isBigLouderSpeakerOpened)
        {
            int index = (int)data;
            string str;
            // Emotion codes are two digits: index 5 becomes "#05" and index 12 becomes "#12".
            if (index < 10)
            {
                str = "#0" + index.ToString();
            }
            else
            {
                str = "#" + index.ToString();
            }
            _chatInputField.text += str;
        }
    }

    private void OnChatSendDisplayTask(object data)
    {
        if (IsVisible && !isFriendOpened && !isChatOpened && !isBigLouderSpeakerOpened)
        {
            // Stores the task text in the model's link request, then sends the input box text to
            // the channel of the displayed tab, not to the chosen send channel.
            model.chatLinkRequestInfo.content = ((string)data);
            ChatUtil.ChannelSendMsg(ChatUtil.GetChannelBySmallChatIndex(_curSelectDisplayChannelIndex), _chatInputField.text);
        }
    }

    private void OnEnterHandler(object data)
    {
        // Enter is ignored while the full chat or friend window is open, since they handle their
        // own input.
        if (UIManager.Instance.GetWndIntance<WndChat>().IsVisible || UIManager.Instance.GetWndIntance<WndFriendNew>().IsVisible)
        {
            return;
        }

        // An empty box gets its caret reset a frame later; otherwise Enter acts like the send
        // button.
        if (_chatInputField != null && _chatInputField.text == "")
        {
            Main.Instance.StartCoroutine(UpdateCaretPos());
        }
        else
        {
            SendBtnClickHandler(null);
        }
    }

    IEnumerator UpdateCaretPos()
    {
        // Runs after the current frame has finished, then empties the box, puts the caret at 0 and
        // gives the field focus again.
        yield return new WaitForEndOfFrame();
        _chatInputField.text = "";
        _chatInputField.caretPosition = 0;
        _chatInputField.ActivateInputField();
    }

    public bool isChatOpened
    {
        get { return UIManager.Instance.GetWndIntance<WndChat>().IsVisible; }
    }

    public bool isFriendOpened
    {
        get { return UIManager.Instance.GetWndIntance<WndFriendNew>().IsVisible; }
    }

    public bool isBigLouderSpeakerOpened
    {
        get { return UIManager.Instance.GetWndIntance<WndLoudSpeakerSend>().IsVisible; }
    }

    public int CurChannel
    {
        // The channel id of the displayed tab, found through the same index mapping the tabs use.
        get { return ChatUtil.GetChannelBySmallChatIndex(_curSelectDisplayChannelIndex); }
    }

    private void StretchBtnClickHandler(GameObject go)
    {
        // Both sprites are loaded on the first click and kept.
        if (_kuozhanSprite == null)
        {
            _kuozhanSprite = ResourceManager.GetAsset("ui/mainui", "liaoTian_kuozhan") as Sprite;
        }
        if (_shousuoSprite == null)
        {
            _shousuoSprite = ResourceManager.GetAsset("ui/mainui", "liaoTian_shousuo") as Sprite;
        }
        // Small to big: list and background grow from 150 to 275 high, and the notice group and
        // right grid move up by 125 to y 300 and 285. Big to small reverses both exactly.
        if (_smallChatSate == SmallChatState.Small)
        {
            UIUtil.SetHeight(_scrollRectRT, 275);
            UIUtil.SetHeight(_bgImgRT, 275);

            _smallChatSate = SmallChatState.Big;
            _noticeGroupRT.anchoredPosition3D = new Vector3(8, 300, 0);
            _rightGridRT.anchoredPosition = new Vector2(-130, 285);
            if (_shousuoSprite != null)
            {
                UGUITools.SetSprite(_stregtchImg, _shousuoSprite);

            }
        }
        else
        {
            UIUtil.SetHeight(_scrollRectRT, 150);
            UIUtil.SetHeight(_bgImgRT, 150);

            _smallChatSate = SmallChatState.Small;
            _noticeGroupRT.anchoredPosition3D = new Vector3(8, 175, 0);
            _rightGridRT.anchoredPosition = new Vector2(-130, 160);
            if (_kuozhanSprite != null)
            {
                UGUITools.SetSprite(_stregtchImg, _kuozhanSprite);
            }
        }
    }

    private void SetBtnClickHandler(GameObject go)
    {

        UIManager.Instance.ShowWnd<WndSetChannel>();
    }

    private void VoiceToChatChannelBtnClickHandler(GameObject go)
    {
        // The channel cycles only while no voice message is waiting to be sent. The icon shows a
        // sprite for NineTown, team or guild, and a tip names the new channel.
        if (!ControlManager.Get<ChatControl>().curVoiceNeedSend)
        {
            ++_curSelectChannelIndex;
            if (_curSelectChannelIndex >= _voiceChannelList.Count)
            {
                _curSelectChannelIndex = 0;
            }
            int channel = _voiceChannelList[_curSelectChannelIndex];
            ResourceManager.AddRef("ui/mainui");
            if (channel == ChatName.NineTown)
            {
                UGUITools.SetSprite(_imgVoiceToChannel, ResourceManager.GetAsset("ui/mainui", "txt_shi") as Sprite);
            }
            else if (channel == ChatName.TeamChat)
            {
                UGUITools.SetSprite(_imgVoiceToChannel, ResourceManager.GetAsset("ui/mainui", "txt_dui") as Sprite);
            }
            else if (channel == ChatName.ClubChat)
            {
                UGUITools.SetSprite(_imgVoiceToChannel, ResourceManager.GetAsset("ui/mainui", "txt_bang") as Sprite);
            }
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001393), ChatUtil.GetChannelName(channel)));
        }
        // A short tap ends here, and cancelling the timer stops the 1.5 second long press from
        // starting a recording.
        TimerManager.UnRegist(_fuckingTimerId);
        _needShowWndVoice = false;
    }

    int _fuckingTimerId;
    bool _needShowWndVoice = false;
    private void VoiceToChatChannelBtnDown(GameObject go)
    {
        // Holding for 1.5 seconds starts recording on the current cycle channel and marks the
        // voice as needing to be sent to that channel. The last argument makes the timer fire
        // once.
        _fuckingTimerId = TimerManager.Regist(1.5f, (int id) =>
        {
            int channel = _voiceChannelList[_curSelectChannelIndex];
            _needShowWndVoice = true;

            control.Speech(channel);
            ControlManager.Get<ChatControl>().curVoiceNeedSend = true;
            ControlManager.Get<ChatControl>().curNeedSendChannel = channel;
        }, 1);
    }

    private void VoiceToChatChannelBtnUp(GameObject go)
    {
        // On release, the send flag is cleared only if the voice window is in the SongKai state;
        // the recording is stopped either way.
        TimerManager.UnRegist(_fuckingTimerId);
        _needShowWndVoice = false;
        if (UIManager.Instance.GetWndIntance<WndVoice>().voiceDisplayState == VoiceDisplayState.SongKai)
        {
            ControlManager.Get<ChatControl>().curVoiceNeedSend = false;
        }
        control.StopSpeech();
    }

    private void VoiceToChatChanneEnter(GameObject go)
    {
        // Moving back onto the button while the voice window is open switches it to the LuYing
        // display; moving off switches it to SongKai.
        if (UIManager.Instance.GetWndIntance<WndVoice>().IsVisible)
        {
            _needShowWndVoice = true;
            UIManager.Instance.GetWndIntance<WndVoice>().SetDisplay(VoiceDisplayState.LuYing);
        }
    }
    private void VoiceToChatChanneExit(GameObject go)
    {
        if (UIManager.Instance.GetWndIntance<WndVoice>().IsVisible)
        {
            UIManager.Instance.GetWndIntance<WndVoice>().SetDisplay(VoiceDisplayState.SongKai);
        }
    }

    private void VoiceBtnOnDown(GameObject go)
    {
        // Channel is chosen by which icon was pressed, with ChatName.NineTown as the default for
        // any other object; the chosen channel is stored on ChatControl so the recording goes to
        // it.
        int channel = ChatName.NineTown;
        if (go == _noticeIcon0)
        {
            channel = ChatName.NineTown;
        }
        else if (go == _noticeIcon1)
        {
            channel = ChatName.ClubChat;
        }
        else if (go == _noticeIcon2)
        {
            channel = ChatName.TeamChat;
        }
        control.Speech(channel);
        ControlManager.Get<ChatControl>().curNeedSendChannel = channel;
        Log.LogNormal("channel:" + channel);
    }

    private void VoiceBtnOnUp(GameObject go)
    {
        if (UIManager.Instance.GetWndIntance<WndVoice>().voiceDisplayState == VoiceDisplayState.SongKai)
        {
            ControlManager.Get<ChatControl>().curVoiceNeedSend = false;
        }
        control.StopSpeech();
    }


    private void VoiceClick(GameObject go)
    {
        // Sets the send flag before StopSpeech is called, so the flag is already true when the
        // recording stops.
        ControlManager.Get<ChatControl>().curVoiceNeedSend = true;
        ControlManager.Get<ChatControl>().StopSpeech();
    }

    private void VoiceBtnEnter(GameObject go)
    {
        if (UIManager.Instance.GetWndIntance<WndVoice>().IsVisible)
        {
            UIManager.Instance.GetWndIntance<WndVoice>().SetDisplay(VoiceDisplayState.LuYing);
        }
    }
    private void VoiceBtnExit(GameObject go)
    {
        if (UIManager.Instance.GetWndIntance<WndVoice>().IsVisible)
        {
            UIManager.Instance.GetWndIntance<WndVoice>().SetDisplay(VoiceDisplayState.SongKai);
        }
    }

    private void SmallChatClickHandler(GameObject go)
    {
        // Does nothing if the full chat window is already open.
        if (UIManager.Instance.GetWndIntance<WndChat>().IsVisible)
        {
            return;
        }
        var channel = -1; //-1代表跳转公共频道
        UIManager.Instance.GetWndIntance<WndChat>().OpenChatWnd(channel);
    }

    /// <summary>
    /// 点击公告图标开启公告窗口
    /// </summary>
    /// <param name="go"></param>
    private void OnNoticeClickHandler(GameObject go)
    {
        // Clears the unread red point before opening the notice window.
        if (_redPoint.IsActive())
        {
            _redPoint.gameObject.SetActive(false);
        }
        //显示公告窗口
        UIManager.Instance.ShowWnd<WndNotice>();
    }

    private void OnRedWalletClickHandler(GameObject go)
    {
        // An id of 0 means no packet. Each id opens the red packet window only once; after that
        // the icon hides and clicking the same id again does nothing.
        if (_curRedWalletUid != 0)
        {
            if (!_hasClickRedWalletUidList.Contains(_curRedWalletUid))
            {
                _hasClickRedWalletUidList.Add(_curRedWalletUid);
                _redWalletMsgGo.SetActiveExt(false);
                UIManager.Instance.ShowWnd<WndRedPackage>();
            }
        }
    }

    //点击全服红包图标
    private void OnFullServerRedPackageClickHandler(GameObject go)
    {
        if (_curFullServerRedPackageUid != 0)
        {
            if (!_hasClickFullServerRedPackageUid.Contains(_curFullServerRedPackageUid))
            {
                _hasClickFullServerRedPackageUid.Add(_curFullServerRedPackageUid);
                _fullServerRedPackageGo.SetActiveExt(false);
                var commonActivityModel = ModelManager.Get<CommonActivityModel>();
                // Tries the common activity first and the combined activity second, passing false
                // or true to WndCommonActivity to match. If neither is active, error text 910004
                // is shown.
                if (commonActivityModel.IsInCommonActivityTime(CommonActivityTypeEnum.CommonActivity, (int)CommonActivityEnum.GlobalRedPack))
                {
                    if (commonActivityModel.ActivityHelper.IsInShowTime())
                    {
                        ViewManager.Get<WndCommonActivity>().Show(false, (int)CommonActivityEnum.GlobalRedPack);
                    }
                    else
                    {
                        QuickTips.ShowMsg("活动等级不满足");
                    }
                }
                else if (commonActivityModel.IsInCommonActivityTime(CommonActivityTypeEnum.CombineActivity, (int)CommonActivityEnum.GlobalRedPack))
                {
                    if (commonActivityModel.ActivityHelper.IsInShowTime())
                    {
                        ViewManager.Get<WndCommonActivity>().Show(true, (int)CommonActivityEnum.GlobalRedPack);
                    }
                    else
                    {
                        QuickTips.ShowMsg("活动等级不满足");
                    }
                }
                else
                {
                    QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(910004).ErrorStr);
                }          
            }
        }
    }
    //点击限时商店图标
    private void OnLimitStoreHandler(GameObject go)
    {
        // Opens the store window on the mystery table.
        ViewManager.Get<WndStore>().Show(1, (int)StoreTable.Mystery);
    }

    private void SetWorldVoiceBtnActive(bool value)
    {
        bool isActive = value;
        //10级开放 缓存标志
        isActive = value && Util.ShowVoiceBtn();

        if (_noticeIcon0 != null)
        {
            _noticeIcon0.SetActive(isActive);
        }
    }


    private void SetTeamVoiceBtnActive(bool value)
    {
        bool isActive = value;
        //10级开放 缓存标志
        isActive = value && Util.ShowVoiceBtn();

        if (_noticeIcon2 != null)
        {
            _noticeIcon2.SetActive(isActive);
        }
    }

    void OnTeamStateChange(object data)
    {
        // Reads team membership from the model at the time of the event rather than from the
        // payload.
        bool isInTeam = ModelManager.Get<TeamModel>().IsInTeam();
        SetTeamVoiceBtnActive(isInTeam);
    }

    private void SetGuildVoiceBtnActive(bool value)
    {
        bool isActive = value;
        //10级开放 缓存标志
        isActive = value && Util.ShowVoiceBtn();

        if (_noticeIcon1 != null)
        {
            _noticeIcon1.SetActive(isActive);
        }
    }

    void OnGuildStateChange(object data)
    {
        // Uses IsInGuildByData here, while InitUI uses IsInGuildByGuildId. The result also shows
        // or hides the position-sharing button.
        bool value = ModelManager.Get<GuildModel>().IsInGuildByData();
        SetGuildVoiceBtnActive(value);
        if (_clubSendPosGo != null)
        {
            _clubSendPosGo.SetActive(value);
        }
    }

    void OnPushChatResponse(object data)
    {
        // While hidden, the pending list is left alone, so its messages are added when OnShow or a
        // later push runs.
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        if (null != CachedGo)
        {
            // Every queued message is added in order and the shared list is then emptied, so each
            // message is drawn once.
            List<ChatResponseInfo> list = ModelManager.Get<ChatModel>().smallChatReponseInfoList;
            for (int i = 0; i < list.Count; ++i)
            {
                AddItem(list[i]);
            }
            list.Clear();
        }
    }

    void OnNoticeUpdate(object data)
    {
        if (null != _noticeIcon3)
        {
            // The payload must be a boxed bool telling whether the notice icon should show.
            _noticeIcon3.SetActive((bool)data);
        }
    }

    void OnShowNoticeRedPoint(object data)
    {
        // The red point is shown only while the notice icon is active in the hierarchy.
        if (null != _redPoint && _noticeIcon3.activeInHierarchy)
        {
            _redPoint.gameObject.SetActive(true);
        }
    }

    void RemoveAllEffects()
    {
        var etr = _functionEffectDic.GetEnumerator();
        while (etr.MoveNext())
        {
            if (null != etr.Current.Value)
            {
                // Destroys immediately rather than at the end of the frame, so the effect is gone
                // before a new one is added in the same call.
                UnityEngine.Object.DestroyImmediate(etr.Current.Value);
            }
        }
        _functionEffectDic.Clear();
    }

    void OnLimitStoreUpdate(object data)
    {
        StoreModel storeModel = ModelManager.Get<StoreModel>();
        int maxLeftTime = storeModel.GetMysteryMaxLeftTime();
        // The icon shows only when a mystery item still has time left and the store model allows a
        // notice.
        bool hasRedDot = maxLeftTime > 0 && storeModel.IsMysteryCanNotice();
        _limitStoreGo.SetActiveExt(hasRedDot);
        // Removing every stored effect before adding one keeps repeated updates from stacking
        // effects on the icon.
        RemoveAllEffects();
        if (hasRedDot)
        {
            AddEffect("sfx/prefabs/ui_xitongyindao", "container/rightGrid/noticeIcon6", Vector2.zero, (g) =>
            {
                // The effect is scaled to 0.75 and stored under a fixed key, so RemoveAllEffects
                // can find it later.
                g.transform.localScale = 0.75f * Vector3.one;
                const string key = "noticeIcon6";
                _functionEffectDic[key] = g;
            });
        }
    }

    void OnRedWalletUpdateEx()
    {
        //红包图标变化
        if (null != _redWalletMsgGo)
        {
            int uid = 0;
            // The model returns whether a guild packet can be taken and fills uid. A non-zero id
            // that has not been clicked forces the icon on and becomes the id the click handler
            // uses.
            bool hasRed = ModelManager.Get<RedPackageModel>().IsCanTakeGuildRedPackageEx(ref uid);
            int curRedWalletUid = uid;
            if (curRedWalletUid != 0 && !_hasClickRedWalletUidList.Contains(curRedWalletUid))
            {
                hasRed = true;
                _curRedWalletUid = curRedWalletUid;
            }
            _redWalletMsgGo.SetActiveExt(hasRed);
        }
    }

    //更新红包图标
    void OnRedWalletUpdate(object data)
    {
        if (null != _redWalletMsgGo)
        {
            bool hasRed = false;
            // Events without a MsgNoticeRedPacket payload are ignored. Packet types other than
            // guild and server-wide leave both icons unchanged.
            _redPackageDynamicData = data as MsgNoticeRedPacket;
            if (_redPackageDynamicData == null)
            {
                return;
            }
            if (_redPackageDynamicData.red_packet_show.packet_type == GlobalDefine.Guild_RedPackage)
            {
                int uid = _redPackageDynamicData.red_packet_show.packet_id;
                if (uid != 0)
                {
                    // A guild packet shows only if IsMyGuildRedPackage is false for it and it has
                    // not been clicked; any other guild packet event hides the icon.
                    bool isMyGuildRedPackage = ModelManager.Get<RedPackageModel>().IsMyGuildRedPackage(uid);
                    if (!isMyGuildRedPackage && !_hasClickRedWalletUidList.Contains(uid))
                    {
                        hasRed = true;
                        _curRedWalletUid = uid;
                    }
                }
                _redWalletMsgGo.SetActiveExt(hasRed);
            }
            else if (_redPackageDynamicData.red_packet_show.packet_type == GlobalDefine.FullServer_RedPackage)
            {
                int uid = _redPackageDynamicData.red_packet_show.packet_id;
                // A server-wide packet shows when its id is non-zero and not yet clicked, and
                // replaces the id remembered for the click.
                if (uid != 0 && !_hasClickFullServerRedPackageUid.Contains(uid))
                {
                    hasRed = true;
                    _curFullServerRedPackageUid = uid;
                }
                _fullServerRedPackageGo.SetActiveExt(hasRed);
            }
        }
    }


    void AddItem(ChatResponseInfo chatInfo)
    {
        // Ignores null messages and any call before InitUI has completed or after Dispose.
        if (chatInfo == null || _gridGo == null || _itemViewGo == null || !_isInitedUI)
        {
            return;
        }
        MainUIChatItemView smallChatItemView = null;
        //功能聊天信息处理
        if (chatInfo.funcChatData != null && chatInfo.funcChatData.msgid != "")
        {
            smallChatItemView = HandleFunctionChatItem(chatInfo);
        }
        MainUIChatItemView itemView = null;
        if (smallChatItemView != null)
        {
            itemView = smallChatItemView;
        }
        else
        {
            // Views are created until the list holds eight. After that the last entry in
            // ChatGrid's item list is reused for the new message, so the number of views stays at
            // eight.
            if (_itemViewList.Count > 7)
            {
                if (smallChatItemView == null)
                {
                    itemView = _chatGrid.ChatItemViewList[_chatGrid.ChatItemViewList.Count - 1] as MainUIChatItemView;
                }
            }
            else
            {
                GameObject itemGo = UGUITools.AddChild(_gridGo, _itemViewGo);
                itemView = new MainUIChatItemView(itemGo, chatInfo.type, _scrollRect);
                _itemViewList.Add(itemView);
            }
        }
        itemView.Info = chatInfo;
        // The same limit of 7 is passed to both grid calls, and the grid is repositioned after
        // each addition.
        _chatGrid.AddChild(itemView.Go.transform, 7);
        _chatGrid.AddChatChild(itemView, 7);
        _chatGrid.Reposition();
    }

    /// <summary>
    /// 处理聊天item信息，更新信息
    /// </summary>
    /// <param name="chatInfo"></param>
    MainUIChatItemView HandleFunctionChatItem(ChatResponseInfo chatInfo)
    {
        if (chatInfo.funcChatData.msgid != "")
        {
            // Matches only views whose message has function data with the same msgid; views
            // without function data never match.
            MainUIChatItemView view = _itemViewList.Find(item => item.Info.funcChatData != null ? item.Info.funcChatData.msgid == chatInfo.funcChatData.msgid : false);
            if (view != null)
            {
                _chatGrid.RemoveChild(view.Go.transform);
                _chatGrid.RemoveChatChild(view);
                return view;
            }
        }
        return null;
    }

    int _sendPosTimerId;

    private void ClubSendPosBtnClickHandler(GameObject go)
    {
        // Maps with TransportEnter equal to 1 reject the request with error 4301 before anything
        // else runs.
        if (SceneControl.CurScene._configMapConfig.TransportEnter == 1)
        {
            QuickTips.ShowErrorMsg(4301);
            return;
        }
        _imgClubSendPosMask.gameObject.SetActive(true);
        int sceneId = SceneControl.CurScene._configMapConfig.ID;
        string mapName = SceneControl.CurScene._configMapConfig.Name;
        var info = new ChatLinkRequestInfo();
        var mainrole = RoleControl.MainRole;
        // Coordinates are rounded up and use world x and z: a role at (12.2, 0, 40.7) sends
        // "13,41".
        int xPos = Mathf.CeilToInt(mainrole.GetPos().x);
        string strX = xPos.ToString();

        int yPos = Mathf.CeilToInt(mainrole.GetPos().z);
        string strZ = yPos.ToString();
        string posStr = strX + "," + strZ;
        info.hasLinkItem = true;
        info.channel = ChatName.ClubChat;
        info.linkItemInfo = new LinkItemInfo();
        info.linkItemInfo.itemType = LinkItemInfoType.Position;
        // The system message template 44001 receives scene id, position, map name and position
        // again, and the result goes out as a guild chat request.
        info.content = string.Format(ConfigManager.GetConfig<ConfigSystemmessage>(44001).Context, sceneId, posStr, mapName, posStr);
        chatModel.OnMsgGuildChatRequest(info);

        // The cooldown mask drains from its current fill to 0 over the cooldown. The timer then
        // restores it to full and hides it 0.3 seconds after the cooldown, and the previous timer
        // is cancelled first so an earlier click cannot reset the mask early.
        _imgClubSendPosMask.DOFillAmount(0, _sendToClubPosCDTime);
        TimerManager.UnRegist(_sendPosTimerId);
        _sendPosTimerId = TimerManager.Regist(_sendToClubPosCDTime + 0.3f, (int id) =>
        {
            _imgClubSendPosMask.fillAmount = 1f;
            _imgClubSendPosMask.gameObject.SetActive(false);
        }, 1);


    }

    void OnFriendMsgUpdate(object data)
    {

    }

    void OnFriendMsgClickHandler(GameObject go)
    {
        // Opens the friend window by setting its visibility directly.
        UIManager.Instance.GetWndIntance<WndFriendNew>().IsVisible = true;
    }

    FriendModel friendModel { get { return ModelManager.Get<FriendModel>(); } }

    void OnLookPrivateChatMsgHandler(object data)
    {
    }
    void StartPlayAudio(object data)
    {
    }

    protected void ChangeLayer(UIConfig.UILayer LayerConfig)
    {
        // Leaves the current layer before InitLayer joins the one in _uiLayerConfig, so the window
        // is never in two layers.
        Layer.RemoveChild(this);
        _uiLayerConfig = LayerConfig;
        InitLayer();
    }
    bool isTop = false;
    void OnOnTopSmallChatHandler(object obj)
    {
        // The payload must be a boxed bool. True moves the window to the popup layer at (webX,
        // 115); false returns it to the main UI layer at initV3. Both rebuild the sorting order so
        // renderers follow the new layer.
        isTop = (bool)obj;
        if (isTop)
        {
            WndSmallChat wnd = UIManager.Instance.GetWndIntance<WndSmallChat>();
            if (wnd != null && wnd.CachedTramsform != null)
            {
                ChangeLayer(UIConfig.UILayer.popup);
                wnd.CachedTramsform.anchoredPosition = new Vector3(webX, 115);
                wnd.RebuildSortingOrderRenderer(wnd.CachedGo, true);
            }
        }
        else
        {
            ChangeLayer(UIConfig.UILayer.mainui);
            WndSmallChat wnd = UIManager.Instance.GetWndIntance<WndSmallChat>();
            wnd.CachedTramsform.anchoredPosition = initV3;
            wnd.RebuildSortingOrderRenderer(wnd.CachedGo, true);
        }
    }

    void OnJoyStickChange(object data)
    {
        if (!IsVisible || _noticeCanvasGroup == null)
        {
            return;
        }
        // While the joystick is off centre, the notice button group is half transparent and
        // ignores touches; when it returns to zero, both are restored.
        Vector2 value = (data as Vector2Packer)._v2;
        if (value != Vector2.zero)
        {
            _noticeCanvasGroup.alpha = 0.5f;
            _noticeCanvasGroup.blocksRaycasts = false;
        }
        else
        {

            _noticeCanvasGroup.alpha = 1;
            _noticeCanvasGroup.blocksRaycasts = true;
        }
    }

    ChatModel chatModel { get { return ModelManager.Get<ChatModel>(); } }

    void OnNewMsg(object data)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }
        //新消息提示数字
        int friendNum = 0;
        // Friend unread count gets one extra when a new enemy kill is recorded. Both counts are
        // capped at 99: 150 unread channel messages show as "99".
        int notReadFriendMsg = chatModel.GetNotReadFriendMsg(out friendNum);
        int notReadChannelMsg = chatModel.GetNotReadChannelMsg();
        bool isKilled = friendModel.hasNewKillEnemy;
        if (isKilled)
        {
            notReadFriendMsg++;
        }
        if (notReadFriendMsg > 0)
        {
            if (notReadFriendMsg > 99)
            {
                notReadFriendMsg = 99;
            }
            _goFriendNewTips.SetActive(true);
            // The icon pulses in ping-pong between scale 1.2 and alpha 0.5 over 0.6 seconds; tween
            // handles are kept so the else branch can stop them.
            _wndFriendTweenScale = TweenScale.Begin(_friendMsgImg.gameObject, 0.6f, new Vector2(1.2f, 1.2f));
            _wndFriendTweenScale.enabled = true;
            _wndFriendTweenScale.style = Tweener.Style.PingPong;
            _wndFriendTweenAlpha = TweenUIAlpha.Begin(_friendMsgImg.gameObject, 0.6f, 0.5f);
            _wndFriendTweenAlpha.enabled = true;
            _wndFriendTweenAlpha.style = Tweener.Style.PingPong;
        }
        else
        {
            // With nothing unread, colour and scale are set back to full white and 1.2 before the
            // tweens stop, so the icon does not freeze mid-pulse.
            _friendMsgImg.color = new Color(1, 1, 1, 1);
            _friendMsgImg.rectTransform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            if (_wndFriendTweenAlpha != null)
            {
                _wndFriendTweenAlpha.enabled = false;
            }
            if (_wndFriendTweenScale != null)
            {
                _wndFriendTweenScale.enabled = false;
            }
            _goFriendNewTips.SetActive(false);
        }
        // The function icon gets the friend count after the cap and after the kill adjustment.
        UIManager.Instance.GetWndIntance<WndFunctionIcon>().ActivateFriendIcon(notReadFriendMsg);
        if (notReadChannelMsg > 0)
        {
            if (notReadChannelMsg > 99)
            {
                notReadChannelMsg = 99;
            }
            _goChannelNewTips.SetActive(true);
            _textChannelNewTipCount.text = notReadChannelMsg.ToString();
            _openWndChatTweenScale = TweenScale.Begin(_openWndChatImg.gameObject, 0.6f, new Vector2(1.2f, 1.2f));
            _openWndChatTweenScale.enabled = true;
            _openWndChatTweenScale.style = Tweener.Style.PingPong;
            _openWndChatTweenAlpha = TweenUIAlpha.Begin(_openWndChatImg.gameObject, 0.6f, 0.5f);
            _openWndChatTweenAlpha.enabled = true;
            _openWndChatTweenAlpha.style = Tweener.Style.PingPong;
        }
        else
        {
            _openWndChatImg.color = new Color(1, 1, 1, 1);
            _openWndChatImg.rectTransform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            if (_openWndChatTweenAlpha != null)
            {
                _openWndChatTweenAlpha.enabled = false;
            }
            if (_openWndChatTweenScale != null)
            {
                _openWndChatTweenScale.enabled = false;
            }
            _goChannelNewTips.SetActive(false);
        }
    }

    /// <summary>
    /// Kept so OnNewMsg can stop the pulses it started.
    /// </summary>
    TweenScale _openWndChatTweenScale;
    TweenUIAlpha _openWndChatTweenAlpha;
    TweenScale _wndFriendTweenScale;
    TweenUIAlpha _wndFriendTweenAlpha;


    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Clears the per-role state: chat views, voice cycle, clicked guild packet ids. It then
        // hides and disposes, so InitUI must run again before the window works for the new role.
        _itemViewList.Clear();
        _curSelectChannelIndex = 0;
        _voiceChannelList.Clear();
        _voiceChannelList = new List<int>() { 2 };
        _hasClickRedWalletUidList.Clear();
        OnHide();
        Dispose();
    }

    /// <summary>
    /// Windows whose red points light up the improve button, checked in this order by
    /// OnZone2IconRedPointChange.
    /// </summary>
    readonly string[] ImproveModules = { WndId.WndPetNew, WndId.WndSkillLearn, WndId.WndEquip, WndId.WndShanHaiZhi, WndId.WndShape, WndId.WndRole, WndId.WndBigDipperView };
    public override void Dispose()
    {
        base.Dispose();
        // InitUI appends three auto-fight indicators each time it runs, so the list is emptied
        // here to keep it at three after the next InitUI.
        _isInitedUI = false;
        _goAutoFightTypeList.Clear();
    }
    #endregion
}
