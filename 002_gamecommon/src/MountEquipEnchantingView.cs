/*
 * Shows the equipped mount gear on the left and the four inlay slots of the chosen piece on the
 * right. On show, events are registered and RefreshList fills the scroll list with the pieces in
 * slots 0 to 3. Picking a row stores its part index in the static
 * MountEquipModel.Select_Mount_Equip_Enchanting_Part. That refreshes every row's highlight, and
 * the right cells are filled from the piece's ghost list, padded from the inlay config. Each right
 * cell opens upgrade or operate windows using that shared part index. Bag or grid change events
 * rebuild the list and keep the chosen part when its row is still shown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.UI;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

/// <summary>
/// View for inlaying items into mount equipment; InitView builds the controls once and they are
/// reused on every later show.
/// </summary>
public class MountEquipEnchantingView : MountSubView
{
    private GameObject _leftPanel;
    /// <summary>
    /// Pieces found in the four mount equipment slots, empty slots skipped, so a row's position
    /// need not match its slot number.
    /// </summary>
    private List<ItemInfo> _equipPartDatas;
    private GameObject _equipPartScrollRoot;
    private GameObject _equipPartTemplateGo;
    private UIScrollView _equipPartScrollView;

    private GameObject _rightPanel;
    private GameObject m_objNoEquip;
    private List<MountEquipEnchantingCell> m_cellList;
    /// <summary>
    /// The row chosen last; OnBagUpdate uses it being non-null to tell whether a part was already
    /// chosen.
    /// </summary>
    private MountEquipEnchantingCellItem _strengEquipPartItem;
    protected override void InitView()
    {
        base.InitView();
        _equipPartDatas = new List<ItemInfo>();
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipPartTemplateGo.SetActive(false);
        // Rows are built from the hidden template as MountEquipEnchantingCellItem, the class named
        // by the string argument.
        _equipPartScrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, "MountEquipEnchantingCellItem", 280, 420); ;
        _equipPartScrollView.SetSpacing(0, 8);
        _equipPartScrollView.SetDir(UIScrollViewScrollType.Vertical);
        // A row click reaches OnSelectEquipPart with the row object, not its data.
        _equipPartScrollView.SetItemClickCallBack(OnSelectEquipPart);
        m_objNoEquip= UGUITools.Find(_gameObject, "noEquip");
        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        m_imgEquipIcon = GetComponent<Image>("rightPanel/equipIcon");
        m_cellList = new List<MountEquipEnchantingCell>();
        // Four right cells named item0 to item3; UpdateEnchantAttrItem fills cell i from ghost
        // list entry i.
        for(int i=0;i<4;i++)
        {
            GameObject go = UGUITools.Find(_rightPanel, string.Format("item{0}",i));
            MountEquipEnchantingCell cell = new MountEquipEnchantingCell(go);
            m_cellList.Add(cell);

        }
        // The tip button shows localized word 953 in a tip window.
        UIButton.Get(GetGameObject("rightPanel/tip"))._onClick = (g) => {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(953), 360, TextAnchor.MiddleLeft);
        };
    }

    /// <summary>
    /// Ignores anything that is not a row. The selection is stored before UpdateSelect runs, since
    /// each row compares its part index with that static value.
    /// </summary>
    private void OnSelectEquipPart(object obj)
    {
        MountEquipEnchantingCellItem item = obj as MountEquipEnchantingCellItem;
        if (null == item)
        {
            return;
        }
        _strengEquipPartItem = item;
        // The right cells' click handlers also read this static value when opening windows.
        MountEquipModel.Select_Mount_Equip_Enchanting_Part = _strengEquipPartItem.EquipPartIndex;
        // UpdateEnchantAttrItem reads this piece for the icon and the config lookup.
        _curEquipInfo = _strengEquipPartItem.GetDynamicData();
        UpdateSelect();
        UpdateEnchantAttrItem();
    }
    
    private MountEquipGridData _curEquipGridData;
    private ItemInfo _curEquipInfo;
    private Image m_imgEquipIcon;
    /// <summary>
    /// Fills the right cells from the selected row's grid data, using the inlay config found by the
    /// piece's PartType. If the ghost list has fewer entries than the config, each configured item
    /// id not yet present is added at level 0, with index set to its position in the config.
    /// Example: config ids [A,B,C,D] and only B present gives new ghosts A, C and D with indices 0,
    /// 2 and 3. These are appended to the grid data's own list, so a later call finds them and adds
    /// nothing.
    /// </summary>
    private void UpdateEnchantAttrItem()
    {
        _curEquipGridData = _strengEquipPartItem.GetEquipData();
        m_imgEquipIcon.SetImage(_curEquipInfo.template.Icon, _curEquipInfo.template.Folder);
        ConfigMountequipinlay equipInlayConfig = ConfigManager.GetConfig<ConfigMountequipinlay>((_curEquipInfo.template as ConfigItemmountequip).PartType);
        // The list is sorted by item id in both branches, so cell order follows item id and not
        // the ghost's index. A list longer than the config is left in its current order.
        if(_curEquipGridData.ghostlist.Count== equipInlayConfig.ItemList.Count)
        {
            _curEquipGridData.ghostlist.Sort((MountEquipGridGhost a, MountEquipGridGhost b) => {
                return a.item_id.CompareTo(b.item_id);
            });
        }
        else if(_curEquipGridData.ghostlist.Count< equipInlayConfig.ItemList.Count)
        {
            for(int i=0;i< equipInlayConfig.ItemList.Count; i++)
            {
                if(!IsContains(_curEquipGridData.ghostlist, equipInlayConfig.ItemList[i]))
                {
                    MountEquipGridGhost ghostGrid = new MountEquipGridGhost();
                    ghostGrid.lv = 0;
                    ghostGrid.item_id= equipInlayConfig.ItemList[i];
                    ghostGrid.index = i;
                    _curEquipGridData.ghostlist.Add(ghostGrid);
                }
            }
            _curEquipGridData.ghostlist.Sort((MountEquipGridGhost a, MountEquipGridGhost b) => {
                return a.item_id.CompareTo(b.item_id);
            });
        }
        for(int i=0;i< m_cellList.Count;i++)
        {
            m_cellList[i].SetData(_curEquipGridData.ghostlist[i]);
        }
    }

    /// <summary>
    /// Linear search by item_id; used so each configured id is added only once.
    /// </summary>
    private bool IsContains(List<MountEquipGridGhost> list,int itemid)
    {
        foreach(MountEquipGridGhost ghostData in list)
        {
            if(ghostData.item_id== itemid)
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

    /// <summary>
    /// Only rows currently shown in the scroll view are visited. Each row sets its highlight by
    /// comparing its own part index with the shared selection.
    /// </summary>
    private void UpdateSelect()
    {
        Dictionary<Transform, UIScrollItem> dic = _equipPartScrollView.GetShowItemDic();
        Dictionary<Transform, UIScrollItem>.Enumerator iter = dic.GetEnumerator();
        while (iter.MoveNext())
        {
            MountEquipEnchantingCellItem cellItem = iter.Current.Value as MountEquipEnchantingCellItem;
            cellItem.UpdateSelect();
        }
    }

    /// <summary>
    /// Events are registered before the list is filled, and OnInvisible removes them again, so each
    /// show holds one registration.
    /// </summary>
    protected override void OnVisible()
    {
        base.OnVisible();
        AddEvent();
        RefreshList();
    }

    /// <summary>
    /// Reads slots 0 to 3 from the mount equipment bag, scrolls to the top and resets selection to
    /// the first row. With no equipped piece, the right panel is swapped for the no-equipment
    /// object.
    /// </summary>
    private void RefreshList(object obj=null)
    {
        _equipPartDatas.Clear();
        for (int i = 0; i < 4; i++)
        {
            ItemInfo curPartItem = _bagModel.MountEquip.GetItem(i);
            if (null != curPartItem)
            {
                _equipPartDatas.Add(curPartItem);
            }
        }
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false);
        _equipPartScrollView.FocusIndexToTop(0);
        _equipPartScrollView.SetSelectFirst();
        if (_equipPartDatas.Count > 0)
        {
            _rightPanel.SetActive(true);
            m_objNoEquip.SetActive(false);
        }
        else
        {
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
    

    /// <summary>
    /// Both a bag update and a mount grid data change lead to the same rebuild.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnMountEquipGridDataChange, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnMountEquipGridDataChange, OnBagUpdate);
    }

    private void OnBagUpdate(object obj)
    {
        // With a part already chosen, the list is rebuilt and the row now showing that part is
        // reselected, keeping the current part instead of jumping back to the first one.
        if (null!= _strengEquipPartItem)
        {
            _equipPartDatas.Clear();
            for (int i = 0; i < 4; i++)
            {
                ItemInfo curPartItem = _bagModel.MountEquip.GetItem(i);
                if (null != curPartItem)
                {
                    _equipPartDatas.Add(curPartItem);
                }
            }
            _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false);
            // Looks only among shown rows for one with data whose part index equals the stored
            // selection. If none is found, for example because that piece was removed, RefreshList
            // runs and selection returns to the first row.
            MountEquipEnchantingCellItem selItem = _equipPartScrollView.FindShownItem<MountEquipEnchantingCellItem>(
                cell => null != cell.GetDynamicData() && cell.EquipPartIndex == MountEquipModel.Select_Mount_Equip_Enchanting_Part);
            if (null != selItem)
            {
                _rightPanel.SetActive(true);
                m_objNoEquip.SetActive(false);
                OnSelectEquipPart(selItem);
            }
            else
            {
                RefreshList();
            }
        }
        else
        {
            RefreshList();
        }
    }

    /// <summary>
    /// Disposes the scroll view and every right cell, then removes the view's events.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        _equipPartScrollView.Dispose();
        foreach(MountEquipEnchantingCell cell in m_cellList)
        {
            cell.OnDispose();
        }
        RemoveEvent();
    }
}


/// <summary>
/// One inlay slot on the right panel, showing one MountEquipGridGhost: an empty slot with an add
/// button, or the inlaid item with its level name and attributes.
/// </summary>
public class MountEquipEnchantingCell
{
    private BagModel _bagModel;
    private MountEquipModel _MountEquipModel;
    private GameObject _gameObject;
    private MountEquipGridGhost _curGridGhost;
    private Text m_txtAttr, m_txtName;
    private IconHelper _useItem;
    private GameObject m_tip, m_btnAdd;
    /// <summary>
    /// Set by SetData when no config exists for the next level; the icon click handler reads it.
    /// </summary>
    private bool isFullLvl;
    public MountEquipEnchantingCell(GameObject go)
    {
        _gameObject = go;
        _bagModel = ModelManager.Get<BagModel>();
        _MountEquipModel = ModelManager.Get<MountEquipModel>();
        m_txtAttr = UGUITools.GetComponent<Text>(go, "attrTxt");
        m_txtName = UGUITools.GetComponent<Text>(go, "nameText");
        _useItem = new IconHelper(UGUITools.Find(go, "needGoodsCell"));
        m_tip = UGUITools.Find(go, "tip");
        // At full level the icon click only shows a quick tip. Otherwise it opens the upgrade
        // window with the shared part index and this cell's ghost.
        _useItem.SetClickEvent((g)=> {
            if(isFullLvl)
            {
                QuickTips.ShowMsg("熔铸已满级");
                return;
            }
            UIManager.Instance.ShowWnd<WndMountEquipEnchantingUpgrade>(MountEquipModel.Select_Mount_Equip_Enchanting_Part, _curGridGhost);
        });
        m_btnAdd = UGUITools.Find(go, "add");
        // The model is asked for bag items matching the selected part and this ghost's index. If
        // there are any, the operate window opens with the part index, otherwise with -1. The
        // ghost index is passed in both cases.
        UIUtil.SetClickFunc(m_btnAdd, (a) => {
            List<ItemInfo> ItemInfoList = _MountEquipModel.GetPackMountEquipEnchantingList(MountEquipModel.Select_Mount_Equip_Enchanting_Part, _curGridGhost.index);
            if(null!= ItemInfoList&& ItemInfoList.Count>0)
            {
                UIManager.Instance.ShowWnd<WndMountEquipEnchantingOperate>(MountEquipModel.Select_Mount_Equip_Enchanting_Part, _curGridGhost.index);
                return;
            }
            UIManager.Instance.ShowWnd<WndMountEquipEnchantingOperate>(-1, _curGridGhost.index);
        });
        // Registered in the constructor and removed in OnDispose, so the cell listens for as long
        // as it exists, not only while shown.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// Expects a MountEquipGridGhost; count is how many of the ghost's item the player owns. Level
    /// 0 means an empty slot: the icon is hidden, the add button is shown and the tip appears when
    /// at least one is owned.
    /// </summary>
    public void SetData(object data)
    {
        _curGridGhost = data as MountEquipGridGhost;
        int count = BagModel.NumOwn(_curGridGhost.item_id);
        ConfigItemBase configItemBase = ConfigManager.GetConfig<ConfigItemBase>(_curGridGhost.item_id);
        if (_curGridGhost.lv==0)
        {
            _useItem.SetIconVisible(false);
            _useItem.SetIconBorder("ui/common", GetBorderName(0));
            m_btnAdd.SetActive(true);
            m_txtAttr.text = "";
            m_tip.SetActive(count>0);
            m_txtName.text = "";
        }
        else
        {
            m_btnAdd.SetActive(false);
            _useItem.SetIconVisible(true);
            _useItem.SetIcon(configItemBase.Folder, configItemBase.Icon);
            _useItem.SetIconBorder("ui/common", GetBorderName(configItemBase.Quality));
            ConfigMountrongzhulevel ConfigNow = _MountEquipModel.GetConfigMountrongzhulevel(_curGridGhost.item_id, _curGridGhost.lv);
            m_txtName.text = ConfigNow.Name;
            // The next level's config decides the tip. With no next level the slot is full and the
            // tip is hidden. Otherwise the tip appears when owned count reaches its Cost, so Cost
            // 5 and 5 owned shows it.
            ConfigMountrongzhulevel ConfigNext = _MountEquipModel.GetConfigMountrongzhulevel(_curGridGhost.item_id, _curGridGhost.lv + 1);
            if(ConfigNext==null)
            {
                isFullLvl = true;
                m_tip.SetActive(false);
            }
            else
            {
                isFullLvl = false;
                int goalCount = ConfigNext.Cost;
                m_tip.SetActive(count >= goalCount);
            }
            // Each AttriList entry is read as an [attribute id, value] pair. It is written as
            // name：value, with two spaces between entries.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            if (null != ConfigNow)
            {
                List<List<int>> attribute = ConfigNow.AttriList;
                for (int i = 0; i < attribute.Count; ++i)
                {
                    builder.Append(string.Format("{0}：{1}", AttriUtil.GetAttriNameById(attribute[i][0]), AttriUtil.GetAttriValue(attribute[i][0],attribute[i][1])));
                    builder.Append("  ");
                }
            }
            m_txtAttr.text = builder.ToString();
        }
        RefreshRedPointState();
    }
    
    private void DoEnchanting()
    {
        _MountEquipModel.OnMsgRequestMountEquipAttachGhost((uint)MountEquipModel.Select_Mount_Equip_Enchanting_Part, _curGridGhost.index);
    }

    /// <summary>
    /// Clamps quality into the eight border names. Quality 9 gives index 7, "p-cai", and -1 gives
    /// "white".
    /// </summary>
    public string GetBorderName(int quality)
    {
        string[] nameList = { "white","p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai" };
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= nameList.Length)
        {
            quality = nameList.Length - 1;
        }
        return nameList[quality];
    }

    private void OnBagUpdate(object obj)
    {
        RefreshRedPointState();
    }

    private void RefreshRedPointState()
    {

    }

    /// <summary>
    /// Removes the bag listener and clears the click handler on the cell's root object.
    /// </summary>
    public void OnDispose()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        UIEventListener.Get(_gameObject)._onClick = null;
    }
}

/// <summary>
/// Scroll row for one equipped mount piece. Its part index is derived from the piece's PartType and
/// is compared with the shared selection.
/// </summary>
public class MountEquipEnchantingCellItem : UIScrollItem
{
    private const int _starWidth = 30;
    private int _partIndex;
    private IconHelper _iconHelper;
    private BagModel _bagModel;
    private EquipControl _equipControl;
    private MountEquipModel _MountEquipModel;
    private ItemInfo _itemInfo;
    private Text m_txtStrengLvl;
    private ItemRoom _bagRoom;
    public int equipId;
    private GameObject _gameObject;
    private MountEquipGridData _gridInfo;
    private Text _nameText;
    private GameObject _selectGo;
    private GameObject _redPointGo;

    public bool isSelect
    {
        set
        {
            _selectGo.SetActive(value);
        }
    }

    public MountEquipEnchantingCellItem(GameObject go) : base(go)
    {
        this._gameObject = go;
        _bagModel = ModelManager.Get<BagModel>();
        _MountEquipModel = ModelManager.Get<MountEquipModel>();
        _bagRoom = _bagModel.GetRoom(EnumPackType.Equipment);
        _nameText = UGUITools.GetComponent<Text>(go, "name");
        _iconHelper = new IconHelper(Search(gameObject, "CommonItemCell"));
        m_txtStrengLvl = UGUITools.GetComponent<Text>(go, "strengLv");
        _selectGo = UGUITools.Find(go, "selectImg");
        _redPointGo = UGUITools.Find(go, "tip");
        UIEventListener.Get(_gameObject)._onClick = SelfButtonClicked;
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }
    public void OnDispose()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        UIEventListener.Get(_gameObject)._onClick = null;
    }

    /// <summary>
    /// The part index is PartType minus one, so PartType 1 gives index 0 and the object is renamed
    /// item1. When grid info exists for the part, a non-zero strength level is appended to the
    /// name, so level 3 shows as the item name followed by +3.
    /// </summary>
    public override void SetData(object data)
    {
        base.SetData(data);
        _itemInfo = data as ItemInfo;
        _partIndex = (_itemInfo.template as ConfigItemmountequip).PartType - 1;
        gameObject.name = string.Format("item{0}", _partIndex + 1);
        Util.SetActiveExt(_iconHelper.GameObject, null != _itemInfo);
        if (null != _itemInfo)
        {
            _iconHelper.SetIcon(_itemInfo.template.Folder, _itemInfo.template.Icon);
            _iconHelper.SetIconBorder("ui/common", GetBorderName(_itemInfo.quality));
            _nameText.text = _itemInfo.template.ItemName;
        }
        else
        {
            _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1));
        }
        // Kept for GetEquipData, which the view uses to fill the right cells.
        _gridInfo = _MountEquipModel.GetMountEquipGridInfo(_partIndex);
        if(null != _gridInfo)
        {
            m_txtStrengLvl.text = _gridInfo.strength_lv == 0 ? "" : string.Format("+{0}", _gridInfo.strength_lv);
            _nameText.text = string.Format("{0}{1}", _itemInfo.template.ItemName, m_txtStrengLvl.text);
        }
        UpdateSelect();
        RefreshRedPointState();
    }

    public bool IsSelect
    {
        get
        {
            return null != _selectGo && gameObject.activeSelf;
        }
        set
        {
            if (null != _selectGo)
            {
                _selectGo.SetActive(value);
            }
        }
    }

    public int EquipPartIndex
    {
        get
        {
            return _partIndex;
        }
    }

    public ItemInfo GetDynamicData()
    {
        return _itemInfo;
    }

    public MountEquipGridData GetEquipData()
    {
        return _gridInfo;
    }

    /// <summary>
    /// Highlighted only when this row's part index equals the static selection.
    /// </summary>
    public void UpdateSelect()
    {
        IsSelect = MountEquipModel.Select_Mount_Equip_Enchanting_Part == _partIndex;
    }
    public string GetBorderName(int quality)
    {
        string[] nameList = { "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai" };
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= nameList.Length)
        {
            quality = nameList.Length - 1;
        }
        return nameList[quality];
    }
    private  void OnBagUpdate(object obj)
    {
        RefreshRedPointState();
    }

    /// <summary>
    /// The red point follows the model's CanMountEquipEnchanting check for this part. It is
    /// rechecked on each bag update.
    /// </summary>
    private void RefreshRedPointState()
    {
        _redPointGo.SetActive(_MountEquipModel.CanMountEquipEnchanting(_partIndex));
    }

    /// <summary>
    /// Only turns this row's highlight on. Turning the others off is left to UpdateSelect, which
    /// sets each shown row from the shared part index.
    /// </summary>
    private void SelfButtonClicked(GameObject go)
    {
        _selectGo.SetActive(true);
    }

    /// <summary>
    /// Releases the scroll item, removes the bag listener and click handler, and disposes the icon
    /// helper.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        OnDispose();
        _iconHelper.Dispose();
    }
    public GameObject GameObject()
    {
        return _gameObject;
    }
}
