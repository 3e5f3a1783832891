/*
 * A popup that lists batch-buy rows for one market item. It shows the item name with its real-time
 * price change and closes when a click lands outside its background. Show stores the item and
 * activates the view. OnVisible then subscribes to mouse clicks, market refreshes and bag updates,
 * and OnInvisible drops the same three subscriptions. Rows are pooled: GetItem reuses a row or
 * clones the hidden template row, and ClearItems only hides rows.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class MarketBatchBuyView : BaseMarketView
{
    private TemplateItemCell _cell;

    private Text _itemNameTxt;

    private Text _ownNumTxt;

    /// <summary>
    /// Holds the rows in creation order. Entries are never removed; they are only hidden and
    /// reactivated by index.
    /// </summary>
    private List<MarketBatchBuyItem> _itemList = new List<MarketBatchBuyItem>();

    private RectTransform _bgRt;

    private GameObject _gridGo;

    private GameObject _itemGo;

    private MarketItemInfo _info;

    private GameObject _limitGo;

    protected override void InitView()
    {
        base.InitView();
        _bgRt = GetGameObject("bg").GetComponent<RectTransform>();
        _itemNameTxt = GetComponent<Text>("itemName");
        _ownNumTxt = GetComponent<Text>("ownTxt");
        _cell = new TemplateItemCell();
        _cell.go = GetGameObject("itemCell");
        _gridGo = GetGameObject("scroll/grid");
        _itemGo = GetGameObject("scroll/grid/item");
        _itemGo.SetActive(false);
        _limitGo = GetGameObject("itemCell/xiangou");
    }

    public void Show(MarketItemInfo marketItem)
    {
        _info = marketItem;
        isActive = true;
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseClickDown);
        EventManager.UnRegist(EventEnum.OnMarketItemRefresh, Refresh);
        EventManager.UnRegist(EventEnum.bagUpdate, BagUpdate);
    }

    private void BagUpdate(object obj)
    {
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        // Without an item, no handlers are registered and the rows are left as they were.
        if (_info == null)
        {
            return;
        }

        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
        EventManager.Regist(EventEnum.OnMarketItemRefresh, Refresh);
        EventManager.Regist(EventEnum.bagUpdate, BagUpdate);
        ClearItems();
    }

    private void RefreshPrice()
    {
        string perStr = string.Empty;
        // The percent is stored in hundredths, so 250 formats as "+2.5%" and -80 as "-0.8%". A
        // missing record or a zero shows the placeholder. Rises use palette entry 4 and falls use
        // entry 13.
        if (_info.realTimeData == null || _info.realTimeData.percent == 0)
        {
            perStr = "(----)";
        }
        else
        {
            perStr = (_info.realTimeData.percent / 100f).ToString("+0.0;-0.0") + "%";
            if (_info.realTimeData.percent > 0)
            {
                perStr =
                    String.Format("<color=#{0}>({1})</color>", ColorUtil.ToHexString(ColorUtil.Colors32[4]), perStr);
            }
            else
            {
                perStr = String.Format("<color=#{0}>({1})</color>", ColorUtil.ToHexString(ColorUtil.Colors32[13]),
                    perStr);
            }
        }

        _itemNameTxt.text = String.Format("{0}{1}", _cell.template.ItemName, perStr);
    }

    private void Refresh(object obj)
    {
        RefreshPrice();
        // Every pooled row, hidden ones included, takes the item's new price.
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].UpdateBuyPrice(_info.price);
        }
    }

    private void OnMouseClickDown(object obj)
    {
        // The test uses the UI camera's screen space, and any click outside the background hides
        // the popup.
        bool reaults = RectTransformUtility.RectangleContainsScreenPoint(_bgRt, Input.mousePosition,
            Main.Instance.UICamera);
        if (!reaults)
        {
            isActive = false;
        }
    }

    private MarketBatchBuyItem GetItem(int index)
    {
        MarketBatchBuyItem item;
        // Indices must be requested in order, because a new row is appended at the end rather than
        // at the given index. An index of 0 with an empty pool clones the template row; an index
        // of 2 with three rows reuses the third.
        if (_itemList.Count > index)
        {
            item = _itemList[index];
        }
        else
        {
            GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
            item = new MarketBatchBuyItem();
            item.gameObject = go;
            _itemList.Add(item);
        }

        item.isActive = true;
        return item;
    }

    private void ClearItems()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].isActive = false;
        }
    }
}
