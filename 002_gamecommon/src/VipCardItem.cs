/*
 * Wraps one VIP card grid entry. It shows the card's name, price and item cell, toggles a
 * selection highlight on request, and passes clicks on the root to `clickCallback` with itself as
 * the argument.
 */
using UnityEngine;
using UnityEngine.UI;

public class VipCardItem
{
    private GameObject _gameObject;
    private Image _imgSelect;
    private Text _txtName;
    private Text _txtYuanbao;
    private TemplateItemCell _cell;
    private ConfigVipcard _vipCardCfg;

    public System.Action<VipCardItem> clickCallback;

    public VipCardItem(GameObject gameObject)
    {
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
        _imgSelect = UGUITools.GetComponent<Image>(_gameObject, "imgSelect");
        // Starts unhighlighted; only the owner's calls to `Select` change this.
        _imgSelect.gameObject.SetActive(false);
        _txtName = UGUITools.GetComponent<Text>(_gameObject, "txtName");
        _txtYuanbao = UGUITools.GetComponent<Text>(_gameObject, "txtMoney");
        var cellGo = UGUITools.Find(_gameObject, "CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = cellGo;
        // Clicks anywhere on the entry's root object trigger the handler.
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
    }

    private void ClickHandler(GameObject go)
    {
        if (clickCallback != null)
        {
            clickCallback(this);
        }
    }

    public ConfigVipcard info
    {
        get
        {
            return _vipCardCfg;
        }
        set
        {
            _vipCardCfg = value;
            // Assigning null stores it but skips the redraw, so the old text stays visible.
            if (_vipCardCfg != null)
            {
                UpdateView();
            }
        }
    }

    public void Select(bool value)
    {
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }

    private void UpdateView()
    {
        _txtName.text = _vipCardCfg.vipName;
        // The price is shown as a plain number.
        _txtYuanbao.text = _vipCardCfg.needYuanbao + "";
        // Setting the template ID is what makes the shared item cell show the card's item.
        _cell.templateId = _vipCardCfg.ItemId;
    }
}
