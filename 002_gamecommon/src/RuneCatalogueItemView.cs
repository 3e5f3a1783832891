/*
 * Displays one rune catalogue entry inside a recycled scroll cell. The constructor finds the icon
 * and name widgets and hooks a click that opens the small rune tip at the mouse position.
 * Assigning ConfigRune refreshes the cell, so the owner can reuse one instance for many runes.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 符文目录子项
/// </summary>
public class RuneCatalogueItemView
{
    private GameObject _go;
    // 符文图标
    private Image _runeIcon;
    // 符文名称
    private Text _runeName;

    private ConfigRune _configRune;
    public ConfigRune ConfigRune
    {
        get { return _configRune; }
        set
        {
            _configRune = value;
            UpdateItemView();
        }
    }

    public RuneCatalogueItemView(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _runeIcon = UGUITools.GetComponent<Image>(_go, "itemrune/icon");
        _runeName = UGUITools.GetComponent<Text>(_go, "runeName");
        UIEventListener.Get(_go)._onClick = RuneItemClickHandler;
    }

    private void UpdateItemView()
    {
        string iconPath = _configRune.Icon;
        // The icon loads asynchronously and the sprite is applied in the callback, so it can
        // appear after the name and colour are already set.
        ResourceManager.AddRef(iconPath, false);
        ResourceManager.LoadAsset(iconPath, (Object obj, string path) =>
        {
            UGUITools.SetSprite(_runeIcon, obj as Sprite);
        }, "");
        _runeName.text = ConfigRune.Name;
        _runeName.color = RuneUtil.GetTextColorByRuneQuality(_configRune.Quality);
    }

    private void RuneItemClickHandler(GameObject go)
    {
        UIManager.Instance.GetWndIntance<WndSmallRuneTip>().Show(ConfigRune, Input.mousePosition);
    }
}
