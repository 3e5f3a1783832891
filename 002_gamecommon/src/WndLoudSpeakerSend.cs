/*
 * Compose window for sending a small or big loudspeaker message. Show stores the type and opens
 * the window, and OnShow sets the title to match. Emotion picks arrive through the
 * OnChatSendEmotion event and are appended to the input as codes. Send strips symbols from the
 * input, replaces item text using the chat model's link request, and stores the result in that
 * request. It then calls the small or big request with the toggle as a 1/0 flag and hides the
 * window, which disposes it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 大小喇叭发送
/// </summary>
public class WndLoudSpeakerSend : WndBase
{
    private Button _closeBtn;
    private Toggle _toggleBtn;
    private Text _charText;

    private Text _titleText;

    private GameObject _faceGo;
    private GameObject _sendBtnGo;
	private InputFieldII _inputField;
    private OpenLoudSpeakerType _openType;

    public override void Init()
    {
        base.Init();

        wndType = WndType.NeedBg;

        _uiLayerConfig = UIConfig.UILayer.toppopup;

        // The emotion event is registered once in Init, so picks reach this window only through
        // OnChatSendEmotion.
        EventManager.Regist(EventEnum.OnChatSendEmotion, OnChatSendEmotion);
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => 
        {
            IsVisible = false;
        });

        _toggleBtn = GetComponent<Toggle>("toggleBtn");
        _toggleBtn.onValueChanged.AddListener(OnToggleBtnClickHandler);

        _faceGo = GetGameObject("faceBtn");
        UIButton faceBtn = UIButton.Get(_faceGo);
        faceBtn._onClick = OnFaceBtnClickHandler;

        _sendBtnGo = GetGameObject("sendBtn");
        UIButton sendBtn = UIButton.Get(_sendBtnGo);
        sendBtn._onClick = OnSendBtnClickHandler;

        _charText = GetComponent<Text>("charCount");

		_inputField = UGUITools.AddMissingComponent<InputFieldII>(GetGameObject("inputText"));
        Text inputText = GetComponent<Text>("inputText/Text");
        _inputField.textComponent = inputText;
        _inputField.transition = Selectable.Transition.None;
        _inputField.lineType = InputFieldII.LineType.MultiLineNewline;
        // Input is capped at 50 characters, and each change rewrites the counter label with the
        // current length.
        _inputField.characterLimit = 50;
        _inputField.onValueChange.AddListener((string str)=>
        {
            _charText.text = string.Format(LanguageManager.GetWord(1000419), str.Length);
        });

        _titleText = GetComponent<Text>("title");
    }

    private void OnChatSendEmotion(object data)
    {
        // Emotion events are ignored unless this window is open.
        if (IsVisible && CachedGo != null)
        {
            int idx = (int)data;
            string emotionStr;
            // Indexes are padded to two digits: 7 becomes "#07" and 12 becomes "#12".
            if (idx < 10)
                emotionStr = "#0" + idx;
            else
                emotionStr = "#" + idx;
            _inputField.text += emotionStr;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        if(_openType == OpenLoudSpeakerType.SMALLLOUDSPEAKERS)
        {

            _titleText.text = LanguageManager.GetWord(1000417);
        }
        else
        {
            _titleText.text = LanguageManager.GetWord(1000418);
        }
    }

    /// <summary>
    /// The type must be stored before IsVisible triggers OnShow, which reads it for the title.
    /// </summary>
    public void Show(OpenLoudSpeakerType openType)
    {
        _openType = openType;

        IsVisible = true;
    }

    private void OnToggleBtnClickHandler(bool isSelf)
    {

    }

    private void OnFaceBtnClickHandler(GameObject go)
    {
        // This opens the emotion picker, whose selection comes back through OnChatSendEmotion.
        UIManager.Instance.GetWndIntance<WndChatExtention>().OpenEmotionWnd(4);

    }

	/// <summary>
	/// 聊天model
	/// </summary>
	private ChatModel model
	{
		get{
			return ModelManager.Get<ChatModel> ();
		}
	}
	
    private void OnSendBtnClickHandler(GameObject go)
    {
		string name;

		// 物品聊天相关
		// 如果显示的长度和发送内容的长度不一致，将物品发送信息置空
		if(model.chatLinkRequestInfo.linkItemInfo != null)
		{
			name = model.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent;
			if(_inputField.text.IndexOf(name) == -1)
			{
				model.ClearChatLinkData();
			}
		}
		// 这个content会跨界面传。
		string content = model.chatLinkRequestInfo.content;
		// 去掉一些符号的内容
		string sendText = UITextHelper.StripSymbols(_inputField.text);
		sendText = MessageDecodeUtil.ReplaceItemStr(sendText, this.model.chatLinkRequestInfo);
        // The stored content is overwritten with the processed input before the request object is
        // sent.
        model.chatLinkRequestInfo.content = sendText;
		// 发送喇叭消息
		if (_openType == OpenLoudSpeakerType.SMALLLOUDSPEAKERS)
		{
			// The toggle state is passed as 1 when on and 0 when off.
			model.OnMsgSmallLoudspeakerChatRequest(model.chatLinkRequestInfo, _toggleBtn.isOn? 1 : 0);

		}
		else
		{
			model.OnMsgBigLoudspeakerChatRequest(model.chatLinkRequestInfo, _toggleBtn.isOn? 1 : 0);
		}

		
        // 确定按钮
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();

        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
