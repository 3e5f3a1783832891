/*
 * Runs a settings panel. InitView finds each widget under the root, attaches handlers, loads the
 * stored SettingModel values into the controls and saves them straight back. Each toggle-style
 * button keeps a SelectState field and a "bg2" image in step. Its handler applies the change
 * (sound manager, sight event or server request) and writes the static SettingModel value. Sliders
 * and checkboxes feed working fields, which SaveSetting persists at the end of InitView and again
 * in ClosePanel. UpdateView, which InitView also calls, refreshes the header, account and server
 * texts and registers event listeners that ClosePanel removes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using game_common.net_msg;

public class SettingPanelII:BaseSettingPanel {
	#region field
	private Button _soundBtn;
	private Image _selectSoundImg;
	private Button _soundEffectBtn;
	private Image _selectSoundEffectImg;
	private List<Toggle> _huazhiTabBtnList;
	private Toggle _curHuazhiToggle;
	/*0非自动播放，1自动播放*/
	private List<Toggle> _autoPlayBtnList;
	private Toggle _curAutoPlayToggle;

	private Button _btnSkill;

	private Button _btnClickRun;
	private Image _selectClickRunImg;
	/*切换账号*/
	private Button _switchAccountBtn;
	private Button _bindAccountBtn;
	private Button _connectKeFuBtn;
	private Button _announcementBtn;
	private Button _connectMobileBtn;
	/*头像修改*/
	private Button _changeHeadIconBtn;
	private Button _autoFightBackBtn;
	private Image _selectFightBackImg;
	private Button _autoReliveBtn;
	private Image _selectReliveImg;
	private Button _autoReliveInfoBtn;
	private Image _headerIconBg;
	private Image _headerIcon;
	private Image _headerFrame;
	private Text _accountText;
	private Text _serverText;

	private Slider _slider_soundEffect;
	private Slider _slider_sound;
	private Slider _slider_screenTotalPerson;
	/// <summary>
	/// Working copies of the two volumes and the on-screen player count, passed to SaveSetting in
	/// InitView and ClosePanel.
	/// </summary>
	private float _voice_soundEffect;
	private float _voice_sound;
	private int _screenTotalPerson;
	private bool _isClickRun;

	private SelectState _clickRunState = SelectState.NotSelected;
	private SelectState _autoFightBackState = SelectState.NotSelected;
	private SelectState _autoReliveState = SelectState.NotSelected;
	private CheckBox _restCheckBox;
	private CheckBox _autoConfirmEnterTeamCopy;

	private SelectState _soundSelectState;
	private SelectState _soundEffectSelectState;

	FashionModel _fashionModel;
	SettingModel _model;
	private TwoDSoundManager _twoDSoundManager;
	/// <summary>
	/// Set when the on-screen player slider raises its change handler; ClosePanel sends
	/// OnShowPlayerChange once and clears it.
	/// </summary>
	private bool _hasChange;

	/// <summary>
	/// Holds the four "selected" marker objects of the effect level toggles, indexed by level 0 to
	/// 3.
	/// </summary>
	private List<GameObject> _goImgEffectLevelSelectList = new List<GameObject>(4);
	/// <summary>
	/// Index whose marker SetEffectLevel hides next. It starts at 2, whose marker InitView has
	/// already hidden, so the first call only shows the new one.
	/// </summary>
	private int _effectLevel = 2;
	#endregion
	/// <summary>
	/// Every handler uses the widgets and models found here, so this must run first. The order
	/// below matters because loading values into controls runs their handlers.
	/// </summary>
	public override void InitView (GameObject go)
	{
		base.InitView (go);
		_fashionModel = ModelManager.Get<FashionModel> ();
		_model = ModelManager.Get<SettingModel>();
		_twoDSoundManager = ControlManager.Get<TwoDSoundManager>();
		_headerIconBg = UGUITools.GetComponent<Image>(_go,"headerBg");
		_headerIcon = UGUITools.GetComponent<Image> (_go, "headerBg/headerIcon");
		_headerFrame = UGUITools.GetComponent<Image> (_go, "headerFrame");
		_headerFrame.gameObject.SetActive(false);
		
		_soundBtn = UGUITools.GetComponent<Button> (_go, "btnGroup/soundBtn");
		_soundBtn.onClick.AddListener (this.SoundBtnClickHandler);
		_selectSoundImg = UGUITools.GetComponent<Image> (_go, "btnGroup/soundBtn/bg2");
		
		_soundEffectBtn = UGUITools.GetComponent<Button> (_go, "btnGroup/soundEffectBtn");
		_soundEffectBtn.onClick.AddListener (this.SoundEffectClickHandler);
		_selectSoundEffectImg = UGUITools.GetComponent<Image> (_go, "btnGroup/soundEffectBtn/bg2");
		
		string[] _huazhiTabBtnStrArray = new string[] { "btnGroup/huazhiToggleGroup/gaoBtn",
		 "btnGroup/huazhiToggleGroup/zhongBtn"
		 };
		_huazhiTabBtnList = new List<Toggle> ();
		for (int i = 0; i < _huazhiTabBtnStrArray .Length; i++) {
			Toggle toggle = UGUITools.GetComponent<Toggle> (_go, _huazhiTabBtnStrArray [i]);
			UIEventListener.Get (toggle.gameObject)._onClick = this.OnHuazhiTabBtnClickHandler;
			_huazhiTabBtnList.Add (toggle);
		}
		
		string[] _autoPlayTabBtnStrArray = new string[] { "btnGroup/autoPlayToggleGroup/gaoBtn",
														"btnGroup/autoPlayToggleGroup/zhongBtn",
														"btnGroup/autoPlayToggleGroup/diBtn"
		 													};
		_autoPlayBtnList = new List<Toggle> ();
		// The stored string must hold at least three characters, one for each toggle below. '1'
		// turns a toggle on and anything else turns it off, so "010" leaves only the middle toggle
		// on.
		string autoPlayString = SettingModel.AutoPlaySound;
		char[] autoPlayCharConfig = autoPlayString.ToCharArray();
		for (int i = 0; i < _autoPlayTabBtnStrArray .Length; i++) {
			Toggle toggle = UGUITools.GetComponent<Toggle> (_go, _autoPlayTabBtnStrArray [i]);
			UIEventListener.Get (toggle.gameObject)._onClick = this.OnAutoPlayTabBtnClickHandler;
			if(autoPlayCharConfig[i] == '1'){
				toggle.isOn = true;
			}else{
				toggle.isOn = false;
			}
			_autoPlayBtnList.Add (toggle);
		}
		// The current auto play toggle is always the middle one, whichever toggles the string
		// turned on.
		_curAutoPlayToggle = _autoPlayBtnList [1];
		
		this._changeHeadIconBtn = UGUITools.GetComponent<Button> (_go, "changeHeadIconBtn");
		Util.SetActiveExt(_changeHeadIconBtn.gameObject,false);
		
		this._autoFightBackBtn = UGUITools.GetComponent<Button> (_go, "btnGroup/autoFightBackBtn");
		this._autoFightBackBtn.onClick.AddListener (this.FightBackBtnClickHandler);
		this._selectFightBackImg = UGUITools.GetComponent<Image> (_go, "btnGroup/autoFightBackBtn/bg2");
		
		this._autoReliveBtn = UGUITools.GetComponent<Button> (_go, "btnGroup/autoReliveBtn");
		this._autoReliveBtn.onClick.AddListener (this.ReliveBtnClickHandler);
		this._selectReliveImg = UGUITools.GetComponent<Image> (_go, "btnGroup/autoReliveBtn/bg2");
		
		this._autoReliveInfoBtn = UGUITools.GetComponent<Button> (_go, "btnGroup/autoReliveInfoBtn");
		this._autoReliveInfoBtn.onClick.AddListener (this.ReliveInfoBtnClickHandler);
		// Each level toggle carries its index as _param, which OnTgEffectLevelClick reads back.
		// All markers start hidden until SetEffectLevel shows one.
		for(int i = 0; i < 4; ++i)
		{
			Transform tran = _rt.FindChild("btnGroup/effectSetToggleGroup/tgLevel" + i);
			GameObject goTgLevel = tran.gameObject;
			GameObject goImgSelected = tran.FindChild("selected").gameObject;
			goImgSelected.SetActive(false);
			_goImgEffectLevelSelectList.Add(goImgSelected);
			UIEventListener uIBtn = UIEventListener.Get(goTgLevel);
			uIBtn._param = i;
			uIBtn._onClick = OnTgEffectLevelClick;
		}
		
		_btnClickRun = UGUITools.GetComponent<Button> (_go, "btnGroup/clickRunSetToggleGroup/btnClickRun");
		_btnClickRun.onClick.AddListener (this.ClickRunBtnClickHandler);
		this._selectClickRunImg = UGUITools.GetComponent<Image> (_go, "btnGroup/clickRunSetToggleGroup/btnClickRun/bg2");
		
		this._switchAccountBtn = UGUITools.GetComponent<Button> (_go, "bottomBtnGroup/switchAccountBtn");
		this._switchAccountBtn.onClick.AddListener (this.SwitchAccount);
		UIButton.Get (_switchAccountBtn.gameObject);
		
		this._bindAccountBtn = UGUITools.GetComponent<Button> (_go, "bottomBtnGroup/bindAccountBtn");
		this._bindAccountBtn.onClick.AddListener (this.BindAccount);
		UIButton.Get (_bindAccountBtn.gameObject);
		
		this._connectKeFuBtn = UGUITools.GetComponent<Button> (_go, "bottomBtnGroup/connectKeFuBtn");
		// The customer service button is hidden in the public and stopped test states and shown
		// otherwise; platform id 166 shows it in every state.
		if (GamePlatform.GetServerTestState () == ServerTestState.PublicTest || GamePlatform.GetServerTestState () == ServerTestState.StopTest) {
			_connectKeFuBtn.gameObject.SetActive (false);
		}
		else
		{
			_connectKeFuBtn.gameObject.SetActive (true);
		}
		if (SDK.platformID == 166)
		{
			_connectKeFuBtn.gameObject.SetActive (true);
		}
		this._connectKeFuBtn.onClick.AddListener (this.OnConnectKefuClickHandler);
		UIButton.Get (_connectKeFuBtn.gameObject);
		UpdateButtonState ();
		
		_connectMobileBtn = UGUITools.GetComponent<Button> (_go, "connectMobileBtn");
		this._connectMobileBtn.onClick.AddListener (this.OnConnectMobileClickHandler);
		
		this._announcementBtn = UGUITools.GetComponent<Button> (_go, "bottomBtnGroup/gameGongaoBtn");
		_announcementBtn.onClick.AddListener (this.OnAnnoumcementClickHandler);
		UIButton.Get (_announcementBtn.gameObject);
		
		GameObject sendBugBtnGameObject = UGUITools.Find (_go, "bottomBtnGroup/sendBugBtn");
		UIButton.Get (sendBugBtnGameObject)._onClick = this.OnSendBugBtnClickHandler;
		
		this._accountText = UGUITools.GetComponent<Text> (_go, "textGroup/accountText");
		this._serverText = UGUITools.GetComponent<Text> (_go, "textGroup/serverText");
		
		GameObject restGameObject = UGUITools.Find( _go,"restCheckBox");
		// Both checkboxes start from the model's stored flags, and their select values are read
		// again when saving.
		_restCheckBox = new CheckBox( restGameObject ,_model.isRestImmediately,false);
		_restCheckBox.onValueChangeCallback = RestCheckBoxValueChange;
		
		GameObject autoConfrimGameObject = UGUITools.Find( _go,"teamCheckBox");
		_autoConfirmEnterTeamCopy = new CheckBox( autoConfrimGameObject ,_model.IsAutoConfirmEnterTeamCopy,false);
		_autoConfirmEnterTeamCopy.onValueChangeCallback = AutoConfirmEnterTeamCopyHandler;
		
		_slider_soundEffect = UGUITools.GetComponent<Slider> (_go, "Slider_SoundEffect");
		_slider_soundEffect.onValueChanged.AddListener (this.SliderSoundEffectOnValueChange);
		_slider_sound = UGUITools.GetComponent<Slider> (_go, "Slider_Sound");
		_slider_sound.onValueChanged.AddListener (this.SliderSoundOnValueChange);
		_slider_screenTotalPerson = UGUITools.GetComponent<Slider> (_go, "Slider_Tongping");
		_slider_screenTotalPerson.onValueChanged.AddListener (this.ScreenTotalPersonOnValueChange);
		//滑动条 按照整数改变
		_slider_screenTotalPerson.wholeNumbers = true;
		// The level range is 0 to 4; GetMaxPlayerNumInScreenByLevel turns the chosen level into
		// the player count kept in _screenTotalPerson.
		_slider_screenTotalPerson.minValue = 0;
		_slider_screenTotalPerson.maxValue = 4;
		
		//初始界面---------------------
		//加载滑动条
		_slider_soundEffect.value = SettingModel.VolumeOfSoundEffect;
		_slider_sound.value = SettingModel.VolumeOfSound;
		// The listeners are already attached. If the stored level differs from the slider's
		// current value, this runs ScreenTotalPersonOnValueChange, which sets _hasChange.
		_slider_screenTotalPerson.value = SettingModel.MaxPlayerNumLevel;
		
		//设置临时数据
		_voice_soundEffect = _slider_soundEffect.value;
		_voice_sound = _slider_sound.value;
		// The stored count is taken directly, replacing any count the slider handler may have just
		// computed.
		_screenTotalPerson = SettingModel.ScreenTotalPerson;
		_isClickRun = SettingModel.IsClickRun;
		
		//音乐按钮加载
		if (SettingModel.Sound == 1) {
			// The state is set to the opposite of the saved value, and the handler then flips it.
			// The image, the BGM switch and SettingModel.Sound thus all end up matching the saved
			// value; for example, Sound 1 gives NotSelected, then Selected with BGM open.
			_soundSelectState = SelectState.NotSelected;
			SoundBtnClickHandler();
		} else {
			_soundSelectState = SelectState.Selected;
			SoundBtnClickHandler();
		}
		
		//音效按钮加载
		if (SettingModel.SoundEffect == 1) {
			// Same flip-by-handler pattern for sound effects.
			_soundEffectSelectState = SelectState.NotSelected;
			SoundEffectClickHandler();
		} else {
			_soundEffectSelectState = SelectState.Selected;
			SoundEffectClickHandler();
		}

		// SetEffectLevel clamps to 0 to 3, so an out-of-range stored level still marks a toggle.
		SetEffectLevel(SettingModel.EffectLevel);
		//自动跑动按钮加载
		if (SettingModel.IsClickRun) {
			// Same flip pattern; it also sets _isClickRun from the saved value.
			_clickRunState = SelectState.NotSelected;
			ClickRunBtnClickHandler();
		} else {
			_clickRunState = SelectState.Selected;
			ClickRunBtnClickHandler();
		}
		
		//视觉距离初始化
		this.OnHuazhiTabBtnClickHandler (_huazhiTabBtnList [SettingModel.Sight].gameObject);

		// The stored Sight used just above indexes the two quality toggles, so it must be 0 or 1.
		// UpdateView here registers the event listeners for the first time.
		UpdateView ();

		// Writes the freshly loaded values straight back, including the auto play string rebuilt
		// from the toggles. The sound flags come from whether each bg2 image is active.
		_model.SaveSetting(_voice_sound, _voice_soundEffect,
		                   _selectSoundImg.gameObject.activeSelf == true ? 1 : 0,
		                   _selectSoundEffectImg.gameObject.activeSelf == true ? 1 : 0,
		                   _huazhiTabBtnList.IndexOf (_curHuazhiToggle),
		                   _screenTotalPerson, SaveAutoPlayStr, _isClickRun, _restCheckBox.select, _autoConfirmEnterTeamCopy.select);

		// 玩家显示设置
		Toggle tgColor = null;
		// The listener is attached before isOn is set. A stored value that differs from the
		// toggle's current state therefore runs the handler, which stores the value again and
		// sends the change event.
		tgColor = _rt.FindChild("tbHidePlayer").GetComponent<Toggle>();
		tgColor.onValueChanged.AddListener(this.OnTbHidePlayerValueChanged);
		tgColor.isOn = _model.GetIsHidePlayer();
		// 怪物显示设置
		tgColor = _rt.FindChild("tbHideMonster").GetComponent<Toggle>();
		tgColor.onValueChanged.AddListener(this.OnTbHideMonsterValueChanged);
		tgColor.isOn = _model.GetIsHideMonster();
	}
	
	/// <summary>
	/// Expects a List&lt;PlayerSettingData&gt;. A setting_value of 1 means selected, and
	/// UpdateSettingBtnState ignores ids other than 1 and 2.
	/// </summary>
	private void OnSettingListUpdate( object obj ){
		List<PlayerSettingData> playerSettingDataList = obj as List<PlayerSettingData>;
		for(int i=0;i< playerSettingDataList.Count; i++){
			UpdateSettingBtnState((int)playerSettingDataList[i].setting_id,playerSettingDataList[i].setting_value == 1);
		}
	}

	/// <summary>
	/// The event carries no payload; the new value is held only in the model.
	/// </summary>
	private void OnTbHidePlayerValueChanged( bool value ){
		_model.SetIsHidePlayer(value);
		EventManager.Send(EventEnum.onHidePlayerValueChanged,null);
	}

	/**
   * 怪物显示相关
   */
	private void OnTbHideMonsterValueChanged( bool value ){
		_model.SetIsHideMonster(value);
		EventManager.Send(EventEnum.onHideMonsterValueChanged,null);
	}

	/// <summary>
	/// Mirrors setting flags into the panel: id 1 drives the fight back state and image, and id 2
	/// drives the relive state and image. The image checks skip the visual update when an image is
	/// missing.
	/// </summary>
	private void UpdateSettingBtnState(int settingId, bool isSelect){
		//状态设置
		switch (settingId)
		{
		case 1:
			_autoFightBackState = isSelect ? SelectState.Selected :SelectState.NotSelected;
			if(_selectFightBackImg)
			{
				_selectFightBackImg.gameObject.SetActive(isSelect);
			}
			break;			
		case 2:
			_autoReliveState = isSelect ? SelectState.Selected :SelectState.NotSelected;
			if(_selectReliveImg)
			{
				_selectReliveImg.gameObject.SetActive(isSelect);
			}
			break;			
		}
	}
	
	/// <summary>
	/// The switch account button follows SDK support for "switchUser", and the listed platform ids
	/// then force it visible whatever the SDK reports.
	/// </summary>
	private void UpdateButtonState()
	{
		bool isSupportSwitchUser = SDK.IsSupport("switchUser");
		
		if (_switchAccountBtn != null)
		{
			_switchAccountBtn.gameObject.SetActive(isSupportSwitchUser);

		}
		if(SDK.platformID==154 || SDK.platformID == 166 || SDK.platformID == 202 || SDK.platformID == 318 || SDK.platformID == 374 || SDK.platformID == 382 || SDK.platformID == 616 || SDK.platformID == 614 || SDK.platformID == 658 || SDK.platformID == 710)
		{
			_switchAccountBtn.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Builds one character per auto play toggle in list order, '1' for on and '0' for off; toggles
	/// on, off, off give "100". This is the format InitView reads from SettingModel.AutoPlaySound.
	/// </summary>
	private string SaveAutoPlayStr {
		get{
			string str = "";
			for (int i = 0; i < _autoPlayBtnList.Count; i++) {
				if(_autoPlayBtnList [i].isOn == true){
					str += "1";
				}
				else{
					str += "0";
				}
			}
			return str;
		}
	}

	/// <summary>
	/// Acts as a radio group. Clicking the current toggle does nothing. Otherwise the previous
	/// toggle is turned off, the clicked one's list index is stored as SettingModel.Sight and sent
	/// with ChangeSight, and the clicked toggle is turned on.
	/// </summary>
	private void OnHuazhiTabBtnClickHandler (GameObject go) {
		
		Toggle clickToggle = go.GetComponent<Toggle>();
		
		//如果点击的是当前按钮返回
		if (_curHuazhiToggle != null && _curHuazhiToggle == clickToggle) {
			return;
		}

		if (_curHuazhiToggle != null) {
			_curHuazhiToggle.isOn = false;
		}
		
		#region 画质质量只需再次本地修改文件保存设置即可获得效果
		int index = _huazhiTabBtnList.IndexOf (clickToggle);
		SettingModel.Sight = index;
		//通知实现视觉变化
		EventManager.Send(EventEnum.ChangeSight,index);
		#endregion
		
		_curHuazhiToggle = _huazhiTabBtnList [index];
		_curHuazhiToggle.isOn = true;
	}

	/// <summary>
	/// Does nothing; SaveAutoPlayStr reads the toggles' own isOn state when saving.
	/// </summary>
	private void OnAutoPlayTabBtnClickHandler(GameObject go){
	}

	/// <summary>
	/// Flips the music state, changing the bg2 image, the BGM switch and SettingModel.Sound (1 on,
	/// 0 off) together. SaveSetting later reads the image's active state as the sound flag.
	/// </summary>
	private void SoundBtnClickHandler () {
		if (_soundSelectState == SelectState.Selected) {
			_selectSoundImg.gameObject.SetActive (false);
			_soundSelectState = SelectState.NotSelected;
			_twoDSoundManager.SetBGMOpen(false);
			SettingModel.Sound = 0;
		} else {
			_selectSoundImg.gameObject.SetActive (true);
			_soundSelectState = SelectState.Selected;
			_twoDSoundManager.SetBGMOpen(true);
			SettingModel.Sound = 1;
		}
	}

	/// <summary>
	/// Same flip for sound effects, keeping the image, SettingModel.SoundEffect and the sound
	/// manager in step.
	/// </summary>
	private void SoundEffectClickHandler () {
		if (_soundEffectSelectState == SelectState.Selected) {
			_selectSoundEffectImg.gameObject.SetActive (false);
			_soundEffectSelectState = SelectState.NotSelected;
			SettingModel.SoundEffect = 0;
			_twoDSoundManager.SetSoundEffectOpen(false);
		} else {
			_selectSoundEffectImg.gameObject.SetActive (true);
			_soundEffectSelectState = SelectState.Selected;
			SettingModel.SoundEffect = 1;
			_twoDSoundManager.SetSoundEffectOpen(true);
		}
	}

	/// <summary>
	/// Flips the fight back flag locally, then sends the new value as 1 or 0 under
	/// DEFENSIVE_RETALIATION through RequestModifyPlayerSettingData.
	/// </summary>
	private void FightBackBtnClickHandler () {
		if (_autoFightBackState == SelectState.Selected) {
			_selectFightBackImg.gameObject.SetActive(false);
			_autoFightBackState = SelectState.NotSelected;
			SettingModel.IsAutoFightBack = false;
		} else {
			_selectFightBackImg.gameObject.SetActive(true);
			_autoFightBackState = SelectState.Selected;
			SettingModel.IsAutoFightBack = true;
		}
		//通知服务端
		ModelManager.Get<SettingModel> ().RequestModifyPlayerSettingData ((int)PlayerSettingType.DEFENSIVE_RETALIATION, SettingModel.IsAutoFightBack ? 1 : 0);
	}

	/// <summary>
	/// Turning relive off takes effect and is sent at once. Turning it on happens only inside
	/// confirmHandler, after the dialog is confirmed, so a cancel leaves the state, image and model
	/// unchanged.
	/// </summary>
	private void ReliveBtnClickHandler () {
		if (_autoReliveState == SelectState.Selected) {
			_selectReliveImg.gameObject.SetActive(false);
			_autoReliveState = SelectState.NotSelected;
			SettingModel.IsAutoRelive = false;
			//通知服务端
			ModelManager.Get<SettingModel> ().RequestModifyPlayerSettingData ((int)PlayerSettingType.AUTO_RELIVE, SettingModel.IsAutoRelive ? 1 : 0);
			
		} else {
			//二次对话补充
			System.Action confirmHandler = delegate( ) {
				_selectReliveImg.gameObject.SetActive(true);
				_autoReliveState = SelectState.Selected;
				SettingModel.IsAutoRelive = true;
				//通知服务端
				ModelManager.Get<SettingModel> ().RequestModifyPlayerSettingData ((int)PlayerSettingType.AUTO_RELIVE, SettingModel.IsAutoRelive ? 1 : 0);
			};
			ViewManager.Get<WndCommonConfirm>().SetInfo ("", LanguageManager.GetWord (540002), confirmHandler, null, 0, 0, ConfirmTickType.Cancel);
		}
	}
	
	private void OnTgEffectLevelClick(GameObject go)
	{
		// The _param set in InitView's loop holds this toggle's level, 0 to 3.
		int level = (int)UIEventListener.Get(go)._param;
		this.SetEffectLevel(level);
	}
	
	/// <summary>
	/// Clamps the level, then moves the selected marker from the previous level to the new one. For
	/// example, level 5 becomes 3: the marker at _effectLevel is hidden, the one at 3 is shown, and
	/// 3 is stored both here and in SettingModel.EffectLevel.
	/// </summary>
	public void SetEffectLevel(int level)
	{
		level = Mathf.Clamp(level, 0, 3);
		_goImgEffectLevelSelectList[_effectLevel].SetActive(false);
		_goImgEffectLevelSelectList[level].SetActive(true);
		_effectLevel = level;
		SettingModel.EffectLevel = level;
	}
	
	/// <summary>
	/// Flips click-to-run, keeping the image, _clickRunState, _isClickRun and
	/// SettingModel.IsClickRun in step.
	/// </summary>
	private void ClickRunBtnClickHandler () {
		if (_clickRunState == SelectState.Selected) {
			_selectClickRunImg.gameObject.SetActive (false);
			_clickRunState = SelectState.NotSelected;
			_isClickRun = false;
			SettingModel.IsClickRun = false;
		} else {
			_selectClickRunImg.gameObject.SetActive (true);
			_clickRunState = SelectState.Selected;
			_isClickRun = true;
			SettingModel.IsClickRun = true;
		}
	}


	private void ReliveInfoBtnClickHandler () {
		string tip = LanguageManager.GetWord(540001);
		ViewManager.Get<WndTip>().ShowNormal(tip, 360, TextAnchor.MiddleLeft);
	}

	/// <summary>
	/// Does nothing; the checkbox's select value is read when saving.
	/// </summary>
	private void RestCheckBoxValueChange(bool value,CheckBox cb){
	}
	
	private void AutoConfirmEnterTeamCopyHandler(bool value,CheckBox cb){
		_model.IsAutoConfirmEnterTeamCopy = value;
	}


	/// <summary>
	/// The volume is always kept and written to SettingModel, but the sound manager applies it only
	/// while sound effects are on.
	/// </summary>
	private void SliderSoundEffectOnValueChange (float value) {
		_voice_soundEffect = value;
		if (_soundEffectSelectState == SelectState.Selected) {
			_twoDSoundManager.SetSoundEffectVolume(value);
		}
		SettingModel.VolumeOfSoundEffect = value;
	}

	private void ToggleClickRunOpenChange(bool isOn){
		this._isClickRun = isOn;
		SettingModel.IsClickRun = isOn;
	}


	/// <summary>
	/// Music volume is applied only while music is on. Unlike the sound effect volume, it is not
	/// written to SettingModel here; SaveSetting persists _voice_sound later.
	/// </summary>
	private void SliderSoundOnValueChange (float value) {
		_voice_sound = value;
		if (_soundSelectState == SelectState.Selected) {
			_twoDSoundManager.SetMusicVolume(value);
		}
	}
	/// <summary>
	/// Converts the whole-number slider level into a player count and flags the change for
	/// ClosePanel.
	/// </summary>
	private void ScreenTotalPersonOnValueChange (float value) {
		this._hasChange = true;
		this._screenTotalPerson = SettingModel.GetMaxPlayerNumInScreenByLevel ((int)value);
	}

	/// <summary>
	/// Any positive value returned by CheckOptionIsInCd ignores the click; otherwise the SDK user
	/// switch starts.
	/// </summary>
	private void SwitchAccount () {
		int cdTime = OptionCDManager.CheckOptionIsInCd (OptionCDType.SwitchAccount, 0u);
		if (cdTime > 0) {
			return;
		} else {
			SDKControl.SwitchUser ();
		}
	}
	/// <summary>
	/// Uses the same SDK call as SwitchAccount, but without the cooldown check.
	/// </summary>
	private void BindAccount () {
		SDKControl.SwitchUser ();
	}
	private void OnAnnoumcementClickHandler ()
	{
		UIManager.Instance.ShowWnd<WndAnnouncement>();
	}
	
	private void OnSendBugBtnClickHandler (GameObject go) {
		UIManager.Instance.ShowWnd<WndSuggestion>();
	}
	
	/// <summary>
	/// Passes the logged-in server id and the player's own id, both as strings, to the customer
	/// service call.
	/// </summary>
	private void OnConnectKefuClickHandler () {
		string serverId = ModelManager.Get<LoginModel> ().loginedServerForeId.ToString ();
		string roleId = ModelManager.Get<RoleModel> ().SelfScenePlayer.playerid.ToString ();
		SDK.HW_OpenCustomerServices (serverId, roleId);
	}

	private void OnConnectMobileClickHandler()
	{
		QuickTips.ShowMsg(LanguageManager.GetWord(1001827));
	}

	/// <summary>
	/// UpdateView registers these each time it runs, including from InitView; ClosePanel removes
	/// them through RemoveListener.
	/// </summary>
	private void AddListener () {
		EventManager.Regist (EventEnum.onHeadIdChange, this.OnHeadIdChange);
		EventManager.Regist (EventEnum.OnSettingListUpdate, this.OnSettingListUpdate);
	}

	private void RemoveListener () {
		EventManager.UnRegist (EventEnum.onHeadIdChange, this.OnHeadIdChange);
		EventManager.UnRegist (EventEnum.OnSettingListUpdate, this.OnSettingListUpdate);
	}

	/// <summary>
	/// Refreshes the square head icon from the main role's synced head id when onHeadIdChange
	/// fires.
	/// </summary>
	private void OnHeadIdChange (object obj) {
		HeaderUtil.SetHeadIcon (this._headerIcon, RoleControl.MainRole.RoleBaseData.SyncData.player.head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
	}

	/// <summary>
	/// Reapplies the model's settings list to the fight back and relive buttons, and resets the
	/// team copy checkbox from the model.
	/// </summary>
	public void OnShow()
	{
		OnSettingListUpdate(ModelManager.Get<SettingModel>().settingData);
		_autoConfirmEnterTeamCopy.SetSelect(_model.IsAutoConfirmEnterTeamCopy);
	}

	/// <summary>
	/// The header frame is shown only when a role head background id other than 0 is in use.
	/// </summary>
	public override void UpdateView () {
		base.UpdateView ();
		OnShow();
		
		AddListener ();
		UpdateButtonState();
		if (_fashionModel.curUsingRoleHeadBgId != 0) {
			_headerFrame.gameObject.SetActive(true);
			HeaderUtil.SetRoleHeadBg(_headerFrame,_fashionModel.curUsingRoleHeadBgId, SetImgSize.SetNativeSize, null);
		} else {
			_headerFrame.gameObject.SetActive(false);
		}
		HeaderUtil.SetHeadIcon (this._headerIcon, RoleControl.MainRole.RoleBaseData.SyncData.player.head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);

		_accountText.text = ModelManager.Get<RoleModel> ().SelfScenePlayer.name;
		_serverText.text = ModelManager.Get<LoginModel> ().serverInfo.loginServerInfo.name;
	}

	/// <summary>
	/// Stores the slider level and saves every working value, with the same argument order as
	/// InitView. OnShowPlayerChange is sent only when the player slider ran its handler since the
	/// last close.
	/// </summary>
	public override void ClosePanel () {
		base.ClosePanel();
		RemoveListener ();
		
		SettingModel.MaxPlayerNumLevel = (int)this._slider_screenTotalPerson.value;
		_model.SaveSetting(_voice_sound, _voice_soundEffect,
		                    _selectSoundImg.gameObject.activeSelf == true ? 1 : 0,
		                    _selectSoundEffectImg.gameObject.activeSelf == true ? 1 : 0,
		                    _huazhiTabBtnList.IndexOf (_curHuazhiToggle),
		                   _screenTotalPerson, SaveAutoPlayStr, _isClickRun, _restCheckBox.select, _autoConfirmEnterTeamCopy.select);

		if (this._hasChange) {
			EventManager.Send (EventEnum.OnShowPlayerChange, null);
			this._hasChange = false;
		}
	}
}
