/*
 * Window that hosts the reminder settings panel. InitUI wires the close button to hide the window
 * and builds a WarnPanel on the warnPanel child. Hiding the window disposes it.
 * MouseClickDownHandler hides the window on a click that lands outside the main background.
 */
using UnityEngine;
using BRIBETEC.Base.Utils;
using UnityEngine.UI;
public class WndAlertTimer : WndBase {


	private Image _mainBg;

	private GameObject _warnPanelGo;

	private WarnPanel _warnPanel;

	public override void Init ()
	{
		base.Init();

	}

	protected override void InitUI()
	{
		base.InitUI();

		var closeBtn = _go.SearchIncludeChildren("BtnClose");
		// Enables raycasts on the close object so it can take the click handled below.
		closeBtn.RaycastEnabled();

		UIUtil.SetClickFunc(closeBtn, delegate(GameObject go)
		                    {
			IsVisible = false;
		},null);


		_mainBg = GetComponent<Image>("CommonPopupWnd1/bg/mainBg");


		_warnPanelGo = GetGameObject("warnPanel");

		_warnPanel = new WarnPanel();

		_warnPanel.InitView(_warnPanelGo);
	}

	protected override void OnShow ()
	{

		base.OnShow ();
	}

	private void MouseClickDownHandler(object data)
	{
		if(CachedGo == null)
		{
			return;
		}
		
		if(_mainBg != null )
		{
			if(  _mainBg.transform!=null )
			{
				// A click inside the main background keeps the window open; a click anywhere else
				// hides it.
				bool ison =  RectTransformUtility.RectangleContainsScreenPoint(_mainBg.rectTransform,Input.mousePosition,Main.Instance.UICamera);
				
				if(ison )
				{
					return ;
				}
				
				IsVisible=  false;
			}
		}
	}

	protected override void OnHide ()
	{
		base.OnHide ();

		Dispose();
	}

	
	public override void Dispose ()
	{
		base.Dispose ();
	}

}
