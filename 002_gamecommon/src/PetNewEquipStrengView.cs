/*
 * Drives the pet equipment strengthening panel. On the left, a scroll list holds PetNewEquipCell
 * rows, one per item found in PetEquip slots 0 to 3. On the right, a panel shows the selected
 * part's stats, cost and upgrade button. Selecting a row stores its part index in
 * PetUtil.Select_Pet_Equip_Streng_Part, then UpdateSelect, UpdateAttribute and
 * UpdateStrengMaterial run in that order, because the material display reads the grid data and
 * next-level config that UpdateAttribute loads. The button sends a strengthen request for the
 * current item's slot. Bag and grid-change events then reload the list and keep the selected part
 * when a shown row still holds it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PetNewEquipStrengView : PetNewSubView
{
    GameObject _leftPanel;

    GameObject _equipPartScrollRoot;
    GameObject _equipPartTemplateGo;
    UIScrollView _equipPartScrollView;
    PetNewEquipCell _strengEquipPartItem;
    game_common.net_msg.PetEquipGridData _curEquipGridData;

    List<ItemInfo> _equipPartDatas;
    ItemInfo _curEquipInfo;
    protected override void InitView()
    {
        base.InitView();
        _equipPartDatas = new List<ItemInfo>();
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipPartTemplateGo.SetActive(false);
        // Rows are created from the hidden template and typed by the "PetNewEquipCell" name; each
        // row click passes the cell to OnSelectEquipPart.
        _equipPartScrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, "PetNewEquipCell", 280, 420);
        _equipPartScrollView.SetSpacing(0, 8);
        _equipPartScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _equipPartScrollView.SetItemClickCallBack(OnSelectEquipPart);
        m_rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        m_objNoEquip = UGUITools.Find(_gameObject, "noEquip");

        // Three stat rows are collected; list index i matches UI children named property(i+1), and
        // UpdateAttribute fills them by that same index.
        for (int i = 0; i < 3; i++)
        {
            int index = i + 1;
            Text baseTxt = GetComponent<Text>("rightPanel/attribute/property" + index + "/data");
            Text nameTxt = GetComponent<Text>("rightPanel/attribute/property" + index + "/tip/name");
            GameObject upGo = GetGameObject("rightPanel/attribute/next/property" + index);
            Text upTxt = GetComponent<Text>("rightPanel/attribute/next/property" + index + "/data");
            _baseAttributesTxt.Add(baseTxt);
            _attributesNameTxt.Add(nameTxt);
            _upAttributesGo.Add(upGo);
            _upAttributesTxt.Add(upTxt);
        }

        m_equip = new BRIBETEC.UI.IconHelper(GetGameObject("rightPanel/equipCell"), true);
        m_txtStrengLv = GetComponent<Text>("rightPanel/strengLv");
        m_nextEquip = new BRIBETEC.UI.IconHelper(GetGameObject("rightPanel/nextLevelCell"), true);
        m_txtNextStrengLv = GetComponent<Text>("rightPanel/nextStrengLv");
        _useItem = new BRIBETEC.UI.IconHelper(GetGameObject("rightPanel/needGoodsCell"), true);
        _needNumText = GetComponent<Text>("rightPanel/needsNumText");
        m_btnStreng = GetComponent<Button>("rightPanel/btnGetEquip");
        m_txtBtnStreng = GetComponent<Text>("rightPanel/btnGetEquip/Text");
        m_strengTip = GetGameObject("rightPanel/btnGetEquip/tipIcon");
        m_btnStreng.onClick.AddListener(DoStreng);

        UIButton.Get(GetGameObject("rightPanel/tip"))._onClick = g =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(391), 360f, TextAnchor.MiddleLeft);
        };
        m_equip.SetClickEvent(go =>
        {
            if (_curEquipInfo != null)
            {
                // Both preview icons open the tip for the same current item, only at different
                // horizontal offsets.
                ViewManager.Get<WndItemTip>().Show(_curEquipInfo, null, -430f, 186f, TipCloseOptions.Out, ItemMenuType.None);
            }
        });
        m_nextEquip.SetClickEvent(go =>
        {
            if (_curEquipInfo != null)
            {
                ViewManager.Get<WndItemTip>().Show(_curEquipInfo, null, -230f, 186f, TipCloseOptions.Out, ItemMenuType.None);
            }
        });
        _useItem.SetClickEvent(go =>
        {
            if (_nextStrengConfig != null)
            {
                // Cost[0][0] is the cost item id; the tip opens only while a next level exists.
                ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(_nextStrengConfig.Cost[0][0]), ItemMenuType.All, TipCloseOptions.Out);
            }
        });
    }

     void OnSelectEquipPart(object obj)
     {
         // Anything other than a PetNewEquipCell is ignored and leaves the current selection
         // unchanged.
         PetNewEquipCell cell = obj as PetNewEquipCell;
         if (cell == null)
         {
             return;
         }
         _strengEquipPartItem = cell;
         PetUtil.Select_Pet_Equip_Streng_Part = _strengEquipPartItem.EquipPartIndex;
         _curEquipInfo = _strengEquipPartItem.GetDynamicData();
         // Refreshes the highlight on every shown row, so the previously selected row turns off.
         UpdateSelect();
         UpdateAttribute();
         UpdateStrengMaterial();
     }

    List<UnityEngine.UI.Text> _baseAttributesTxt = new List<UnityEngine.UI.Text>();
    List<UnityEngine.UI.Text> _upAttributesTxt = new List<UnityEngine.UI.Text>();
    List<UnityEngine.UI.Text> _attributesNameTxt = new List<UnityEngine.UI.Text>();

    List<UnityEngine.GameObject> _upAttributesGo = new List<UnityEngine.GameObject>();


    GameObject m_rightPanel;
    GameObject m_objNoEquip;

    BRIBETEC.UI.IconHelper m_equip;
    UnityEngine.UI.Text m_txtStrengLv;
    BRIBETEC.UI.IconHelper _useItem;

    UnityEngine.UI.Text _needNumText;
    BRIBETEC.UI.IconHelper m_nextEquip;
    UnityEngine.UI.Text m_txtNextStrengLv;
    UnityEngine.UI.Button m_btnStreng;
    UnityEngine.UI.Text m_txtBtnStreng;
    GameObject m_strengTip;
    ConfigPetequipstrength _curStrengConfig;
    ConfigPetequipstrength _nextStrengConfig;
    /// <summary>
    /// Shows the current item and level, then either the next-level preview with its cost (when
    /// _nextStrengConfig exists) or the max-level state.
    /// </summary>
    public void UpdateStrengMaterial()
        {
            m_equip.GetIconImage().gameObject.SetActive(true);
            m_equip.SetIcon(_curEquipInfo.template.Folder, _curEquipInfo.template.Icon, false, null);
            m_equip.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(_curEquipInfo.quality));
            m_txtStrengLv.text = _curEquipGridData.strength_lv == 0 ? "" : string.Format("+{0}", _curEquipGridData.strength_lv);
            if (_nextStrengConfig != null)
            {
                m_nextEquip.SetIcon(_curEquipInfo.template.Folder, _curEquipInfo.template.Icon, false, null);
                m_nextEquip.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(_curEquipInfo.quality));
                m_txtNextStrengLv.text = string.Format("+{0}", _curEquipGridData.strength_lv + 1);
                ConfigItemBase costItem = ConfigManager.GetConfig<ConfigItemBase>(_nextStrengConfig.Cost[0][0]);
                _useItem.SetIcon(costItem.Folder, costItem.Icon, false, null);
                _useItem.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(costItem.Quality));
                // Cost[0] is an item id and count pair; owning 3 of a needed 5 shows "3/5" in red,
                // and owning 5 shows "5/5" in green. The button stays enabled in both cases.
                int ownNum = BagModel.NumOwn(_nextStrengConfig.Cost[0][0], true, 0);
                int needNum = _nextStrengConfig.Cost[0][1];
                _needNumText.text = string.Format("{0}/{1}", ownNum, needNum);
                _needNumText.color = ownNum >= needNum ? Color.green : Color.red;
                m_btnStreng.enabled = true;
                m_txtBtnStreng.text = "强化";
                UGUITools.SetGray(m_btnStreng.gameObject, false, null);
                return;
            }
            // Max level: both preview slots get a placeholder icon with the lowest border, and the
            // button is disabled and grayed with its max-level label.
            m_txtNextStrengLv.text = "";
            _useItem.SetIcon("ui/common", "s-tou", false, null);
            _useItem.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(0));
            m_nextEquip.SetIcon("ui/common", "s-tou", false, null);
            m_nextEquip.SetIconBorder("ui/common", _strengEquipPartItem.GetBorderName(0));
            m_btnStreng.enabled = false;
            m_txtBtnStreng.text = "已满级";
            _needNumText.text = "";
            UGUITools.SetGray(m_btnStreng.gameObject, true, null);
        }
    public void UpdateAttribute()
        {
            _curEquipGridData = _strengEquipPartItem.GetEquipData();
            int strengLv = _curEquipGridData.strength_lv;
            int partIndex = _strengEquipPartItem.EquipPartIndex;
            // Configs are keyed by one-based part and level; part index 0 at level 2 reads (1, 2)
            // for current and (1, 3) for next. At a level with no current config, the next config
            // still supplies the stat names.
            _curStrengConfig = _petEquipModel.GetEquipGridStrengConfig(partIndex + 1, strengLv);
            _nextStrengConfig = _petEquipModel.GetEquipGridStrengConfig(partIndex + 1, strengLv + 1);
            if (_curStrengConfig == null && _nextStrengConfig == null)
            {
                // With neither config present, the stat texts from the previous selection stay on
                // screen.
                return;
            }
            List<List<int>> curAttributes = _curStrengConfig == null
                ? StringUtil.FormatStr2Int2D(_nextStrengConfig.Attribute, null, ',')
                : StringUtil.FormatStr2Int2D(_curStrengConfig.Attribute, null, ',');
            for (int i = 0; i < _attributesNameTxt.Count; i++)
            {
                if (i < curAttributes.Count)
                {
                    _attributesNameTxt[i].gameObject.SetActive(true);
                    _baseAttributesTxt[i].gameObject.SetActive(true);
                    _attributesNameTxt[i].text = string.Format("{0}：", AttriUtil.GetAttriNameById(curAttributes[i][0]));
                    // Without a current config the base value shows "0".
                    _baseAttributesTxt[i].text = _curStrengConfig == null ? "0" : curAttributes[i][1].ToString();
                }
                else
                {
                    _attributesNameTxt[i].gameObject.SetActive(false);
                    _baseAttributesTxt[i].gameObject.SetActive(false);
                }
            }
            // At max level every gain row is hidden.
            if (_nextStrengConfig == null)
            {
                for (int i = 0; i < _upAttributesTxt.Count; i++)
                {
                    _upAttributesGo[i].SetActive(false);
                    _upAttributesTxt[i].gameObject.SetActive(false);
                }
                return;
            }
            List<List<int>> nextAttributes = StringUtil.FormatStr2Int2D(_nextStrengConfig.Attribute, null, ',');
            for (int i = 0; i < _attributesNameTxt.Count; i++)
            {
                if (i < curAttributes.Count)
                {
                    _upAttributesGo[i].SetActive(true);
                    _upAttributesTxt[i].gameObject.SetActive(true);
                    // The gain is the next value minus the current one per stat; next 150 and
                    // current 120 show "30". With no current config, the full next value is shown.
                    _upAttributesTxt[i].text = (nextAttributes[i][1] - (_curStrengConfig == null ? 0 : curAttributes[i][1])).ToString();
                }
                else
                {
                    _upAttributesGo[i].SetActive(false);
                    _upAttributesTxt[i].gameObject.SetActive(false);
                }
            }
        }
    void UpdateSelect()
    {
        // Only the rows the scroll view currently shows are updated.
        Dictionary<Transform, UIScrollItem> showItems = _equipPartScrollView.GetShowItemDic();
        foreach (KeyValuePair<Transform, UIScrollItem> pair in showItems)
        {
            PetNewEquipCell cell = pair.Value as PetNewEquipCell;
            cell.UpdateSelect();
        }
    }
    public override void RefreshView()
    {
        base.RefreshView();
    }

   void DoStreng()
    {
        // The request carries the item's bag slot, not the part index.
        _petEquipModel.OnMsgRequestPetEquipStrengthHole((uint)_curEquipInfo.slot);
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        AddEvent();
        RefreshList();
    }

   /// <summary>
   /// Rebuilds the list from slots 0 to 3, skipping empty slots, scrolls to the top and selects the
   /// first row. With nothing equipped, the right panel is swapped for the empty-state object.
   /// </summary>
   void RefreshList(object obj=null)
    {
        _equipPartDatas.Clear();
        for (int i = 0; i < 4; i++)
        {
            ItemInfo item = _bagModel.PetEquip.GetItem(i);
            if (item != null)
            {
                _equipPartDatas.Add(item);
            }
        }
        _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false, false);
        _equipPartScrollView.FocusIndexToTop(0);
        _equipPartScrollView.SetSelectFirst();
        if (_equipPartDatas.Count > 0)
        {
            m_rightPanel.SetActive(true);
            m_objNoEquip.SetActive(false);
            return;
        }
        m_rightPanel.SetActive(false);
        m_objNoEquip.SetActive(true);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        RemoveEvent();
        // Leaving the view also runs OnDispose, which disposes the scroll view.
        OnDispose();
    }


   void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        // Grid data changes, such as a new strengthening level, use the same handler as bag
        // changes.
        EventManager.Regist(EventEnum.OnPetEquipGridDataChange, OnBagUpdate);
    }


   void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnPetEquipGridDataChange, OnBagUpdate);
    }

   /// <summary>
   /// Keeps the current selection when one exists by reloading data and reselecting the row that
   /// shows that part; otherwise rebuilds and selects the first entry.
   /// </summary>
   void OnBagUpdate(object obj)
    {
        if (_strengEquipPartItem != null)
        {
            _equipPartDatas.Clear();
            for (int i = 0; i < 4; i++)
            {
                ItemInfo item = _bagModel.PetEquip.GetItem(i);
                if (item != null)
                {
                    _equipPartDatas.Add(item);
                }
            }
            _equipPartScrollView.SetDatas(_equipPartDatas.Cast<object>().ToList(), false, false);
            // The row now showing the selected part is reselected; the old cell object may have been
            // rebound to other data or hidden in SetDatas.
            PetNewEquipCell selCell = _equipPartScrollView.FindShownItem<PetNewEquipCell>(
                cell => cell.GetDynamicData() != null && cell.EquipPartIndex == PetUtil.Select_Pet_Equip_Streng_Part);
            // If no shown row holds the selected part any more, a full rebuild selects the first
            // row instead.
            if (selCell != null)
            {
                OnSelectEquipPart(selCell);
                return;
            }
        }
        RefreshList();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _equipPartScrollView.Dispose();
    }
}
