/*
 * Shows one equipped item as a row in the suit-forging list and works out what forging it to a
 * suit would mean. SetData reads the item's current suit type from its suit_id and asks EquipUtil
 * for the next type for its part. It uses that next type to pick the suit and suit-make ids by
 * position, then loads their configs. GetState then compares the current type with the shared
 * EquipUtil.CurSelectSuitType and returns a bool plus a code, which SetData turns into the state
 * text, colour and name prefix. Row highlighting is driven by the shared
 * EquipUtil.Select_Equip_Suit_Part, matched against the item's slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Suit_EquipItem : UIScrollItem
{
    private GameObject _root;
    private GameObject _selectGo;
    //item
    private Text _nameText;
    private GameObject _dressFlag;
    private Text _state;
    private GameObject _tipGo;
    private ItemCell _coreCell;

    private ItemEquipInfo _itemInfo;
    private BagModel _bagModel;
    private EquipModel _equipModel;

    private ConfigEquipsuitmake _baseData;//锻造配置表
    private ConfigEquipsuit _suitBaseData;//基础属性

    private int _suitId;//套装ID
    /// <summary>
    /// Suit-make id taken from the template's EquipSuitMakeId list at the position matching
    /// _toSuitType; it is used to load _baseData.
    /// </summary>
    private int _suitMakeId;
    /// <summary>
    /// Suit type the item already has, derived from its equip suit_id; SUIT_TYPE_NONE is the
    /// no-suit case in GetState.
    /// </summary>
    private int _curSuitType;
    /// <summary>
    /// Next suit type for this part after _curSuitType; it decides which index of the id lists
    /// SetData reads.
    /// </summary>
    private int _toSuitType;
    /// <summary>
    /// The item's slot, compared with EquipUtil.Select_Equip_Suit_Part to decide whether this row
    /// is highlighted.
    /// </summary>
    private int _partIndex;
    public Suit_EquipItem(GameObject go) : base(go)
    {
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();
        _root = go;
        _selectGo = UGUITools.Find(go, "selectBorder");
        _coreCell = new ItemCell();
        _coreCell.go = UGUITools.Find(go, "CommonItemCell");
        // Turns off the cell's own listener, so tapping the icon does not run the cell's click
        // handling.
        _coreCell.listener.enable = false;

        _nameText = UGUITools.GetComponent<Text>(go, "name");
        _dressFlag = UGUITools.Find(go, "dressonFlag");
        _dressFlag.SetActive(false);
        _state = UGUITools.GetComponent<Text>(go, "state");
        // Default state colour; cases 300 and 400 in SetData set this same colour again.
        _state.color = ColorUtil.Colors[3];
        _tipGo = UGUITools.Find(go, "tip");
        // Hidden until SetData decides whether forging to the selected type is possible.
        Util.SetActiveExt(_tipGo, false);
    }

    public bool IsSelect
    {
        get
        {
            // Returns false instead of throwing when the selectBorder child was not found.
            if (null == _selectGo)
                return false;
            return _selectGo.activeSelf;
        }
        set
        {
            if (null != _selectGo)
            {
                _selectGo.SetActive(value);
            }
        }
    }

    public void UpdateSelect()
    {
        // A row is highlighted only when the shared selected part equals its slot, so refreshing
        // every row after a selection change highlights one row per matching slot.
        IsSelect = EquipUtil.Select_Equip_Suit_Part == _partIndex;
    }


    public override void SetData(object data)
    {
        base.SetData(data);
        _itemInfo = data as ItemEquipInfo;
        // The slot is stored first, so the UpdateSelect call at the end of SetData compares
        // against the current item.
        _partIndex = _itemInfo.slot;
        Util.SetActiveExt(_dressFlag, _itemInfo != null);

        _baseData = null;
        var equipInfo = _itemInfo.template as ConfigItemequip;
        List<int> suitMakeIds = equipInfo.EquipSuitMakeId;
        _curSuitType = EquipUtil.GetSuitTypeBySuitId((int)_itemInfo.equipInfo.suit_id);
        // The next type comes from the template's PartType and the current type; for example, if
        // GetNextSuitType returns SUIT_TYPE_2, index 1 of both id lists is used below.
        _toSuitType = EquipUtil.GetNextSuitType((_itemInfo.template as ConfigItemequip).PartType, _curSuitType);
        // suitMakeIds and suitIds are read by position: suit type 1 uses index 0, type 2 index 1, type 3
        // index 2.
        List<int> suitIds = EquipUtil.GetToSuitList(suitMakeIds);
        // When _toSuitType matches none of the three types, _suitId and _suitMakeId keep the
        // values from the previous SetData call.
        if (_toSuitType == EquipUtil.SUIT_TYPE_1)
        {
            _suitId = suitIds[0];
            _suitMakeId = suitMakeIds[0];
        }
        else if (_toSuitType == EquipUtil.SUIT_TYPE_2)
        {
            _suitId = suitIds[1];
            _suitMakeId = suitMakeIds[1];
        }
        else if (_toSuitType == EquipUtil.SUIT_TYPE_3)
        {
            _suitId = suitIds[2];
            _suitMakeId = suitMakeIds[2];
        }

        _baseData = _equipModel.GetEquipSuitMakeConfig(_suitMakeId);
        // _suitBaseData supplies StarRequest and QualityRequest, which GetState and case 100
        // compare against, so it must be loaded before GetState runs.
        _suitBaseData = ConfigManager.GetConfig<ConfigEquipsuit>(_suitId);

        if (_itemInfo != null)
        {
            _coreCell.SetSlot(_itemInfo, _itemInfo.slot, 3, true);
            _nameText.text = _itemInfo.template.ItemName;
        }
        int code = 0;
        // GetState depends on _curSuitType, _suitBaseData and _itemInfo, which are all set above;
        // on success, the text names the fix name of the target type.
        if (GetState(out code))
        {
            _state.text = string.Format(LanguageManager.GetWord(1000700),EquipUtil.GetEquipFixNameBySuitType( _toSuitType, false));
            _state.color = ColorUtil.HtmlColorToUnityColor("#63899d");
        }
        else
        {
            // A code of 0 with a false result matches no case, so _state keeps its previous text
            // and colour; this happens, for example, when IsAssignSuit fails but the star and
            // quality requirements are met.
            switch (code)
            {
                case 100:
                    // Picks one of two colour words depending on whether QualityRequest is 4, then
                    // shows StarRequest.
                    _state.text = string.Format("不足{0}色{1}星无法打造", _suitBaseData.QualityRequest == 4 ? "金" : "红", _suitBaseData.StarRequest);
                    _state.color = ColorUtil.HtmlColorToUnityColor("#b50d0d");
                    break;
                case 200:
                    // Looks up the type that must come before the current one for this part; the
                    // slot plus one is passed, the same offset used with Is1To6Part.
                    int index = EquipUtil.GetPreSuitType(_itemInfo.slot + 1, _curSuitType);
                    if (index == EquipUtil.SUIT_TYPE_NONE)
                    {
                        if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_2)
                        {
                            if (EquipUtil.Is1To6Part(_itemInfo.slot + 1))
                            {
                                _state.text = string.Format(LanguageManager.GetWord(1000702), EquipUtil.GetEquipFixNameBySuitType(EquipUtil.SUIT_TYPE_3, false));
                            }
                            else
                            {
                                _state.text = string.Format(LanguageManager.GetWord(1000702), EquipUtil.GetEquipFixNameBySuitType(EquipUtil.SUIT_TYPE_1, false));
                            }
                        }
                        else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_3)
                        {
                            _state.text = string.Format(LanguageManager.GetWord(1000702), EquipUtil.GetEquipFixNameBySuitType(EquipUtil.SUIT_TYPE_1, false));
                        }
                    }
                    else
                    {
                        _state.text = string.Format(LanguageManager.GetWord(1000702), EquipUtil.GetEquipFixNameBySuitType(index, false));
                    }
                    _state.color = ColorUtil.HtmlColorToUnityColor("#b50d0d");
                    break;
                case 300:
                    _state.text = string.Format(LanguageManager.GetWord(1000698), EquipUtil.GetEquipFixNameBySuitType(_curSuitType, false));
                    // Cases 300 and 400 also prefix the item name with the fix name of the suit it
                    // already has.
                    _nameText.text = string.Format("[{0}]{1}", EquipUtil.GetEquipFixNameBySuitType(_curSuitType, false), _itemInfo.template.ItemName);
                    _state.color = ColorUtil.Colors[3];
                    break;
                case 400:
                    // Shows how many pieces of this suit are worn, set against the suit's total
                    // piece count.
                    _state.text = string.Format(LanguageManager.GetWord(1000697), EquipUtil.GetBodySuitNum((int)_itemInfo.equipInfo.suit_id), EquipUtil.GetTotalSuitNum((int)_itemInfo.equipInfo.suit_id));
                    _nameText.text = string.Format("[{0}]{1}", EquipUtil.GetEquipFixName((int)_itemInfo.equipInfo.suit_id, false), _itemInfo.template.ItemName);
                    _state.color = ColorUtil.Colors[3];
                    break;
            }
        }
        // The tip follows IsCanForgeSuitByItem for the selected type, separately from the state
        // code above.
        bool isCanSuit = _equipModel.IsCanForgeSuitByItem(EquipUtil.CurSelectSuitType, _itemInfo);
        Util.SetActiveExt(_tipGo, isCanSuit);

        // Runs last, so the highlight reflects the _partIndex set above.
        UpdateSelect();
    }

    //装备打造的状态
    public bool GetState(out int code)
    {
        // The result is true only on a branch that computes can from the requirements. Otherwise
        // code is 100 for too few stars or too low quality, 200 when an earlier stage is needed,
        // 300 for current type 2 with selected type 1 or 3 or current type 3 with selected type 1,
        // and 400 when the item already holds the selected type.
        bool can = false;
        code = 0;

        if (_curSuitType == EquipUtil.SUIT_TYPE_NONE)
        {//无套装
            if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_1)
            {
                // Stars are counted as entries in extendAttrMap: with StarRequest 5 and four
                // entries, can is false and code becomes 100 even when quality is high enough.
                can = (_itemInfo.extendAttrMap.Count >= _suitBaseData.StarRequest) && (!(_itemInfo.quality < _suitBaseData.QualityRequest));   //  金红装还达到要求的星级
                if (_itemInfo.extendAttrMap.Count < _suitBaseData.StarRequest || _itemInfo.quality < _suitBaseData.QualityRequest)
                {
                    code = 100;  // 不足金色5星无法打造
                }
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_2)
            {
                code = 200;  //需要先打造至XX 才能打造
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_3)
            {
                code = 200;   //需要先打造至XX 才能打造
            }

        }
        else if (_curSuitType == EquipUtil.SUIT_TYPE_1)
        {
            if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_1)
            {
                code = 400;    //已满
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_2)
            {
                // The slot plus one is passed; parts that Is1To6Part accepts get code 200, while
                // other parts can go from type 1 to type 2 here when assigned to type 1 and
                // meeting the requirements.
                if (EquipUtil.Is1To6Part(_itemInfo.slot + 1))
                {
                    code = 200;   //需要先打造至XX 才能打造
                }
                else
                {
                    can = _itemInfo.IsAssignSuit(EquipUtil.SUIT_TYPE_1) && _itemInfo.extendAttrMap.Count >= _suitBaseData.StarRequest && (!(_itemInfo.quality < _suitBaseData.QualityRequest));
                    // Code is still 0 at this point, so only the star and quality test sets 100;
                    // an item failing only IsAssignSuit returns false with code 0.
                    if (code == 0 && (_itemInfo.extendAttrMap.Count < _suitBaseData.StarRequest || _itemInfo.quality < _suitBaseData.QualityRequest))
                    {
                        code = 100;   //不足金色5星无法打造
                    }
                }
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_3)
            {
                can = _itemInfo.IsAssignSuit(EquipUtil.SUIT_TYPE_1) && _itemInfo.extendAttrMap.Count >= _suitBaseData.StarRequest && (!(_itemInfo.quality < _suitBaseData.QualityRequest));
                if (code == 0 && (_itemInfo.extendAttrMap.Count < _suitBaseData.StarRequest || _itemInfo.quality < _suitBaseData.QualityRequest))
                {
                    code = 100;   //不足金色5星无法打造
                }
            }

        }
        else if (_curSuitType == EquipUtil.SUIT_TYPE_2)
        {
            if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_1)
            {
                code = 300;  // ，需要先打造至XX。
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_2)
            {
                code = 400;   //2 已满
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_3)
            {
                code = 300;   // ，需要先打造至XX。
            }

        }
        else if (_curSuitType == EquipUtil.SUIT_TYPE_3)
        {
            if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_1)
            {
                code = 300;  //。需要先打造至XX。
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_2)
            {
                // An item holding type 3 can move to the selected type 2 when assigned to type 3
                // and meeting StarRequest and QualityRequest.
                can = _itemInfo.IsAssignSuit(EquipUtil.SUIT_TYPE_3) && _itemInfo.extendAttrMap.Count >= _suitBaseData.StarRequest && (!(_itemInfo.quality < _suitBaseData.QualityRequest));
                if (code == 0 && (_itemInfo.extendAttrMap.Count < _suitBaseData.StarRequest || _itemInfo.quality < _suitBaseData.QualityRequest))
                {
                    code = 100;   //不足金色5星无法打造
                }
            }
            else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_3)
            {
                code = 400;   //3 已满
            }

        }

        return can;
    }

    public ItemEquipInfo GetDynamicData()
    {
        // This is the ItemEquipInfo last passed to SetData.
        return _itemInfo;
    }

    public override void Dispose()
    {
        base.Dispose();
        // Releases the icon cell after the base item has been disposed.
        _coreCell.Dispose();
    }
}
