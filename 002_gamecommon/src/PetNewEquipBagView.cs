/*
 * Builds the pet equipment bag page, with four equipped-slot icons at the top and a scrolling grid
 * of the pet equipment pack below. InitView creates the slot icons and the grid scroller once,
 * while RefreshView redraws only the slots. Bag-update events are registered while the page is
 * visible and removed when it is hidden or disposed. Each update redraws the slots and the grid
 * rows currently shown.
 */
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 侍灵 - 装备背包页面
/// </summary>
public class PetNewEquipBagView : PetNewSubView
{
    /// <summary>
    /// Maps slot index 0 to 3 to that slot's icon helper.
    /// </summary>
    private Dictionary<int, IconHelper> _equipItemDic;
    private ButtonHelper _btnGetEquip;
    private IconHelper _curBigDipper;
    private GridScroller _bagScroller;
    /// <summary>
    /// Maps each grid row transform to its ItemCell, so a recycled row keeps one cell object.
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
            var _equpHelper = new IconHelper(GetGameObject(string.Format("equipslot/slots/itemCell{0}", i + 1)));
            _equipItemDic.Add(i, _equpHelper);
        }
        UpdateEquipments();

        // The grid's item count comes from a constant config entry and is passed to the scroller's
        // Init.
        int size = (int)ConfigManager.GetConfig<ConfigConstconfig>(1604).ConstValue;

        GameObject scrollGo = UnityUtils.Search(gameObject, "scrollView");
        scrollGo.RaycastEnabled();
        _bagScroller = scrollGo.AddComponent<GridScroller>();
        _bagScroller.MoveType = UIPageViewScrollType.Vertical;
        _bagScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollGo, "itemCell");
        _bagScroller._grid = UnityUtils.Search<RectTransform>(scrollGo, "grid");
        // The scroller calls OnScrollChange for each row it shows, passing the row's transform and
        // its pack index.
        _bagScroller.Init(OnScrollChange, size);

        UIButton.Get(GetGameObject("tip/img"))._onClick = (GameObject g) => { ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(390), 360f, TextAnchor.MiddleLeft); };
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

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void OnBagUpdate(object obj)
    {
        RefreshView();
        // RefreshView covers only the four slots, so the grid's shown rows need their own refresh.
        _bagScroller.RefreshCurrent();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        RemoveEvent();
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // The first time a transform is seen it gets an ItemCell; afterwards that same cell is
        // rebound to whatever index the row now shows.
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new ItemCell();
            item.go = trans.gameObject;
            item.setNative = false;
            _showItemDic.Add(trans, item);
        }

        var cell = _showItemDic[trans];
        var bagRoom = _bagModel.PetEquipPack;
        // The row's pack index is used directly as the slot index in the pet equipment pack.
        cell.SetSlot(bagRoom.GetItem(index), index, 18, true);
        cell._onClick = OnBagItemClicked;
    }

    private void OnBagItemClicked(CellBase cBase)
    {
        ItemCellUtil.OnClickCell( cBase, ItemMenuType.All );
    }


    public void UpdateEquipments()
    {
        ItemRoom equipPack = _bagModel.PetEquip;
        // Without the equipped room, the slots keep what they showed before.
        if (equipPack == null) return;
        for (int i = 0; i < 4; i++)
        {
            ItemInfo equip = equipPack.GetItem(i);
            if (equip != null)
            {
                _equipItemDic[i].SetVisible(true);
                _equipItemDic[i].SetQuality(equip.quality);
                _equipItemDic[i].SetIconBorderVisible(equip != null);
                _equipItemDic[i].SetIcon(equip.template.Folder, equip.template.Icon);
                var info = _petEquipModel.GetPetEquipGridInfo(equip.slot);
                // The strengthen label changes only when grid info exists for the item's slot:
                // level 0 hides it, and level 3 shows "+3".
                if (info != null)
                {
                    Text strengLvTxt = _equipItemDic[i].GameObject.transform.Find("strengLv").GetComponent<Text>();
                    if (info.strength_lv > 0)
                    {
                        strengLvTxt.text = string.Format("+{0}", info.strength_lv);
                        strengLvTxt.gameObject.SetActive(true);
                    }
                    else
                    {
                        strengLvTxt.gameObject.SetActive(false);
                    }
                }

                // The closure captures this pass's equip, so a click shows the tip for the item
                // present when the slots were last drawn.
                _equipItemDic[i].SetClickEvent(go => { if (equip != null) {ViewManager.Get<WndItemTip>().Show(equip, null, -430f, 186f, TipCloseOptions.Out, ItemMenuType.All);} });
            }
            else
            {
                // An empty slot hides its whole icon.
                _equipItemDic[i].SetVisible(false);
            }
        }
    }
}
