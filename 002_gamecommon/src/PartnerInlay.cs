/*
 * A tab view for inlaying gems into the partner equipment in the selected slot. It keeps one
 * PartnerStoneCell per ConfigStonetype entry, creating cells on demand and reusing them
 * afterwards. Each cell reports clicks to OnSelectStone, which keeps at most one cell in
 * _curStoneCell. The type of that cell, read through CurStoneType, drives cell highlighting and
 * the material panel in UpdateMaterials. RefresStones runs on show, on bag updates and on slot
 * changes and can add cells; RefreshOwnStones only updates the existing cells. The inlay button
 * sends ReqInlay with the partner, the slot and the chosen stone type.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



/// <summary>
///  镶嵌界面
/// </summary>
public class PartnerInlay : PartnerTabView
{
    private UIButton btnInlay;

    private ItemAttrInfoView _curAttr;

    private GameObject _stoneCellGo;
    private ScrollRect _scroll;
    private GridLayoutGroup _grid;


    /// <summary>
    /// Cells are index-aligned with the ConfigStonetype list; entries are appended when the list
    /// grows and never removed.
    /// </summary>
    private List<PartnerStoneCell> _stones = new List<PartnerStoneCell>();

    /// <summary>
    /// This is cleared on close and on slot change. On a partner change only its highlight is
    /// switched off, and RefreshOwnStones then re-highlights it through UpdateView because
    /// CurStoneType still reports its type.
    /// </summary>
    private PartnerStoneCell _curStoneCell; //当前选中的宝石Cell
    private GameObject _gomat;  //材料节点
    private TemplateItemCell _matCell;  //镶嵌用的材料

    private Text _stonename;  //镶嵌用的材料的名称
    private Text _txtStoneAttr; //宝石属性

    private Text _txtCurname;

    public PartnerInlay(GameObject _go) : base(_go)
    {
        _langid = 405;
    }

    protected override void InitView()
    {
        base.InitView();

        btnInlay = this.GetGameObject("btnInlay").AddComponent<UIButton>();
        btnInlay._onClick = OnClickSave;

        _curAttr = new ItemAttrInfoView(GetGameObject("curattr"));
        _curAttr.ShowBaseAttr = false;
        _curAttr.ShowExtAttr = false;
        _curAttr.ShowSkill = false;
        _curAttr.ShowUpLimit = false;


        _stoneCellGo = GetGameObject("stoneScroll/stonePrefab");
        _scroll = this.GetComponent<ScrollRect>("stoneScroll");
        _grid = this.GetComponent<GridLayoutGroup>("stoneScroll/grid");

        _gomat = GetGameObject("items");
        // This item cell shows the starting stone of the selected type as the inlay material.
        _matCell = new TemplateItemCell();
        _matCell.go = GetGameObject("items/item0/cell");
        _stonename = this.GetComponent<Text>("items/item0/name");

        _txtStoneAttr = this.GetComponent<Text>("txtCurStoneInfo");

        UIButton.Get(GetGameObject("btnInfo"))._onClick = OnBtnInfo;

        _txtCurname = this.GetComponent<Text>("txtCurname");
    }

    /// <summary>
    /// 当前选中的宝石类型Id 
    /// </summary>
    public int CurStoneType
    {
        get
        {
            if(null != _curStoneCell)
            {
                return _curStoneCell.stoneType.ID;
            }
            else
            {
                // A value of 0 means no gem type is selected, and UpdateMaterials then hides the
                // material panel.
                return 0;
            }
            
        }
    }

    protected override void OnShow(bool firstOpenWnd)
    {
        // The attribute view is bound before the stones are refreshed. The bag-update handler is
        // registered only on the first open and removed in OnClose.
        _curAttr.itemInfo = CurEquip;
        RefresStones();

        if (firstOpenWnd)
        {
            EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        }
    }

    public override void OnClose()
    {
        if (null != _curStoneCell)
        {
            _curStoneCell.isSelect = false;
            _curStoneCell = null;
        }
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        base.OnClose();
       
    }

    public override void OnChangePartner()
    {
        // When no slot is selected, the partner change is ignored entirely, including the base
        // handling.
        if (SelectIndex<0)
        {
            return;
        }

        base.OnChangePartner();
        if (null != _curStoneCell)
        {
            _curStoneCell.isSelect = false;
        }

        _curAttr.itemInfo = CurEquip;
        RefreshOwnStones();
    }

    private void OnBagUpdate(object obj)
    {
        RefresStones();
    }


    /// <summary>
    /// 刷新宝石列表信息
    /// </summary>
    private void RefresStones(bool showTip = false)
    {
        List<int> support = null;
        List<int> canInlay = null;
        var equip = CurEquip;
        if(equip!=null)
        {
            // Both lists stay null when there is no equipment; UpdateView only reads them when
            // equipment is non-null.
            support = equip.GetSupportStoneTypes();
            canInlay = new List<int>();
            PartnerEquipUtil.CanInlay(equip, canInlay, showTip);
            _txtCurname.text = equip.template.ItemName;
        }
        else
        {
            _txtCurname.text = LanguageManager.GetWord(1001686);
        }
        

        var stonetypes = ConfigManager.GetConfigs<ConfigStonetype>();
        // Existing cells are reused by index and missing ones are instantiated from the prefab
        // under the grid. For example, 5 configured types with 3 cells adds two new cells.
        for (int i = 0; i < stonetypes.Count; ++i)
        {
            var cfgStone = stonetypes[i] as ConfigStonetype;
            PartnerStoneCell cell = null;
            if (i < _stones.Count)
            {
                cell = _stones[i];
            }
            else
            {
                cell = new PartnerStoneCell(UGUITools.AddChild(this._grid.gameObject, _stoneCellGo), cfgStone, OnSelectStone);
                _stones.Add(cell);
            }


            // UpdateView re-derives each cell's highlight from CurStoneType, so the selection
            // survives the refresh.
            cell.UpdateView(equip, CurStoneType, support, canInlay);
        }

        UpdateMaterials(equip, CurStoneType);
        
    }

    /// <summary>
    /// 刷新拥有的宝石
    /// </summary>
    private void RefreshOwnStones()
    {
        // This follows the same steps as RefresStones but creates no cells, always passes true for
        // tips to CanInlay, and leaves the name label alone.
        List<int> support = null;
        List<int> canInlay = null;
        var equip = CurEquip;
        if (equip != null)
        {
            support = equip.GetSupportStoneTypes();
            canInlay = new List<int>();
            PartnerEquipUtil.CanInlay(equip, canInlay, true);
        }

        for (int i = 0; i < _stones.Count; ++i)
        {
            var cell = _stones[i];
            cell.UpdateView(equip,CurStoneType,support,canInlay);
        }

        UpdateMaterials(equip, CurStoneType);
    }
    
    /// <summary>
    /// 更新镶嵌需要的材料显示
    /// </summary>
    private void UpdateMaterials(ItemEquipInfo curEquip, int curStoneType)
    {
        // The panel and attribute text show only with equipment and a selected type. CurStoneType
        // is read here rather than the parameter; every caller passes the same value.
        var visible = curEquip != null && CurStoneType > 0;
        _gomat.SetActive(visible);
        _txtStoneAttr.gameObject.SetActive(visible);
        if(!visible)
        {
            return;
        }
                
        // The material shown is the starting stone id of the selected type.
        var materialId = StoneUtil.GetStartStoneID(CurStoneType);

        //镶嵌需要的材料数量
        int neeNum = 0;
        var pos = PartnerEquipUtil.CheckInlay(curEquip, CurStoneType);
        if(pos >= 0)
        {
            if(curEquip.type2StonesMap.ContainsKey(curStoneType))
            {
                neeNum = 0;
            }
            else
            {
                neeNum = 0;
            }
        }        

        var ownNum = BagModel.NumOwn(materialId,true);
        _matCell.templateId = materialId;
        // The count uses color index 4 when fewer are owned than needed and index 6 otherwise. The
        // label reads "owned / needed", for example "3 / 0".
        _matCell.text.color = ColorUtil.Colors32[ownNum < neeNum ? 4 : 6];
        _matCell.SetText(ownNum + " / " + neeNum);

        var config = ConfigManager.GetConfig<ConfigItemstone>(materialId);
        _stonename.text = config.ItemName;
        if (config!=null &&  config.AttrList!=null && config.AttrList.Count > 0)
        {
            // The first AttrList row holds the attribute id at [0] and its value at [1]. The tips
            // name is preferred when it is non-empty, giving text such as "ItemName    AttrName
            // +50".
            var attrCfg = ConfigManager.GetConfig<ConfigAttributedefinenew>((int)config.AttrList[0][0]);
            var name = string.IsNullOrEmpty(attrCfg.attriTipsName) ? attrCfg.attriName : attrCfg.attriTipsName;
            _txtStoneAttr.text = config.ItemName + "    " + name + " +" + config.AttrList[0][1];
        }
        else
        {
            _txtStoneAttr.text = string.Empty;
        }
    }

    public override void SetEquipIndex(int value)
    {
        base.SetEquipIndex(value);

        // Changing the slot drops the gem selection completely, unlike a partner change. The
        // refresh then runs with tips enabled.
        if (null != _curStoneCell)
        {
            _curStoneCell.isSelect = false;
            _curStoneCell = null;
        }
        _curAttr.itemInfo = CurEquip;
        RefresStones(true);
    }

    public override void OnEquipUpdate(int equipUID)
    {
        var equip = CurEquip;
        if(equip == null)
        {
            return;
        }
        // When the update concerns the equipment currently being inlaid, only the attribute view
        // is re-bound.
        if (this._control.InlayUID == equip.uid && equipUID == equip.uid)
        {
            _curAttr.itemInfo = CurEquip;            
            return;
        }

        // A uid of 0 is handled like a match, re-binding the current equipment.
        if(equipUID == 0 || equip.uid == equipUID)
        {
            _curAttr.itemInfo = equip;
        }


    }

    /// <summary>
    /// 镶嵌
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickSave(GameObject obj)
    {
        var partner = this._control.CurPartnerInfo;
        // Each missing precondition shows its own tip instead of sending the request.
        if (partner == null || SelectIndex<0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001687));
            return;
        }
        if(null == _curStoneCell)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001688));
            return;
        }

        ModelManager.Get<PartnerModel>().ReqInlay(partner.ID,SelectIndex,_curStoneCell.stoneType.ID);
    }



    private void OnSelectStone(PartnerStoneCell cell)
    {
        var equip = CurEquip;
        // The checks run in order: partner, then equipment, then whether the equipment supports
        // this type. Clicking the already selected cell does nothing, so a selection cannot be
        // toggled off.
        if(this._control.CurPartnerInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001689));
            return;
        }

        if(equip == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001690));
            return;
        }

        if (!equip.GetSupportStoneTypes().Contains(cell.stoneType.ID))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001691));
            return;
        }

        if (cell == _curStoneCell)
        {
            return;
        }

        if (null != _curStoneCell)
        {
            _curStoneCell.isSelect = false;
        }

        // The old highlight is removed before the new one is set, keeping a single highlighted
        // cell. RefreshOwnStones then updates all cells and the material panel.
        _curStoneCell = cell;
        _curStoneCell.isSelect = true;

        RefreshOwnStones();
    }


}
