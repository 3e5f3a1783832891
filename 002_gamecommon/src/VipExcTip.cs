/*
 * Controls a VIP detail tip. Clicking its mask hides the tip, and `SetData` fills the scrolling
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class VipExcTip
{
    private GameObject _gameObject;
    private Text _contentText;
    private GameObject _maskGo;

    public VipExcTip(GameObject go)
    {
        _gameObject = go;
        _maskGo = UGUITools.Find(_gameObject, "mask");
        UIUtil.SetClickFunc(_maskGo, m =>
        {
            SetVisible(false);
        });
        _contentText = UGUITools.GetComponent<Text>(_gameObject, "scroll/txtContent");
    }

    public void SetData(string desc)
    {
        _contentText.text = desc;
        // Keeps the width and sets the height to the text's preferred height, so the scroll area
        // can show all of it.
        _contentText.rectTransform.sizeDelta = new Vector2(_contentText.rectTransform.rect.width, _contentText.preferredHeight);
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_gameObject, visible);
    }
}
