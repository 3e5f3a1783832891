/*
 * Drives one VIP card entry in a recharge list. The constructor finds the entry's child widgets
 * and gets the VIP and bag models. Assigning info fills in the name, the price and the item icon.
 * The buy button asks the VIP model to buy the assigned card.
 */
using UnityEngine;
using UnityEngine.UI;

public class VipRechargeitem
{
    private GameObject _gameObject;

    private Image _imgSelect;

    private Text _txtName;

    private Text _txtYuanbao;

    private TemplateItemCell _cell;

    private ConfigVipcard _vipCardCfg;

    private VIPModel _model;

    private BagModel _bagModel;

    public VipRechargeitem(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<VIPModel>();
        _bagModel = ModelManager.Get<BagModel>();
        InitView();
    }

    private void InitView()
    {
        GameObject cellGo = UGUITools.Find(_gameObject, "CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = cellGo;
        _txtName = UGUITools.GetComponent<Text>(_gameObject, "txtName");
        _txtYuanbao = UGUITools.GetComponent<Text>(_gameObject, "txtMoney");
        GameObject buyBtn = UGUITools.Find(_gameObject, "buyBtn");
        buyBtn.UIButton()._onClick = BuyBtnClickHandler;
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
            // A null value is stored, but the old texts and icon stay on screen.
            if (_vipCardCfg != null)
            {
                UpdateView();
            }
        }
    }

    private void BuyBtnClickHandler(GameObject go)
    {
        _model.MsgRequestBuyVipCard(_vipCardCfg.ID);
    }

    private void UpdateView()
    {
        _txtName.text = _vipCardCfg.vipName;
        int ownYuanbao = _bagModel.OwnMoney((int)ItemType.Glod);
        // The price turns red when the gold in the bag is below the card's cost, for example 50
        // owned against 100 needed; 100 or more shows it in the normal colour.
        if (ownYuanbao < _vipCardCfg.needYuanbao)
        {
            _txtYuanbao.text = "<color=#b50d0d>" + _vipCardCfg.needYuanbao.ToString() + "</color>";
        }
        else
        {
            _txtYuanbao.text = _vipCardCfg.needYuanbao.ToString();
        }
        _cell.templateId = _vipCardCfg.ItemId;
    }
}
