/*
 * Shows the mount's four equipped items and a scrolling grid of the mount equipment bag. InitView
 * binds the four slot icons and builds the GridScroller, whose OnScrollChange callback fills each
 * visible cell from the bag model's MountEquipPack room. UpdateEquipments redraws the slots from
 * the MountEquip room and reads strength levels from MountEquipModel. The bagUpdate event is
 * registered while the view is visible and unregistered when it is hidden or disposed, and each
 * update redraws both the slots and the visible grid cells.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class MountEquipBagView : MountSubView
{
    /// <summary>
    /// Maps slot index 0 to 3 to the icon under equipslot/slots/itemCell1 to itemCell4.
    /// UpdateEquipments indexes it with the same 0-based slot used for the MountEquip room.
    /// </summary>
    private Dictionary<int, IconHelper> _equipItemDic;
    private ButtonHelper _btnGetEquip;
    private IconHelper _curBigDipper;

    private GridScroller _bagScroller;
    /// <summary>
    /// The scroller reuses a small set of cell transforms, so each transform gets one ItemCell
    /// wrapper, created on first use and reused for every later index.
    /// </summary>
    private Dictionary<Transform, ItemCell> _showItemDic;

    private ItemCell m_curItemCell;

    protected override void InitView()
    {
        base.InitView();

        _equipItemDic = new Dictionary<int, IconHelper>();
        _showItemDic = new Dictionary<Transform, ItemCell>();

        for (int i = 0; i < 4; i++)
        {
            IconHelper helper = new IconHelper(GetGameObject(String.Format("equipslot/slots/itemCell{0}", i + 1)));
            _equipItemDic.Add(i, helper);
        }

        // The slot icons must exist before this call, because UpdateEquipments indexes
        // _equipItemDic directly.
        UpdateEquipments();


        // Gives the scroller its total cell count from a constant config entry, not from the
        // number of items in the bag.
        int count = (int)ConfigManager.GetConfig<ConfigConstconfig>(1604).ConstValue;
        GameObject go = UnityUtils.Search(gameObject, "scrollView");
        go.RaycastEnabled();
        _bagScroller = go.AddComponent<GridScroller>();
        _bagScroller.MoveType = UIPageViewScrollType.Vertical;
        _bagScroller._itemPrefab = UnityUtils.SearchIncludeChildren(go, "itemCell");
        _bagScroller._grid = UnityUtils.Search<RectTransform>(go, "grid");
        // Init takes OnScrollChange as the callback that fills each cell as it scrolls into view.
        _bagScroller.Init(OnScrollChange, count);

        UIButton.Get(GetGameObject("tip/img"))._onClick = delegate (GameObject g)
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(951), 360, TextAnchor.MiddleLeft);
        };
    }

    public override void RefreshView()
    {
        base.RefreshView();
        UpdateEquipments();
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        AddEvent();
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        RemoveEvent();
    }
    void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    void OnBagUpdate(object obj)
    {
        RefreshView();
        // RefreshView only redraws the equipped slots, so the visible bag cells are redrawn
        // separately here.
        _bagScroller.RefreshCurrent();
        
    }

    public override void OnDispose()
    {
        base.OnDispose();
        RemoveEvent();
    }

    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            ItemCell cell = new ItemCell();
            cell.go = trans.gameObject;
            cell.setNative = false;
            _showItemDic.Add(trans, cell);
        }

        ItemCell item = _showItemDic[trans];
        ItemRoom room = _bagModel.MountEquipPack;
        // Empty bag positions are still passed to SetSlot with their index, so a cell whose index
        // is past the last item shows an empty slot.
        item.SetSlot(room.GetItem(index), index, 20);
        item._onClick = OnBagItemClicked;
    }

    void OnBagItemClicked(CellBase cBase)
    {
        ItemCellUtil.OnClickCell(cBase, ItemMenuType.All);
    }

    public void UpdateEquipments()
    {
        ItemRoom room = _bagModel.MountEquip;
        if (room == null)
        {
            // With no room yet, the slots keep whatever they showed before.
            return;
        }

        for (int i = 0; i < 4; i++)
        {
            ItemInfo equip = room.GetItem(i);
            if (equip != null)
            {
                _equipItemDic[i].SetVisible(true);
                _equipItemDic[i].SetQuality(equip.quality);
                _equipItemDic[i].SetIconBorderVisible(equip != null);
                _equipItemDic[i].SetIcon(equip.template.Folder, equip.template.Icon);

                // Grid data is looked up by the item's own slot field, not by the loop index. With
                // no grid data, the strength label keeps its previous state.
                game_common.net_msg.MountEquipGridData gridData = _mountEquipModel.GetMountEquipGridInfo(equip.slot);
                if (gridData != null)
                {
                    Text lvText = _equipItemDic[i].GameObject.transform.Find("strengLv").GetComponent<Text>();
                    if (gridData.strength_lv > 0)
                    {
                        // A strength level of 3 shows as "+3". A level of 0 hides the label.
                        lvText.text = string.Format("+{0}", gridData.strength_lv);
                        lvText.gameObject.SetActive(true);
                    }
                    else
                    {
                        lvText.gameObject.SetActive(false);
                    }
                }

                // equip is declared inside the loop, so each slot's click handler captures its own
                // item rather than the last one.
                _equipItemDic[i].SetClickEvent(delegate (GameObject go)
                {
                    if (equip != null)
                    {
                        ViewManager.Get<WndItemTip>().Show(equip, null, -430, 186, TipCloseOptions.Out, ItemMenuType.All);
                    }
                });
            }
            else
            {
                // An empty slot is hidden. Its previously set click handler is left in place.
                _equipItemDic[i].SetVisible(false);
            }
        }
    }
}
