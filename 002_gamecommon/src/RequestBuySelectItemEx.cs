/*
 * Shows one subcategory tile for the request-buy view. SetData takes an integer stall config id
 * and fills the name and icon from that config. GetSubType2 then exposes the config's SubType2.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;

public class RequestBuySelectItemEx : UIScrollItem
{
    private IconHelper _iconHelper;
    private Text _nameText;

    private int _subType;
    private int _id;
    private ConfigStallnewconfig _baseData;

    public RequestBuySelectItemEx(GameObject go) : base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(UGUITools.Find(_root, "itemCell"), true);
        _nameText = UGUITools.GetComponent<Text>(_root, "name");
    }

    public override void SetData(object obj)
    {
        _id = (int)obj;
        _baseData = ConfigManager.GetConfig<ConfigStallnewconfig>(_id);
        _nameText.text = _baseData.Name;
        string folder = _baseData.Folder;
        string icon = _baseData.Icon;
        // With a non-empty Folder, the icon is loaded from folder plus icon name. Otherwise the
        // icon value alone is passed, with an empty second argument.
        if (folder != string.Empty)
        {
            _iconHelper.SetIcon(folder, icon);
        }
        else
        {
            _iconHelper.SetIcon(icon, "");
        }
    }

    public int GetSubType2()
    {
        return _baseData.SubType2;
    }

    public ConfigStallnewconfig GetBaseData()
    {
        return _baseData;
    }

    public void Dispose()
    {
        _iconHelper.Dispose();
    }
}
