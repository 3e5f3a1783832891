/*
 * Shows one page of the bag's sellable items. Update collects each non-bound item in room 1 whose
 * template id is in MarketModel.MarketItemMap, then fills this page's cells from the slice
 * starting at page × 16.
 */
using System.Collections.Generic;
using UnityEngine;

public class MarketBagPageView : BaseTransactionView
{
    private List<ItemCell> _cells = new List<ItemCell>();
    private GameObject _cellTemplate;
    private GameObject _cellParent;
    public System.Action<CellBase> _onClickCell;
    public int page;

    public MarketBagPageView() : base(null)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _cellTemplate = GetGameObject("cells/item");
        _cellTemplate.gameObject.SetActive(false);
        _cellParent = GetGameObject("cells");
    }

    public void Update()
    {
        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(1);
        List<ItemInfo> salesList = new List<ItemInfo>();
        room.Foreach((index, itemInfo) =>
        {
            if (itemInfo != null && !itemInfo.isBind && MarketModel.MarketItemMap.ContainsKey(itemInfo.templateId))
            {
                salesList.Add(itemInfo);
            }
        });

        const int cellsPerPage = 16;
        int start = page * cellsPerPage;
        // Normally 16 cells, but 11 when page is 4. For page 2 the cells show list positions 32 to
        // 47, and positions past the list end get a null slot.
        for (int i = 0; i < cellsPerPage + ((page == 4) ? -5 : 0); i++)
        {
            var cell = GetCell(i);
            var info = salesList.Count > start + i ? salesList[start + i] : null;
            cell.SetSlot(info, start + i, 1);
        }
    }

    private ItemCell GetCell(int idx)
    {
        // Cells are created lazily from the hidden template and reused by index; each new cell's
        // object is named after its absolute list position.
        if (idx < _cells.Count)
        {
            return _cells[idx];
        }
        var cell = new ItemCell();
        cell.go = UGUITools.AddChild(_cellParent, _cellTemplate);
        cell.go.name = (page * 16 + idx).ToString();

        cell._onClick = _onClickCell;

        _cells.Add(cell);
        return cell;
    }
}
