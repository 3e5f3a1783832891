/*
 * Builds the pet equipment enchanting page, with a left list of equipped pieces and a right panel
 * of four enchanting slot cells for the chosen piece. Choosing a row stores its part in the static
 * PetUtil.Select_Pet_Equip_Enchanting_Part and refreshes row highlights. It then pads the piece's
 * grid ghost list so every inlay item of that part has an entry, and hands the first four entries
 * to the cells. Showing the page registers bag and grid-data events and rebuilds the list, hiding
 * removes the events, and disposal releases the scroll view and cells.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// 侍灵 - 装备淬灵页面
/// </summary>
public class PetNewEquipEnchantingView : PetNewSubView
{
    // 左边的装备列表
    private GameObject _leftPanel;
    /// <summary>
    /// Equipped pieces found in pet equipment slots 0 to 3, kept in slot order, used as the list's
    /// data.
    /// </summary>
    private List<ItemInfo> _equipPartDatas;
    private GameObject _equipPartScrollRoot;
    private GameObject _equipPartTemplateGo;
    private UIScrollView _equipPartScrollView;

    // 右边的淬灵页面
    private GameObject _rightPanel;
    private GameObject m_objNoEquip;
    private List<PetNewEquipEnchantingCell> m_cellList;

    //选中的装备部位
    private PetNewEquipEnchantingCellItem _strengEquipPartItem;
    private PetEquipGridData _curEquipGridData;
    private ItemInfo _curEquipInfo;
    private Image m_imgEquipIcon;

    protected override void InitView()
    {
        base.InitView();
        _equipPartDatas = new List<ItemInfo>();
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipPartTemplateGo.SetActive(false);
        // The list clones the hidden template into PetNewEquipEnchantingCellItem rows, and row
        // clicks go to OnSelectEquipPart.
        _equipPartScrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, "PetNewEquipEnchantingCellItem", 280, 420);
        _equipPartScrollView.SetSpacing(0, 8);
        _equipPartScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _equipPartScrollView.SetItemClickCallBack(OnSelectEquipPart);   


        m_objNoEquip = UGUITools.Find(_gameObject, "noEquip");
        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");

        m_imgEquipIcon = GetComponent<Image>("rightPanel/equipIcon");

        m_cellList = new List<PetNewEquipEnchantingCell>();
        // Exactly four cells, found as item0 to item3 under the right panel; UpdateEnchantAttrItem
        // fills them by index.
        for (int i = 0; i < 4; i++)
        {
            GameObject go = UGUITools.Find(_rightPanel, string.Format("item{0}", i));
            PetNewEquipEnchantingCell cell = new PetNewEquipEnchantingCell(go);
            m_cellList.Add(cell);
        }
        UIButton.Get(GetGameObject("rightPanel/tip"))._onClick = (GameObject g) => { ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(392), 360f, TextAnchor.MiddleLeft); };
    }

    private void OnSelectEquipPart(object obj)
    {
        var _item = obj as PetNewEquipEnchantingCellItem;
        if (_item == null) return;
        _strengEquipPartItem = _item;
        // The static part is set before the cells are refreshed, because their click handlers read
        // it when opening windows.
        PetUtil.Select_Pet_Equip_Enchanting_Part = _strengEquipPartItem.EquipPartIndex;
        _curEquipInfo = _strengEquipPartItem.GetDynamicData();
        UpdateSelect();

        UpdateEnchantAttrItem();      
    }

    private void UpdateEnchantAttrItem()
    {
        _curEquipGridData = _strengEquipPartItem.GetEquipData();
        m_imgEquipIcon.SetImage(_curEquipInfo.template.Icon, _curEquipInfo.template.Folder);
        ConfigPetequipinlay petequip = ConfigManager.GetConfig<ConfigPetequipinlay>((_curEquipInfo.template as ConfigItempetequip).PartType);
        //排序
        if (_curEquipGridData.ghostlist.Count == petequip.ItemList.Count) {
            _curEquipGridData.ghostlist.Sort((a, b) => { return a.item_id.CompareTo(b.item_id); });
        }
        else if (_curEquipGridData.ghostlist.Count < petequip.ItemList.Count) {
            for (int i = 0; i < petequip.ItemList.Count; i++) {
                if (!IsContains(_curEquipGridData.ghostlist, petequip.ItemList[i]))
                {
                    PetEquipGridGhost _tempData = new PetEquipGridGhost();
                    _tempData.lv = 0;
                    _tempData.item_id = petequip.ItemList[i];
                    _tempData.index = i;
                    _curEquipGridData.ghostlist.Add(_tempData);
                }
            }
            _curEquipGridData.ghostlist.Sort((a, b) => { return a.item_id.CompareTo(b.item_id); });
        }
     
        // Cells take entries by position, so the ghost list needs at least as many entries as
        // there are cells.
        for (int i = 0; i < m_cellList.Count; ++i)
        {
            m_cellList[i].SetData(_curEquipGridData.ghostlist[i]);
        }
    }

    /// <summary>
    /// Linear search of the ghost list by item id.
    /// </summary>
    private bool IsContains(List<PetEquipGridGhost> list,int itemid)
    {
        foreach (PetEquipGridGhost item in list)
        {
            if (item.item_id == itemid)
            {
                return true;
            }
        }
        return false;
    }

    public override void RefreshView()
    {
        base.RefreshView();
    }

    private void UpdateSelect()
    {
        // Every row currently shown refreshes its own selection display after the new selection
        // has been stored.
        var showDic = _equipPartScrollView.GetShowItemDic();
        var itor = showDic.GetEnumerator();
        while (itor.MoveNext())
        {
            var item = itor.Current.Value as PetNewEquipEnchantingCellItem;
            item.UpdateSelect();
        }
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        AddEvent();
        // Every show rebuilds the list from the current slots.
        RefreshList();
    }

    private void RefreshList(object obj = null)
    {
        _equipPartDatas.Clear();
        for (int i = 0; i < 4; i++)
        {
            var tmp = _bagModel.PetEquip.GetItem(i);
            if (tmp != null) {
                _equipPartDatas.Add(tmp);
            }
        }
        // The list is rebuilt from scratch, scrolled to the top, and its first row selected.
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false, false);
        _equipPartScrollView.FocusIndexToTop(0);
        _equipPartScrollView.SetSelectFirst();
        // With no equipped piece, the right panel is replaced by the no-equipment notice.
        if (_equipPartDatas.Count > 0) {
            _rightPanel.SetActive(true);
            m_objNoEquip.SetActive(false);
        }
        else {
            _rightPanel.SetActive(false);
            m_objNoEquip.SetActive(true);
        }
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        // Hiding only removes the events; the scroll view and cells are released in OnDispose,
        // since InitView is not called again on a later show.
        RemoveEvent();
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        // Both events share one handler, so a grid-data change rebuilds the list the same way a
        // bag change does.
        EventManager.Regist(EventEnum.OnPetEquipGridDataChange, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnPetEquipGridDataChange, OnBagUpdate);
    }
    //响应背包刷新事件
    private void OnBagUpdate(object obj)
    {
        // With a selection, the list is rebuilt without refocusing and the row showing the same
        // part is rebound, so the right panel follows data changes without jumping back to the
        // first piece.
        if (_strengEquipPartItem != null)
        {
            int selectedPart = _strengEquipPartItem.EquipPartIndex;
            _strengEquipPartItem = null;
            _equipPartDatas.Clear();
            for (int i = 0; i < 4; i++)
            {
                var tmp = _bagModel.PetEquip.GetItem(i);
                if (tmp != null) {
                    _equipPartDatas.Add(tmp);
                }
            }
            _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false, false);
            // A match needs the same part and a row that has data. If the piece in the selected
            // part was removed, no row matches and RefreshList falls back to the first row.
            _strengEquipPartItem = _equipPartScrollView.FindShownItem<PetNewEquipEnchantingCellItem>(
                row => row.EquipPartIndex == selectedPart && row.GetDynamicData() != null);
            if (_strengEquipPartItem != null)
                OnSelectEquipPart(_strengEquipPartItem);
            else
                RefreshList();
        }
        else
        {
            RefreshList();
        }
    }

    public override void OnDispose()
    {
        base.OnDispose();
        // Each cell holds its own bag-update registration, which its OnDispose removes.
        _equipPartScrollView.Dispose();
        foreach (PetNewEquipEnchantingCell item in m_cellList)
        {
            item.OnDispose();
        }
        RemoveEvent();
    }
}
