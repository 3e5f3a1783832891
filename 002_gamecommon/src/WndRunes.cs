/*
 * Rune window with tabbed panels. InitUI builds three toggles and two panels, OnShow shows both
 * panels and selects the remembered tab, and each toggle click switches panels through ShowTab.
 * Index 0 shows the inlay panel and index 1 the making panel, while the third toggle is hidden.
 * The tab is set back to 0 on hide, so the window reopens on the inlay panel.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 符文界面（原装备）
/// </summary>
public class WndRunes : WndBase
{
    private Button _closeBtn;

    private List<Toggle> listTo = new List<Toggle>();
    private RunesMade runesMade;
    private RunesInlay runesInlay;

    private int tab;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
        RegEvent();
    }

    public void InitView()
    {
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(OnCloseClickHandler);

        for (int i = 0; i < 3; i++)
        {
            listTo.Add(GetComponent<Toggle>("toggles/Toggle" + i));
            // Each toggle carries its own index as the listener parameter, which ClickMerege reads
            // back to pick the tab.
            UIEventListener.Get((listTo[i].gameObject))._param = i;
            UIEventListener.Get((listTo[i].gameObject))._onClick = ClickMerege;
        }
        //g符文制造功能未开放
        listTo[2].gameObject.SetActive(false);

        runesMade = new RunesMade(GetGameObject("runesMade"), 0);
        runesInlay = new RunesInlay(GetGameObject("runesIn"), 0);
    }

    private void RegEvent()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
        runesInlay.OnShow();
        runesMade.OnShow();
        for (int i = 0; i < listTo.Count; i++)
        {
            // Only the toggle that matches the remembered tab is left on before the panels are
            // switched.
            listTo[i].isOn = tab == i;
        }
        ShowTab(tab);
    }

    //点击标签
    private void ClickMerege(GameObject go)
    {
        int index = (int)UIEventListener.Get(go)._param;
        ShowTab(index);
    }

    protected override void OnHide()
    {
        base.OnHide();
        tab = 0;
    }
    private void UnRegEvent()
    {
    }

    /// <summary>
    /// 0：镶嵌  1：制造
    /// </summary>
    /// <param name="showIndex"></param>
    private void ShowTab(int showIndex)
    {
        listTo[showIndex].isOn = true;

        // Both panels are set on every call, so exactly one of them is active for index 0 or 1.
        runesInlay.gameObject.SetActive(showIndex == 0);
        runesMade.gameObject.SetActive(showIndex == 1);
    }

    private void OnCloseClickHandler()
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        base.Dispose();
        UnRegEvent();
        listTo.Clear();
        runesInlay.Dispose();
        runesMade.Dispose();
    }
}
