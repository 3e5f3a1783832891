/*
 * Shows one of five guild popup panels in a shared window, chosen by a GuildPopupType given as the
 * first open parameter, with optional data as the second. SetParam stores the type and data.
 * OnShow then activates the matching view, hands it the data and sets the panel title from the
 * type. The close button and the background mask both hide the window, and hiding forwards OnHide
 * to the view that was shown last.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndGuildPopUp : WndBase {
	List<BaseGuildPopupView> _viewList = new List<BaseGuildPopupView>(5);
	Button _closeBtn;
	Text _panelName;
	Image _backGround;
	GuildPopupType _type;
	Image _mask;

	object _data;
	/// <summary>
	/// A null value is ignored, so the earlier data is kept; any other value is also passed
	/// straight to the view currently on screen.
	/// </summary>
	public object data {
		set {
			if (value == null)
				return;

			_data = value;
			if (_currentView != null)
				_currentView.data = _data;
		}
	}

	BaseGuildPopupView _currentView;

	public GuildPopupType type {
		get {
			return _type;
		}
		set {
			if (_type == value) {
				return;
			}
			_type = value;
		}
	}
	protected override void InitUI ()
	{
		base.InitUI ();
		InitView ();
		InitEvent ();
	}

	void InitView ()
	{
		_mask = GetComponent<Image> ("bgs/mask");
		_closeBtn = GetComponent<Button> ("closeBtn");
		_panelName = GetComponent<Text> ("panelName");
		_backGround = GetComponent<Image> ("bgs/bg");

		_viewList.Add (new GuildPurposeView (GetGameObject ("guildPuroseView")));	//公会宣言
		_viewList.Add(new GuildChangeNameView(GetGameObject("guildChangeNameView")));	//改名view
		_viewList.Add(new GuildSendAllMsgView(GetGameObject("sendAllMsgView")));		//全体消息
		_viewList.Add(new GuildCreateView(GetGameObject("createguildView")));			//创建公会
		_viewList.Add(new GuildExpelView(GetGameObject("guildExpelView")));				//除名
	}

	void InitEvent ()
	{
		_closeBtn.onClick.AddListener (OnCloseBtnClickHandler);
		UIButton.Get (_closeBtn.gameObject);
		UIEventListener.Get (_mask.gameObject)._onClick = OnMaskClickHandler;
	}

	protected override void SetParam (params object[] paramlist)
	{
		base.SetParam (paramlist);
		if (paramlist.Length <= 0)
			return;
		// A call with only one parameter passes null to the data setter, which leaves data from an
		// earlier opening in place.
		type =  (GuildPopupType)paramlist [0];
		if (paramlist.Length == 1)
			data = null;
		else
			data = paramlist [1];
	}

	protected override void OnShow ()
	{
		base.OnShow ();
		UpdatePopupType ();
	}

	protected override void OnHide ()
	{
		base.OnHide ();
		if (_currentView != null) 
		{
			_currentView.OnHide ();
		}
	}

	void UpdatePopupType ()
	{
		ShowViewByPopupType ();
		UpdateBgByPopupType ();
		UpdatePanelNameByPopupType ();
	}

	void ShowViewByPopupType ()
	{
		// Every view is checked against the type: the match is activated, given the data, shown
		// and remembered as current, and all others are hidden. If no view matches, _currentView
		// keeps its previous value.
		for (int i = 0; i < _viewList.Count; i++) {
			if (_viewList[i].GetPopupType () == _type) {
				_viewList[i].isActive = true;
				_viewList[i].data = _data;
				_viewList[i].OnShow();
				_currentView = _viewList[i];
			}
			else{
				_viewList[i].isActive = false;
				_viewList[i].OnHide();
			}
		}
	}

	void UpdateBgByPopupType ()
	{
	}

	void UpdatePanelNameByPopupType ()
	{
		_panelName.text = GuildUtil.GetPanelNameByPopupType (_type);
	}

	void OnCloseBtnClickHandler ()
	{
		UIManager.Instance.HideWnd<WndGuildPopUp> ();
	}

	void OnMaskClickHandler (GameObject go)
	{
		OnCloseBtnClickHandler ();
	}
}
