/*
 * Guild help window with two toggle buttons and two sub-views, one for helping and one for seeking
 * help. Clicking a toggle makes it the only one switched on and passes its index to SwapIndex.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


//公会求助模块：公会求助界面
public class WndGuildSeekHelp : WndBase {
	Button _closeBtn;
	List<BaseSubView> _viewList = new List<BaseSubView>();
	List<NormalToggleView> _toggleList = new List<NormalToggleView>();
	NormalToggleView _currentToggle;

	public override void Init()
	{
		base.Init();
		_disposeOnSceneDispose = true;
	}

	protected override void InitUI ()
	{
		base.InitUI ();
		_closeBtn = GetComponent<Button> ("closeBtn");
		_closeBtn.onClick.AddListener (() => { IsVisible = false; });
		NormalToggleView toggle;
		// Toggles come from buttons/btn0 and buttons/btn1; their index in _toggleList is the value
		// SwapIndex receives.
		for (int i = 0; i < 2; i++) 
		{
			toggle = new NormalToggleView(OnToggleClick);
			toggle.gameObject = GetGameObject("buttons/btn"+i);
			toggle.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_NormalColor);
			_toggleList.Add(toggle);
		}

		GuildHelpView helpView = new GuildHelpView();
		helpView.gameObject = GetGameObject("helpView");
		_viewList.Add(helpView);

		GuildSeekHelpView seekHelpView = new GuildSeekHelpView();
		seekHelpView.gameObject = GetGameObject("seekHelpView");
		_viewList.Add(seekHelpView);
	}

	void OnToggleClick(NormalToggleView tog)
	{
		// A repeat click on the toggle that is already on does nothing.
		if (tog ==  _currentToggle)
			return;

		if (_currentToggle != null) {
			_currentToggle.IsOn = false;
		}
		_currentToggle = tog;
		_currentToggle.IsOn = true;
		SwapIndex(_toggleList.IndexOf(tog));
	}

	void SwapIndex(int index)
	{

	}
}
