/*
 * Gives the world boss scene view a quit button: when SceneControl allows a transfer it calls
 * SceneModel.PassPlayer with 99 and Vector3.zero, otherwise it shows error tip 1018. The panel
 * list starts empty and only receives forwarded show, hide and dispose calls.
 */
using UnityEngine;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndWorldBossScene : WndBase
{
    private List<PanelBase> _panelList;
    private ButtonHelper _btnQuit;

    /// <summary>
    /// 初始化，只会调用一次
    /// </summary>
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _btnQuit = new ButtonHelper(_go.Search("btnQuit"));
        _btnQuit.SetClickEvent(delegate
        {
            if (!SceneControl.CanTransfer())
            {
                QuickTips.ShowErrorMsg(1018);
                return;
            }
            ModelManager.Get<SceneModel>().PassPlayer(99, Vector3.zero, null);
        });
    }

    protected override void RegistEvents()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnQuit.Dispose();
    }
}
