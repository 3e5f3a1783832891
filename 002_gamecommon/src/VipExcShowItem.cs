/*
 * Shows one VIP benefit row: `SetData` sets the description text and loads the icon from the
 * "ui/vip" resource, sizing the image natively.
 */
using UnityEngine;
using UnityEngine.UI;

public class VipExcShowItem
{
    private GameObject _gameObject;
    private Image _icon;
    private Text _desc;

    public VipExcShowItem(GameObject go)
    {
        _gameObject = go;
        InitView();
    }

    private void InitView()
    {
        _icon = UGUITools.GetComponent<Image>(_gameObject, "icon");
        _desc = UGUITools.GetComponent<Text>(_gameObject, "desc");
    }

    public void SetData(string iconPath, string descStr)
    {
        ResourceManager.LoadAsset("ui/vip", (obj, p) =>
        {
            UGUITools.SetSprite(_icon, obj as Sprite);
            _icon.SetNativeSize();
        }, iconPath);
        _desc.text = descStr;
    }
}
