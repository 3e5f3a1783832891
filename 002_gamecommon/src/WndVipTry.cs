/*
 * Shows a VIP trial popup with two localized texts, and both its close and confirm buttons hide
 * it. While the popup is visible, the name and mainui UI layers are turned off; OnHide turns them
 * back on, so the two calls stay paired. Each panel in _panelList receives the same show and hide
 * calls and is disposed along with the window. The list starts empty in Init.
 */
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Base;
using UnityEngine;
using UnityEngine.UI;

public class WndVipTry : WndBase
{
	List<PanelBase> _panelList;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        // Raycasts are enabled on the background and mask so they can receive pointer input.
        _go.RaycastEnabled("bg", "mask");

        var btnClose = _go.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        UIUtil.SetClickFunc(btnClose, delegate {
            IsVisible = false;
        }, null);

        _go.Search<Text>("content").text = LanguageManager.GetWord(103058);
        _go.Search<Text>("detail").text = LanguageManager.GetWord(103057);

        var btnConfirm = _go.Search("btnConfirm");
        btnConfirm.RaycastEnabled();
        UIUtil.SetClickFunc(btnConfirm, delegate {
            IsVisible = false;
        }, null);
    }

	protected override void RegistEvents()
	{
	}

    protected override void OnShow()
    {
        base.OnShow();

		// Panels are notified before the layers are hidden; OnHide keeps the same order when it
		// restores them.
		_panelList.Foreach(panel => panel.OnViewShow());

		HideAllWnd();
    }

    protected override void OnHide()
    {
        base.OnHide();

		_panelList.Foreach(panel => panel.OnViewHide());

		ShowAllWnd();

	}
	
	private void ShowAllWnd() {
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.name, true);
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.mainui, true);
    }
 
	private void HideAllWnd() {
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.name, false);
		UIManager.Instance.SetLayerActive(UIConfig.UILayer.mainui, false);
    }

	public override void Dispose()
	{
		base.Dispose();

        _panelList.ForeachDispose();
        // Clearing after disposal leaves the list empty, so a later pass over it finds no disposed
        // panels.
        _panelList.Clear();
	}
}
