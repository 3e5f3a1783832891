/*
 * Shows the notice that VIP has run out. InitUI fills three texts from consecutive language words,
 * the close button hides the window, and the other button opens the money window on its VIP tab
 * before hiding this one. Show, hide and dispose are passed on to each panel in _panelList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndVipNoticeOutOfDate : WndBase
{
    private List<PanelBase> _panelList;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        // Only bg and mask get raycasts here; the two buttons are enabled separately below.
        _go.RaycastEnabled("bg", "mask");
        
        GameObject closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, (go) => { IsVisible = false; });
        
        GameObject btnGo = _go.Search("btnGo");
        btnGo.RaycastEnabled();
        UIUtil.SetClickFunc(btnGo, (go) =>
        {
            UIManager.Instance.GetWndIntance<WndMoneyChange>().ShowVipPanel();
            IsVisible = false;
        });
        
        for (int i = 0; i < 3; i++)
        {
            Text txt = _go.Search<Text>("content" + (i + 1));
            // Words 103060 to 103062 go to content1 to content3.
            txt.text = LanguageManager.GetWord(103060 + i);
        }
    }

    protected override void RegistEvents()
    {
        
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel=>
        {
            panel.OnViewShow();
        });
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel=>
        {
            panel.OnViewHide();
        });
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
    }
}
