/*
 * A cell that shows a level as "Lv." plus the number in the given color. A level of 0 clears the
 * text and leaves the earlier color in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeSkillItemCell : TemplateItemCell
{
    protected override void UpdateText()
    {
    }

    public void SetLevel(int lvl, Color color) {
        if (lvl == 0) {
            _text.text = "";
            return;
        }
        _text.text = "Lv." + lvl;
        _text.color = color;
    }
}
