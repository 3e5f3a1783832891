/*
 * A help overlay for the nation war map that closes as soon as its root object is clicked.
 * Enabling raycasts on the mask lets clicks on empty areas reach that handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndNationWarMapHelp : WndBase {
    private List<PanelBase> _panelList;

    public override void Init() {
        base.Init();
        _panelList = new List<PanelBase>();
    }

    protected override void InitUI() {
        base.InitUI();
        _go.Search("mask").RaycastEnabled();
        UIUtil.SetClickFunc(_go, (go) => { IsVisible = false; });
    }

    protected override void RegistEvents() {
    }

    protected override void OnShow() {
        base.OnShow();
        _panelList.Foreach((panel) => { panel.OnViewShow(); });
    }

    protected override void OnHide() {
        base.OnHide();
        _panelList.Foreach((panel) => { panel.OnViewHide(); });
    }

    public override void Dispose() {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
    }
}
