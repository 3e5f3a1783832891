/*
 * Item cell that adds a name label: Init reveals the inherited text and binds nameText, which
 * UpdateText then fills with the template's ItemName or with an empty string when there is no
 * template.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobaCell : TemplateItemCell
{
    #region Field

    Text _nameText;

    #endregion

    #region Overrides

    protected override void Init()
    {
        base.Init();
        if (null != _text)
        {
			_text.gameObject.SetActive(true);
        }

        _nameText = UGUITools.GetComponent<Text>(cfd, "nameText");
    }

    protected override void UpdateText()
    {
        base.UpdateText();
        _nameText.text = template == null ? string.Empty : template.ItemName;
    }

    #endregion
}
