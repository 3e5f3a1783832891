/*
 * Shows one stone attribute row, taking the name and formatted value from an attribute id and
 * value pair; the owning panel toggles its visibility. The next-level object and its value text
 * are hidden at construction and not touched again here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoneTattoo_AttributeItem
{
    GameObject _root;
    Text _attrName;
    Text _attrValue;

    GameObject _nextAttr;
    Text _nextAddValue;

    public StoneTattoo_AttributeItem(GameObject go)
    {
        _root = go;
        _attrName = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValue = UGUITools.GetComponent<Text>(_root, "attrValue");

        _nextAttr = UGUITools.Find(_root, "nextLevel");
        _nextAddValue = UGUITools.GetComponent<Text>(_nextAttr, "value");
        Util.SetActiveExt(_nextAttr, false);
        Util.SetActiveExt(_nextAddValue.gameObject, false);
    }

    void SetAttrAdd(float addValue, int showType = 0)
    {
    }

    public void SetData(List<int> attrData, int equipPart)
    {
        // Expects the id at index 0 and the value at index 1. An empty list leaves the previous
        // text.
        if (attrData.Count <= 0)
        {
            return;
        }
        var attrName = AttriUtil.GetAttriNameById(attrData[0]);
        _attrName.text = attrName;
        var value = attrData[1];
        _attrValue.text = AttriUtil.GetAttriValue(attrData[0], value);
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    public void Dispose()
    {

    }

}
