/*
 * One attribute row in the shape-change panel. SetData writes the name and value from a [type,
 * value] pair. When the next star's AttrList is passed, it also shows the next-level panel with
 * the gain. The panel's visibility depends only on whether a next list was given, not on whether
 * the gain is zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;


public class ShapeMagicWeaponAttributeItem
{

    private GameObject _root;
    private Text _attrNameText;
    private Text _attrValueText;
    private GameObject _nextLevelPanel;
    private Text _nextLevelText;

    public ShapeMagicWeaponAttributeItem(GameObject go)
    {
        _root = go;
        _attrNameText = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValueText = UGUITools.GetComponent<Text>(_root, "attrValue");
        _nextLevelPanel = UGUITools.Find(_root, "nextLevel");
        _nextLevelText = UGUITools.GetComponent<Text>(_nextLevelPanel, "value");
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    /// <summary>
    /// Searches the next list for attrType and writes the difference with a leading plus: 80 now
    /// and 100 next shows +20. If the list is null, or the type is missing, the label keeps its
    /// earlier text.
    /// </summary>
    public void SetAttrAdd(int attrType, int attrValue, List<List<int>> nextAttrDatas)
    {
        if (nextAttrDatas != null)
        {
            for (int i = 0; i < nextAttrDatas.Count; i++)
            {
                if (nextAttrDatas[i][0] == attrType)
                {
                    _nextLevelText.text = "+" + AttriUtil.GetAttriValue(attrType, nextAttrDatas[i][1] - attrValue);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// attrData must hold at least a type and a value. Passing null for nextAttrDatas hides the
    /// next-level panel.
    /// </summary>
    public void SetData(List<int> attrData, List<List<int>> nextAttrDatas = null)
    {
        string name = AttriUtil.GetAttriNameById(attrData[0]);
        string value = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        _attrNameText.text = name;
        _attrValueText.text = value;

        Util.SetActiveExt(_nextLevelPanel, nextAttrDatas != null);
        SetAttrAdd(attrData[0], attrData[1], nextAttrDatas);
    }

    public void Dispose()
    {

    }
}
