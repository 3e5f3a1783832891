/*
 * Lets the player choose items from the temp bag room to feed into pet equipment for experience,
 * with a running experience total. Init restores the saved quality, rank and star filters. OnShow
 * wires the buttons, registers four events, sets the VIP bonus rate and then calls SetUpItemInfo.
 * SetUpItemInfo fills a grid of pooled cells, selects matching items automatically and sums their
 * experience. Cells toggle themselves on click and raise an event that adds or subtracts their
 * experience, keeping _selectEquipDict and _expPoint in step. Changing a filter, toggling the star
 * option or any bag update clears the selection and rebuilds the grid. The confirm button sends
 * two level-up requests built from the selected cells, and asks for confirmation first when
 * equipment with three or more stars is included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndPetNewEquipSelect : WndBase
{
    /// <summary>
    /// The grid is padded with empty cells up to this count.
    /// </summary>
    private const int _minShowCount = 32;

    private PetNewLogicMain _logicMain;
    private VIPModel _vipModel;

    private ItemRoom _itemRoom;

    /// <summary>
    /// Pool of cells that only grows. Index i is reused on every rebuild, and surplus cells are
    /// hidden rather than destroyed.
    /// </summary>
    private List<PetNewEquipSelectCell> _cacheList = new List<PetNewEquipSelectCell>();

    /// <summary>
    /// Keyed by item uid. Holds the selected items whose experience is counted in _expPoint.
    /// PetNewEquipCellSelected uses key presence to decide whether to add or subtract.
    /// </summary>
    private Dictionary<int, PetNewEquipSelectCell> _selectEquipDict = new Dictionary<int, PetNewEquipSelectCell>();

    private TemplateItemCell _cell;

    private GameObject _gridGo;
    private GameObject _templateGo;
    private Text _expTxt;

    /// <summary>
    /// Each selected item adds baseExp + (int)(baseExp * _addPrecent). For example, PetExp 20 with
    /// count 3 gives 60, and at 0.15 that adds 60 + 9 = 69.
    /// </summary>
    private int _expPoint;

    private Text _vipAddTxt;

    /// <summary>
    /// A fraction, not a percentage; for example, 0.15 for a 15% bonus.
    /// </summary>
    private float _addPrecent;

    private GameObject _selectOnStarEquip;

    private PetNewEquipTypeSelectList _qualitySelect;
    private PetNewEquipTypeSelectList _levelSelect;

    /// <summary>
    /// Quality ceiling for automatic selection, saved under "lastSelectPetQuality".
    /// </summary>
    private int _curSelectQuality;
    /// <summary>
    /// Rank ceiling for automatic selection. It defaults to 999 when nothing is saved.
    /// </summary>
    private int _curSelectRank;

    private Text _qualitySelectTxt;
    private Text _rankSelectTxt;

    private GameObject _arrow1Go;
    private GameObject _arrow2Go;

    /// <summary>
    /// Holds either AUTO_SELECT_STAR or AUTO_SELECT_STAR + 1, switched by SelectOnStarEquip.
    /// </summary>
    private int _selectStar;

    /// <summary>
    /// Cell Dispose clears each cell's click handler before the pool is emptied.
    /// </summary>
    public override void Dispose()
    {
        for (int i = 0; i < _cacheList.Count; i++)
        {
            _cacheList[i].Dispose();
        }
        _cacheList.Clear();
        _selectEquipDict.Clear();
        _qualitySelect.Dispose();
        _levelSelect.Dispose();
        base.Dispose();
    }

    public override void Init()
    {
        base.Init();
        // These keys are written back whenever the player changes a filter, so the next Init
        // restores those choices.
        _curSelectQuality = LocalSaveUtil.GetLocalDateToInt("lastSelectPetQuality", PetNewDefine.AUTO_SELECT_TYPE);
        _curSelectRank = LocalSaveUtil.GetLocalDateToInt("lastSelectPetSection", 999);
        _selectStar = LocalSaveUtil.GetLocalDateToInt("lastSelectPetStar", PetNewDefine.AUTO_SELECT_STAR);
        BagModel bagModel = ModelManager.Get<BagModel>();

        _logicMain = ModelManager.Get<PetNewLogicMain>();

        _vipModel = ModelManager.Get<VIPModel>();

        // Only items in the temp room are listed.
        _itemRoom = bagModel.GetRoom(ModelConst.Room_Type_Temp);
    }

    protected override void InitUI()
    {
        base.InitUI();

        _gridGo = GetGameObject("items/typeScroll/grid");
        _templateGo = GetGameObject("items/typeScroll/grid/CommonItemCell");
        _expTxt = GetComponent<Text>("addExp");
        _expTxt.text = "0";

        _vipAddTxt = GetComponent<Text>("vipAdd");

        _selectOnStarEquip = GetGameObject("selectOneStar/sure");

        _arrow1Go = GetGameObject("itemTypeSelect1/arrow");
        _arrow2Go = GetGameObject("itemTypeSelect2/arrow");

        _qualitySelect = new PetNewEquipTypeSelectList(GetGameObject("qualitySelect"));
        _levelSelect = new PetNewEquipTypeSelectList(GetGameObject("levelSelect"));

        _qualitySelect.SetTypeItemByQuality(PetNewDefine.equipQualityList);
        _levelSelect.SetTypeItemByRank(PetNewDefine.rankQualityList);

        _qualitySelectTxt = GetComponent<Text>("itemTypeSelect1/text");
        _rankSelectTxt = GetComponent<Text>("itemTypeSelect2/text");

        // The saved ids must be keys that these lookups contain.
        _qualitySelectTxt.text = PetNewDefine.qualityIdToDesc[_curSelectQuality];
        _qualitySelectTxt.color = _logicMain.GetQualityColor(_curSelectQuality);
        _rankSelectTxt.text = PetNewDefine.rankIdToDesc[_curSelectRank];
    }

    protected override void OnShow()
    {
        base.OnShow();

        // The check mark is shown whenever the saved star filter differs from the default.
        _selectOnStarEquip.SetActive(_selectStar != PetNewDefine.AUTO_SELECT_STAR);

        // The handlers are assigned, not added, so repeated shows don't stack them. OnHide sets
        // them back to null.
        UIButton.Get(GetGameObject("sureBtn"))._onClick = SureBtnClicked;
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = ClosePanel;
        UIButton.Get(GetGameObject("itemTypeSelect1"))._onClick = OnItemType1Select;
        UIButton.Get(GetGameObject("itemTypeSelect2"))._onClick = OnItemType2Select;

        UIEventListener.Get(GetGameObject("selectOneStar"))._onClick = SelectOnStarEquip;


        // Each registration is matched by an UnRegist in OnHide.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.PetNewEquipCellSelected, PetNewEquipCellSelected);
        EventManager.Regist(EventEnum.OnEquipTypeItemSelect, OnEquipTypeItemSelect);
        EventManager.Regist(EventEnum.OnBuyVipPrivligeRespose, OnBuyVipPrivligeRespose);
        // This runs first because SetUpItemInfo scales experience by _addPrecent.
        SetUpVipInfo();
        SetUpItemInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        UIButton.Get(GetGameObject("sureBtn"))._onClick = null;
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = null;
        UIButton.Get(GetGameObject("itemTypeSelect1"))._onClick = null;
        UIButton.Get(GetGameObject("itemTypeSelect1"))._onClick = null;

        UIEventListener.Get(GetGameObject("selectOneStar"))._onClick = null;

        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.PetNewEquipCellSelected, PetNewEquipCellSelected);
        EventManager.UnRegist(EventEnum.OnEquipTypeItemSelect, OnEquipTypeItemSelect);
        EventManager.UnRegist(EventEnum.OnBuyVipPrivligeRespose, OnBuyVipPrivligeRespose);
        // SetUpItemInfo only adds to the total, so it is zeroed here and the next show starts from
        // 0.
        _expPoint = 0;
    }


    private void SetUpItemInfo()
    {
        List<ItemInfo> itemList = _itemRoom.AllItems;
        int curShowCount = 0;
        for (int i = 0; i < itemList.Count; i++)
        {
            ItemInfo itemInfo = itemList[i];
            // Eligible items are equipment that the logic model accepts, or pet experience items.
            if (_logicMain.IsCanUseEquipItem(itemInfo)||IsPetExpItem(itemInfo))
            {
                // This is null for experience items. The condition below tests IsPetExpItem first,
                // so the || returns before equipInfo is used for those items.
                ItemEquipInfo equipInfo = itemInfo as ItemEquipInfo;
                PetNewEquipSelectCell obj=GetEquipCellItem(curShowCount);
                obj.gameObject.SetActive(true);
                obj.SetData(itemInfo);
                ++curShowCount;
                //选择类型情况
                if (IsPetExpItem(itemInfo) || (equipInfo.quality <= _curSelectQuality && equipInfo.rankNum <= _curSelectRank && equipInfo.starNum <= _selectStar && !IsUsefulEquip(obj)&&IsCanSelectType(itemInfo)))
                {
                    // Experience items are always selected. Equipment is selected only when
                    // quality, rank and stars are each at or below the filters, the cell's operate
                    // state isn't 2, and IsCanSelectType passes.
                    obj.isSelect = true;
                    ConfigItemBase tConfigItemEquip = ConfigManager.GetConfig<ConfigItemBase>(itemInfo.templateId);
                    int baseExp = tConfigItemEquip.PetExp*itemInfo.count;
                    _expPoint += baseExp + (int)(baseExp * _addPrecent);
                    // A uid that is already present has its cell replaced rather than added twice.
                    if (!_selectEquipDict.ContainsKey(itemInfo.uid))
                    {
                        _selectEquipDict.Add(itemInfo.uid, obj);
                    }
                    else
                    {
                        _selectEquipDict[itemInfo.uid] = obj;
                    }
                }
                else
                {
                    // Unselected items are removed so that the dictionary matches the selection
                    // marks.
                    obj.isSelect = false;
                    if (_selectEquipDict.ContainsKey(itemInfo.uid))
                    {
                        _selectEquipDict.Remove(itemInfo.uid);
                    }
                }
            }
        }

        // For example, 10 eligible items add empty cells 10 to 31. With 40 eligible items, this
        // loop doesn't run.
        for (int i = curShowCount; i < _minShowCount; i++)
        {
            PetNewEquipSelectCell cellObj = GetEquipCellItem(i);
            cellObj.gameObject.SetActive(true);
            cellObj.SetData(null);
            cellObj.isSelect = false;
            ++curShowCount;
        }

        // Leftover pooled cells are hidden and also unselected, because SureBtnClicked scans every
        // pooled cell's isSelect.
        for (int i = curShowCount; i < _cacheList.Count; i++)
        {
            _cacheList[i].gameObject.SetActive(false);
            _cacheList[i].isSelect = false;
        }
        _expTxt.text = _expPoint.ToString();
    }


    /// <summary>
    /// Callers ask for indexes in order from 0, so a new cell is only created when the index equals
    /// the pool size, and it lands at that index.
    /// </summary>
    private PetNewEquipSelectCell GetEquipCellItem(int index)
    {
        PetNewEquipSelectCell result;
        if (index >= _cacheList.Count)
        {
            GameObject obj = UGUITools.AddChild(_gridGo,_templateGo);
            result = new PetNewEquipSelectCell(obj);
            _cacheList.Add(result);
        }
        else
        {
            result = _cacheList[index];
        }
        return result;
    }

    /// <summary>
    /// 点吞噬按钮
    /// </summary>
    /// <param name="go"></param>
    private void SureBtnClicked(GameObject go)
    {
        // Selection is read from each pooled cell's mark, not from _selectEquipDict. The slot and
        // count go into ExpItems; equipment and experience items go into separate lists.
        bool haveEvolve = false;
        List<ExpItems> equipList = new List<ExpItems>();
        List<ExpItems> expItemList = new List<ExpItems>();
        for (int i = 0; i < _cacheList.Count; i++)
        {
            PetNewEquipSelectCell equipCell = _cacheList[i];
            if (equipCell.isSelect)
            {
                ExpItems tempExpItem = new ExpItems();
                tempExpItem.index = equipCell.itemInfo.slot;
                tempExpItem.num = equipCell.itemInfo.count;
                if (equipCell.itemInfo.template.Type == (int) BagItemType.equip)
                {
                    ItemEquipInfo info = equipCell.itemInfo as ItemEquipInfo;
                    if (info.starNum >= 3)
                    {
                        haveEvolve = true;
                    }
                    equipList.Add(tempExpItem);
                }
                else if (IsPetExpItem(equipCell.itemInfo))
                {
                    expItemList.Add(tempExpItem);
                }
            }
        }

        // When nothing is selected, a tip is shown and no request is sent.
        if (equipList.Count <= 0 && expItemList.Count <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001703));
            return;
        }

        if (haveEvolve)
        {
            // The confirm callback captures both lists and sends the same two requests as the path
            // below.
            WndCommonConfirm.ShowConfirm("装备吞噬", LanguageManager.GetWord(389)
             , delegate
             {
                 QuickTips.ShowMsg(LanguageManager.GetWord(1001704));
                 // Equipment is sent with type 1 and experience items with type 2. Both requests
                 // are sent even if one list is empty.
                 _logicMain.MsgRequestUpLevel(equipList, 1);
                 _logicMain.MsgRequestUpLevel(expItemList, 2);
                 IsVisible = false;
             });
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1001704));
        _logicMain.MsgRequestUpLevel(equipList, 1);
        _logicMain.MsgRequestUpLevel(expItemList, 2);

        IsVisible = false;
    }

    /// <summary>
    /// The cell has already flipped its own mark before raising this event. Key presence then
    /// decides the direction: a uid found in the dictionary is removed and its experience
    /// subtracted, using the same formula as when it was added.
    /// </summary>
    private void PetNewEquipCellSelected(object obj)
    {
        PetNewEquipSelectCell petNewEquipSelect = obj as PetNewEquipSelectCell;
        int templateId = petNewEquipSelect.cell.Info.templateId;
        int uid = petNewEquipSelect.itemInfo.uid;
        ConfigItemBase tConfigItemEquip = ConfigManager.GetConfig<ConfigItemBase>(templateId);
        int baseExp = tConfigItemEquip.PetExp * petNewEquipSelect.cell.Info.count;
        if (_selectEquipDict.ContainsKey(uid))
        {
            _selectEquipDict.Remove(uid);
            _expPoint -= baseExp + (int)(baseExp * _addPrecent);
        }
        else
        {
            _selectEquipDict.Add(uid,petNewEquipSelect);
            _expPoint += baseExp + (int)(baseExp * _addPrecent);
        }
        _expTxt.text = _expPoint.ToString();
    }

    private void OnItemType1Select(GameObject go)
    {
        // Toggles the dropdown and mirrors the arrow by negating its x scale.
        _qualitySelect.gameObject.SetActive(!_qualitySelect.gameObject.activeSelf);
        _arrow1Go.transform.localScale = new Vector3(-_arrow1Go.transform.localScale.x,
             _arrow1Go.transform.localScale.y,
            _arrow1Go.transform.localScale.z);
    }

    private void OnItemType2Select(GameObject go)
    {
        _levelSelect.gameObject.SetActive(!_levelSelect.gameObject.activeSelf);
        _arrow2Go.transform.localScale = new Vector3(-_arrow2Go.transform.localScale.x,
            _arrow2Go.transform.localScale.y,
            _arrow2Go.transform.localScale.z);
    }

    private void SelectOnStarEquip(GameObject go)
    {
        // The new star value is based on the check mark's state before it flips. The selection is
        // then cleared and the grid rebuilt under the new filter.
        _selectStar = _selectOnStarEquip.activeSelf ? PetNewDefine.AUTO_SELECT_STAR : PetNewDefine.AUTO_SELECT_STAR + 1;
        LocalSaveUtil.SetLocalDateToInt("lastSelectPetStar", _selectStar);
        _selectOnStarEquip.SetActive(!_selectOnStarEquip.activeSelf);
        _selectEquipDict.Clear();
        _expPoint = 0;
        SetUpItemInfo();
    }

    /// <summary>
    /// The item type tells the two dropdowns apart. Calling the toggle handler closes the dropdown
    /// that was open and flips its arrow back.
    /// </summary>
    private void OnEquipTypeItemSelect(object obj)
    {
        PetNewEquipTypeSelectItem item = obj as PetNewEquipTypeSelectItem;
        if (item.type == PetNewEquipTypeSelectList.SelectType.Quality)
        {
            _curSelectQuality = item.id;
            _qualitySelectTxt.text = item.desc.text;
            _qualitySelectTxt.color = item.desc.color;
            OnItemType1Select(null);
            LocalSaveUtil.SetLocalDateToInt("lastSelectPetQuality", _curSelectQuality);
        }
        else
        {
            _curSelectRank = item.id;
            _rankSelectTxt.text = item.desc.text;
            OnItemType2Select(null);
            LocalSaveUtil.SetLocalDateToInt("lastSelectPetSection", _curSelectRank);
        }
        // The selection is cleared before the rebuild so the total starts again from 0.
        _selectEquipDict.Clear();
        _expPoint = 0;
        SetUpItemInfo();
    }

    private void OnBuyVipPrivligeRespose(object obj)
    {
        // Only the rate and label change here. The total uses the new rate the next time
        // SetUpItemInfo runs.
        SetUpVipInfo();
    }

    private void SetUpVipInfo()
    {
        // An empty string gives 0. Otherwise the value is parsed and divided by 100; for example,
        // "15" gives 0.15 and the label "VIP+15%". A non-numeric value throws FormatException.
        string vipPrivligeCount = _vipModel.GetCurVipLvClientPrivilegeCount(8);
        _addPrecent = vipPrivligeCount == string.Empty
            ? 0
            : (Mathf.Ceil(int.Parse(vipPrivligeCount))/100);
        _vipAddTxt.text = "VIP+" + _addPrecent * 100 + "%";
    }

    private bool IsUsefulEquip(PetNewEquipSelectCell equipItem)
    {
        // Cells with operate state 2 are kept out of automatic selection.
        int operateState = equipItem.cell.GetOperateState(equipItem.itemInfo.template);
        return operateState == 2;
    }

    private bool IsPetExpItem(ItemInfo item)
    {
        return item.template.Type == (int) BagItemType.item &&
               item.template.SubType == (int) ItemSubType.petExpItem;
    }

    /// <summary>
    /// Equipment templates with PartType 7 or 8 are kept out of automatic selection. Templates that
    /// aren't equipment always pass.
    /// </summary>
    private bool IsCanSelectType(ItemInfo item)
    {
        if (item.template is ConfigItemequip)
        {
            ConfigItemequip configInfo = item.template as ConfigItemequip;
            if (configInfo.PartType == 7 || configInfo.PartType == 8)
            {
                return false;
            }
        }
        return true;
    }

    private void OnBagUpdate(object obj)
    {
        // Any bag change discards the current selection and rebuilds it from the room.
        _selectEquipDict.Clear();
        _expPoint = 0;
        SetUpItemInfo();
    }

    private void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }
}

/// <summary>
/// Wraps one cloned grid cell. Selection state is stored in the "select" child's active flag, so it
/// stays with the scene object.
/// </summary>
public class PetNewEquipSelectCell
{
    public ItemInfo itemInfo;
    public GameObject gameObject;
    public ItemCell cell;
    private GameObject _selectImgGo;
    private Image _itemBorder;
    private GameObject _iconGo;
    private Text _countText;
    public GameObject _isBindGo;

    public bool isSelect
    {
        get { return _selectImgGo.activeSelf; }
        set { _selectImgGo.SetActive(value); }
    }

    public void Dispose()
    {
        UIEventListener.Get(gameObject)._onClick = null;
    }

    public PetNewEquipSelectCell(GameObject go)
    {
        gameObject = go;
        cell = new ItemCell();
        cell.go = go;
        _selectImgGo = UGUITools.Find(go, "select");
        _itemBorder = UGUITools.GetComponent<Image>(go, "border");
        _iconGo = UGUITools.Find(go, "icon");
        _countText = UGUITools.GetComponent<Text>(go, "text");
        // The count text is turned off when the cell is built.
        _countText.enabled = false;
        
        _isBindGo = UGUITools.Find(go, "bind");


        UIEventListener.Get(gameObject)._onClick = SelfIsOnClicked;
    }

    /// <summary>
    /// A null info gives an empty slot with the icon hidden.
    /// </summary>
    public void SetData(ItemInfo info)
    {
        itemInfo = info;
        _iconGo.SetActive(info != null);
        _isBindGo.SetActive(false);
        if (info != null)
        {
            cell.SetSlot(itemInfo, itemInfo.slot, 1, true);
            Quality.ShowImageByQuality(_itemBorder, itemInfo.quality, false);
            _isBindGo.SetActive(itemInfo.isBind);
        }
        else
        {
            cell.SetSlot(null, 0, 1, true);
        }
    }

    private void SelfIsOnClicked(GameObject go)
    {
        // Empty padding cells ignore clicks and raise no event.
        if (itemInfo == null)
        {
            return;
        }
        _selectImgGo.SetActive(!_selectImgGo.activeSelf);
        EventManager.Send(EventEnum.PetNewEquipCellSelected, this);
    }
}
