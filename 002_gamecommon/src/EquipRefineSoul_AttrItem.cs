/*
 * Fills one attribute row of a UI. The constructor looks up the "attrName" and "attrValue" Text
 * children under the given root. SetData writes the attribute's name and formatted value through
 * AttriUtil, and SetVisible shows or hides the whole row.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipRefineSoul_AttrItem
{
    private GameObject _root;
    private Text _attrNameText;
    private Text _attrValueText;

    public EquipRefineSoul_AttrItem(GameObject go)
    {
        _root = go;
        _attrNameText = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValueText = UGUITools.GetComponent<Text>(_root, "attrValue");
    }

    public void SetData(int attrType, int attrValue)
    {
        // A type and value that are both zero mark an empty slot, so both fields show "--" and
        // attribute 0 is never looked up. A nonzero type with a zero value still goes through
        // AttriUtil.
        if (attrType == 0 && attrValue == 0)
        {
            _attrNameText.text = "--";
            _attrValueText.text = "--";
            return;
        }
        string name = AttriUtil.GetAttriNameById(attrType);
        string value = AttriUtil.GetAttriValue(attrType, attrValue);
        _attrNameText.text = name;
        _attrValueText.text = value;
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }
}
