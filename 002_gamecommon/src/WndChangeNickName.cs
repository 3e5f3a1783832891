/*
 * Lets the user set a nickname for another player. Show stores the player id and current name and
 * opens the window, and OnShow displays that name. The save button checks the typed text before
 * passing it to FriendModel.OnMsgModifyFriendNickName, while the recover button sends an empty
 * name instead. Hiding the window also disposes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndChangeNickName: WndBase {
	#region field
	Button _closeBtn;
	GameObject _recoverBtnGo;
	GameObject _saveBtnGo;
	GameObject _inputCompGo;
	Text _placeholderText;
	Text _text;
	InputFieldII _input;
	Text _currentNameText;
	uint _playerId;
	string _name;
	#endregion
	
	public override void Init ()
	{
		base.Init ();
	}
	
	protected override void InitUI(){
		base.InitUI ();
		_currentNameText = this.GetComponent<Text> ("currentNameText");
		_closeBtn = this.GetComponent<Button> ("BtnClose");
		_closeBtn.onClick.AddListener (delegate () {
			this.IsVisible = false;
		});
		_recoverBtnGo = GetGameObject("recoverBtn");
		UIButton.Get (_recoverBtnGo)._onClick = RecoverBtnClickHandler;
		
		_saveBtnGo = GetGameObject("saveBtn");
		UIButton.Get (_saveBtnGo)._onClick = SaveBtnClickHandler;
		
		_inputCompGo = GetGameObject ("inputComponent");
		_input = _inputCompGo.AddComponent<InputFieldII>();
		_placeholderText = this.GetComponent<Text>("inputComponent/Placeholder");
		_text = this.GetComponent<Text>("inputComponent/Text");
		_input.textComponent = _text;
		_input.placeholder = _placeholderText;
		// The input field stops at 6 characters; the save handler checks the length again after
		// conversion.
		_input.characterLimit = 6;
		
	}
	
	protected override void OnShow(){
		base.OnShow ();
		if (_currentNameText != null) {
			_currentNameText.text = _name;
		}
	}
	
	public void Show(uint playerId,string name){
		_playerId = playerId;
		_name = name;
		this.IsVisible = true;
	}
	
	/// <summary>
	/// Sends string.Empty as the name for the stored player id.
	/// </summary>
	private void RecoverBtnClickHandler(GameObject go){
		friendModel.OnMsgModifyFriendNickName (_playerId , string.Empty);
	}
	
	/// <summary>
	/// Converts the text with ToDBC first. It is then rejected with a tip if it contains a filtered
	/// word, contains emoji or counts more than 6 by GetStringCount; only text passing all three
	/// checks is sent.
	/// </summary>
	private void SaveBtnClickHandler(GameObject go){
		string name = _input.text;
		//非法字符
		//过滤词汇
		string dbc;
		StringUtil.ToDBC (name,out dbc);
		name = dbc;
		if (chatModel.ContainsFilter (name)) {
			QuickTips.ShowMsg(LanguageManager.GetWord(1001284));
			return;
		}
		//包含表情
		if(StringUtil.IsContainerEmoji(name)){
			QuickTips.ShowMsg(LanguageManager.GetWord(1001285));
			return;
		}
		//长度大于六
		if (StringUtil.GetStringCount (name) > 6) {
			QuickTips.ShowMsg(LanguageManager.GetWord(1001286));
			return;
		}
		
		friendModel.OnMsgModifyFriendNickName (_playerId,name);
	}
	
	ChatModel chatModel {
		get {
			return ModelManager.Get<ChatModel> ();
		}
	}
	
	FriendModel friendModel {
		get {
			return ModelManager.Get<FriendModel> ();
		}
	}
	
	protected override void OnHide ()
	{
		base.OnHide ();
		Dispose ();
	}
	
	public override void Dispose ()
	{
		base.Dispose ();
	}
}
