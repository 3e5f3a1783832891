/*
 * One selectable gem-type entry in the inlay list. It wraps a prefab instance and shows the type's
 * starting stone with its bag count, a selection border, a grey or faded state and a bobbing
 * upgrade marker. A click only forwards the cell to the callback given at construction; the owner
 * decides the selection and sets isSelect. UpdateView recomputes every visual state from the
 * current equipment, the selected type and the supported and inlayable type lists.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;





/// <summary>
/// 宝石选择用的Cell
/// </summary>
public class PartnerStoneCell
{
    private GameObject _go;
    private GameObject _upgradeGo;
    private GameObject _selectBorder;
    private TemplateItemCell _cell;

    private Text _text;

    private ConfigStonetype _cfgStoneType;
    private Action<PartnerStoneCell> _selectAct;

    private bool _isSelect = false;
    private bool _isGray = false;
    public PartnerStoneCell(GameObject go, ConfigStonetype cfgStoneType, Action<PartnerStoneCell> selectAct)
    {
        _go = go;
        _cfgStoneType = cfgStoneType;
        _selectAct = selectAct;



        this._cell = new TemplateItemCell();
        this._cell.go = UGUITools.Find(this._go, "CommonItemCell");
        // The inner item cell's listener is switched off; clicks are handled by the
        // UIEventListener on the root object.
        this._cell.listener.enabled = false;
        this._upgradeGo = UGUITools.Find(this._go, "btnUpgrade");
        this._text = UGUITools.GetComponent<Text>(this._go, "text");
        _selectBorder = UGUITools.Find(_go, "selectBorder");
        // _isSelect starts false, so the border starts hidden.
        _selectBorder.SetActive(_isSelect);

        UIEventListener.Get(_go)._onClick = OnClickCell;

        this._cell.listener.enable = false;
    }


    public ConfigStonetype stoneType
    {
        get
        {
            return _cfgStoneType;
        }
    }

    public bool isSelect
    {
        get
        {
            return _isSelect;
        }
        set
        {
            _isSelect = value;

            if (null != _selectBorder)
            {
                _selectBorder.SetActive(_isSelect);
            }
        }
    }

    /// <summary>
    /// 是否为灰色
    /// </summary>
    public bool IsGray
    {
        get
        {
            return _isGray;
        }
        set
        {
            // Unchanged values return early, so SetGray runs only on real changes.
            if (_isGray == value)
            {
                return;
            }
            _isGray = value;

            if(null != _go)
            {
                _go.SetGray(_isGray);
            }
        }
    }
    public void UpdateView(ItemEquipInfo curEquip, int curStoneType, List<int> suportStoneTypes, List<int> canInlayStoneTypes)
    {        
        // The highlight follows the owner's selected type instead of being kept by the cell.
        isSelect = curStoneType == _cfgStoneType.ID;

        var isSupport = false;
        var isCanInlay = false;
        var hasUpgrade = false;
        float alpha = 1;

        // With no equipment the cell is neither grey nor faded. An unsupported type is greyed. A
        // supported type that is neither already inlaid (present in type2StonesMap) nor inlayable
        // (CheckInlay >= 0) is faded to alpha 0.5.
        if(curEquip!=null)
        {
            isSupport = suportStoneTypes.Contains(_cfgStoneType.ID);

            if(isSupport)
            {
                hasUpgrade = curEquip.type2StonesMap.ContainsKey(_cfgStoneType.ID);
                isCanInlay = PartnerEquipUtil.CheckInlay(curEquip, _cfgStoneType.ID) >= 0;
                IsGray = false;

                if (!hasUpgrade && !isCanInlay)
                {
                    alpha = 0.5f;
                }
                else
                {
                    alpha = 1;
                }
            }
            else
            {
                IsGray = true;
            }
        }
        else
        {
            IsGray = false;
        }

        _cell.alpha = alpha;

        var startStoneId = _cfgStoneType.startStoneID;
        _cell.templateId = startStoneId;

        // This counts the type's starting stone in the bag, the same item the inlay panel uses as
        // material.
        var numOwn = BagModel.NumOwn(startStoneId, true);
        _text.text = numOwn.ToString();

        if(null != _upgradeGo)
        {
            var showUpgrade = false;
            // The marker shows only when the type can be inlaid and at least needNum stones are
            // owned; owning 0 keeps it hidden.
            if (isCanInlay)
            {                
                var needNum = 0;
                if(hasUpgrade)
                {
                    needNum = 1;
                }
                else
                {
                    needNum = 1;
                }

                showUpgrade = numOwn >= needNum;
            }
            _upgradeGo.SetActive(showUpgrade);
            if (showUpgrade)
            {
                // The y position is reset to 18 before the ping-pong tween to 28 over 0.3 seconds,
                // so every update restarts the bob from the same place.
                var selfTransform = _upgradeGo.transform as RectTransform;

               var anPos =  selfTransform.anchoredPosition;
               anPos.y = 18;
               selfTransform.anchoredPosition = anPos;
                 anPos.y = 28;
                var tween = TweenUIPosition.Begin(_upgradeGo, 0.3f, anPos);
                tween.style = Tweener.Style.PingPong;                
            }
        }
    }

    private void OnClickCell(GameObject go)
    {
        if(null != _selectAct)
        {
            _selectAct(this);
        }
    }
}
