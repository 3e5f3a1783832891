/*
 * Equipment recommendation window that WndMobaFight opens from its money button. It is marked to
 * need a background and to be disposed with the scene, subscribes to money updates in Init, binds
 * the close button and hides the grid's item template in InitUI, and closing only sets IsVisible
 * to false.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WndMobaEquipRecommond : WndBase
{
    GameObject contentGrid;
    GameObject contentItem;
    Button _closeBtn;
    Text txtMoney;


    List<MobaOneRecommonLineItem> weeksList = new List<MobaOneRecommonLineItem>();

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;

        EventManager.Regist(EventEnum.OnMobaMoneyUpdate, onMoneyChange);
    }

    void onMoneyChange(object obj)
    {
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
        txtMoney = GetComponent<Text>("EquipPanel/txtMoney");
        contentGrid = GetGameObject("EquipPanel/scrollRect/grid");
        contentItem = GetGameObject("EquipPanel/scrollRect/grid/item");
        contentItem.SetActive(false);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }
}
