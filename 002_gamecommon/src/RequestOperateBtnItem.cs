/*
 * Shows one type button in a list. SetData takes a KeyValuePair whose key is the type and whose
 * value is the caption. Clicking the button sends OnRequestBuySelectItemClicked with this item as
 * the argument, and listeners to that event decide what follows. On each bind the highlight is
 * restored by comparing the type with RequestBuyModel.CurrentSelectOperateType.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC;

public class RequestOperateBtnItem : UIScrollItem
{
    private GameObject _root;
    private GameObject _selectGo;
    private GameObject _tip;
    private Text _nameText;
    private KeyValuePair<int, string> _data;
    private int _type;
    private string _name;

    public RequestOperateBtnItem(GameObject go) : base(go)
    {
        _root = go;
        _selectGo = UGUITools.Find(go, "button/select");
        Util.SetActiveExt(_selectGo, false);
        _nameText = UGUITools.GetComponent<Text>(go, "button/Text");

        _tip = UGUITools.Find(go, "tip");
        Util.SetActiveExt(_tip, false);
        
        UIButton button = UIButton.Get(UGUITools.Find(go, "button"));
        button._onClick = (g) => { EventManager.Send(EventEnum.OnRequestBuySelectItemClicked, this); };
    }

    /// <summary>
    /// Reads and writes the active state of the select child. When that child is missing, the
    /// getter returns false and the setter does nothing.
    /// </summary>
    public bool IsSelect
    {
        get
        {
            return _selectGo != null && _selectGo.activeSelf;
        }

        set
        {
            if (_selectGo != null)
            {
                _selectGo.SetActive(value);
            }
        }
    }

    public void SetRedDotVisible(bool visible)
    {
        Util.SetActiveExt(_tip, visible);
    }
    
    public override void SetData(object data)
    {
        base.SetData(data);
        // The red dot is cleared on every SetData. Only type 110 can turn it back on, from the
        // model's IsShowHolyEquipOpenTipEx.
        SetRedDotVisible(false);
        // The unboxing cast throws if data is not a KeyValuePair<int, string>.
        _data = (KeyValuePair<int, string>)data;
        _type = _data.Key;
        _name = _data.Value;
        _nameText.text = _data.Value;
        
        // 圣装商品
        if (_type == 110)
        {
            SetRedDotVisible(ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTipEx());
        }
        
        IsSelect = _type == RequestBuyModel.CurrentSelectOperateType;
    }

    public int GetSubType()
    {
        return _type;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
