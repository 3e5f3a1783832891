/*
 * Lets the player pick up to a set number of items from a given list and hands the picks to a
 * callback. The static Show stores the button label, list, count, callback and first-pick flag in
 * static fields, then opens the window, so OnShow reads them from there. OnShow fills a grid of
 * cells padded to full rows of three, grows the pool of selection borders, optionally selects the
 * first cell and listens for bag updates. Each cell click toggles that cell in _selectItems and
 * moves the borders onto the selected cells in pick order. The function button passes the picked
 * ItemInfo list to the callback and hides the window, and OnHide clears the selection, the list
 * and the callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// 选择背包中的物品界面（在一定的约束条件下）
/// </summary>
public class WndSelectItemView : WndBase
{
    public WndSelectItemView()
    {
    }

    /// <summary>
    /// Item tip view; its CachedGo is bound to the "Left/Tips/tip0" object the first time ShowTips
    /// shows an item.
    /// </summary>
    private ViewItemTip _vt;
    private GameObject _cellParent;
    private GameObject _cellTemplate;
    private GameObject _tips;
    private GameObject _tipsParent;
    private GameObject _selectGo;
    private GameObject _selectGoParent;
    /// <summary>
    /// Cells kept index-aligned with _itemList; entry 0 is the template object itself, and GetCell
    /// appends clones after it.
    /// </summary>
    private List<SelectItemCell> _cells;
    /// <summary>
    /// Pool of border objects; entry 0 is the scene original, and CheckCreateSelectBoard clones it
    /// until the pool holds _needSelectNum borders.
    /// </summary>
    private List<GameObject> _selectGos;
    private Button _funBtn;
    private Text _funBtnText;
    /// <summary>
    /// Picked cells in click order; UpdateSelectEffect puts border i on entry i.
    /// </summary>
    private List<SelectItemCell> _selectItems = new List<SelectItemCell>();

    /// <summary>
    /// These statics outlive any window instance and are written by Show before the window opens.
    /// </summary>
    private static System.Action<List<ItemInfo>> _onClickFunBtn;
    private static List<ItemInfo> _itemList = new List<ItemInfo>();
    private static int _needSelectNum;
    private static string _funBtnName;
    private static bool _selectFirst;

    /// <param name="btnName">按钮的显示名</param>
    /// <param name="itemList">需要显示的所有道具列表</param>
    /// <param name="needSelectNum">需要选择道具的数量</param>
    /// <param name="callBack">点击确定按钮后的回调</param>
    /// <param name="selectFirst">打开界面后是否主动选择第一个道具</param>
    public static void Show(string btnName, List<ItemInfo> itemList, int needSelectNum, System.Action<List<ItemInfo>> callBack, bool selectFirst = true)
    {
        _funBtnName = btnName;
        _itemList = itemList;
        _needSelectNum = needSelectNum;
        _onClickFunBtn = callBack;
        _selectFirst = selectFirst;

        UIManager.Instance.ShowWnd<WndSelectItemView>();
    }

    public override void Init()
    {
        _vt = new ViewItemTip();
        _vt.IsVisible = false;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        IsVisible = false;
    }

    protected override void InitUI()
    {
        _selectGoParent = GetGameObject("Right/GridList");
        _cellParent = GetGameObject("Right/GridList/Grids");
        _cellTemplate = GetGameObject("Right/GridList/Grids/CommonItemCell");

        _tipsParent = GetGameObject("Left");
        _tipsParent.SetActive(false);
        _tips = GetGameObject("Left/Tips/tip0");
        _tips.SetActive(false);

        _selectGo = GetGameObject("Right/GridList/selectBorder");
        _selectGo.SetActive(false);
        _selectGos = new List<GameObject>();
        _selectGos.Add(_selectGo);

        GetComponent<Button>("Button_Close").onClick.AddListener(ClickClose);

        _funBtn = GetComponent<Button>("Right/Button_Fun");
        _funBtn.onClick.AddListener(ClickFunBtn);
        _funBtnText = GetComponent<Text>("Right/Button_Fun/Text");

        // The template becomes cell 0 (renamed "0"), so GetCell clones it only for indices 1 and
        // up.
        _cells = new List<SelectItemCell>();
        var cell = new SelectItemCell();
        cell.go = _cellTemplate;
        cell.go.name = "0";
        cell._onClick = OnCellClick;
        _cells.Add(cell);
    }

    /// <summary>
    /// Only grows the pool and never removes borders. For example, with one border and
    /// _needSelectNum 3, two clones are added; if the count later drops to 1, the extra borders
    /// just stay hidden.
    /// </summary>
    private void CheckCreateSelectBoard()
    {
        if (_selectGos.Count >= _needSelectNum)
        {
            return;
        }
        var tdiffer = _needSelectNum - _selectGos.Count;
        GameObject tGo = null;
        for (int i = 0; i< tdiffer; i++)
        {
            tGo = GameObject.Instantiate(_selectGo);
            tGo.transform.parent = _selectGoParent.transform;
            // Assigning transform.parent keeps world scale, so the local scale is reset to one
            // under the new parent.
            tGo.transform.localScale = Vector3.one;
            _selectGos.Add(tGo);
        }
    }

    private void HideAllSelectGo()
    {
        for (int i = 0,j = _selectGos.Count; i < j; i++)
        {
            _selectGos[i].SetActive(false);
        }
    }

    /// <summary>
    /// UpdateItem asks for indices in rising order from 0, so a missing idx always equals
    /// _cells.Count and the clone lands at position idx in the list.
    /// </summary>
    SelectItemCell GetCell(int idx)
    {
        if (idx < _cells.Count)
        {
            return _cells[idx];
        }

        SelectItemCell cell = new SelectItemCell();
        cell.go = UGUITools.AddChild(_cellParent, _cellTemplate);
        cell.go.name = idx.ToString();
        cell._onClick = OnCellClick;
        _cells.Add(cell);
        return cell;
    }

    /// <summary>
    /// Once the limit is reached, further picks are dropped: with 3 needed and 3 picked, clicking a
    /// fourth cell shows its tip but does not select it.
    /// </summary>
    void SelectItem(SelectItemCell info)
    {
        if (_selectItems.Count >= _needSelectNum)
        {
            return;
        }
        _selectItems.Add(info);
    }

    bool CheckHasSelect(SelectItemCell info)
    {
        if (_selectItems.Count <= 0)
        {
            return false;
        }

        if (_selectItems.Contains(info))
        {
            return true;
        }
        return false;
    }
    void CancelSelectItem(SelectItemCell info)
    {
        if (_selectItems.Count <= 0)
        {
            return;
        }

        if (_selectItems.Contains(info))
        {
            _selectItems.Remove(info);
        }
    }

    void ClearSelectItem()
    {
        _selectItems.Clear();
    }

    /// <summary>
    /// Builds a fresh list of the picked ItemInfo values in pick order.
    /// </summary>
    List<ItemInfo> GetSelectItems()
    {
        List<ItemInfo> itemInfo = new List<ItemInfo>();
        for (int i = 0,j = _selectItems.Count; i < j; i++)
        {
            itemInfo.Add(_selectItems[i].info);
        }
        return itemInfo;
    }

    public void OnCellClick(CellBase c)
    {
        var cell = c as SelectItemCell;
        SelelctItem(cell);
    }

    /// <summary>
    /// A null cell or an empty slot (info null) clears the whole selection and hides the tip.
    /// </summary>
    private void SelelctItem(SelectItemCell cell)
    {
        if (cell == null)
        {
            ShowTips(null);
            ClearSelectItem();
            UpdateSelectEffect();
            return;
        }
        if (cell.info == null)
        {
            ShowTips(null);
            ClearSelectItem();
            UpdateSelectEffect();
            return;
        }
        ShowTips(null);
        ShowTips(cell.info);
        // With one pick needed, every click replaces the pick, even on the same cell, so that pick
        // can't be cleared by clicking it again. With more than one needed, clicking a picked cell
        // removes it.
        if (!CheckHasSelect(cell) || _needSelectNum == 1)
        {
            if (_needSelectNum == 1)
            {
                ClearSelectItem();
            }
            SelectItem(cell);
        }
        else
        {
            CancelSelectItem(cell);
        }

        UpdateSelectEffect();
    }

    /// <summary>
    /// Borders beyond the pick count are hidden but stay parented to the cell they last sat on.
    /// </summary>
    private void UpdateSelectEffect()
    {
        SelectItemCell cell = null;
        GameObject go = null;
        for (int i = 0,j = _selectGos.Count; i < j; i++)
        {
            go = _selectGos[i];
            if (i < _selectItems.Count)
            {
                cell = _selectItems[i];
                go.SetActive(true);
                // The border is re-parented onto the cell so that it moves with it, then given a
                // fixed anchored offset inside it.
                go.transform.parent = cell.go.transform;
                go.transform.localPosition = Vector3.zero;
                RectTransform tTransform2 = go.transform as RectTransform;
                tTransform2.anchoredPosition = new Vector2(43.75f, -42.5f);
            }
            else
            {
                go.SetActive(false);
            }
        }
    }

    public void ShowTips(ItemInfo info)
    {
        if (info == null)
        {
            _vt.IsVisible = false;
            _tipsParent.SetActive(false);
            return;
        }
        _vt.info = info;
        if (_vt.CachedGo == null)
        {
            _vt.CachedGo = _tips;
        }
        _vt.IsVisible = true;
        _tipsParent.SetActive(true);
    }

    /// <summary>
    /// The pool must grow before HideAllSelectGo runs, and the cells must be filled before cell 0
    /// is picked, because its info comes from UpdateItem. An empty list leaves cell 0 without info,
    /// which clears the selection.
    /// </summary>
    protected override void OnShow()
    {
        UpdateView();
        CheckCreateSelectBoard();
        HideAllSelectGo();
        UpdateItem();
        if (_selectFirst && _cells.Count > 0)
        {
            SelelctItem(_cells[0]);
        }
        else
        {
            SelelctItem(null);
        }
        RegistEvent();
    }

    protected override void OnHide()
    {
        ClearSelectItem();
        // _itemList is the same list object the caller passed to Show, so this empties the
        // caller's list too.
        _itemList.Clear();
        _onClickFunBtn = null;
        UpdateSelectEffect();
        UnRegistEvent();
    }

    private void UpdateView()
    {
        _funBtnText.text = _funBtnName;
    }

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// Rebuilds the grid from _itemList; _selectItems is left as it is while all borders are
    /// hidden.
    /// </summary>
    private void OnBagUpdate(System.Object o)
    {
        CheckCreateSelectBoard();
        HideAllSelectGo();
        UpdateItem();
    }

    private void ClickClose()
    {
        IsVisible = false;
    }

    private void ClickFunBtn()
    {
        if (_onClickFunBtn != null)
        {
            _onClickFunBtn(GetSelectItems());
        }
        IsVisible = false;
    }

    /// <summary>
    /// Pads the count up to whole rows of three, with at least 12 cells. Examples: 7 items give
    /// 7%3=1 and 7+2=9, which is raised to 12, so the height is 4*95=380. 14 items give 15 cells
    /// and a height of 475. 12 items give 12+3=15, because a count already divisible by three still
    /// adds three.
    /// </summary>
    private void UpdateItem()
    {
        int total = _itemList.Count % 3;
        total = _itemList.Count + (3 - total);
        if (total < 12)
        {
            total = 12;
        }
        SelectItemCell cell;
        // Runs to the larger of total and _cells.Count, so cells left over from a longer earlier
        // list are emptied.
        for (int i = 0; i < Math.Max(total, _cells.Count); i++)
        {
            cell = GetCell(i);
            if (i < _itemList.Count)
            {
                cell.info = _itemList[i];
                cell.SetSlot(_itemList[i], _itemList[i].slot);
                cell.alpha = 1;
            }
            else
            {
                cell.info = null;
                cell.SetSlot(null);
            }
        }
        RectTransform tTransform = _cellParent.GetComponent<RectTransform>();
        UIUtil.SetHeight(tTransform, Mathf.CeilToInt(total / 3f) * 95);
    }
}

/// <summary>
/// Item cell that carries its ItemInfo and passes clicks on only when it sits inside a "wnd…"
/// object whose parent is the popup layer.
/// </summary>
public class SelectItemCell : ItemCell
{
    public ItemInfo info;

    protected override void OnClick(GameObject go)
    {
        if (null == go)
        {
            Log.LogError("null == go");
            return;
        }
        Transform parent = go.transform.parent;
        // Walks up to a "wnd" object under the popup layer; clicks from a cell not inside such a
        // window are logged and ignored.
        while (null != parent)
        {
            // Matches an ancestor whose lower-cased name starts with "wnd" and whose own parent is
            // named after the popup layer entry in UIConfig.LayerConfig.
            if (parent.name.ToLower().StartsWith("wnd") && null != parent.parent && UIConfig.LayerConfig[UIConfig.UILayer.popup] == parent.parent.name)
            {
                break;
            }
            parent = parent.parent;
        }

        if (null == parent)
        {
            Log.LogError("null == tWndParent");
            return;
        }

        _onClick?.Invoke(this);
    }

    public void SetRarity()
    {

    }
}
