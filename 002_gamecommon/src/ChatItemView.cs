/*
 * Renders one row of a chat list and works out the row's height for the list that lays the rows
 * out. InitView finds every child of the row by path, sets up three rich-text blocks, and attaches
 * click handlers once. Setting Info then picks one of four layouts (own message, another player's
 * message, system line, tip), fills in header, name, badges and the bubble, and stores the row
 * height that GetHeight returns. Voice playback is coordinated through shared GlobalDefine fields
 * and the onBeginPlayAudio/onEndPlayAudio events, which every row receives and filters by the
 * message's clientKey.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatItemView : BaseChatItemView
{
    /// <summary>
    /// Widest a player bubble's text may grow, in UI units; wider text wraps at this width instead
    /// of stretching the bubble.
    /// </summary>
    private const int MAX_WIDTH = 265; 
    /// <summary>
    /// Wrap width for system-channel lines, which get a wider text area than player bubbles.
    /// </summary>
    private const int MAX_SYSTEM_WIDTH = 355;  
    private GameObject _go;
    private GameObject _otherGo;
    private GameObject _selfGo; 
    private GameObject _systemGo;
    private GameObject _tipsGo;
    private Image _otherHeaderIcon;
    private Image _otherHeadFrame;//头像框
    private Image _otherChatContentBg;
    private Sprite _otherChatContentSprite;
    private RectTransform _otherIconGridRt;
    private Vector2 _headerWidth = new Vector2(53, 52);
    private Image _otherHomeIcon;
    private Image _otherVoiceIcon;
    private Image _otherBeautyIcon;
    private Text _otherNameText;
    private Text _otherTxtVipLv;
    private Text _otherLvText;
    private Image _selfHeaderBg;
    private Image _otherHeaderBg;
    private Text _tipsText;
	private Image _selfHeaderIcon;
    private Image _selfHeadFrame;//头像框
    private Image _selfChatContentBg;
    private Sprite _selfChatContentSprite;
    private RectTransform _selfIconGridRt;
    private Image _selfHomeIcon;
    private Image _selfVoiceIcon;
    private Image _selfBeautyIcon;
    private Text _selfNameText;
    private Text _selfTxtVipLv;
    private Text _selfLvText;
    private Text _systemChannelText;
    private ScrollRect _scrollRect;
    /// <summary>
    /// Row height computed at the end of UpdateView; stays 0 until Info has been set once.
    /// </summary>
    private float _hight;
    private bool _isSelf;
    private GameObject _selfTextBloackGo;
    private GameObject _otherTextBlockGo;
    private GameObject _systemTextBlockGo;
    private ExtendText _selfExtendText;
    private ExtendText _otherExtendText;
    private ExtendText _systemExtendText;

    private GameObject _selfVoiceGo;
    private Image _selfVoiceImg;
    private Image _selfVoiceVolumImg;
    private Text _selfVoiceContentText;
    private Text _selfVoiceSecondsText;
    private GameObject _otherVoiceGo;
    private Image _otherVoiceImg; 
    private Image _otherVoiceVolumImg;
    private Text _otherVoiceContentText;
    private Text _otherVoiceSecondsText;

    private GameObject _selfWalletGo;
    private Text _selfWalletLeaveMsgText;
    private GameObject _otherWalletGo;
    private Text _otherWalletLeaveMsgText;
    

    /// <summary>
    /// Layout chosen by the Info setter and read by UpdateView, SetChatContentBg and the voice
    /// animation methods; it starts at the enum's zero value.
    /// </summary>
    private DisplayMessagType messageType = 0;

    /// <summary>
    /// Anchored positions captured in InitView before any layout change, so each redraw can offset
    /// the text from its starting point instead of from the previous message's offset.
    /// </summary>
    private Vector3 _selfChatBgOriAncPos;
    private Vector3 _otherChatBgOriAncPos;
    private Vector3 _selfChatTextOriAncPos;
    private Vector3 _otherChatTextOriAncPos;

    /// <summary>
    /// These four padding values are reset to 0 by UpdateView and filled by SetChatContentBg from
    /// the bubble config; the text and voice handlers read them, so SetChatContentBg has to run
    /// first.
    /// </summary>
    float chatpopBgExtendTop;//变高、补足低端底边
    float chatPopBgAdjustTop;//泡泡上边微调数值
    float chatpopBgAdjustLeft;//泡泡左边微调数值
    float chatpopBgAdjustRight;//泡泡右边微调数值

    /// <summary>
    /// Builds a row around an existing GameObject; isSelf is only a starting value, because the
    /// Info setter recomputes it from the message's player id.
    /// </summary>
    public ChatItemView(GameObject go, ScrollRect scrollRect, bool isSelf = false)
    {
        _go = go;
        _scrollRect = scrollRect;
        _isSelf = isSelf;
        InitEvent();
        InitView();
    }

    public ChatItemView()
    {
    }

	/// <summary>
	/// Subscribes this row to playback start and end; both handlers ignore events whose clientKey
	/// differs from this row's message.
	/// </summary>
	private void InitEvent()
	{
		EventManager.Regist (EventEnum.onBeginPlayAudio, StartPlayAudio);
		EventManager.Regist (EventEnum.onEndPlayAudio,OnEndChatVoice);
	}

    /// <summary>
    /// Caches every child used by the layouts, using path names under the row's root; a missing
    /// path makes the related field null, and only the wallet objects are null-checked afterwards.
    /// It must run before Info is set, because UpdateView uses these fields without checking most
    /// of them.
    /// </summary>
    protected override void InitView()
    {
		InitEvent ();
        // Takes the root from this.gameObject, so the object passed to the constructor is replaced
        // here.
        _go = this.gameObject;
        _otherGo = UGUITools.Find(_go, "other");
        _selfGo = UGUITools.Find(_go, "self");
        _systemGo = UGUITools.Find(_go, "systemInfo");
        _tipsGo = UGUITools.Find(_go, "tips");

        _tipsText = UGUITools.GetComponent<Text>(_go, "tips/systemText");
        _selfHeaderBg = UGUITools.GetComponent<Image>(_go, "self/bg/headerBg");
        _otherHeaderBg = UGUITools.GetComponent<Image>(_go, "other/bg/headerBg");

        _otherHeaderIcon = UGUITools.GetComponent<Image>(_go, "other/bg/headerIcon");
        _otherHeadFrame = UGUITools.GetComponent<Image>(_go, "other/bg/headerFrame");
        // Only the other player's header is clickable; the own-message header gets no click
        // handler.
        UIEventListener.Get(_otherHeaderIcon.gameObject)._onClick = HeaderClickHandler;

        _otherChatContentBg = UGUITools.GetComponent<Image>(_go, "other/bg/chatContentBg");
        // Own and other rows each get a rich-text block with identical starting settings; the
        // start width is the wrap limit and the height of 30 is replaced after measuring in the
        // text handlers.
        _otherChatContentSprite = _otherChatContentBg.sprite;
        _otherChatBgOriAncPos = _otherChatContentBg.rectTransform.anchoredPosition3D;

        _otherIconGridRt = UGUITools.Find(_go, "other/iconGrid").GetComponent<RectTransform>();
        _otherHomeIcon = UGUITools.GetComponent<Image>(_go, "other/iconGrid/homeIcon");
        _otherVoiceIcon = UGUITools.GetComponent<Image>(_go, "other/iconGrid/voiceRankIcon");
        _otherBeautyIcon = UGUITools.GetComponent<Image>(_go, "other/iconGrid/beautyRankIcon");
        UIButton.Get(_otherVoiceIcon.gameObject)._onClick = GoodVoiceIconClickHandler;
        UIButton.Get(_otherBeautyIcon.gameObject)._onClick = BeautyIconClickHandler;
        _otherNameText = UGUITools.GetComponent<Text>(_go, "other/nameContainer/nameText");
        _otherTxtVipLv = UGUITools.GetComponent<Text>(_go, "other/nameContainer/txtVipLv");
        _otherLvText = UGUITools.GetComponent<Text>(_go, "other/lvText");

        _otherTextBlockGo = UGUITools.Find(_go, "other/textBlock");
        _otherExtendText = UGUITools.AddMissingComponent<ExtendText>(_otherTextBlockGo);
        _otherExtendText.rectTransform.SetWH(MAX_WIDTH, 30);
        _otherExtendText.SetFontSize(24);
        _otherExtendText.SetAnchor(TextAnchor.UpperLeft);
        _otherExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR,"0d7a0b");
        _otherExtendText.OnClick = OnClickCallback;
        _otherExtendText.OnPicClick = OnPicClickCallback;
        // Saved once so OtherUseInputViewHandler can add the bubble padding to this fixed base
        // each time.
        _otherChatTextOriAncPos = _otherExtendText.rectTransform.anchoredPosition3D;

        _selfTextBloackGo = UGUITools.Find(_go, "self/textBlock");
        _selfExtendText = UGUITools.AddMissingComponent<ExtendText>(_selfTextBloackGo);

        _selfExtendText.rectTransform.SetWH(MAX_WIDTH, 30);
        _selfExtendText.SetFontSize(24);
        _selfExtendText.SetAnchor(TextAnchor.UpperLeft);
        _selfExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR, "0d7a0b");
        _selfExtendText.OnClick = OnClickCallback;
        _selfExtendText.OnPicClick = OnPicClickCallback;
        _selfChatTextOriAncPos = _selfExtendText.rectTransform.anchoredPosition3D;

        _systemTextBlockGo = UGUITools.Find(_go, "systemInfo/textBlock");
        // System text uses the wider limit and a smaller font (20 instead of 24).
        _systemExtendText = UGUITools.AddMissingComponent<ExtendText>(_systemTextBlockGo);  
        _systemExtendText.rectTransform.SetWH(MAX_SYSTEM_WIDTH, 30);
        _systemExtendText.SetFontSize(20);
        _systemExtendText.SetAnchor(TextAnchor.UpperLeft);
		_systemExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR, "0d7a0b");
        _systemExtendText.OnClick = OnClickCallback;
        _systemExtendText.OnPicClick = OnPicClickCallback;
  
        _systemChannelText = UGUITools.GetComponent<Text>(_go, "systemInfo/systemText");

        _selfHeaderIcon = UGUITools.GetComponent<Image>(_go, "self/bg/headerIcon");
        _selfHeadFrame = UGUITools.GetComponent<Image>(_go, "self/bg/headerFrame");
        _selfChatContentBg = UGUITools.GetComponent<Image>(_go, "self/bg/chatContentBg");
        _selfChatContentSprite = _selfChatContentBg.sprite;
        _selfChatBgOriAncPos = _selfChatContentBg.rectTransform.anchoredPosition3D;

        _selfIconGridRt = UGUITools.Find(_go, "self/iconGrid").GetComponent<RectTransform>();
        _selfHomeIcon = UGUITools.GetComponent<Image>(_go, "self/iconGrid/homeIcon");
        _selfVoiceIcon = UGUITools.GetComponent<Image>(_go, "self/iconGrid/voiceRankIcon");
        _selfBeautyIcon = UGUITools.GetComponent<Image>(_go, "self/iconGrid/beautyRankIcon");
        UIButton.Get(_selfVoiceIcon.gameObject)._onClick = GoodVoiceIconClickHandler;
        UIButton.Get(_selfBeautyIcon.gameObject)._onClick = BeautyIconClickHandler;
        _selfNameText = UGUITools.GetComponent<Text>(_go, "self/nameContainer/nameText");
        _selfTxtVipLv = UGUITools.GetComponent<Text>(_go, "self/nameContainer/txtVipLv");
        _selfLvText = UGUITools.GetComponent<Text>(_go, "self/lvText");

        // Top-right pivot makes the own bubble keep its top-right corner and grow left and down
        // when sizeDelta changes, which mirrors the other player's bubble.
        _selfChatContentBg.rectTransform.pivot = new Vector2(1, 1);

        _selfVoiceGo = UGUITools.Find(_go, "self/VoiceItem");
        UGUITools.AddMissingComponent<Button>(_selfVoiceGo).onClick.AddListener(ChatVoiceClickHandler);
        _selfVoiceImg = UGUITools.GetComponent<Image>(_go, "self/VoiceItem/voiceImg");
        _selfVoiceVolumImg = UGUITools.GetComponent<Image>(_go, "self/VoiceItem/voice1Img"); 
        _selfVoiceContentText = UGUITools.GetComponent<Text>(_go, "self/VoiceItem/contentText");
        _selfVoiceSecondsText = UGUITools.GetComponent<Text>(_go, "self/VoiceItem/voicesSecondText");
        // The seconds labels are switched on here, but both voice handlers set their text to an
        // empty string.
        _selfVoiceSecondsText.gameObject.SetActive(true);

        // Gives the voice labels a CanvasGroup that blocks raycasts, so taps on them reach the
        // voice item's Button.
        UGUITools.AddMissingComponent<CanvasGroup>(_selfVoiceContentText.gameObject).blocksRaycasts = true;
        UGUITools.AddMissingComponent<CanvasGroup>(_selfVoiceSecondsText.gameObject).blocksRaycasts = true;

        _otherVoiceGo = UGUITools.Find(_go, "other/VoiceItem");
        UGUITools.AddMissingComponent<Button>(_otherVoiceGo).onClick.AddListener(ChatVoiceClickHandler);
        _otherVoiceImg = UGUITools.GetComponent<Image>(_go, "other/VoiceItem/voiceImg"); 
        _otherVoiceVolumImg = UGUITools.GetComponent<Image>(_go, "other/VoiceItem/voice1Img");
        _otherVoiceContentText = UGUITools.GetComponent<Text>(_go, "other/VoiceItem/contentText");
        UGUITools.AddMissingComponent<CanvasGroup>(_otherVoiceContentText.gameObject).blocksRaycasts = true;
        _otherVoiceSecondsText = UGUITools.GetComponent<Text>(_go, "other/VoiceItem/voicesSecondText");
        _otherVoiceSecondsText.gameObject.SetActive(true);
        UGUITools.AddMissingComponent<CanvasGroup>(_otherVoiceSecondsText.gameObject).blocksRaycasts = true;

        _selfWalletGo = UGUITools.Find(_go, "self/walletItem");
        _selfWalletLeaveMsgText = UGUITools.GetComponent<Text>(_go, "self/walletItem/leaveMsgText");
		// The wallet item is treated as optional: it is only wired up and hidden when found, and
		// the wallet handlers check for null again.
		if (_selfWalletGo != null)
        {
            UIButton.Get(_selfWalletGo)._onClick = WalletClickHandler;
            _selfWalletGo.gameObject.SetActive(false);
        }

        _otherWalletGo = UGUITools.Find(_go, "other/walletItem");
        _otherWalletLeaveMsgText = UGUITools.GetComponent<Text>(_go, "other/walletItem/hongbao/leaveMsgText");
        if (_otherWalletGo != null)
        {
            UIButton.Get(_otherWalletGo)._onClick = WalletClickHandler;
            _otherWalletGo.gameObject.SetActive(false);
        }   
    }

    /// <summary>
    /// Both badge taps show a description built by ChatUtil from the current message, so they
    /// depend on Info having been set.
    /// </summary>
    private void GoodVoiceIconClickHandler(GameObject go)
    {
        QuickTips.ShowMsg(ChatUtil.GetGoodVoiceDes(_info));
    }

    private void BeautyIconClickHandler(GameObject go)
    {
        QuickTips.ShowMsg(ChatUtil.GetBeautyDes(_info));
    }

    /// <summary>
    /// Every row gets this event; only the row whose message has the same clientKey starts its
    /// volume animation.
    /// </summary>
    private void StartPlayAudio(object data)
	{
		ChatResponseInfo info = (ChatResponseInfo)data;
		if (this._info != null && this._info.clientKey == info.clientKey)
		{
			PlayAnimation ();
		}
	}

	/// <summary>
	/// Matching counterpart to StartPlayAudio: stops the animation only on the row holding the
	/// message with the same clientKey.
	/// </summary>
	private void OnEndChatVoice(object data)
	{
		ChatResponseInfo info = (ChatResponseInfo)data;
		if (this._info != null && info.clientKey == this._info.clientKey)
		{
			StopAnimation ();
		}
	}

	
	/// <summary>
	/// Returns early for messages without a voice id; System and Tips rows have no voice item, so
	/// nothing is animated for them.
	/// </summary>
	private void PlayAnimation()
	{
		if (this._info.chatVoice.voiceid == "") 
			return;
		// Animates the volume image on the side that is currently shown, so it depends on
		// messageType having already been set by the Info setter.
		if (messageType == DisplayMessagType.Self) {
			PlayChatVoiceAnimation (_selfVoiceVolumImg.gameObject);
		} else if (messageType == DisplayMessagType.Other) {
            PlayChatVoiceAnimation (_otherVoiceVolumImg.gameObject);
		}

	}

	/// <summary>
	/// No voice-id check here, so the Info setter can call it on any message to clear an animation
	/// left over from the row's previous message.
	/// </summary>
	private void StopAnimation()
	{
		if (messageType == DisplayMessagType.Self) {
			StopChatVoiceAnimation (_selfVoiceVolumImg.gameObject);
		} else if (messageType == DisplayMessagType.Other) {
			StopChatVoiceAnimation (_otherVoiceVolumImg.gameObject);
		}
	}

    /// <summary>
    /// When a different voice is already playing, it is stopped first: the sound is halted, the
    /// pending audio list is emptied, and onEndPlayAudio is sent with the playing message so the
    /// row showing it stops animating. After that the shared id is cleared and this message's voice
    /// is played; clicking the voice that is already playing skips the stop step.
    /// </summary>
    private void ChatVoiceClickHandler()
    {        
		if (GlobalDefine.playingVoiceID != "" && GlobalDefine.playingVoiceID != this._info.chatVoice.voiceid && GlobalDefine.chatResponseInfo != null) {
			/// 停止当前播放
			SDK.StopSound();
            chatModel.audioChatInfoList.Clear();
			EventManager.Send (EventEnum.onEndPlayAudio, GlobalDefine.chatResponseInfo);
			GlobalDefine.playingVoiceID = "";
		}
		// 开始播放新的语音
		this._info.PlayChatVoice();
    }

    /// <summary>
    /// A hidden-name message shows a tip instead of opening the player menu, so the sender stays
    /// anonymous.
    /// </summary>
    private void HeaderClickHandler(GameObject go)
    {
        if (_info.hideName == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(41006));
        }
        else
        {
            RoleListMenuInfo data = new RoleListMenuInfo();
            data.playerId = this.Info.playerId;
            data.career = Info.career;
            data.lvl = Info.level;
            data.name = Info.name;
            // The icon id fills both the model and head fields of the menu data.
            data.modelId = Info.iconId;
            data.headId = Info.iconId;
            WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, data, RoleListMenuItem.PrivateChat);
        }
    }

    public GameObject Go { get { return _go; } }

    /// <summary>
    /// Assigning a message redraws the whole row; the row object can be reused for any message.
    /// </summary>
    public ChatResponseInfo Info
    {
        get{ return _info; }
        set
        {
            _info = value;
            // The first choice is own versus other, by comparing the sender with the local
            // player's id.
            _isSelf = _info.playerId == RoleModel.PlayerId;
            if (_isSelf)
            {
                messageType = DisplayMessagType.Self;
            }
            else
            {
                messageType = DisplayMessagType.Other;
            }

            // Later checks override earlier ones: protocol 1 or type 1 gives System, protocol 1000
            // gives Tips, and protocol 1 with bubble id 2 goes back to Other. For example,
            // protocol 1 with chatBgId 2 is drawn as an Other bubble carrying the system icon and
            // system name.
            if (_info.messageProtocalType == 1 || _info.type == 1)
            {
                messageType = DisplayMessagType.System;
            }
            if (_info.messageProtocalType == 1000)
            {
                messageType = DisplayMessagType.Tips;
            }

            if (_info.messageProtocalType == 1 && _info.chatBgId == 2)
            {
                messageType = DisplayMessagType.Other;
            }
            // Layout is rebuilt before the animation calls, because PlayAnimation and
            // StopAnimation pick the volume image from the messageType set above.
            UpdateView();
            StopAnimation();

            // Auto-play animation only starts for voices marked for creation-time playback that
            // have not played yet.
            if (_info.needCreatePlayVoice && !_info.isPlayedVoice)
            {
                PlayAnimation();
            }
			_info.isRead = true;
        }
    }

    /// <summary>
    /// Turns the current message into layout: it shows one of the four child groups, fills in the
    /// header, name and badges, sizes the bubble through the content-type handlers, and ends by
    /// storing the row height in _hight.
    /// </summary>
    private void UpdateView()
    {
        string finalStr = "";
        finalStr = _info.content;
        // An empty message is replaced by one space so the text that is measured and shown is
        // never empty.
        if (finalStr == "")
        { 
            finalStr = " "; 
        }
        float bgHeight = 0;
      
        // The padding is cleared for every redraw; System and Tips rows never call
        // SetChatContentBg, so they keep these zeros.
        chatpopBgExtendTop = 0;
        chatPopBgAdjustTop = 0;
        chatpopBgAdjustLeft = 0;
        chatpopBgAdjustRight = 0;   
        // The system sender id and protocol-1 messages hide the level and header background on the
        // other side before the layout is chosen.
        if(_info.playerId == 10000 || _info.messageProtocalType == 1)
        {
            _otherLvText.gameObject.SetActive(false);
            _otherHeaderBg.gameObject.SetActive(false);
        }
        else
        {
            _otherLvText.gameObject.SetActive(true);
            _otherHeaderBg.gameObject.SetActive(true);
        }
        if (messageType == DisplayMessagType.Self)
        {        
            _selfGo.SetActive(true);
            _otherGo.SetActive(false);
            _systemGo.SetActive(false);
            _tipsGo.SetActive(false);
            HeaderUtil.SetHeadIcon(_selfHeaderIcon, _info.iconId, ImageShape.Square,SetImgSize.NotSetSize,_info.hideName);
            if (_info.headBgId != 0)
            {
                _selfHeadFrame.gameObject.SetActive(true);
                HeaderUtil.SetRoleHeadBg(_selfHeadFrame, _info.headBgId,SetImgSize.NotSetSize);
            }
            else
            {
                _selfHeadFrame.gameObject.SetActive(false);
            }
            int instructor = RoleControl.MainRole.RoleBaseData.SyncData.instructor;
            // The own name is prefixed with the title that GlobalDefine gives for the local
            // player's instructor value, read from the main role and not from the message.
            _selfNameText.text = GlobalDefine.GetInstructorName(instructor) + _info.fullName;
            if (_selfLvText != null)
            {
                // Level is only shown when the name is not hidden; otherwise the label is emptied
                // and stays active.
                if (_info.hideName == 0)
                {
                    _selfLvText.text = _info.level.ToString();
                }
                else
                {
                    _selfLvText.text = "";
                }
            }
            // The name box is sized to its measured text plus 5 units; the badge grid is then
            // placed at the name's x minus its width, so the badges line up beside the
            // right-to-left own name.
            _selfNameText.rectTransform.SetWidth(_selfNameText.preferredWidth + 5);
            _selfNameText.rectTransform.SetHeight(30);
            _selfIconGridRt.localPosition = new Vector3(_selfNameText.rectTransform.localPosition.x - _selfNameText.rectTransform.rect.width, _selfNameText.rectTransform.localPosition.y, 0);
            if (_info.houseFlag == 1)
            {
                _selfHomeIcon.gameObject.SetActive(true);
            }
            else
            {
                _selfHomeIcon.gameObject.SetActive(false);
            }
            // An empty icon name from ChatUtil means no badge: the icon is hidden and no sprite is
            // loaded.
            string goodVoiceIconName = ChatUtil.GetGoodVoiceIconName(_info);
            if (goodVoiceIconName == "")
            {
                _selfVoiceIcon.gameObject.SetActive(false);
            }
            else
            {
                _selfVoiceIcon.gameObject.SetActive(true);                
                UGUITools.SetImageSprite(_selfVoiceIcon, "ui/chat", goodVoiceIconName);
            }
            string beautyIconName = ChatUtil.GetBeautyIconName(_info);  
            if (beautyIconName == "")
            {
                _selfBeautyIcon.gameObject.SetActive(false);
            }
            else
            {
                _selfBeautyIcon.gameObject.SetActive(true);
                UGUITools.SetImageSprite(_selfBeautyIcon, "ui/chat", beautyIconName);
            }
            if (Info.vipLv == 0)
            {
                _selfTxtVipLv.gameObject.SetActive(false);
            }
            else
            {
                _selfTxtVipLv.gameObject.SetActive(true);
                _selfTxtVipLv.text = "V" + Info.vipLv;
            }

            // Bubble sprite and padding must be set before the content handlers run, because they
            // read the padding values written here.
            SetChatContentBg(_selfChatContentBg);
            // The pivot is set to top-right again after the sprite change, keeping the own bubble
            // anchored at that corner.
            _selfChatContentBg.rectTransform.pivot = new Vector2(1, 1);
            // History messages use the color at index 12 of ColorUtil.Colors instead of the live
            // talk color.
            if (_info.isHistroyInfo)
            {
                _selfExtendText.SetColor(ColorUtil.Colors[12], "0d7a0b");
            }
            else
            {
                _selfExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR,"0d7a0b");
            }		
			// Three independent checks rather than an else chain: plain text needs no voice id and
			// a packet uid of 0. If a message has both a voice id and a packet uid above 0, both
			// later handlers run and the wallet one, running last, decides what stays visible.
			if (_info.chatVoice.voiceid == "" && _info.redPacketInfo.red_packet_uid == 0)//普通消息类型
            {
                SelfUseInputViewHandler(finalStr);
            }  
			if (_info.chatVoice.voiceid != "")//语音消息类型
            {
                SelfChatVoiceViewHandler();   
            }
			if (_info.redPacketInfo.red_packet_uid > 0)//红包类型
            {               
                SelfWalletViewHandler();  
            }
            // Row height is bubble height plus half the header icon height; for example a 60-unit
            // bubble and a 52-unit icon give 86, and the +20 at the end makes the row 106.
            bgHeight = _selfChatContentBg.rectTransform.rect.height + _selfHeaderIcon.rectTransform.rect.height / 2;
        }
        else if (messageType == DisplayMessagType.Other)
        {
            if (_info.isHistroyInfo)
            {
                _otherExtendText.SetColor(ColorUtil.Colors[12], "0d7a0b");
            }
            else
            {
                _otherExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR,"0d7a0b");
            }
            _selfGo.SetActive(false);
            _systemGo.SetActive(false);
            _tipsGo.SetActive(false);
            _otherGo.SetActive(true); 
            // System senders get a fixed icon from the friend atlas at native size, and their
            // header frame is left as it was.
            if(_info.playerId == 10000 || _info.messageProtocalType == 1)
            {
                Sprite sprite = ResourceManager.GetAsset("ui/friend", "xitong-tubiao") as Sprite;
                UGUITools.SetSprite(_otherHeaderIcon, sprite);
                _otherHeaderIcon.SetNativeSize();
            }
            else
            {
                 HeaderUtil.SetHeadIcon(_otherHeaderIcon, _info.iconId, ImageShape.Square, SetImgSize.NotSetSize, _info.hideName);
                if (_info.headBgId != 0)
                {
                    _otherHeadFrame.gameObject.SetActive(true);
                    HeaderUtil.SetRoleHeadBg(_otherHeadFrame, _info.headBgId, SetImgSize.NotSetSize,null);
                }
                else
                {
                    _otherHeadFrame.gameObject.SetActive(false);
                }
            }
            // Protocol-1 messages show a fixed localized name and hide the level label, which
            // cancels the level setting made just before.
            if (_info.messageProtocalType == 1)
            {
                _otherNameText.text = LanguageManager.GetWord(1000416);
                _otherLvText.gameObject.SetActive(false);
            }
            else
            {
                _otherNameText.text = GlobalDefine.GetInstructorName(_info.instructor) + _info.fullName;
                _otherLvText.gameObject.SetActive(true);
            }                  
            if (_otherLvText != null)
            {
                if (_info.hideName == 0)
                {
                    _otherLvText.text = _info.level.ToString();
                }
                else
                {
                    _otherLvText.text = "";
                }
            }

            _otherNameText.rectTransform.SetWidth(_otherNameText.preferredWidth + 5);
            _otherNameText.rectTransform.SetHeight(30);
            // Mirror of the own layout: the badge grid goes to the right of the name, at its x
            // plus its measured width.
            _otherIconGridRt.localPosition = new Vector3(_otherNameText.rectTransform.localPosition.x + _otherNameText.rectTransform.rect.width, _otherNameText.rectTransform.localPosition.y, 0);
            if (_info.houseFlag == 1)
            {
                _otherHomeIcon.gameObject.SetActive(true);
            }
            else
            {
                _otherHomeIcon.gameObject.SetActive(false);
            }
            string goodVoiceIconName = ChatUtil.GetGoodVoiceIconName(_info);         
            if (goodVoiceIconName == "")
            {
                _otherVoiceIcon.gameObject.SetActive(false);
            }
            else
            {
                _otherVoiceIcon.gameObject.SetActive(true);
                UGUITools.SetImageSprite(_otherVoiceIcon, "ui/chat", goodVoiceIconName);
            }
            string beautyIconName = ChatUtil.GetBeautyIconName(_info);  
            if (beautyIconName == "")
            {
                _otherBeautyIcon.gameObject.SetActive(false);
            }
            else
            {
                _otherBeautyIcon.gameObject.SetActive(true);
                UGUITools.SetImageSprite(_otherBeautyIcon, "ui/chat", beautyIconName);
            }
            if (Info.vipLv == 0)
            {
                _otherTxtVipLv.gameObject.SetActive(false);
            }
            else
            {
                _otherTxtVipLv.gameObject.SetActive(true);
                _otherTxtVipLv.text = "V" + Info.vipLv;
            }
            // Same ordering rule as the own branch: bubble padding first, content sizing after.
            SetChatContentBg(_otherChatContentBg);

			if (_info.chatVoice.voiceid == "" && _info.redPacketInfo.red_packet_uid == 0)//普通消息类型
            {
                OtherUseInputViewHandler(finalStr);
            }
            if (_info.chatVoice.voiceid != "")/// Is ChatVoice
            {
                OtherChatVoiceViewHandler();  
            }
			if (_info.redPacketInfo.red_packet_uid > 0)/// Is Wallet
            {               
                OtherWalletViewHandler();
            }
            // Same height formula as the own branch, using the other side's bubble and header
            // icon.
            bgHeight = _otherChatContentBg.rectTransform.rect.height + _otherHeaderIcon.rectTransform.rect.height / 2; 
        }
        else if (messageType == DisplayMessagType.System)
        {
            _selfGo.SetActive(false);
            _otherGo.SetActive(false);
            _tipsGo.SetActive(false);
            _systemGo.SetActive(true);
            // System lines have no bubble: the text is wrapped at 355, so a line measuring 400
            // wide is set to 355 and its height is measured again after that width is set.
            _systemExtendText.SetRichText(finalStr);
            float tWidth = _systemExtendText.preferredWidth;
            if (tWidth >= MAX_SYSTEM_WIDTH)
            {
                tWidth = MAX_SYSTEM_WIDTH;
            }
            _systemExtendText.rectTransform.SetWidth(tWidth);
            float tHeight = _systemExtendText.preferredHeight;
            // The text box gets 2 extra units of height, but the row height uses the measured
            // height alone.
            _systemExtendText.rectTransform.SetHeight(tHeight + 2);
            _systemChannelText.text = ChatUtil.GetChannelName(_info.type);
            bgHeight = tHeight;
        }
        else if (messageType == DisplayMessagType.Tips)
        {
            _selfGo.SetActive(false);
            _otherGo.SetActive(false);
            _tipsGo.SetActive(true);
            _systemGo.SetActive(false);
            // Tips take their height straight from the label's preferred height at its current
            // width; the width is left unchanged.
            _tipsText.text = finalStr;
            float tipsHeight = _tipsText.preferredHeight;
            _tipsText.rectTransform.SetHeight(tipsHeight);
            bgHeight = tipsHeight;            
        }
        // A 20-unit margin is added for every layout type to give the stored row height.
        _hight = bgHeight + 20;
    }


    /// <summary>
    /// Lays out a plain own message: it shows only the text block, measures the rich text, and
    /// sizes the bubble around it using the padding from SetChatContentBg.
    /// </summary>
    private void SelfUseInputViewHandler(string finalStr)
    {
        _selfTextBloackGo.SetActive(true);
        _selfVoiceGo.SetActive(false);
        if (_selfWalletGo != null)
        {
            _selfWalletGo.SetActive(false);
        }
        if (!_selfChatContentBg.gameObject.activeSelf)
        {
            _selfChatContentBg.gameObject.SetActive(true);
        }
        _selfExtendText.SetRichText(finalStr);
        // Width is clamped before height is measured, so long text wraps at 265 and the height
        // covers every wrapped line.
        float width = _selfExtendText.preferredWidth;
        if (width >= MAX_WIDTH)
        {
            width = MAX_WIDTH;
        }
        _selfExtendText.rectTransform.SetWidth(width);
        float height = _selfExtendText.preferredHeight;
        _selfExtendText.rectTransform.SetHeight(height);
        // Text moves left by the right padding and down by top plus extend from its saved start
        // position, matching the top-right pivot of the own bubble.
        _selfExtendText.rectTransform.anchoredPosition3D = _selfChatTextOriAncPos + new Vector3(-chatpopBgAdjustRight, -chatPopBgAdjustTop - chatpopBgExtendTop, 0); 
        // Bubble size is text size plus padding: width plus left and right, height plus top twice
        // plus extend. For example, 200x30 text with left 10, right 12, top 8 and extend 4 gives a
        // 222x50 bubble.
        _selfChatContentBg.rectTransform.sizeDelta = new Vector2(width + chatpopBgAdjustLeft + chatpopBgAdjustRight, height + chatPopBgAdjustTop + chatPopBgAdjustTop + chatpopBgExtendTop);
    }

    /// <summary>
    /// Mirror of the own text layout for another player's message, with the text moved right by the
    /// left padding instead of left by the right one.
    /// </summary>
    private void OtherUseInputViewHandler(string finalStr)
    {
        _otherTextBlockGo.SetActive(true);
        _otherVoiceGo.SetActive(false);
        if (_otherWalletGo != null)
        {
            _otherWalletGo.SetActive(false);
        }
        if (!_otherChatContentBg.gameObject.activeSelf)
        {
            _otherChatContentBg.gameObject.SetActive(true);
        }
        _otherExtendText.SetRichText(finalStr);
        float width = _otherExtendText.preferredWidth;
        if (width >= MAX_WIDTH)
        {
            width = MAX_WIDTH;
        }
        _otherExtendText.rectTransform.SetWidth(width);
        float height = _otherExtendText.preferredHeight;
        _otherExtendText.rectTransform.SetHeight(height);
        _otherExtendText.rectTransform.anchoredPosition3D = _otherChatTextOriAncPos + new Vector3(chatpopBgAdjustLeft, -chatPopBgAdjustTop - chatpopBgExtendTop, 0);
        _otherChatContentBg.rectTransform.sizeDelta = new Vector2(width + chatpopBgAdjustLeft + chatpopBgAdjustRight, height + chatPopBgAdjustTop + chatPopBgAdjustTop + chatpopBgExtendTop);
    }

    /// <summary>
    /// Lays out an own voice message: it hides the text block, shows the voice item, and sizes the
    /// voice strip and bubble from the transcript text shown under the voice image.
    /// </summary>
    private void SelfChatVoiceViewHandler()
    {
        _selfTextBloackGo.SetActive(false);
        _selfVoiceGo.SetActive(true);
        if (_selfWalletGo != null)
        {
            _selfWalletGo.SetActive(false);
        }
        if (!_selfChatContentBg.gameObject.activeSelf)
        {
            _selfChatContentBg.gameObject.SetActive(true);
        }
        _selfVoiceContentText.color = GlobalDefine.SELF_TALK_COLOR;
		_selfVoiceContentText.text = _info.content;
		_selfVoiceSecondsText.text = "";
		// The transcript is clamped to 265 wide like chat text; the voice image and seconds label
		// are set 10 units wider than that.
		_selfVoiceContentText.rectTransform.SetWidth(_selfVoiceContentText.preferredWidth > MAX_WIDTH ? MAX_WIDTH : _selfVoiceContentText.preferredWidth);
		_selfVoiceContentText.rectTransform.SetHeight(_selfVoiceContentText.preferredHeight);
		_selfVoiceImg.rectTransform.pivot = new Vector2(1, 1);
		_selfVoiceImg.rectTransform.SetWidth(_selfVoiceContentText.rectTransform.rect.width + 10);
		_selfVoiceSecondsText.rectTransform.SetWidth(_selfVoiceContentText.rectTransform.rect.width + 10);
        // Bubble height adds the voice image height and transcript height to the same top and
        // extend padding used for text bubbles.
        _selfChatContentBg.rectTransform.sizeDelta = new Vector2(_selfVoiceContentText.rectTransform.rect.width + chatpopBgAdjustLeft + chatpopBgAdjustRight, _selfVoiceImg.rectTransform.rect.height + _selfVoiceContentText.preferredHeight + chatPopBgAdjustTop + chatPopBgAdjustTop + chatpopBgExtendTop);
    }

    /// <summary>
    /// Mirror of the own voice layout; the voice image pivot is top-left so it grows rightward from
    /// the other side.
    /// </summary>
    private void OtherChatVoiceViewHandler()//语音消息
    {
        _otherTextBlockGo.SetActive(false);
        _otherVoiceGo.SetActive(true);
        if (_otherWalletGo != null)
        {
            _otherWalletGo.SetActive(false);
        }
        if (!_otherChatContentBg.gameObject.activeSelf)
        {
            _otherChatContentBg.gameObject.SetActive(true);
        }
        _otherVoiceContentText.color = GlobalDefine.OTHER_TALK_COLOR;
        _otherVoiceContentText.text = _info.content;
        _otherVoiceSecondsText.text = "";
        _otherVoiceContentText.rectTransform.SetWidth(_otherVoiceContentText.preferredWidth > MAX_WIDTH ? MAX_WIDTH : _otherVoiceContentText.preferredWidth);
        _otherVoiceContentText.rectTransform.SetHeight(_otherVoiceContentText.preferredHeight); 
        _otherVoiceImg.rectTransform.pivot = new Vector2(0, 1);
        _otherVoiceImg.rectTransform.SetWidth(_otherVoiceContentText.rectTransform.rect.width + 10);
        _otherVoiceSecondsText.rectTransform.SetWidth(_otherVoiceContentText.rectTransform.rect.width + 10);
        // The height term reads the voice image height from the own item, not the other item.
        _otherChatContentBg.rectTransform.sizeDelta = new Vector2(_otherVoiceContentText.rectTransform.rect.width + chatpopBgAdjustLeft + chatpopBgAdjustRight, _selfVoiceImg.rectTransform.rect.height + _otherVoiceContentText.preferredHeight + chatPopBgAdjustTop + chatPopBgAdjustTop + chatpopBgExtendTop);
    }

    /// <summary>
    /// Red packets hide the normal bubble and show the packet item instead; the bubble is still
    /// sized to a fixed 205x87, and the row height in UpdateView reads that size.
    /// </summary>
    private void SelfWalletViewHandler()
    {
        _selfTextBloackGo.SetActive(false);
        _selfVoiceGo.SetActive(false);
        _selfChatContentBg.gameObject.SetActive(false);
        if (_selfWalletGo != null)
        {
            _selfWalletGo.gameObject.SetActive(true);
        }
		if (_selfWalletLeaveMsgText != null)
		{
			// The leave message is only written when its label was found in InitView.
			_selfWalletLeaveMsgText.text = _info.redPacketInfo.leave_message;
		}
       
        _selfChatContentBg.rectTransform.sizeDelta = new Vector2(205,87);
    }

    /// <summary>
    /// Mirror of the own red-packet layout; the other side's label is found under a deeper child
    /// path in InitView.
    /// </summary>
    private void OtherWalletViewHandler()
    {
        _otherTextBlockGo.SetActive(false);
        _otherVoiceGo.SetActive(false);
        _otherChatContentBg.gameObject.SetActive(false);
        if (_otherWalletGo != null)
        {
            _otherWalletGo.gameObject.SetActive(true);
        }
		if (_otherWalletLeaveMsgText != null)
		{
			_otherWalletLeaveMsgText.text = _info.redPacketInfo.leave_message;
		}
        _otherChatContentBg.rectTransform.sizeDelta = new Vector2(205, 87);
    }

    /// <summary>
    /// Set on each call from the message's bubble id; only SetChatContentBg reads it.
    /// </summary>
    private ConfigFashionbubble bubbleCofig;
    /// <summary>
    /// Chooses the bubble sprite and padding: the message's own bubble config when chatBgId finds
    /// one, otherwise the default config with id 0. The sprite name is the config's resource name
    /// plus a side suffix, and if that sprite cannot be loaded a fixed default sprite for the side
    /// is used instead.
    /// </summary>
    private void SetChatContentBg(Image img)
    {
        ConfigChatbubbleconfig chatBgConfig = ConfigManager.GetConfig<ConfigChatbubbleconfig>(0);
            bubbleCofig = ConfigManager.GetConfig<ConfigFashionbubble>(Info.chatBgId);
        string bgResName = "";
        // Only Self and Other get a side suffix; it is only called from those two branches of
        // UpdateView.
        if (bubbleCofig != null)
        {
            if (messageType == DisplayMessagType.Self)
            {
                bgResName = bubbleCofig.BubbleRes + "_self";
            }
            else if (messageType == DisplayMessagType.Other)
            {
                bgResName = bubbleCofig.BubbleRes + "_other";
            }

            chatPopBgAdjustTop = bubbleCofig.adjustTop;
            chatpopBgAdjustLeft = bubbleCofig.adjustLeft;
            chatpopBgAdjustRight = bubbleCofig.adjustRight;
            chatpopBgExtendTop = bubbleCofig.extendTop;
        }
        else
        {
            if (messageType == DisplayMessagType.Self)
            {
                bgResName = chatBgConfig.resbBubbleName + "_self";
            }
            else if (messageType == DisplayMessagType.Other)
            {
                bgResName = chatBgConfig.resbBubbleName + "_other";
            }

            chatPopBgAdjustTop = chatBgConfig.adjustTop;
            chatpopBgAdjustLeft = chatBgConfig.adjustLeft;
            chatpopBgAdjustRight = chatBgConfig.adjustRight;
            chatpopBgExtendTop = chatBgConfig.extendTop;
        }
        // The sprite is loaded once just to test that it exists; SetImageSprite then applies it by
        // name.
        Sprite sprite = ResourceManager.GetAsset("ui/chat", bgResName) as Sprite;
        if (sprite != null)
        {
            UGUITools.SetImageSprite(img, "ui/chat", bgResName);
        }
        else
        {
            if (messageType == DisplayMessagType.Self)
            {
                UGUITools.SetImageSprite(img, "ui/chat", "liaotian-di");
            }
            else if (messageType == DisplayMessagType.Other)
            {
                UGUITools.SetImageSprite(img, "ui/chat", "liaotian-di-1");
            }
        }
    }

    /// <summary>
    /// Packet taps behave by protocol: type 4 opens the red-packet window, type 2 opens activity 8
    /// from whichever activity group is running, and other types do nothing.
    /// </summary>
    private void WalletClickHandler(GameObject go)
    {
        if (_info.messageProtocalType == 4)
        {
            UIManager.Instance.ShowWnd<WndRedPackage>();
        }
        else if(_info.messageProtocalType == 2)
        {
			// Common and Combine activity groups are checked in that order for activity 8; the
			// Show flag is false for Common and true for Combine.
			if(ModelManager.Get<CommonActivityModel>().IsInCommonActivityTime(CommonActivityTypeEnum.CommonActivity,8))
            {
                 if (ModelManager.Get<CommonActivityModel>().ActivityHelper.IsInShowTime()) // 增加开启等级判断     
                {
                    ViewManager.Get<WndCommonActivity>().Show(false, 8);   /// 打开拜年送新福界面. 1020
                }
                else
                {
                    QuickTips.ShowMsg("活动等级不满足");
                }
			}
			else if(ModelManager.Get<CommonActivityModel>().IsInCommonActivityTime(CommonActivityTypeEnum.CombineActivity,8))
			{
					if(ModelManager.Get<CommonActivityModel>().ActivityHelper.IsInShowTime()) // 增加开启等级判断  
					{
							ViewManager.Get<WndCommonActivity>().Show(true, 8);   /// 打开拜年送新福界面. 1020
					}
					else
					{
						QuickTips.ShowMsg("活动等级不满足");
					}
			}else
			{
				// When activity 8 is running in neither group, an error-code string from config is
				// shown.
				QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(910004).ErrorStr);
			}
        }
    }

    /// <summary>
    /// Height computed by the last UpdateView, including the 20-unit margin.
    /// </summary>
    public float height
    {
        get{ return _hight; }
    }

    /// <summary>
    /// Used by the list layout to place rows, so it is only right after Info has been set.
    /// </summary>
    public override float GetHeight()
    {
        return height;
    }

    /// <summary>
    /// Adds nothing to the base reset; the row's layout stays until Info is assigned again.
    /// </summary>
    public override void Reset(bool moveOut)
    {
        base.Reset(moveOut);
    }
}
