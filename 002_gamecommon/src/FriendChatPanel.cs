/*
 * Drives a friend chat panel. The constructor looks up child objects under the given root and
 * wires buttons and input listeners, then subscribes to EventManager events, and each handler
 * checks _go before touching the view. Chat history for the open contact is rebuilt from
 * FriendModel records into a list that a recycling scroll view reads by index through
 * OnValueChange; incoming messages are inserted at index 0. Typed text, emoji codes and one item
 * link build up in the input field and in ChatModel's shared link request, and SendBtnClickHandler
 * checks, encodes and sends them. AddItem separately builds, reuses and removes item views
 * directly on a ChatGrid.
 */
using game_common.net_msg;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class FriendChatPanel
{
	/// <summary>
	/// Root of the panel; every child lookup is a path relative to it, and the event handlers skip
	/// their work when it is null.
	/// </summary>
	private GameObject _go;

	// chatGrid
	private GameObject _gridGo;
	private GameObject _itemTemplateGo;
	// 聊天显示面板
	private ChatGrid _chatGrid;
	private ScrollRect _scrollRect;
	/// <summary>
	/// Recycling list over _chatResponseInfoList: it is told only the item count through SetData
	/// and fills each visible view through OnValueChange. After every change to the list the code
	/// calls Clear, SetData and Refresh(true), in that order.
	/// </summary>
	private MonmentScrollView<FriendChatItemView> _scroll;
	// 聊天输入框
	private InputFieldII _chatInput;
	// 语音按钮
	private Button _voiceBtn;
	// 表情按钮
	private Button _emotionBtn;
	// 发送按钮
	private Button _sendBtn;
	// 删除按钮（临时） 删除聊天记录
	private Button _deleteBtn;
	// 添加陌生人按钮 把陌生人添加为好友
	private Button _addStrangerBtn;

	private Text _qingmiduText;

	/// <summary>
	/// Holds the input controls; SetChatView shows it only for Friend and Stranger contacts.
	/// </summary>
	private GameObject _friendGo;
	private GameObject _systemGo;
	private GameObject _strangerGroupGo;

	// 输入语音切换按钮
	private Button _shuruBtn;

	// 录音按钮
	private Button _luYingBtn;
	// 输入状态
	private ShuruVoiceState _shuruVoiceState;

	// chatResponseInfo列表
	private List<ChatResponseInfo> _chatResponseInfoList = new List<ChatResponseInfo>();
	// friendItemInfo
	private FriendItemInfo _friendItemInfo;
	// friendChatItemView列表
	private List<FriendChatItemView> _itemViewList = new List<FriendChatItemView>();

	// 用于滚动摆放的索引
	private int _itemIndex;

	/// <summary>
	/// InitView runs before InitEvent, so the fields the handlers read are assigned before any of
	/// them is registered.
	/// </summary>
	public FriendChatPanel (GameObject go)
	{
		_go = go;
		InitView ();
		InitEvent ();
	}

	private void InitView ()
	{
		_gridGo = UGUITools.Find (_go, "chatView/scrowView/grid");
		_itemTemplateGo = UGUITools.Find (_go, "chatView/scrowView/grid/itemTemplate");
		// ChatGrid is added at runtime; AddItem and ClearChat place and remove views through it.
		_chatGrid = _gridGo.AddComponent<ChatGrid> ();

		_friendGo = UGUITools.Find (_go, "chatView/friendGo");
		_systemGo = UGUITools.Find (_go, "chatView/systemBg");
		_systemGo.SetActive (false);

		Text chatInputText = UGUITools.GetComponent<Text> (_go, "chatView/friendGo/chatInput/Text");
		_chatInput = UGUITools.AddMissingComponent<InputFieldII> (UGUITools.Find (_go, "chatView/friendGo/chatInput"));
		_chatInput.textComponent = chatInputText;
		_chatInput.transition = Selectable.Transition.None;
		// Tapping the input only installs a static callback on InputFieldII, replacing any earlier
		// one. When InputFieldII invokes it, the native editor box opens with the current text,
		// full screen width and one ninth of the height, e.g. a 1920x1080 screen gives 1920 by
		// 120.
		UIEventListener.Get (_chatInput.gameObject)._onClick = (GameObject gb) => {
			InputFieldII._callback = () => {
				int height = Screen.height/9;
				int width = Screen.width;
				SDK.ShowEditorBox (_chatInput.text, "30", "0", "0", "30", "" + width, "" + height);
			};
		};


		_scrollRect = UGUITools.GetComponent<ScrollRect> (_go, "chatView/scrowView");
		_scroll = new MonmentScrollView<FriendChatItemView> ();
		_scroll.gameObject = _scrollRect.gameObject;
		_scroll.itemGo = _itemTemplateGo;
		_scroll.callBack = OnValueChange;

		_voiceBtn = UGUITools.GetComponent<Button> (_go, "chatView/friendGo/voiceBtn");
		_voiceBtn.onClick.AddListener (delegate {
			_shuruVoiceState = ShuruVoiceState.Luying;
			SetShuRuVoiceState();
		});
		_emotionBtn = UGUITools.GetComponent<Button> (_go, "chatView/friendGo/emotionBtn");
		_emotionBtn.onClick.AddListener (EmotionBtnClickHandler);

		_sendBtn = UGUITools.GetComponent<Button> (_go, "chatView/friendGo/sendBtn");
		_sendBtn.onClick.AddListener (SendBtnClickHandler);

		_shuruBtn = UGUITools.GetComponent<Button> (_go, "chatView/friendGo/shuruBtn");
		_shuruBtn.onClick.AddListener (delegate {
			_shuruVoiceState = ShuruVoiceState.ShuRu;
			SetShuRuVoiceState();
		});

		// The record button is the object named faSongBtn; its press, release, click, enter and
		// exit events drive recording through ChatControl.
		_luYingBtn = UGUITools.GetComponent<Button> (_go, "chatView/friendGo/faSongBtn");
		UIEventListener.Get (_luYingBtn.gameObject)._onClick = VoiceClick;
		UIEventListener.Get (_luYingBtn.gameObject)._onDown = VoiceBtnOnDown;
		UIEventListener.Get (_luYingBtn.gameObject)._onUp = VoiceBtnOnUp;
		UIEventListener.Get (_luYingBtn.gameObject)._onEnter = VoiceBtnEnter;
		UIEventListener.Get (_luYingBtn.gameObject)._onExit = VoiceBtnExit;

		_deleteBtn = UGUITools.GetComponent<Button> (_go, "chatView/deleteBtn");
		_deleteBtn.onClick.AddListener (DeleteBtnClickHandler);

		_qingmiduText = UGUITools.GetComponent<Text> (_go, "chatView/qingmiduText");

		_addStrangerBtn = UGUITools.GetComponent<Button> (_go, "chatView/strangerGroup/addStrangerBtn");
		_addStrangerBtn.onClick.AddListener (AddStrangerClickHandler);
		_strangerGroupGo = UGUITools.Find (_go, "chatView/strangerGroup");

		// Applies the initial state, which neither button has set yet; a value other than ShuRu or
		// Luying leaves all four controls as the prefab has them.
		SetShuRuVoiceState ();
	}
		
	/// <summary>
	/// The index comes from the scroll view and must stay within _chatResponseInfoList, so the list
	/// and the SetData count are always updated together.
	/// </summary>
	private void OnValueChange (int index, FriendChatItemView item)
	{
		item.Info = _chatResponseInfoList [index];
	}

	
	/// <summary>
	/// 切换聊天输入状态的状态
	/// </summary>
	private void SetShuRuVoiceState ()
	{
		// ShuRu shows the text field and the switch-to-voice button; Luying shows the record
		// button and the switch-to-text button. Exactly one of each pair is active.
		if (_shuruVoiceState == ShuruVoiceState.ShuRu) {
			_voiceBtn.gameObject.SetActive (true);
			_shuruBtn.gameObject.SetActive (false);
			_chatInput.gameObject.SetActive (true);
			_luYingBtn.gameObject.SetActive (false);
		} else if (_shuruVoiceState == ShuruVoiceState.Luying) {
			_voiceBtn.gameObject.SetActive (false);
			_shuruBtn.gameObject.SetActive (true);
			_chatInput.gameObject.SetActive (false);
			_luYingBtn.gameObject.SetActive (true);
		}
	}

	private void InitEvent ()
	{
		EventManager.Regist (EventEnum.OnDisplayPrivateChatMsg, UpdatePrivateChatMsg);
		EventManager.Regist (EventEnum.OnChatSendEmotion, OnChatSendEmotionHandler);

		EventManager.Regist (EventEnum.OnStoryInputClick, OnStoryInputClickHandler);
		EventManager.Regist (EventEnum.OnChatSendItem, OnChatSendItemHandler);


		// OnChatSendItem and OnChatSendChat share the same link-insertion handler.
		EventManager.Regist (EventEnum.OnChatSendChat, OnChatSendItemHandler);
		EventManager.Regist (EventEnum.OnChatSendDisplayTask, OnChatSendDisplayTask);
		// Leaving the blacklist, removing a friend and blacklisting all blank the chat panel
		// through one handler.
		EventManager.Regist (EventEnum.OnRemoveBlackListSuccess, OnRemoveFriendSuccess);
		EventManager.Regist (EventEnum.OnRemoveFriendSuccess, OnRemoveFriendSuccess);
		EventManager.Regist (EventEnum.OnAddBlackListSuccess, OnRemoveFriendSuccess);
		EventManager.Regist (EventEnum.OnAddFriendSucess, OnAddFriendSucess);

		EventManager.Regist (EventEnum.OnEnter, OnEnter);
		EventManager.Regist (EventEnum.OnHalfInputCommitInput, CommitInput);
	}
		
	private void CommitInput (object data)
	{
		// Sends only while the friend window is visible, the field reports it is being edited and
		// the text is not empty; SendBtnClickHandler still applies its blank and length checks.
		bool friendIsVisible = UIManager.Instance.GetWndIntance<WndFriend> ().IsVisible;
		if (_go != null && _chatInput != null && _chatInput._isInputing && _chatInput.text != "") {
			if (friendIsVisible) {
				SendBtnClickHandler ();
			}
		}
	}

	private void OnEnter (object data)
	{
		bool friendIsVisible = UIManager.Instance.GetWndIntance<WndFriend> ().IsVisible;
		if (_go != null) {
			if (friendIsVisible && _chatInput.text != "") {
				// The coroutine is started first but resumes only at end of frame, so
				// SendBtnClickHandler reads the typed text before the coroutine empties the field,
				// puts the caret at 0 and reactivates it for further typing.
				Main.Instance.StartCoroutine (UpdateCaretPos());
				SendBtnClickHandler ();
			}
		}
	}

	private IEnumerator UpdateCaretPos ()
	{
		yield return new WaitForEndOfFrame ();
		_chatInput.text = "";
		_chatInput.caretPosition = 0;
		_chatInput.ActivateInputField ();
	}

	private void OnAddFriendSucess (object data)
	{
		// data must be a non-empty List<FriendStruct>; only its first entry is compared with the
		// open contact. On a match the info is reloaded from FriendModel, set to Friend, and the
		// window rebuilds the panel.
		List<FriendStruct> addList = data as List<FriendStruct>;
		if (_go != null && _friendItemInfo != null && addList [0].playerid == _friendItemInfo.friendStruct.playerid) {
			_friendItemInfo = Model.friendItemInfoList.GetFriendItemInfoById (addList [0].playerid);
			_friendItemInfo.friendType = FriendType.Friend;
			ViewManager.Get<WndFriend> ().SetChatPanel (_friendItemInfo);
		}

		// A System contact has its history reloaded after any successful add.
		if (_go != null && _friendItemInfo != null && _friendItemInfo.friendType == FriendType.System) {
			_chatResponseInfoList = Model.RecordDataToChatResponseInfoList (_friendItemInfo);
			if (_scroll != null) {
				_scroll.Clear ();
				_scroll.SetData (_chatResponseInfoList.Count);
				_scroll.Refresh (true);
			}
		}
	}

	private void OnRemoveFriendSuccess (object data)
	{
		if (_go != null) {
			ViewManager.Get<WndFriend> ().SetBlankPanel ();
		}
	}

	private void OnStoryInputClickHandler (object data)
	{
		if (_go != null) {
			// The payload replaces the input text rather than appending to it.
			string content = (string)data;
			_chatInput.text = content;
		}
	}

    private void OnChatSendItemHandler(object data)
    {
        bool friendIsVisible = UIManager.Instance.GetWndIntance<WndFriend>().IsVisible;
        if (_go != null)
        {
            if (friendIsVisible)
            {
                string checkStr;
                // If the link text inserted earlier was edited out of the input, the stale link is
                // dropped so a new one can be attached.
                if (chatModel.chatLinkRequestInfo.linkItemInfo != null)
                {
                    checkStr = chatModel.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent;
                    if (_chatInput.text.IndexOf(checkStr) == -1)
                    {
                        chatModel.ClearChatLinkData();
                    }
                }

                chatModel.chatLinkRequestInfo.content = _chatInput.text;
                // Only one linked item is kept per message; while one is attached, further links
                // are ignored.
                if (chatModel.chatLinkRequestInfo.hasLinkItem)
                    return;
                LinkItemInfo linkItemInfo = data as LinkItemInfo;
                // place and end mark the link's character span in the input, e.g. "hi" (length 2)
                // plus display text of length 7 gives place 2 and end 9.
                int place = _chatInput.text.Length;
                chatModel.chatLinkRequestInfo.place = place;

                int contentLength = linkItemInfo.chatInputDisplayContent.Length;

                chatModel.chatLinkRequestInfo.end = place + contentLength;

                _chatInput.text += linkItemInfo.chatInputDisplayContent;
                chatModel.chatLinkRequestInfo.hasLinkItem = true;

                chatModel.chatLinkRequestInfo.linkItemInfo = linkItemInfo;
            }
        }
    }

	private void OnChatSendDisplayTask (object data)
	{
		if (_go != null) {
			string taskName = (string)data;
			// The task name is sent directly as a private message to FriendModel's selected
			// friend, without the input field's checks.
			ModelManager.Get<ChatModel> ().OnMsgPrivateChatRequest (taskName,
				(int)Model.friendItemInfoList.curSelectedFriendItemInfo.friendStruct.playerid, chatModel.chatLinkRequestInfo);
		}
	}

	/// <summary>
	/// Fetched from ModelManager on each access; chatLinkRequestInfo on it is state shared across
	/// handlers.
	/// </summary>
	private ChatModel chatModel {
		get {
			return ModelManager.Get<ChatModel> ();
		}
	}

	
	private void UpdatePrivateChatMsg (object data)
	{
		ChatResponseInfo chatInfo = data as ChatResponseInfo;
		if (_go != null && _friendItemInfo != null) {
			// Accepts only messages from the local player or from the open contact, then redraws
			// the whole list.
			if (chatInfo.playerId == RoleModel.PlayerId || _friendItemInfo.friendStruct.playerid == chatInfo.playerId) {
				_chatResponseInfoList.Insert (0, chatInfo);
				_scroll.Clear ();
				_scroll.SetData (_chatResponseInfoList.Count);
				_scroll.Refresh (true);
			}
		}
	}

	public void SetChatView (FriendItemInfo friendItemInfo)
	{
		Active = true;

		FriendType friendType = friendItemInfo.friendType;
		// Friend shows input and intimacy text; Stranger shows input and the add-stranger group;
		// System and BlackList hide the input. The System branch does not change _systemGo.
		switch (friendType) {
		case FriendType.Friend:
			_systemGo.SetActive (false);
			_friendGo.SetActive (true);
			_qingmiduText.gameObject.SetActive (true);
			_strangerGroupGo.SetActive (false);
			_addStrangerBtn.gameObject.SetActive (false);
			break;
		case FriendType.Stranger:
			_systemGo.SetActive (false);
			_friendGo.SetActive (true);
			_qingmiduText.gameObject.SetActive (false);
			_strangerGroupGo.SetActive (true);
			_addStrangerBtn.gameObject.SetActive (true);
			break;
		case FriendType.System:
			_friendGo.SetActive (false);
			_qingmiduText.gameObject.SetActive (false);
			_strangerGroupGo.SetActive (false);
			_addStrangerBtn.gameObject.SetActive (false);
			break;
		case FriendType.BlackList:
			_systemGo.SetActive (false);
			_friendGo.SetActive (false);
			_qingmiduText.gameObject.SetActive (false);
			_strangerGroupGo.SetActive (false);
			_addStrangerBtn.gameObject.SetActive (false);
			break;
		}

		// Old grid views are destroyed before _friendItemInfo switches to the new contact.
		ClearChat ();

		_friendItemInfo = friendItemInfo;
		int qinmidu = 0;
		// The value in the friend list wins; the passed info's own value is used only for contacts
		// absent from that list.
		if (Model.friendItemInfoList.FriendsItemInfoList.ContainsKey (_friendItemInfo.friendStruct.playerid)) {
			qinmidu = Model.friendItemInfoList.FriendsItemInfoList [_friendItemInfo.friendStruct.playerid].friendStruct.qinmidu;
		} else {
			qinmidu = _friendItemInfo.friendStruct.qinmidu;
		}
		_qingmiduText.text = LanguageManager.GetWord (1000913) + qinmidu.ToString ();

		_chatResponseInfoList = Model.RecordDataToChatResponseInfoList (friendItemInfo);
		if (_scroll != null) {
			_scroll.Clear ();
			_scroll.SetData (_chatResponseInfoList.Count);
			_scroll.Refresh (true);
		}
	}

	public void AddItem (ChatResponseInfo chatInfo)
	{
		// Builds views on the ChatGrid, not the scroll view; both the grid and the template are
		// required.
		if (_gridGo == null || _itemTemplateGo == null) {
			return;
		}

		FriendChatItemView originalFriendChatItemView = null;
		// A function chat with a non-empty msgid takes over the existing view with the same msgid,
		// so an updated message replaces its old row instead of adding one.
		if (chatInfo.funcChatData != null && chatInfo.funcChatData.msgid != "") {
			originalFriendChatItemView = HandleFunctionChatItem (chatInfo);
		}

		FriendChatItemView mapFriendChatItemView = null;
		// 是否为自己发送的信息
		bool isSelfSendChat = chatInfo.playerId == RoleModel.PlayerId;
		if (originalFriendChatItemView != null) {
			mapFriendChatItemView = originalFriendChatItemView;
		} else {
			// Views are created while the count is at most 30, so at most 31 exist; after that the
			// last view in ChatGrid's list is reused for the new message.
			if (_itemViewList.Count > 30) {
				if (originalFriendChatItemView == null) {
					// 如果最早发的聊天不是功能聊天类型
					mapFriendChatItemView = _chatGrid.ChatItemViewList [_chatGrid.ChatItemViewList.Count - 1] as FriendChatItemView;
				}
			} else {
				GameObject go = UGUITools.AddChild (_gridGo, _itemTemplateGo);
				mapFriendChatItemView = new FriendChatItemView (go, isSelfSendChat);
				_itemViewList.Add (mapFriendChatItemView);
			}
		}
		// The chosen view gets the new data, is added back to the grid, and Reposition lays the
		// grid out again.
		mapFriendChatItemView.Info = chatInfo;
		_chatGrid.AddChild (mapFriendChatItemView.Go.transform);
		_chatGrid.AddChatChild (mapFriendChatItemView);
		_chatGrid.Reposition ();
	}

	private FriendChatItemView HandleFunctionChatItem (ChatResponseInfo chatInfo)
	{
		// Searches only views tracked in _itemViewList; a match is detached from the grid but not
		// destroyed, so AddItem can reuse it.
		if (chatInfo.funcChatData.msgid != "") {
			FriendChatItemView item = _itemViewList.Find (delegate(FriendChatItemView view) {
				return view.Info.funcChatData != null ? view.Info.funcChatData.msgid == chatInfo.funcChatData.msgid : false;
			} );
			if (item != null) {
				_chatGrid.RemoveChild (item.Go.transform);
				_chatGrid.RemoveChatChild (item);
				return item;
			}
		}
		return null;
	}

	private void ClearChat ()
	{
		// Destroys only views made by AddItem; scroll-view items are reset separately through
		// _scroll.Clear.
		for (int i = 0; i < _itemViewList.Count; i ++) {
			_chatGrid.RemoveChild (_itemViewList [i].Go.transform);
			MonoBehaviour.Destroy (_itemViewList [i].Go);
		}
		_itemViewList.Clear ();
	}

	private void AddStrangerClickHandler ()
	{
		// Sends an add-friend request for the open contact; OnAddFriendSucess later switches the
		// panel to Friend mode.
		Model.AddFriendRequest (_friendItemInfo.friendStruct.playerid);
	}

	//语音
	private void VoiceClick (GameObject go)
	{
		// A click marks the recording to be sent, then stops it.
		ControlManager.Get<ChatControl> ().curVoiceNeedSend = true;
		ControlManager.Get<ChatControl> ().StopSpeech ();
	}
	
	private void VoiceBtnOnDown (GameObject go)
	{
		// Pressing records channel 10 as the send target and starts recording on it.
		ControlManager.Get<ChatControl> ().curNeedSendChannel = 10;
		ControlManager.Get<ChatControl> ().Speech (10);
	}
	
	private void VoiceBtnOnUp (GameObject go)
	{
        // Releasing while the voice window shows SongKai, which VoiceBtnExit sets when the pointer
        // leaves, cancels the send; otherwise the flag set elsewhere stands.
        if(UIManager.Instance.GetWndIntance<WndVoice>().voiceDisplayState == VoiceDisplayState.SongKai)
		{
			ControlManager.Get<ChatControl>().curVoiceNeedSend = false;
        }
		ControlManager.Get<ChatControl> ().StopSpeech ();
	}
	
	private void VoiceBtnEnter (GameObject go)
	{
		// While the voice window is visible, entering and leaving the button switch it between
		// LuYing and SongKai, which VoiceBtnOnUp reads.
		if (UIManager.Instance.GetWndIntance<WndVoice> ().IsVisible) {
			UIManager.Instance.GetWndIntance<WndVoice> ().SetDisplay (VoiceDisplayState.LuYing);
		}
	}
	private void VoiceBtnExit (GameObject go)
	{
		if (UIManager.Instance.GetWndIntance<WndVoice> ().IsVisible) {
			UIManager.Instance.GetWndIntance<WndVoice> ().SetDisplay (VoiceDisplayState.SongKai);
		}
	}

	//表情
	private void EmotionBtnClickHandler ()
	{
		// Switches back to text mode first so emoji codes land in a visible field, then opens the
		// extension window.
		_shuruVoiceState = ShuruVoiceState.ShuRu;
		SetShuRuVoiceState ();

		UIManager.Instance.ShowWnd<WndChatExtention> ();
	}

	//发送
	private void SendBtnClickHandler ()
	{
		// Only the space character is stripped for the blank check, so text made only of spaces is
		// rejected.
		string noSpaceText = _chatInput.text.Replace (" ", "");
		
		if (_chatInput.text == "" || noSpaceText == "") {
			//消息二级弹板提示：输入内容不能为空。
			QuickTips.ShowMsg (LanguageManager.GetWord (1000914));
			return;
		}

		// Length is measured by StringUtil.GetStringCount, not string.Length; anything over 30 is
		// rejected.
		int count = StringUtil.GetStringCount (_chatInput.text);
	    if (count > 30)
        {
            //消息二级弹板提示：输入内容长度不能大于三十个字符。
            QuickTips.ShowMsg (LanguageManager.GetWord (1000915));
			return;
		}

        // Same stale-link check as on insertion, so a deleted link is not encoded into the
        // message.
        if (chatModel.chatLinkRequestInfo.linkItemInfo != null)
        {
            string checkStr = chatModel.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent;
            if (_chatInput.text.IndexOf(checkStr) == -1)
            {
                chatModel.ClearChatLinkData();
            }
        }
		
		// The message goes to FriendModel's selected friend, which may differ from
		// _friendItemInfo; with none selected nothing is sent, but the input is still saved and
		// cleared.
		if (Model.friendItemInfoList.curSelectedFriendItemInfo != null) {
            // ReplaceItemStr encodes the link span recorded in chatLinkRequestInfo into the
            // outgoing text.
            string sendContent = MessageDecodeUtil.ReplaceItemStr(_chatInput.text, chatModel.chatLinkRequestInfo);
            ModelManager.Get<ChatModel>().OnMsgPrivateChatRequest(sendContent,
                 (int)Model.friendItemInfoList.curSelectedFriendItemInfo.friendStruct.playerid, chatModel.chatLinkRequestInfo);
		}

        ModelManager.Get<ChatModel>().SaveInput(_chatInput.text);
		_chatInput.text = "";
	}
	
	private void OnUpdateInfo (object data)
	{
		if (_friendItemInfo != null && _go != null) {
			FriendItemInfo info = Model.friendItemInfoList.GetFriendItemInfoById (_friendItemInfo.friendStruct.playerid);
			if (info != null) {
				_friendItemInfo = info;
				_qingmiduText.text = LanguageManager.GetWord (1000913) + info.friendStruct.qinmidu.ToString ();
			}
		}
	}


	private void OnChatSendEmotionHandler (object data)
	{
		// Appends only while the panel is active in the hierarchy; ids below 10 are zero-padded,
		// e.g. 5 becomes "#05" and 12 becomes "#12".
		if (_go != null && _go.activeInHierarchy) {
			int emoId = (int)data;
			string emoIdStr;
			if (emoId < 10) {
				emoIdStr = "#0" + emoId;
			} else {
				emoIdStr = "#" + emoId;
			}
			_chatInput.text += emoIdStr;
		}
	}
	
	/// <summary>
	/// 删除按钮
	/// </summary>
	private void DeleteBtnClickHandler ()
	{
		// Clears the stored chatContent in the recent and friend dictionaries wherever the contact
		// appears, then destroys the grid views.
		if (_friendItemInfo != null) {
			if (Model.friendItemInfoList.RecentlyConnectFriendList.ContainsKey (_friendItemInfo.friendStruct.playerid)) {
				FriendItemInfo temp = Model.friendItemInfoList.RecentlyConnectFriendList [_friendItemInfo.friendStruct.playerid];
				temp.chatContent = "";
			}
			
			if (Model.friendItemInfoList.FriendsItemInfoList.ContainsKey (_friendItemInfo.friendStruct.playerid)) {
				Model.friendItemInfoList.FriendsItemInfoList [_friendItemInfo.friendStruct.playerid].chatContent = "";
			}

			ClearChat ();
		}

		// The in-memory history and the scroll view are emptied even when no contact is open.
		if (_scroll != null) {
			_chatResponseInfoList.Clear ();
			_scroll.Clear ();
			_scroll.SetData (_chatResponseInfoList.Count);
			_scroll.Refresh (true);
		}
	}

	public bool Active {
		get {
			if (_go == null)
				return false;
			return _go.activeSelf;
		}
		set {
			if (_go != null) {
				_go.SetActive (value);
			}
		}
	}

	private FriendModel Model {
		get {
			return ModelManager.Get<FriendModel> ();
		}
	}

	/// <summary>
	/// Clears only the field text; the link state in ChatModel is left as it is.
	/// </summary>
	public void ClearInputText() {
		if (_chatInput != null) {
			_chatInput.text = "";
		}
	}
}
