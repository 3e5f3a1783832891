/*
 * Contact and complaint window. It shows contact texts from LanguageManager, a 140-character input
 * and four category toggles that act as a single choice. Send needs at least 10 characters. It
 * maps the selected toggle's position to a type code and a title, sends them with the text through
 * GMModel and closes. Hiding clears the toggle state and disposes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndContantService : WndBase
{
	private List<NormalToggleView>	_toggleList = new List<NormalToggleView>();
	private Text					_qqTxt;//秋秋号
	private Text					_mail;//国服邮箱
	private Text					_qq2Txt;
	private Text					_phoneTxt;
	
	private InputFieldII			_input;
	
	private GameObject				_sendGo;
	private Button					_colseBtn;
	
	private NormalToggleView		_curToggle;
	
	/// <summary>
	/// Runs parallel to titleDic and to the toggles buttons/button0 to button3: position i gives
	/// the type code and title sent for toggle i.
	/// </summary>
	private static List<int> typeDic = new List<int>{15,11,12,13};
	
	/// <summary>
	/// Static, so the words are looked up once, when the class is first used.
	/// </summary>
	private static List<string> titleDic = new List<string>{LanguageManager.GetWord(1001898),"BUG",LanguageManager.GetWord(1001899),LanguageManager.GetWord(1001900)};
	
	protected override void InitUI ()
	{
		base.InitUI ();
		
		_qqTxt		 = GetComponent<Text>("texts/qq");
		_qqTxt.text = LanguageManager.GetWord(34001);
		_mail		 = GetComponent<Text>("texts/mail");
		_mail.text = LanguageManager.GetWord(34002);
		_qq2Txt		 = GetComponent<Text>("texts/qq2");
		_qq2Txt.text = LanguageManager.GetWord(34003);

		_phoneTxt		= GetComponent<Text>("texts/phone");
		_phoneTxt.text = LanguageManager.GetWord(34000);
		_input			 = UGUITools.AddMissingComponent<InputFieldII>(GetGameObject("input"));
		_input.textComponent	= GetComponent<Text>("input/Text");
		_input.placeholder = GetComponent<Text>("input/Placeholder");
		_input.characterLimit	= 140;
		_input.lineType = InputFieldII.LineType.MultiLineNewline;
		_colseBtn		 = GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
		_colseBtn.onClick.AddListener(OnCloseClickHandler);
		_sendGo			 = GetGameObject("sendBtn");
		
		UIButton.Get(_sendGo)._onClick = OnSendBtnClickHandler;
		InitToggle();
		
	}
	void InitToggle()
	{
		// Four toggles, one for each entry in typeDic and titleDic.
		for(int i=0;i<4;i++)
		{
			NormalToggleView toggleView = new NormalToggleView(OnToggleClickHandler,GetGameObject("buttons/button"+i));
			toggleView.IsOn = false;
			
			_toggleList.Add(toggleView);
		}
		
		// Selects the first toggle by default so a category is set before any send.
		OnToggleClickHandler(_toggleList[0]);
		
	}
	private void OnToggleClickHandler(NormalToggleView toggle)
	{
		// Clicking the current toggle again does nothing, so it cannot be switched off.
		if(toggle ==_curToggle) return;
		toggle.IsOn = true;
		if(_curToggle!=null)
			_curToggle.IsOn = false;
		_curToggle = toggle;
	}
	protected override void OnHide()
	{
		base.OnHide();
		_curToggle = null;
		// The list must be empty before InitToggle adds to it, or toggle positions would no longer
		// match typeDic.
		_toggleList.Clear();
		Dispose();
	}
	
	void OnSendBtnClickHandler(GameObject go)
	{
		if(_input.text.Length<10)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1001897));
			return;
		}
		// The toggle's position, 0 to 3, picks the code and title; the third toggle, for example,
		// sends 12 with the third title.
		var index = _toggleList.IndexOf(_curToggle) ;
		var reason = typeDic[index] ;
		
		ModelManager.Get<GMModel>().SendComplant(reason, titleDic[index], _input.text);
		OnCloseClickHandler();
	}
	
	private void OnCloseClickHandler()
	{
		UIManager.Instance.HideWnd<WndContantService>();
	}
}
