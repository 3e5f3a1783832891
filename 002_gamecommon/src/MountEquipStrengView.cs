/*
 * Shows the strengthen tab for mount equipment. The left list holds one cell per equipped slot,
 * and the right panel shows the selected part's attributes, its next strength level, the cost item
 * and the strengthen button. Selecting a cell stores its part index in the static
 * MountEquipModel.Select_Mount_Equip_Streng_Part. UpdateAttribute then loads that part's grid data
 * and the configs for the current and next level, and UpdateStrengMaterial draws the cost and
 * button from them. Bag and grid-data events rebuild the list and reselect the stored part, so the
 * display follows server changes without a manual refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;
using System.Linq;using BRIBETEC.UI;
using BRIBETEC;
public class MountEquipStrengView : MountSubView
{
    #region 变量
    /// <summary>
    /// 基础属性
    /// </summary>
    List<Text> _baseAttributesTxt = new List<Text>();
    /// <summary>
    /// 附加属性
    /// </summary>
    List<Text> _upAttributesTxt = new List<Text>();
    /// <summary>
    /// 属性名字
    /// </summary>
    List<Text> _attributesNameTxt = new List<Text>();

    /// <summary>
    /// 附加属性是否显示
    /// </summary>
    List<GameObject> _upAttributesGo = new List<GameObject>();


    GameObject _leftPanel;
    GameObject _equipPartScrollRoot;
    GameObject _equipPartTemplateGo;
    UIScrollView _equipPartScrollView;
    /// <summary>
    /// The cell last selected in the list. It is null until the first selection, and OnBagUpdate
    /// uses that null to choose between reselecting and a full RefreshList.
    /// </summary>
    MountNewEquipCell _strengEquipPartItem;

    /// <summary>
    /// Set by UpdateAttribute from the selected cell. UpdateStrengMaterial reads its strength_lv,
    /// so UpdateAttribute must run before it.
    /// </summary>
    MountEquipGridData _curEquipGridData;
    List<ItemInfo> _equipPartDatas;



    ItemInfo _curEquipInfo;

    GameObject m_rightPanel;
    GameObject m_objNoEquip;

    //装备栏
    IconHelper m_equip;
    Text m_txtStrengLv;

    //需要栏
    IconHelper _useItem;
    Text _needNumText;

    //下一等级
    IconHelper m_nextEquip;
    Text m_txtNextStrengLv;

    Button m_btnStreng;
    Text m_txtBtnStreng;
    GameObject m_strengTip;

    /// <summary>
    /// Configs for the current level and the level after it. A null next config is treated as max
    /// level. A null current config with a non-null next one means the part has no config at its
    /// present level, and its values count as zero.
    /// </summary>
    ConfigMountequipstrength _curStrengConfig;
    ConfigMountequipstrength _nextStrengConfig;
    #endregion

    protected override void InitView()
    {
        base.InitView();

        _equipPartDatas = new List<ItemInfo>();
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipPartTemplateGo.SetActive(false);
        // The list is built by cloning the hidden template, with cells of the named
        // MountNewEquipCell type in a 280 by 420 area. Clicks go to OnSelectEquipPart.
        _equipPartScrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, "MountNewEquipCell", 280, 420);
        _equipPartScrollView.SetSpacing(0, 8);
        _equipPartScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _equipPartScrollView.SetItemClickCallBack(OnSelectEquipPart);
       
        m_rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        m_objNoEquip = UGUITools.Find(_gameObject, "noEquip");

        // Builds three attribute rows from the paths property1 to property3. Index i in all four
        // lists refers to the same row, so the lists must stay the same length, because
        // UpdateAttribute walks them by _attributesNameTxt.Count.
        for (int i = 0; i < 3; i++)
        {
            int index = i + 1;
            Text txtData = GetComponent<Text>("rightPanel/attribute/property" + index + "/data");
            Text txtName = GetComponent<Text>("rightPanel/attribute/property" + index + "/tip/name");
            GameObject nextGo = GetGameObject("rightPanel/attribute/next/property" + index);
            Text txtNextData = GetComponent<Text>("rightPanel/attribute/next/property" + index + "/data");

            _baseAttributesTxt.Add(txtData);
            _attributesNameTxt.Add(txtName);
            _upAttributesGo.Add(nextGo);
            _upAttributesTxt.Add(txtNextData);
        }

        m_equip = new IconHelper(GetGameObject("rightPanel/equipCell"));
        m_txtStrengLv = GetComponent<Text>("rightPanel/strengLv");
    
        m_nextEquip = new IconHelper(GetGameObject("rightPanel/nextLevelCell"));
        m_txtNextStrengLv = GetComponent<Text>("rightPanel/nextStrengLv");
     
        _useItem = new IconHelper(GetGameObject("rightPanel/needGoodsCell"));
        _needNumText = GetComponent<Text>("rightPanel/needsNumText");


        m_btnStreng = GetComponent<Button>("rightPanel/btnGetEquip");
        m_txtBtnStreng = GetComponent<Text>("rightPanel/btnGetEquip/Text");
        m_strengTip = GetGameObject("rightPanel/btnGetEquip/tipIcon");
        m_btnStreng.onClick.AddListener(DoStreng);

        UIButton.Get(GetGameObject("rightPanel/tip"))._onClick = (g) =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(952), 360, TextAnchor.MiddleLeft);
        };

        // The current-level and next-level cells both open a tip for the same equipped item and
        // differ only in the x offset of the tip.
        m_equip.SetClickEvent((go) =>
        {
            if (_curEquipInfo != null)
            {
                ViewManager.Get<WndItemTip>().Show(_curEquipInfo, null, -430, 186f);
            }
           
        });

        m_nextEquip.SetClickEvent((go) =>
        {
            if (_curEquipInfo != null)
            {
                ViewManager.Get<WndItemTip>().Show(_curEquipInfo, null, -230, 186f);
            }
           
        });

        // The cost-item tip opens only when a next level exists. It reads the item id from the
        // first cost entry of the next level's config.
        _useItem.SetClickEvent((go) =>
        {
            if (_nextStrengConfig != null)
            {
                ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(_nextStrengConfig.Cost[0][0]), ItemMenuType.All);
            }
           
        });
    }

    /// <summary>
    /// The order matters: the static part index is set first so that UpdateSelect highlights the
    /// right cell, and UpdateAttribute fills the grid data and configs that UpdateStrengMaterial
    /// then reads.
    /// </summary>
    void OnSelectEquipPart(object obj)
    {
        MountNewEquipCell data = obj as MountNewEquipCell;
        if (data == null)
            return;
        _strengEquipPartItem = data;
        // Kept static so that cells (in their UpdateSelect) and OnBagUpdate can find the same part
        // again after the list data is replaced.
        MountEquipModel.Select_Mount_Equip_Streng_Part = _strengEquipPartItem.EquipPartIndex;
        _curEquipInfo = _strengEquipPartItem.GetDynamicData();
        UpdateSelect();
        UpdateAttribute();
        UpdateStrengMaterial();
    }

    /// <summary>
    /// 更新材料栏位
    /// </summary>
    public void UpdateStrengMaterial()
    {
        // Expects both _curEquipInfo and _curEquipGridData to be set, which only happens after a
        // selection and UpdateAttribute.
        m_equip.GetIconImage().gameObject.SetActive(true);
        m_equip.SetIcon(_curEquipInfo.template.Folder, _curEquipInfo.template.Icon);
        m_equip.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(_curEquipInfo.quality));
        // At level 0 the label is blank. At level 3 it reads "+3", and the next-level label below
        // reads "+4".
        m_txtStrengLv.text = _curEquipGridData.strength_lv == 0 ? "" : string.Format("+{0}", _curEquipGridData.strength_lv);

        if (_nextStrengConfig != null)
        {
            m_nextEquip.SetIcon(_curEquipInfo.template.Folder, _curEquipInfo.template.Icon);
            m_nextEquip.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(_curEquipInfo.quality));
            m_txtNextStrengLv.text = string.Format("+{0}", _curEquipGridData.strength_lv + 1);

            // Cost is read as a list of [itemId, count] pairs, and only the first pair is shown.
            // Example: owning 5 with 8 needed shows "5/8" in red, and owning 8 or more turns it
            // green.
            ConfigItemBase costItemConfig = ConfigManager.GetConfig<ConfigItemBase>(_nextStrengConfig.Cost[0][0]);
            _useItem.SetIcon(costItemConfig.Folder, costItemConfig.Icon);
            _useItem.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(costItemConfig.Quality));

            int ownNum = BagModel.NumOwn(_nextStrengConfig.Cost[0][0], true);
            int needNum = _nextStrengConfig.Cost[0][1];
            _needNumText.text = string.Format("{0}/{1}",ownNum, needNum) ; 
            _needNumText.color = ownNum >= needNum ? Color.green : Color.red;

            m_btnStreng.enabled = true;
            m_txtBtnStreng.text = "强化";
            UGUITools.SetGray(m_btnStreng.gameObject, false);
        }
        else
        {
            // At max level both the cost cell and the next-level cell fall back to a placeholder
            // icon with the lowest-quality border.
            m_txtNextStrengLv.text = "";
            _useItem.SetIcon("ui/common", "s-tou");
            _useItem.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(0));

            m_nextEquip.SetIcon("ui/common", "s-tou");
            m_nextEquip.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(0));


            // The button is disabled and grayed, and its label changes to the max-level text.
            m_btnStreng.enabled = false;
            m_txtBtnStreng.text = "已满级";
            _needNumText.text = "";
            UGUITools.SetGray(m_btnStreng.gameObject, true);
        }
    }

    /// <summary>
    /// 更新属性
    /// </summary>
    public void UpdateAttribute()
    {
        // Refreshes _curEquipGridData, _curStrengConfig and _nextStrengConfig on every call.
        // Config lookups take the 0-based part index plus one.
        _curEquipGridData = _strengEquipPartItem.GetEquipData();
        int curStrengLv = _curEquipGridData.strength_lv;
        int curEquipPart = _strengEquipPartItem.EquipPartIndex;

        _curStrengConfig = _mountEquipModel.GetEquipGridStrengConfig(curEquipPart + 1, curStrengLv);
        _nextStrengConfig = _mountEquipModel.GetEquipGridStrengConfig(curEquipPart + 1, curStrengLv + 1);

        // When neither level has a config, the rows keep whatever the previous part showed.
        if (_curStrengConfig == null && _nextStrengConfig == null)
        {
            return;
        }
     

        // Each entry of the parsed list is used as [attributeId, value]. The names come from the
        // next level's config when the current level has none.
        List<List<int>> curAttributeDatas = _curStrengConfig == null ? StringUtil.FormatStr2Int2D(_nextStrengConfig.Attribute) : StringUtil.FormatStr2Int2D(_curStrengConfig.Attribute);
       
      
        int i;
        // Rows past the number of parsed attributes are hidden. For example, two attributes leave
        // the third row hidden.
        for (i = 0; i < _attributesNameTxt.Count; i++)
        {
            if (i < curAttributeDatas.Count)
            {
                _attributesNameTxt[i].gameObject.SetActive(true);
                _baseAttributesTxt[i].gameObject.SetActive(true);

                _attributesNameTxt[i].text = string.Format("{0}：", AttriUtil.GetAttriNameById(curAttributeDatas[i][0]));
                // Without a current config the base value shows 0, while the names still come from
                // the next level.
                _baseAttributesTxt[i].text = _curStrengConfig == null ? "0" : curAttributeDatas[i][1].ToString();
            }
            else
            {
                _attributesNameTxt[i].gameObject.SetActive(false);
                _baseAttributesTxt[i].gameObject.SetActive(false);
            }
        }

        // At max level every increase row is hidden and the method ends.
        if (_nextStrengConfig == null)
        {
            //满级，不显示下一级的属性
            int k;
            for (k = 0; k < _upAttributesTxt.Count; k++)
            {
                _upAttributesGo[k].SetActive(false);
                _upAttributesTxt[k].gameObject.SetActive(false);
            }
            return;
        }


        // Indexing this list by j for every current attribute relies on the next level listing at
        // least as many attributes, in the same order.
        List<List<int>> nextAttributeDatas = StringUtil.FormatStr2Int2D(_nextStrengConfig.Attribute);
        int j;
        for (j = 0; j < _attributesNameTxt.Count; j++)
        {
            if (j < curAttributeDatas.Count)
            {
                _upAttributesGo[j].gameObject.SetActive(true);
                _upAttributesTxt[j].gameObject.SetActive(true);
                // The increase shown is next minus current. Example: 120 now and 150 next shows
                // 30. Without a current config it shows the next value itself.
                _upAttributesTxt[j].text = (nextAttributeDatas[j][1] - (_curStrengConfig == null ? 0 : curAttributeDatas[j][1])).ToString();
            }
            else
            {
                _upAttributesGo[j].gameObject.SetActive(false);
                _upAttributesTxt[j].gameObject.SetActive(false);
            }
        }

    }

 

    /// <summary>
    /// Only cells the scroll view is currently showing are visited. Each one compares its own part
    /// index with the static selection.
    /// </summary>
    void UpdateSelect()
    {
        Dictionary<Transform, UIScrollItem> itemDic = _equipPartScrollView.GetShowItemDic();
        var enumerator = itemDic.GetEnumerator();

        while (enumerator.MoveNext())
        {
            MountNewEquipCell item = enumerator.Current.Value as MountNewEquipCell;
            item.UpdateSelect();
        }
    }


    /// <summary>
    /// Only the base refresh runs here. The list itself is rebuilt in OnVisible and on events.
    /// </summary>
    public override void RefreshView()
    {
        base.RefreshView();

    }
    /// <summary>
    /// Sends a request with the selected item's slot. The display changes only through the events
    /// registered in AddEvent.
    /// </summary>
    void DoStreng()
    {
        _mountEquipModel.OnMsgRequestMountEquipStrengthHole((uint)_curEquipInfo.slot);
    }
    #region 生命周期
    /// <summary>
    /// Events are registered before the list is built, so that an update arriving later reaches
    /// OnBagUpdate.
    /// </summary>
    protected override void OnVisible()
    {
        base.OnVisible();

        AddEvent();
        RefreshList();
    }
    /// <summary>
    /// Also runs when reselection in OnBagUpdate finds no matching cell, which resets the view to
    /// the top of the list.
    /// </summary>
    void RefreshList(object obj = null)
    {

        _equipPartDatas.Clear();

        // Checks slots 0 to 3 and skips empty ones, so the list holds between zero and four items
        // in slot order.
        for (int j = 0; j < 4; ++j)
        {
            ItemInfo itemInfo = _bagModel.MountEquip.GetItem(j);
            if (itemInfo != null)
            {
                _equipPartDatas.Add(itemInfo);
            }
        }
        
      
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList());
        _equipPartScrollView.FocusIndexToTop(0);
        // Scrolls to the top before selecting the first item, so the first entry is the one being
        // selected.
        _equipPartScrollView.SetSelectFirst();

        // With no equipped parts the right panel is replaced by the no-equipment object.
        if (_equipPartDatas.Count > 0)
        {
            m_rightPanel.SetActive(true);
            m_objNoEquip.SetActive(false);
        }
        else
        {
            m_rightPanel.SetActive(false);
            m_objNoEquip.SetActive(true);
            
        }
    }

    /// <summary>
    /// Unregisters the events and then disposes the scroll view through OnDispose.
    /// </summary>
    protected override void OnInvisible()
    {
        base.OnInvisible();

        RemoveEvent();
        OnDispose();
    }

    void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnMountEquipGridDataChange, OnBagUpdate);
  
    }

    void RemoveEvent()
    {
         EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
         EventManager.UnRegist(EventEnum.OnMountEquipGridDataChange, OnBagUpdate);
    }

    #region 监听事件
    /// <summary>
    /// Both the bag event and the grid-data event land here, including a change caused by
    /// strengthening.
    /// </summary>
    void OnBagUpdate(object obj)
    {
        if (_strengEquipPartItem != null)
        {
            _equipPartDatas.Clear();

            for (int j = 0; j < 4; ++j)
            {
                ItemInfo itemInfo = _bagModel.MountEquip.GetItem(j);
                if (itemInfo != null)
                {
                    _equipPartDatas.Add(itemInfo);
                }
            }
            _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList());
            // Looks for a shown cell that has an item and the stored part index. If none is found,
            // the list is rebuilt and the first item is selected instead.
            MountNewEquipCell selCell = _equipPartScrollView.FindShownItem<MountNewEquipCell>(
                cell => cell.GetDynamicData() != null && cell.EquipPartIndex == MountEquipModel.Select_Mount_Equip_Streng_Part);
            if (selCell != null)
                OnSelectEquipPart(selCell);
            else
                RefreshList();
        }
        else
        {
            RefreshList();
        }
       
    }
    #endregion
    #endregion
    /// <summary>
    /// Disposes the scroll view after the base cleanup.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();

        _equipPartScrollView.Dispose();
    }
}
