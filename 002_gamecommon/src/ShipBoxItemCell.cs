/*
 * Item cell that looks up its icon, border and text children, hides the border and starts the icon
 * fully transparent. Clicks do nothing, and setNative is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipBoxItemCell : TemplateItemCell
{
    public override bool setNative
    {
        get
        {
            return false;
        }
    }

    protected override void Init()
    {
        _icon = UGUITools.GetComponent<Image>(_go, "icon");
        _border = UGUITools.GetComponent<Image>(_go, "border");
        _border.gameObject.SetActive(false);

        _text = UGUITools.GetComponent<Text>(_go, "text");

        // The icon's own alpha is kept in _alpha before it is zeroed.
        if (null != _icon)
        {
            Color color = _icon.color;
            _alpha = color.a;
            color.a = 0;
            _icon.color = color;
        }
    }

    protected override void OnClick(GameObject go)
    {
    }
}
