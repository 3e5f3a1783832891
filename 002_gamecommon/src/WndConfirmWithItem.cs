/*
 * Confirmation dialog on the top popup layer that lists reward items in a horizontal GridScroller,
 * with sure and cancel callbacks. SetInfo, or the static ShowConfirm on the ViewManager instance,
 * stores the texts, callbacks and item list. It refreshes in place if the dialog is already shown,
 * or makes it visible otherwise. Refresh sets the texts and tells the scroller how many rows
 * exist, and the scroller calls OnRewardScrollChanged for each cell to fill it. Both buttons run
 * their callback, if any, and then hide the window.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;

public class WndConfirmWithItem : WndBase
{
    private Button _btnOk;
    private Button _btnCancel;
    private Text _txtTitle;
    private Text _txtCancel;
    private Text _txtSure;
    private Text _txtContent;

    private GridScroller _scroller;

    private string _title = "";
    private string _content = "";

    private System.Action _sureCallback;
    private System.Action _cancelCallback;

    private ConfirmTickType _confirmTickType;

    /// <summary>
    /// Keyed by the scroller's transform, so a transform passed again reuses its wrapper instead of
    /// getting a new one.
    /// </summary>
    private Dictionary<Transform, TemplateItemCell> _showItems;

    /// <summary>
    /// Each entry is [templateId, count, bound flag]; for example, [1001, 5, 1] shows 5 of template
    /// 1001 marked as bound.
    /// </summary>
    private List<List<int>> _itemList;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        _showItems = new Dictionary<Transform, TemplateItemCell>();
        _btnOk = GetComponent<Button>("btnOk");
        _btnCancel = GetComponent<Button>("btnCalcel");
        _txtTitle = GetComponent<Text>("txtTitle");
        _txtContent = GetComponent<Text>("txtContent");
        _txtCancel = GetComponent<Text>("btnCalcel/Text");
        _txtSure = GetComponent<Text>("btnOk/Text");

        GameObject itemScroll = GetGameObject("itemScroll");
        _scroller = itemScroll.AddComponent<GridScroller>();
        // Scrolls horizontally, with rows cloned from the itemScroll/CommonItemCell prefab into
        // itemScroll/grid.
        _scroller.MoveType = UIPageViewScrollType.Horizontal;
        _scroller._itemPrefab = GetGameObject("itemScroll/CommonItemCell");
        _scroller._grid = GetChildTransform("itemScroll/grid");
        _scroller.Init(OnRewardScrollChanged);

        InitEvent();
    }

    /// <summary>
    /// 奖励物品列表回调处理，根据传入的位置找到对应的物品信息
    /// </summary>
    private void OnRewardScrollChanged(Transform trans, int index)
    {
        // The wrapper is registered before the range check, so transforms past the list still get
        // one.
        if (!_showItems.ContainsKey(trans))
        {
            TemplateItemCell tempItem = new TemplateItemCell();
            tempItem.go = trans.gameObject;
            _showItems.Add(trans, tempItem);
        }

        // Rows beyond the listed items are skipped.
        if (index >= _itemList.Count)
        {
            return;
        }

        TemplateItemCell cell = _showItems[trans];
        cell.templateId = _itemList[index][0];
        cell.count = _itemList[index][1];

        cell.SetBindVisible(_itemList[index][2] == 1);
    }

    protected override void OnShow()
    {
        base.OnShow();

        Refresh();
    }

    private void Refresh()
    {
        _txtTitle.text = _title;
        _txtContent.text = _content;

        _txtSure.text = LanguageManager.GetWord(1000041);
        _txtCancel.text = LanguageManager.GetWord(1000040);

        // A null list leaves the scroller's row count as it was from any earlier showing.
        if (_itemList != null)
        {
            _scroller.UpdateItemCount(_itemList.Count, false, false);
        }
    }

    private void InitEvent()
    {
        _btnOk.onClick.AddListener(SureBtnClickHandler);
        _btnCancel.onClick.AddListener(CancelBtnClickHandler);
    }

    private void SureBtnClickHandler()
    {
        if (_sureCallback != null)
        {
            _sureCallback();
        }

        IsVisible = false;
    }

    private void CancelBtnClickHandler()
    {
        if(_cancelCallback != null)
        {
            _cancelCallback();
        }

        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public void SetInfo(string title, string content, List<List<int>> itemList, System.Action sureCallback, System.Action cancelCallback = null, ConfirmTickType confirmTickType = ConfirmTickType.Cancel)
    {
        _title = title;
        _content = content;
        _sureCallback = sureCallback;
        _cancelCallback = cancelCallback;
        _confirmTickType = confirmTickType;
        _itemList = itemList;

        // CachedGo is checked as well, so a visible flag without a loaded object still goes
        // through the show path.
        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    public static void ShowConfirm(string title, string content, List<List<int>> itemList, System.Action sureCallback, System.Action cancelCallback = null, ConfirmTickType confirmTickType = ConfirmTickType.Cancel)
    {
        // Uses the shared instance, so a second call replaces the previous texts, items and
        // callbacks.
        ViewManager.Get<WndConfirmWithItem>().SetInfo(title, content, itemList, sureCallback, cancelCallback, confirmTickType);
    }
}
