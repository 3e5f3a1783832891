/*
 * Displays a rune's icon and level inside a cell, and every assignment to info redraws it. The
 * icon is loaded asynchronously by its config path after its reference count is raised, and the
 * sprite is applied in the load callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class RuneCell
{
    protected GameObject _gameObject;
    protected Image _imgBorder;
    protected Image _imgIcon;
    protected Text _txtLv;

    protected RuneItemInfo _runeItemInfo;

    public RuneCell(GameObject gameObject)
    {
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
        _imgBorder = GetComponent<Image>("border");
        _imgIcon = GetComponent<Image>("icon");
        _txtLv = GetComponent<Text>("txtLv");
    }

    public RuneItemInfo info
    {
        get { return _runeItemInfo; }
        set
        {
            _runeItemInfo = value;
            UpdateView();
        }
    }

    protected void UpdateView()
    {
        string iconStr = _runeItemInfo.runeCfg.Icon;
        // Each redraw adds one reference to the icon path before loading it.
        ResourceManager.AddRef(iconStr);
        ResourceManager.LoadAsset(iconStr, (Object obj, string p) =>
        {
            UGUITools.SetSprite(_imgIcon, obj as Sprite);
        });
        // The level text is written only when the label lookup returned a component.
        if (_txtLv != null)
        {
            _txtLv.text = "Lv." + _runeItemInfo.runeInfo.level;
        }
    }

    protected T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    protected GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
