/*
 * Shows a popup that lists items with their required counts and a cost with its money icon, and
 * runs a caller's action when the use button is pressed. Show only stores the data and makes the
 * window visible; OnShow then builds the grid from those stored arrays. Item cells are pooled in
 * itemList across showings: existing cells are reused, new ones are cloned from the hidden
 * template, and any surplus cells are hidden. The callback is cleared on hide, so each Show has to
 * supply it again.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class WndAlertWithItem : WndBase
{
    private Button _closeBtn;
    private UIButton _useBtn;
    private Text lblText;
    private Text lblTitle;
    private Image _ownIcon;
    /// <summary>
    /// Pool of cells kept across showings; it only grows, and cells past the current item count are
    /// hidden rather than removed.
    /// </summary>
    private List<DyeItemCell> itemList;
    private GameObject gridGo;
    private GameObject gridItem;

    private int[] itemListIds;
    private int[] itemListCounts;
    private System.Action _clickSureBtnCallback;

    private int costMoney;
    private int moneyType;

    private string title;
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.popup;
    }

    protected override void InitUI()
    {
        base.InitUI();
        gridGo = GetGameObject("scrollLeft/inviteGrid");
        gridItem = GetGameObject("scrollLeft/inviteGrid/CommonItemCell1");
        // The template stays hidden and is only used as the source for clones in the grid.
        gridItem.SetActive(false);

        itemList = new List<DyeItemCell>();
        lblTitle = this.GetComponent<Text>("lblTitle");
        _closeBtn = this.GetComponent<Button>("CommonCloseBtn");
        lblText = this.GetComponent<Text>("btnUse/Text");
        _ownIcon = this.GetComponent<Image>("btnUse/Text/icon");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        _useBtn = GetGameObject("btnUse").AddComponent<UIButton>();
        _useBtn._onClick = UseBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();

        lblTitle.text = title;
        int i = 0;
        // itemListCounts is read at the same index, so it must be at least as long as itemListIds.
        // For example, three ids with a pool of five cells reuse cells 0 to 2 and hide cells 3 and
        // 4.
        foreach (var id in itemListIds)
        {
            DyeItemCell item;
            if (i < itemList.Count)
            {
                item = itemList[i];
                item.go.SetActive(true); ;
            }
            else
            {
                var goItem = UGUITools.AddChild(gridGo, gridItem);
                item = new DyeItemCell();
                item.go = goItem;
                itemList.Add(item);
            }
            itemList[i].templateId = id;
            itemList[i].NeedCount = itemListCounts[i];
            i++;
        }
        for (int j = i; j < itemList.Count; j++)
        {
            itemList[j].go.SetActive(false);
        }

        lblText.text = costMoney.ToString();
        MoneyUtil.GetMoneyIconSprite(_ownIcon, moneyType);
    }

    private void CloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndAlertWithItem>();
    }
    private void UseBtnClickHandler(GameObject go)
    {
        // The callback runs before the window hides, and OnHide then clears it.
        if (_clickSureBtnCallback != null)
        {
            _clickSureBtnCallback();
        }
        UIManager.Instance.HideWnd<WndAlertWithItem>();
    }

    // 显示提示
    public void Show(int[] ids, int[] idcounts, int costMoney, int _moneyType, string title, Action clickSureBtnCallback = null)
    {
        moneyType = _moneyType;
        itemListIds = ids;
        itemListCounts = idcounts;
        this.costMoney = costMoney;
        this.title = title;
        _clickSureBtnCallback = clickSureBtnCallback;
        // If the window is already visible, the new data is stored but the grid is not rebuilt
        // until OnShow runs again.
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }
    protected override void OnHide()
    {
        base.OnHide();
        _clickSureBtnCallback = null;
    }

    public override void Dispose()
    {
        base.Dispose();

        if (itemList != null)
        {
            foreach (var item in itemList)
            {
                if (item != null)
                {
                    item.Dispose();
                }
            }
            itemList.Clear();
            itemList = null;
        }
    }
}
