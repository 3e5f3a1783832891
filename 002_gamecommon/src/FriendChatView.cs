/*
 * Builds the Unity UI rows for a friends and chat screen. FriendChatItemView picks a self, other
 * or system layout whenever its Info is set. It sizes the bubble around text, voice or red-packet
 * content and stores a row height that GetHeight hands back to the list. Clicking a bubble stops
 * any voice recorded in the shared GlobalDefine fields, fetches this message's clip and starts a
 * timer that later restores background music. FriendTabItemView shows either a GroupBtnView or a
 * FriendInfoItemView in one row, depending on whether the item has group info, and forwards clicks
 * to its OnClick.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;


/// <summary>
/// One chat message row. Every layout decision is made again each time Info is assigned, and the
/// result ends up in _hight.
/// </summary>
public class FriendChatItemView : BaseChatItemView
{
    #region private field
    /// <summary>
    /// Upper limit, in pixels, for the width of self and other text, used for both typed and voice
    /// content. SystemMsgViewHandler applies the same limit as a literal 340.
    /// </summary>
    private const int MAX_WIDTH = 340;
    private GameObject _go;
    private GameObject _otherGo;
    private GameObject _selfGo;
    private GameObject _systemGo;

    private Image _otherHeaderIcon;
    private Image _otherChatContentBg;

    private GameObject _otherVoiceGo;
    private Image _otherVoiceVolumeImg;
    private Text _otherVoiceContentText;

    private Image _selfHeaderIcon;
    private Image _selfChatContentBg;

    private GameObject _selfVoiceGo;
    private Image _selfVoiceVolumeImg;
    private Text _selfVoiceContentText;

    private Text _systemText;

    private Text _timeText;

    private bool _isSelf = false;

    /// <summary>
    /// Height of the self bubble as laid out in the prefab, read once in InitView before any
    /// resizing. Short text in both self and other rows uses it as the minimum bubble height.
    /// </summary>
    private float _origChatBgHeight;
    /// <summary>
    /// Other rows reset the header to this size on every update. This undoes the SetNativeSize
    /// applied for player id 10000 if the same view later shows a different sender.
    /// </summary>
    private Vector2 _headerIconSize = new Vector2(51f, 51f);

    private GameObject _selfTextBlockGo;
    private GameObject _otherTextBlockGo;

    private ExtendText _otherExtendText;
    private ExtendText _selfExtendText;

    GameObject _selfWalletGo;
    Text _selfWalletLeaveMsgText;

    GameObject _otherWalletGo;
    Text _otherWalletLeaveMsgText;

    /// <summary>
    /// Set only in the Info setter and read by UpdateView to choose a layout branch.
    /// </summary>
    private DisplayMessagType messageType;
    #endregion


    public FriendChatItemView(GameObject go, bool isSelf = false)
    {
        _go = go;
        _isSelf = isSelf;

        InitView();
    }

    public FriendChatItemView()
    {

    }

    #region private method
    /// <summary>
    /// Finds every child by path, adds ExtendText to both text blocks, wires the click handlers and
    /// hides the system and wallet nodes. Their visibility is decided later by UpdateView.
    /// </summary>
    protected override void InitView()
    {
        _go = gameObject;
        _timeText = UGUITools.GetComponent<Text>(_go, "timeText");

        _otherGo = UGUITools.Find(_go, "other");
        _selfGo = UGUITools.Find(_go, "self");
        _systemGo = UGUITools.Find(_go, "systemMsg");
        _otherVoiceGo = UGUITools.Find(_go, "other/VoiceItem");
        _selfVoiceGo = UGUITools.Find(_go, "self/VoiceItem");
        _otherVoiceVolumeImg = UGUITools.GetComponent<Image>(_go, "other/VoiceItem/voice1Img");
        _selfVoiceVolumeImg = UGUITools.GetComponent<Image>(_go, "self/VoiceItem/voice1Img");
        _otherVoiceContentText = UGUITools.GetComponent<Text>(_go, "other/VoiceItem/contentText");
        _selfVoiceContentText = UGUITools.GetComponent<Text>(_go, "self/VoiceItem/contentText");

        _selfTextBlockGo = UGUITools.Find(_go, "self/textBlock");
        _selfExtendText = UGUITools.AddMissingComponent<ExtendText>(_selfTextBlockGo);
        _selfExtendText.SetFontSize(24);
        _selfExtendText.SetAnchor(TextAnchor.UpperLeft);
        _selfExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR, "0d7a0b");
        _selfExtendText.OnClick = OnClickCallback;
        _selfExtendText.OnPicClick = OnPicClickCallback;

        _otherTextBlockGo = UGUITools.Find(_go, "other/textBlock");
        _otherExtendText = UGUITools.AddMissingComponent<ExtendText>(_otherTextBlockGo);
        _otherExtendText.SetFontSize(24);
        _otherExtendText.SetAnchor(TextAnchor.UpperLeft);
        _otherExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR, "0d7a0b");
        _otherExtendText.OnClick = OnClickCallback;
        _otherExtendText.OnPicClick = OnPicClickCallback;

        _systemText = UGUITools.GetComponent<Text>(_go, "systemMsg/Text");

        _systemGo.SetActive(false);

        // 对方头像
        _otherHeaderIcon = UGUITools.GetComponent<Image>(_go, "other/bg/headerIcon");
        // Only the other side's header is clickable; it opens the role menu for the sender.
        UIEventListener.Get(_otherHeaderIcon.gameObject)._onClick = OtherHeaderClickHandler;

        // 对方聊天背景区域
        _otherChatContentBg = UGUITools.GetComponent<Image>(_go, "other/bg/chatContentBg");

        // 自已头像
        _selfHeaderIcon = UGUITools.GetComponent<Image>(_go, "self/bg/headerIcon");

        // 自已聊天背景区域
        _selfChatContentBg = UGUITools.GetComponent<Image>(_go, "self/bg/chatContentBg");

        // A top-right pivot makes later sizeDelta changes grow the self bubble to the left and
        // downward. The bubble stays pinned to the corner next to the self header.
        _selfChatContentBg.rectTransform.pivot = new Vector2(1, 1);
        UIEventListener.Get(_selfChatContentBg.gameObject)._onClick = ChatVoiceClickHandler;
        UIEventListener.Get(_otherChatContentBg.gameObject)._onClick = ChatVoiceClickHandler;
        // Captured here, before any message is applied, so it reflects the prefab size rather than
        // a previous message's layout.
        _origChatBgHeight = _selfChatContentBg.rectTransform.rect.height;

        _selfWalletGo = UGUITools.Find(_go, "self/walletItem");
        _selfWalletLeaveMsgText = UGUITools.GetComponent<Text>(_go, "self/walletItem/hongbao/leaveMsgText");
        // The wallet nodes are optional in the prefab, so the button wiring and hiding happen only
        // when they are found.
        if (_selfWalletGo != null)
        {
            UIButton.Get(_selfWalletGo)._onClick = WalletClickHandler;
            _selfWalletGo.SetActive(false);
        }
        _otherWalletGo = UGUITools.Find(_go, "other/walletItem");
        _otherWalletLeaveMsgText = UGUITools.GetComponent<Text>(_go, "other/walletItem/hongbao/leaveMsgText");
        if (_otherWalletGo != null)
        {
            UIButton.Get(_otherWalletGo)._onClick = WalletClickHandler;
            _otherWalletGo.SetActive(false);
        }
    }

    private void WalletClickHandler(GameObject o)
    {
        
    }

    /// <summary>
    /// Both bubbles route here, including bubbles showing text. For a message without a voice id
    /// the click only stops whatever voice is playing. Otherwise the id is recorded globally and
    /// the clip is fetched by a coroutine run on Main.Instance. When the download finishes,
    /// BeginPlayVoice is called with the result.
    /// </summary>
    private void ChatVoiceClickHandler(GameObject go)
    {
        // Any voice started from any row is stopped first, so two clips never overlap. Clicking
        // the same bubble again restarts it.
        if (GlobalDefine.playingVoiceID != "")
        {
            SDK.StopSound();
            GlobalDefine.playingVoiceID = "";
        }

        if (_info.chatVoice.voiceid != "")
        {
            GlobalDefine.playingVoice = true;
            GlobalDefine.playingVoiceID = _info.chatVoice.voiceid;
            Log.LogNormal("_info.chatVoice.voiceid" + _info.chatVoice.voiceid);
            Main.Instance.StartCoroutine(HttpManager.Instance.IGetVoice(_info.chatVoice.voiceid, BeginPlayVoice));

            // The volume animation runs only when the message reports a positive duration.
            if (_info.chatVoice.voicetime > 0)
            {
                if (_isSelf)
                {
                    PlayChatVoiceAnimation(_selfVoiceVolumeImg.gameObject);
                }
                else
                {
                    PlayChatVoiceAnimation(_otherVoiceVolumeImg.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Mutes background music and registers a timer of _info.chatVoice.voicetime. The data argument
    /// is not read.
    /// </summary>
    private void BeginPlayVoice(object data)
    {
        ControlManager.Get<TwoDSoundManager>().SetBGMOpen(false);
        // The callback receives its own timer index and unregisters itself, so it runs once. It
        // clears the playing flags, reopens music only when SettingModel.Sound is 1, and
        // broadcasts onEndPlayAudio with this message.
        TimerManager.Regist(_info.chatVoice.voicetime, (int index) =>
        {
            GlobalDefine.playingVoice = false;
            GlobalDefine.playingVoiceID = "";
            TimerManager.UnRegist(index);
            ControlManager.Get<TwoDSoundManager>().SetBGMOpen(1 == SettingModel.Sound ? true : false);
            EventManager.Send(EventEnum.onEndPlayAudio, this._info);
        });
    }

    #region event
    /// <summary>
    /// Builds the role menu from the message's sender fields and offers private chat.
    /// </summary>
    void OtherHeaderClickHandler(GameObject go)
    {
        RoleListMenuInfo data = new RoleListMenuInfo();
        data.playerId = Info.playerId;
        data.career = Info.career;
        data.lvl = Info.level;
        data.name = Info.name;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, data, RoleListMenuItem.PrivateChat);
    }
    #endregion
    #endregion

    #region public method
    public GameObject Go
    {
        get { return _go; }
    }

    /// <summary>
    /// Assigning Info recomputes self/other from the sender id, lets system flags override that,
    /// and lays the row out at once.
    /// </summary>
    public ChatResponseInfo Info
    {
        get { return _info; }

        set
        {
            _info = value;
            _isSelf = _info.playerId == RoleModel.PlayerId;

            if (_isSelf)
                messageType = DisplayMessagType.Self;
            else
                messageType = DisplayMessagType.Other;

            // 是系统消息 就换成系统界面
            if (_info.messageProtocalType == 1 || _info.type == (int)TalkType.System)
            {
                messageType = DisplayMessagType.System;
            }
            UpdateView();

        }
    }

    /// <summary>
    /// Shows one side, fills and sizes its bubble, then sets the time text. The row height saved in
    /// _hight is derived from the bubble height and the time text.
    /// </summary>
    void UpdateView()
    {
        string finalStr = " ";
        finalStr = _info.content;

        // An empty message is replaced by a single space before it reaches the text views.
        if (finalStr == "")
        {
            finalStr = " ";
        }

        float preferredHeight = 0f;

        if (messageType == DisplayMessagType.Self)
        {
            _selfGo.SetActive(true);
            _otherGo.SetActive(false);

            HeaderUtil.SetHeadIcon(_selfHeaderIcon, _info.iconId, ImageShape.Square, SetImgSize.NotSetSize);
            _selfChatContentBg.rectTransform.pivot = new Vector2(1, 1);
            _selfChatContentBg.gameObject.SetActive(true);

            // Plain text is shown only when there is neither a voice id nor a red packet. If a
            // message had both a voice id and a red packet, the wallet handler runs last and its
            // visibility settings are the ones left standing.
            if (_info.chatVoice != null && _info.chatVoice.voiceid == "" && _info.redPacketInfo.red_packet_uid == 0)
            {
                SelfUseInputViewHandler(finalStr);
            }

            if (_info.chatVoice.voiceid != "")
            {
                SelfChatVoiceViewHandler();
            }

            if(_info.redPacketInfo.red_packet_uid > 0)
            {
                SelfWalletViewHandler();
            }

            // Read from the bubble rect after the handlers resized it. For a red packet this is
            // the fixed 87.
            preferredHeight = _selfChatContentBg.rectTransform.rect.height;
        }
        else if (messageType == DisplayMessagType.Other)
        {
            _selfGo.SetActive(false);
            _otherGo.SetActive(true);
            _otherHeaderIcon.rectTransform.sizeDelta = _headerIconSize;
            _otherChatContentBg.gameObject.SetActive(true);
            HeaderUtil.SetHeadIcon(_otherHeaderIcon, _info.iconId, ImageShape.Square, SetImgSize.NotSetSize);

            if (_info.chatVoice.voiceid == "" && _info.redPacketInfo.red_packet_uid == 0)
            {
                OtherUseInputViewHandler(finalStr);
            }

            if (_info.chatVoice.voiceid != "")
            {
                OtherChatVoiceViewHandler();
            }

            if (_info.redPacketInfo.red_packet_uid > 0)
            {
                OtherWalletViewHandler();
            }

            // For sender id 10000 the header sprite is replaced by one loaded asynchronously from
            // "ui/friend". The bubble is resized again with 20 pixels of padding instead of 26.
            // Example: with an original height of 60, text 30 high gives 80 and text 90 high gives
            // 110.
            if (Info.playerId == 10000)
            {
                ResourceManager.LoadAsset("ui/friend", (o, p) =>
                {
                    UGUITools.SetSprite(_otherHeaderIcon, o as Sprite);
                    _otherHeaderIcon.SetNativeSize();
                }, "xitong-tubiao");

                var height = _otherExtendText.preferredHeight;

                if (_origChatBgHeight >= height)
                {
                    height = _origChatBgHeight + 20f;
                }
                else
                {
                    height = height + 20f;
                }

                _otherChatContentBg.rectTransform.sizeDelta = new Vector2(_otherExtendText.preferredWidth + 35f, height);
            }
            // Read after the possible id-10000 override, so the override's size is the one that
            // counts.
            preferredHeight = _otherChatContentBg.rectTransform.rect.height;
        }
        else if (messageType == DisplayMessagType.System)
        {
            preferredHeight = SystemMsgViewHandler();
        }

        // Formats month-day hour:minute and pads only the minute. For example, 7 March at 9:05
        // becomes "3-7 9:05".
        if (_info.needShowTime)
        {
            var time = ModelManager.Get<LoginModel>().ConvertDatetime(_info.time);
            var minute = time.Minute;
            var temp = minute < 10 ? "0" + minute : minute.ToString();
            _timeText.text = time.Month + "-" + time.Day + " " + time.Hour + ":" + temp;
        }
        else
        {
            _timeText.text = "";
        }

        float height11 = 0f;
        if (messageType == DisplayMessagType.System)
        {
            height11 = preferredHeight + 30f;
        }
        else
        {
            height11 = preferredHeight + _timeText.preferredHeight + 20f;
        }
        _hight = height11;
    }

    /// <summary>
    /// Shows only the self text block and sizes the bubble around it.
    /// </summary>
    private void SelfUseInputViewHandler(string finalStr)
    {
        _selfTextBlockGo.SetActive(true);
        _selfVoiceGo.SetActive(false);
        _selfWalletGo.SetActive(false);
        _systemGo.SetActive(false);

        var preferredWidth = 0f;
        var preferredHeight = 0f;

        _selfExtendText.SetRichText(finalStr);
        // _info.content is overwritten with the text ExtendText holds after SetRichText. Later
        // reads of content see that text rather than the raw input.
        _info.content = _selfExtendText.text;

        #region 设置自已文本显示相关
        preferredWidth = _selfExtendText.preferredWidth;

        // Text at or above 340 is clamped to 340, so the bubble is never wider than 375 including
        // its 35 of padding.
        if (preferredWidth >= MAX_WIDTH)
        {
            preferredWidth = MAX_WIDTH;
        }

        UIUtil.SetWidth(_selfExtendText.rectTransform, preferredWidth);

        preferredHeight = _selfExtendText.preferredHeight;
        UIUtil.SetHeight(_selfExtendText.rectTransform, preferredHeight);

        // Text lower than 30 that also fits within the original height gets the original height.
        // Anything else gets 26 of padding. Example with an original height of 60: text 28 high
        // gives 60; text 56 high gives 82.
        if (_origChatBgHeight >= preferredHeight && preferredHeight < 30)
        {
            preferredHeight = _origChatBgHeight;
        }
        else
        {
            preferredHeight = preferredHeight + 26;
        }

        _selfChatContentBg.rectTransform.sizeDelta = new Vector2(preferredWidth + 35f, preferredHeight);
        #endregion
    }

    /// <summary>
    /// Shows the self voice item. The transcript text is capped at MAX_WIDTH and placed under the
    /// volume image.
    /// </summary>
    private void SelfChatVoiceViewHandler()
    {
        _selfTextBlockGo.SetActive(false);
        _selfVoiceGo.SetActive(true);
        _selfWalletGo.SetActive(false);
        _systemGo.SetActive(false);

        _selfVoiceContentText.color = GlobalDefine.SELF_TALK_COLOR;

        _selfVoiceContentText.text = _info.content;

        if (_selfVoiceContentText.preferredWidth > MAX_WIDTH)
        {
            UIUtil.SetWidth(_selfVoiceContentText.rectTransform, MAX_WIDTH);
        }
        else
        {
            UIUtil.SetWidth(_selfVoiceContentText.rectTransform, _selfVoiceContentText.preferredWidth);
        }

        UIUtil.SetHeight(_selfVoiceContentText.rectTransform, _selfVoiceContentText.preferredHeight);

        // Width is the text width plus 35. Height stacks the volume image, the text height and 20;
        // for example, 30 + 28 + 20 = 78.
        _selfChatContentBg.rectTransform.sizeDelta = new Vector2(
           _selfVoiceContentText.rectTransform.rect.width + 35f,
           _selfVoiceVolumeImg.rectTransform.rect.height + _selfVoiceContentText.preferredHeight + 20f);
    }

    /// <summary>
    /// Mirror of SelfUseInputViewHandler for the other side, with the same 340 clamp and the same
    /// minimum-height rule.
    /// </summary>
    private void OtherUseInputViewHandler(string finalStr)
    {
        _otherTextBlockGo.SetActive(true);
        _otherVoiceGo.SetActive(false);
        _otherWalletGo.SetActive(false);
        _systemGo.SetActive(false);

        _otherExtendText.SetRichText(finalStr);
        // As on the self side, content is replaced by the processed ExtendText text.
        _info.content = _otherExtendText.text;

        var preferredWidth = _otherExtendText.preferredWidth;

        if (preferredWidth >= MAX_WIDTH)
        {
            preferredWidth = MAX_WIDTH;
        }

        UIUtil.SetWidth(_otherExtendText.rectTransform, preferredWidth);

        var preferredHeight = _otherExtendText.preferredHeight;
        UIUtil.SetHeight(_otherExtendText.rectTransform, preferredHeight);

        if (_origChatBgHeight >= preferredHeight && preferredHeight < 30)
        {
            preferredHeight = _origChatBgHeight;
        }
        else
        {
            preferredHeight = preferredHeight + 26;
        }

        _otherChatContentBg.rectTransform.sizeDelta = new Vector2(preferredWidth + 35f, preferredHeight);
    }

    /// <summary>
    /// Mirror of SelfChatVoiceViewHandler, but the text uses OTHER_TALK_COLOR instead of
    /// SELF_TALK_COLOR.
    /// </summary>
    private void OtherChatVoiceViewHandler()
    {
        _otherVoiceGo.SetActive(true);
        _otherWalletGo.SetActive(false);
        _otherTextBlockGo.SetActive(false);
        _systemGo.SetActive(false);

        _otherVoiceContentText.color = GlobalDefine.OTHER_TALK_COLOR;
        _otherVoiceContentText.text = _info.content;

        if (_otherVoiceContentText.preferredWidth > MAX_WIDTH)
        {
            UIUtil.SetWidth(_otherVoiceContentText.rectTransform, MAX_WIDTH);
        }
        else
        {
            UIUtil.SetWidth(_otherVoiceContentText.rectTransform, _otherVoiceContentText.preferredWidth);
        }

        UIUtil.SetHeight(_otherVoiceContentText.rectTransform, _otherVoiceContentText.preferredHeight);

        _otherChatContentBg.rectTransform.sizeDelta = new Vector2(
           _otherVoiceContentText.rectTransform.rect.width + 35f,
           _otherVoiceVolumeImg.rectTransform.rect.height + _otherVoiceContentText.preferredHeight + 20f);
    }

    /// <summary>
    /// Hides the bubble background and shows the wallet item with its leave message. The hidden
    /// bubble is still sized to 205 by 87 because UpdateView reads its height for the row.
    /// </summary>
    private void SelfWalletViewHandler()
    {
        _selfTextBlockGo.SetActive(false);
        _selfWalletGo.SetActive(true);
        _selfVoiceGo.SetActive(false);
        _systemGo.SetActive(false);
        _selfChatContentBg.gameObject.SetActive(false);
        if (_selfWalletGo != null)
        {
            _selfWalletGo.SetActive(true);
        }
        _selfWalletLeaveMsgText.text = _info.redPacketInfo.leave_message;
        _selfChatContentBg.rectTransform.sizeDelta = new Vector2(205f, 87f);
    }

    /// <summary>
    /// Mirror of SelfWalletViewHandler; the other row's height also comes from the fixed 87-pixel
    /// bubble.
    /// </summary>
    private void OtherWalletViewHandler()
    {
        _otherTextBlockGo.SetActive(false);
        _otherWalletGo.SetActive(true);
        _otherVoiceGo.SetActive(false);
        _systemGo.SetActive(false);
        _otherChatContentBg.gameObject.SetActive(false);
        if (_otherWalletGo != null)
        {
            _otherWalletGo.SetActive(true);
        }
        _otherWalletLeaveMsgText.text = _info.redPacketInfo.leave_message;
        _otherChatContentBg.rectTransform.sizeDelta = new Vector2(205f, 87f);
    }

    /// <summary>
    /// Hides both chat sides and returns the measured height of the system text. UpdateView adds 30
    /// to it.
    /// </summary>
    private float SystemMsgViewHandler()
    {
        var preferredHeight = 0f;
        _selfGo.SetActive(false);
        _otherGo.SetActive(false);
        _systemGo.SetActive(true);
        _systemText.text = _info.content;
        var preferredWidth = _systemText.preferredWidth;

        // The width is changed only when the text exceeds 340. Otherwise the rect keeps whatever
        // width it already had.
        if (preferredWidth > 340)
        {
            preferredWidth = 340;
            UIUtil.SetWidth(_systemText.rectTransform, preferredWidth);
        }

        preferredHeight = _systemText.preferredHeight;

        UIUtil.SetHeight(_systemText.rectTransform, preferredHeight);
        return preferredHeight;
    }

    /// <summary>
    /// Stays 0 until Info is first assigned. After that it is rewritten at the end of each
    /// UpdateView.
    /// </summary>
    private float _hight = 0f;

    public float height
    {
        get { return _hight; }
    }

    #endregion

    /// <summary>
    /// The list reads this to size the row, so it is only meaningful after Info has been set.
    /// </summary>
    public override float GetHeight()
    {
        return height;
    }

    public override void Reset(bool moveOut)
    {
        base.Reset(moveOut);
    }
}

/// <summary>
/// Wrapper for one tab row that can show a group header or a single friend, but not both.
/// </summary>
public class FriendTabItemView
{
    private GameObject _go;

    private GameObject _groupBtnGo;
    private GameObject _friendItemGo;

    private GroupBtnView _groupBtnView;

    private FriendInfoItemView _friendInfoItemView;

    private FriendItemInfo _info;

    /// <summary>
    /// Must be assigned before Info. The child click handlers are wired inside UpdateView only when
    /// this is non-null at that moment.
    /// </summary>
    public Action<FriendTabItemView, FriendItemInfo> OnClick;

    public GroupBtnView groupBtnView
    {
        get { return _groupBtnView; }
    }

    public FriendInfoItemView friendInfoItemView
    {
        get { return _friendInfoItemView; }
    }

    public FriendTabItemView(GameObject go)
    {
        _go = go;
        InitView();
    }


    void InitView()
    {
        _groupBtnGo = UGUITools.Find(_go, "groupBtn");
        _friendItemGo = UGUITools.Find(_go, "friendInfoItem");
        _groupBtnView = new GroupBtnView(_groupBtnGo);
        _friendInfoItemView = new FriendInfoItemView(_friendItemGo);
    }

    /// <summary>
    /// Forwards the selection to whichever child is active, using the same group-info test as
    /// UpdateView. Info must already be set.
    /// </summary>
    public void SetSelect(bool value)
    {
        if (Info.friendGroupItemInfo == null)
        {
            _friendInfoItemView.Selected(value);
        }
        else
        {
            _groupBtnView.Selected(value);
        }
    }

    public FriendItemInfo Info
    {
        get { return _info; }

        set
        {
            _info = value;
            UpdateView();
        }
    }

    /// <summary>
    /// With group info the group button is shown and fed the item; without it the friend view is.
    /// The click lambdas read _info when clicked, so they follow later Info assignments.
    /// </summary>
    void UpdateView()
    {
        if (_info.friendGroupItemInfo != null)
        {
            _friendInfoItemView.Active = false;
            _groupBtnView.Active = true;

            _groupBtnView.Info = Info;

            if (OnClick != null) _groupBtnView.OnClick = item =>
            {
                // A group of type 1000 does not forward the click; it opens WndCreateNewGroup in
                // CreateNewGroup mode instead.
                if (_info.friendGroupItemInfo.friendGroupData.group_type != 1000)
                {
                    OnClick(this, _info);
                }
                else
                {
                    UIManager.Instance.GetWndIntance<WndCreateNewGroup>().Show(OpenCreateNewGroupType.CreateNewGroup, null);
                }
            };

            // Replaces any long-press handler left from earlier with one that does nothing.
            _groupBtnView.OnLongPress = item => { };
        }
        else
        {
            _friendInfoItemView.Active = true;
            _groupBtnView.Active = false;
            _friendInfoItemView.Info = Info;
            if (OnClick != null) _friendInfoItemView.OnClick = item =>
            {
                OnClick(this, _info);
            };
        }
    }
}

/// <summary>
/// Group header row with a name, an online/total count, an arrow and a button that opens a menu.
/// </summary>
public class GroupBtnView : BaseItemView
{
    private Transform _arrow0Transform;
    private Transform _arrow1Transform;

    private Image _arrow0Img;
    private Image _arrow1Img;

    private Image _addImg;

    private Text _nameText;
    private Text _countText;

    private Image _tanImgBtn;

    private FriendItemInfo _info;
    private UIButton _tanListener;

    public GroupBtnView(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _arrow0Img = GetComponent<Image>("arrow0");
        // Kept so Rotation can turn the arrow.
        _arrow0Transform = _arrow0Img.gameObject.GetComponent<Transform>();

        _arrow1Img = GetComponent<Image>("arrow1");
        _arrow1Transform = _arrow1Img.gameObject.GetComponent<Transform>();

        _addImg = GetComponent<Image>("add");

        _nameText = GetComponent<Text>("nameText");
        _countText = GetComponent<Text>("countText");

        _tanImgBtn = GetComponent<Image>("tanHaoBtn");
        _tanListener = UIButton.Get(_tanImgBtn.gameObject);
        _tanListener._onClick = OnTanHaoClickHandler;
    }

    /// <summary>
    /// Opens the buttons menu at x 20, 180 pixels below the pointer position of the button press.
    /// </summary>
    private void OnTanHaoClickHandler(GameObject go)
    {
        UIManager.Instance.GetWndIntance<WndButtonsMenu>().Show(null, GetMenuInfoList(),
            20, _tanListener._pointEventData.position.y - 180);
    }

    /// <summary>
    /// Builds three entries, each labelled from LanguageManager. The first opens WndCreateNewGroup
    /// in EditorGroup mode with this group. The second stores this item in the model, shows the
    /// move controls, hides the tab buttons and selects this row. The third asks for confirmation
    /// and then sends OnMsgDeleteGroupRequest with the group uid.
    /// </summary>
    private List<MenuBtnInfo> GetMenuInfoList()
    {
        List<MenuBtnInfo> list = new List<MenuBtnInfo>();

        MenuBtnInfo btnInfo = new MenuBtnInfo();
        btnInfo.text = LanguageManager.GetWord(1000885);
        btnInfo.clickCallBack = (obj) =>
        {

            UIManager.Instance.GetWndIntance<WndCreateNewGroup>().Show(OpenCreateNewGroupType.EditorGroup,
                    Info.friendGroupItemInfo.friendGroupData);
        };

        list.Add(btnInfo);

        MenuBtnInfo btnInfo1 = new MenuBtnInfo();
        btnInfo1.text = LanguageManager.GetWord(1000905);
        btnInfo1.clickCallBack = (obj) =>
        {
            friendModel.friendItemInfoList.curSelectMoveFriendGroupInfo = _info;
            UIManager.Instance.GetWndIntance<WndFriend>().friendView.friendPanel.SetMoveGoActive(true);
            UIManager.Instance.GetWndIntance<WndFriend>().friendView.SetTabBtnActive(false);
            Selected(true);
        };
        list.Add(btnInfo1);

        MenuBtnInfo btnInfo2 = new MenuBtnInfo();
        btnInfo2.text = LanguageManager.GetWord(1000906);
        btnInfo2.clickCallBack = (o) =>
        {
            UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo("", LanguageManager.GetWord(1000907),
                () => { friendModel.OnMsgDeleteGroupRequest(Info.friendGroupItemInfo.friendGroupData.uid); },
                () => { return; }, 0, 0, ConfirmTickType.Cancel);
        };
        list.Add(btnInfo2);
        return list;
    }
    #region Mono
    /// <summary>
    /// Looked up from ModelManager on every access rather than cached.
    /// </summary>
    private FriendModel friendModel
    {
        get { return ModelManager.Get<FriendModel>(); }
    }
    #endregion


    private void OnClickHandler(GameObject go)
    {
    }

    /// <summary>
    /// Sets the absolute Z rotation of arrow0 only; arrow1 is never turned.
    /// </summary>
    public void Rotation(float angle)
    {
        _arrow0Transform.localRotation = Quaternion.Euler(new Vector3(0, 0, angle));
    }

    public override void Selected(bool value)
    {
        base.Selected(value);
    }

    public void SetScale(Vector3 scale)
    {
        gameObject.transform.localScale = scale;
    }

    public FriendItemInfo Info
    {
        get { return _info; }

        set
        {
            _info = value;
            UpdateView();
        }
    }

    /// <summary>
    /// Shows the group name and online/total counts. Type 1000 shows only the add image. The button
    /// ends up visible only for types other than 1, 2, 3, 5 and 1000.
    /// </summary>
    void UpdateView()
    {
        _nameText.text = Info.friendGroupItemInfo.friendGroupData.name;
        _countText.text = Info.friendGroupItemInfo.onlineCount + "/" + Info.friendGroupItemInfo.totalCount;

        if (_info.friendGroupItemInfo.friendGroupData.group_type == 1000)
        {
            _countText.gameObject.SetActive(false);
            _arrow0Img.gameObject.SetActive(false);
            _tanImgBtn.gameObject.SetActive(false);
            _addImg.gameObject.SetActive(true);
        }
        else
        {
            _countText.gameObject.SetActive(true);
            _arrow0Img.gameObject.SetActive(true);
            _tanImgBtn.gameObject.SetActive(true);
            _addImg.gameObject.SetActive(false);
        }

        if (_info.friendGroupItemInfo.friendGroupData.group_type == 1 ||
            _info.friendGroupItemInfo.friendGroupData.group_type == 2 ||
            _info.friendGroupItemInfo.friendGroupData.group_type == 3 ||
            _info.friendGroupItemInfo.friendGroupData.group_type == 5)
        {
            _tanImgBtn.gameObject.SetActive(false);
        }
        else if (_info.friendGroupItemInfo.friendGroupData.group_type != 1000)
        {
            _tanImgBtn.gameObject.SetActive(true);
        }
    }
}

/// <summary>
/// Single friend row with header, level, career icon, name, a house marker and a button that opens
/// a menu.
/// </summary>
public class FriendInfoItemView : BaseItemView
{
    private Image _headImg;
    private Text _lvText;

    private Image _careerImg;

    private Text _nameText;

    private Image _homeImg;

    private Image _tanImg;

    private FriendItemInfo _info;

    public FriendInfoItemView(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _headImg = GetComponent<Image>("commonHeader/headerIcon");
        _lvText = GetComponent<Text>("commonHeader/lvText");
        _careerImg = GetComponent<Image>("careerBtn/bg2");
        _nameText = GetComponent<Text>("nameText");
        _homeImg = GetComponent<Image>("homeImg");
        _tanImg = GetComponent<Image>("tanHaoBtn");

        UIButton tanListener = UIButton.Get(_tanImg.gameObject);
        tanListener._onClick = TanHaoClickHandler;
    }

    /// <summary>
    /// Copies the friend's id, career, level, name, friend type, model id and head id into the role
    /// menu data. It then opens the menu in Friend mode with private chat offered.
    /// </summary>
    private void TanHaoClickHandler(GameObject go)
    {
        RoleListMenuInfo roleInfoData = new RoleListMenuInfo();
        FriendItemInfo data = this._info;

        roleInfoData.playerId = data.friendStruct.playerid;
        roleInfoData.career = data.friendStruct.career;
        roleInfoData.lvl = data.friendStruct.lvl;
        roleInfoData.name = data.friendStruct.name;
        roleInfoData.friendType = data.friendType;
        roleInfoData.modelId = data.friendStruct.modelid;
        roleInfoData.headId = data.friendStruct.head_id;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Friend, roleInfoData, RoleListMenuItem.PrivateChat);
    }

    public FriendItemInfo Info
    {
        get { return _info; }

        set
        {
            _info = value;
            UpdateView();
        }
    }

    /// <summary>
    /// The career sprite arrives through a callback, so it may appear after the other fields are
    /// filled.
    /// </summary>
    void UpdateView()
    {
        HeaderUtil.SetHeadIcon(_headImg, Info.friendStruct.head_id, ImageShape.Square, SetImgSize.NotSetSize);

        CareerUtil.GetCareerIconSprite(Info.friendStruct.career, (o, p) =>
        {
            UGUITools.SetSprite(_careerImg, o as Sprite);
        });
        _lvText.text = Info.friendStruct.lvl.ToString();
        _nameText.text = Info.friendStruct.name;

        // The whole row is grayed unless isonline is exactly 1.
        if (_info.friendStruct.isonline == 1)
        {
            UGUITools.SetGray(_go, false);
        }
        else
        {
            UGUITools.SetGray(_go, true);
        }

        // The home image is shown only for a positive house_flag.
        if (_info.friendStruct.house_flag > 0)
        {
            _homeImg.gameObject.SetActive(true);
        }
        else
        {
            _homeImg.gameObject.SetActive(false);
        }
    }
}
