/*
 * Displays one material requirement: the item icon with its owned and needed count, its name and,
 * for a shop item the player is short of, the price of the missing amount. SetMat binds an item
 * and count, then Refresh recomputes the rest from the bag. Refresh can be called again after the
 * bag changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipMatCell
{
    private int _itemid;
    private int _needCount;
    private int _numOwn;
    private ConfigItemBase _info;
    private GameObject _root;
    private TemplateItemCell _cell;
    private Text _name;
    private Text _txtprice;
    private Image _imgcoin;
    private bool _showOwnNum;

    private StoreModel _storeModel;

    public EquipMatCell(GameObject go)
    {
        _root = go;
        InitView();
    }

    protected void InitView()
    {
        _cell = new TemplateItemCell();
        _cell.go = UGUITools.Find(_root, "cell");
        _name = UGUITools.GetComponent<Text>(_root, "name");
        _txtprice = UGUITools.GetComponent<Text>(_root, "price");
        _imgcoin = UGUITools.GetComponent<Image>(_root, "coinicon");
        _storeModel = ModelManager.Get<StoreModel>();
    }

    public ConfigItemBase info
    {
        get { return _info; }
    }

    public int numNeed
    {
        get { return _needCount; }
    }

    public int numOwn
    {
        get { return _numOwn; }
    }

    public void SetMat(int itemid, int needCount, bool showOwn = true)
    {
        _itemid = itemid;
        _needCount = needCount;
        _showOwnNum = showOwn;
        _info = ConfigManager.GetConfig<ConfigItemBase>(_itemid);
        _cell.templateId = _itemid;
        // An item id with no config hides the name and skips Refresh, so the counts and price keep
        // their earlier values.
        if (_info == null)
        {
            _name.enabled = false;
            return;
        }

        _name.enabled = true;
        _name.text = _info.ItemName;
        Refresh();
    }

    public void Refresh()
    {
        _numOwn = BagModel.NumOwn(_itemid, true);
        if (_showOwnNum)
            _cell.SetText(numOwn + "/" + _needCount);
        else
            _cell.SetText(_needCount.ToString());
        // The count turns red when short, and the cell dims to 0.4 only when none is owned.
        _cell.SetTextColor(numOwn < _needCount ? Color.red : Color.white);
        _cell.alpha = _numOwn == 0 ? 0.4f : 1;

        int shopid = _storeModel.GetShopId(_itemid);
        // The price shows only for shop items the player lacks: need 5, own 2 and price 10 gives
        // 30.
        bool showCoin = shopid != 0 && _numOwn < _needCount;
        _imgcoin.enabled = showCoin;
        _txtprice.enabled = showCoin;
        if (shopid != 0)
        {
            ConfigShopconfig shopconfig = ConfigManager.GetConfig<ConfigShopconfig>(shopid);
            _txtprice.text = ((_needCount - _numOwn) * shopconfig.Price).ToString();
            MoneyUtil.GetMoneyIconSprite(_imgcoin, shopconfig.MoneyType);
        }
    }

    public void Dispose()
    {
        _cell.Dispose();
    }
}
