/*
 * A button for one request-buy category, filled from a KeyValuePair of type id and display name. A
 * click only posts OnRequestBuySelectItemClicked with the item itself, and whether the button
 * shows as selected is decided by RequestBuyModel.CurrentSelectRequestType when data is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 求购物品列表的按钮
/// </summary>
public class RequestBuyBtnItem : UIScrollItem
{
    private GameObject _root;
    private GameObject _selectGo;
    private GameObject _tip;

    private Text _nameText;

    private KeyValuePair<int, string> _data;

    private int _type;
    private string _name;

    public RequestBuyBtnItem(GameObject go) : base(go)
    {
        _root = go;
        _selectGo = UGUITools.Find(go, "button/select");
        Util.SetActiveExt(_selectGo, false);

        _nameText = UGUITools.GetComponent<Text>(go, "button/Text");
        _tip = UGUITools.Find(go, "tip");
        Util.SetActiveExt(_tip, false);

        UIButton btn = UIButton.Get(UGUITools.Find(go, "button"));
        btn._onClick = (GameObject g) => {
            EventManager.Send(EventEnum.OnRequestBuySelectItemClicked, this);
        };
    }

    public bool IsSelect
    {
        get
        {
            // False when the highlight object is missing; otherwise its active state.
            return null != _selectGo && _selectGo.activeSelf;
        }
        set
        {
            if (null != _selectGo)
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
        SetRedDotVisible(false);
        // The unboxing cast throws if data isn't a KeyValuePair<int, string>. The red dot is
        // cleared first, so only type 110 can turn it back on.
        _data = (KeyValuePair<int, string>) data;
        _type = _data.Key;
        _name = _data.Value;

        _nameText.text = _data.Value;

        // 神装图纸
        if (_type == 110)
        {
            SetRedDotVisible(ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTip());
        }

        IsSelect = _type == RequestBuyModel.CurrentSelectRequestType;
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
