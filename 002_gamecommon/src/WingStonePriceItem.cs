/*
 * Shows one price: the icon of the given item id, taken from its ConfigItemconsume entry, and the
 * amount as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class WingStonePriceItem : UIHelper
{
    private GameObject _root;

    private Text _moneyNum;

    private Image _moneyIcon;

    public WingStonePriceItem(GameObject go)
    {
        this._root = go;
        this._moneyNum = this.Search<Text>(this._root, "moneyNum");
        this._moneyIcon = this.Search<Image>(this._root, "moneyIcon");
    }

    public void SetData(int moneyType, int moneyNum)
    {
        // The moneyType argument is an item config id and not a currency enum.
        ConfigItemconsume config = ConfigManager.GetConfig<ConfigItemconsume>(moneyType);
        UGUITools.SetImageSprite(_moneyIcon, config.Icon,null,false,null);
        this._moneyNum.text = moneyNum.ToString();
    }

    public void Dispose()
    {
    }
}
