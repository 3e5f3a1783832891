/*
 * Renders one chat message as a row in the main-screen chat list. It merges the sender's name, an
 * optional voice-message bubble and the message text into one rich-text block, and labels the row
 * with its channel. The constructor adds a BoxCollider, caches child objects and layout values in
 * InitView, then subscribes to the audio begin and end events. Setting Info rebuilds the row
 * through UpdateView, which also sizes the collider that Height reads. Playback state is shared
 * through GlobalDefine.playingVoiceID and chatResponseInfo. The audio events start or stop the
 * volume animation only on rows whose info has a matching clientKey.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainUIChatItemView : BaseChatItemView
{
    /// <summary>
    ///   <para>最大宽度</para>
    /// </summary>
    private const float WIDTH = 370f;

    private GameObject _go;

    private RectTransform _itemViewRT;
    private ScrollRect _scrollRect;
    private int _channelType;

    private Text _channelText;

    private BoxCollider _boxColider;
    private GameObject _textBlockGo;
    private ExtendText _extendText;

    /// <summary>
    ///   <para>语音对象</para>
    /// </summary>
    private GameObject _chatVoiceGo;

    /// <summary>
    ///   <para>语音矩形</para>
    /// </summary>
    private RectTransform _chatVoiceRT;

    /// <summary>
    ///   <para>音量图片</para>
    /// </summary>
    private GameObject _voiceImgAnimationGo;

    /// <summary>
    ///   <para>频道图片</para>
    /// </summary>
    private Image _channelImg;

    /// <summary>
    ///   <para>语音图片</para>
    /// </summary>
    private Image _chatVoiceImgBg;

    private float _channelImgWidth;
    private float _chatVoiceImgWidth;
    private float _chatVoiceAnchoredPositionX;
    private float _chatVoiceAnchoredPositionY;

    public MainUIChatItemView(GameObject go, int channelType, ScrollRect scrollRect)
    {
        _go = go;
        _scrollRect = scrollRect;

        // The collider is created here and sized only in UpdateView, so Height reflects the
        // content only after Info has been assigned at least once.
        _boxColider = _go.AddComponent<BoxCollider>();

        _channelType = channelType;
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _itemViewRT = _go.GetComponent<RectTransform>();

        _textBlockGo = UGUITools.Find(_go, "textBlock");
        _extendText = UGUITools.AddMissingComponent<ExtendText>(_textBlockGo);
        _extendText.SetFontSize(22);
        _extendText.SetAnchor(TextAnchor.UpperLeft);
        _extendText.SetColor(GlobalDefine.SELF_TALK_COLOR, "6cde10");
        _extendText.OnClick = OnClickCallback;
        _extendText.OnPicClick = OnPicClickCallback;
        //点击了不是链接的文本区域  直接弹出聊天
        _extendText.notHrefLinkAreaClickCallBack = () =>
        {
            // A click on plain text does nothing while the chat window is already open; otherwise
            // it opens the window on this message's channel type.
            if (UIManager.Instance.GetWndIntance<WndChat>().IsVisible) {
                return;
            }
            UIManager.Instance.GetWndIntance<WndChat>().Show(_info.type, "");
        };
        _channelText = UGUITools.GetComponent<Text>(_go, "channelText");
        _channelText.gameObject.SetActive(true);

        _chatVoiceGo = UGUITools.Find(_go, "voiceBg");
        UIButton.Get(_chatVoiceGo)._onClick = VoiceBgClickHandler;
        _chatVoiceRT = _chatVoiceGo.GetComponent<RectTransform>();
        _voiceImgAnimationGo = UGUITools.Find(_go, "voiceBg/voiceImg");
        _channelImg = UGUITools.GetComponent<Image>(_go, "channelImage");
        _chatVoiceImgBg = UGUITools.GetComponent<Image>(_go, "voiceBg");

        // These widths and the bubble's anchored position are read once from the prefab layout.
        // UpdateView offsets from the stored values, so repeated updates do not add up shifts.
        _channelImgWidth = _channelImg.rectTransform.rect.width;
        _chatVoiceImgWidth = _chatVoiceImgBg.rectTransform.rect.width;

        _chatVoiceAnchoredPositionX = _chatVoiceRT.anchoredPosition.x;
        _chatVoiceAnchoredPositionY = _chatVoiceRT.anchoredPosition.y;
    }

    private void InitEvent()
    {
        // Every row receives every begin and end event; the handlers act only when the event's
        // clientKey matches this row's message.
        EventManager.Regist(EventEnum.onBeginPlayAudio, StartPlayAudio);
        EventManager.Regist(EventEnum.onEndPlayAudio, OnEndChatVoice);
    }

    /// <summary>
    ///   <para>内容矩形</para>
    /// </summary>
    public RectTransform ItemViewRT
    {
        get
        {
            return _itemViewRT;
        }
    }

    /// <summary>
    ///   <para>内容高度</para>
    /// </summary>
    public float Height
    {
        get
        {
            // UpdateView sets this to the text's preferred height plus 3.
            return _boxColider.size.y;
        }
    }

    /// <summary>
    ///   <para>可见性</para>
    /// </summary>
    public bool Active
    {
        get
        {
            return _go.activeSelf;
        }
        set
        {
            _go.SetActive(value);
        }
    }

    /// <summary>
    ///   <para>语音点击</para>
    /// </summary>
    private void VoiceBgClickHandler(GameObject go)
    {
        // When a different voice is playing, it stops the sound, clears the queued audio list and
        // broadcasts onEndPlayAudio for the previous message so that row stops animating. It then
        // resets the id before this message's voice starts.
        if (GlobalDefine.playingVoiceID != "" && GlobalDefine.playingVoiceID != _info.chatVoice.voiceid && GlobalDefine.chatResponseInfo != null){
            SDK.StopSound();
            chatModel.audioChatInfoList.Clear();
            EventManager.Send(EventEnum.onEndPlayAudio, GlobalDefine.chatResponseInfo);
            GlobalDefine.playingVoiceID = "";
        }
        _info.PlayChatVoice();
    }

    private void StartPlayAudio(object data)
    {
        ChatResponseInfo info = (ChatResponseInfo)data;
        if (_info != null && _info.clientKey == info.clientKey)
        {
            ChatVoiceClickHandler();
        }
    }

    /// <summary>
    ///   <para>语音点击</para>
    /// </summary>
    private void ChatVoiceClickHandler()
    {
        // An empty playingVoiceID means nothing is playing. If another message's voice is playing,
        // a tip is shown and no animation starts.
        if (GlobalDefine.playingVoiceID != "" && GlobalDefine.playingVoiceID != _info.chatVoice.voiceid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001394));
            return;
        }

        // Messages without a voice id never animate.
        if(_info.chatVoice.voiceid != "")
        {
            PlayChatVoiceAnimation(_voiceImgAnimationGo);
        }
    }

    private void OnEndChatVoice(object data)
    {
        ChatResponseInfo info = (ChatResponseInfo)data;
        // The null check covers a row whose message has not been assigned yet.
        if (_info != null && info.clientKey == _info.clientKey)
        {
            if (_voiceImgAnimationGo != null)
            {
                ImageSwaper.Get(_voiceImgAnimationGo).StopAtEnd();
            }
        }
    }

    public GameObject Go {
        get {
            return _go;
        }
    }

    /// <summary>
    ///   <para>信息</para>
    /// </summary>
    public ChatResponseInfo Info
    {
        get
        {
            return _info;
        }
        set
        {
            // Layout is rebuilt first. Any animation left from the previously shown message is
            // then stopped, and it restarts only when needCreatePlayVoice is set.
            _info = value;
            UpdateView();
            StopChatVoiceAnimation(_voiceImgAnimationGo);

            if(_info.needCreatePlayVoice)
            {
                PlayChatVoiceAnimation(_voiceImgAnimationGo);
            }
        }
    }

    private void UpdateView()
    {
        string nameStr = "";
        string content = "";
        float fullnameWidth = 0;

        // The name prefix is dropped when messageProtocalType is 1 or the name is empty. Otherwise
        // it is the instructor name followed by the full name in brackets inside a fixed colour
        // tag.
        if(_info.messageProtocalType != 1 && _info.name != "")
        {
            nameStr = GlobalDefine.GetInstructorName(_info.instructor) + "<color=#47ff5d>[" + _info.fullName + "]</color>";
        }
        else
        {
            nameStr = "";   
        }

        content = _info.content;
        // Measures the short instructor name plus "[name]" in the text's own font and size. This
        // width places the voice bubble after the name: with a stored bubble x of 10 and a
        // measured width of 120, the bubble sits at x 130.
        fullnameWidth = UIUtil.GetTextPreferredWidth(string.Format("{0}[{1}]", GlobalDefine.GetJustInstructorName(_info.instructor), _info.name), _extendText.font, _extendText.fontSize);

        string voice = "";
        if (_info.chatVoice.voiceid != "")
        {
            float width = 50;
            float height = 27;
            
            // The 50 by 27 tag reserves room inside the text where the voice bubble is drawn. The
            // tag is then joined to itself, so two placeholders are inserted.
            voice = ChatUtil.GetRichTextTag("", "", "", width, height);

            voice += voice;
        }

        content = nameStr + voice + content;
        // Every occurrence of the first colour string in the combined text becomes the second, the
        // same value passed to SetColor.
        content = content.Replace("0d7a0b", "6cde10");

        if (_info.chatVoice.voiceid != "")
        {
            _chatVoiceGo.SetActive(true);
            float anchoredPositionX = _chatVoiceAnchoredPositionX + fullnameWidth;
            // The vertical position always comes from the value stored at init; only x moves with
            // the name width.
            float x = _chatVoiceAnchoredPositionY;

            _chatVoiceRT.anchoredPosition = new Vector2(anchoredPositionX, x);
        }
        else
        {
            _chatVoiceGo.SetActive(false);
        }

        _extendText.SetRichText(content);
        _extendText.SetColor(GlobalDefine.GetChannelColor(_info.type), "6cde10");
        
        // The width must be fixed before preferredHeight is read, because wrapping decides the
        // height. The collider is then set to 400 wide and 3 units taller than the text.
        _extendText.rectTransform.SetWidth(WIDTH);        
        float prfheight = _extendText.preferredHeight;
        _extendText.rectTransform.SetHeight(prfheight);
        _boxColider.size = new Vector3(400, prfheight + 3, 0);

        // Channel types missing from this switch leave _channelText showing whatever label it had
        // before.
        switch (_info.type)
        {
            case (int)ChannelEnum.Near:
                _channelText.text = LanguageManager.GetWord(1001395);
                break;

            case (int)ChannelEnum.Team:
                _channelText.text = LanguageManager.GetWord(1001396);
                break;

            case (int)ChannelEnum.Club:
                _channelText.text = LanguageManager.GetWord(1001397);
                break;

            case (int)ChannelEnum.Camp:
                _channelText.text = LanguageManager.GetWord(1001398);
                break;

            case (int)ChannelEnum.System:
                _channelText.text = LanguageManager.GetWord(1001399);
                break;

            case (int)ChannelEnum.Admin:
                _channelText.text = LanguageManager.GetWord(10013991);
                break;

            case (int)ChannelEnum.World:
                _channelText.text = LanguageManager.GetWord(1001400);
                break;

            case (int)ChannelEnum.Lahm:
                _channelText.text = LanguageManager.GetWord(1001401);
                break;
        }
    }
}
