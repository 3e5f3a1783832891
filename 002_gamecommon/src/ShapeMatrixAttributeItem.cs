/*
 * One attribute row of the shape-change panel. SetData writes the name and value from a [type,
 * value] pair. When a next-level attribute list is given, it shows the difference to the matching
 * next-level entry. Passing null hides that next-level part.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShapeMatrixAttributeItem
{
    private GameObject _root;
    private Text _attrNameText;
    private Text _attrValueText;
    private GameObject _nextLevelPanel;
    private Text _nextLevelText;
    public ShapeMatrixAttributeItem(GameObject go)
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
    /// Uses the first next-level entry with the same type and shows "+" followed by next minus
    /// current. Example: current 100 and next 130 give "+" with 30 formatted. If no entry matches,
    /// the text keeps what an earlier call wrote.
    /// </summary>
    public void SetAttrAdd(int attrType, int attrValue, List<List<int>> nextAttrDatas)
    {
        if (nextAttrDatas != null)
        {
            for (int i = 0; i < nextAttrDatas.Count; i++)
            {
                if (nextAttrDatas[i][0] == attrType)
                {
                    _nextLevelText.text = "+" + AttriUtil.GetAttriValue(attrType,nextAttrDatas[i][1] - attrValue);
                    return;
                }
            }
        }
    }
    public void SetData(List<int> attrData, List<List<int>> nextAttrDatas=null)
    {
        string attrName = AttriUtil.GetAttriNameById(attrData[0]);
        string attrValue = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        _attrNameText.text = attrName;
        _attrValueText.text = attrValue;
        // The next-level panel is shown whenever a list is passed, before SetAttrAdd looks for a
        // match.
        Util.SetActiveExt(_nextLevelPanel, nextAttrDatas != null);
        SetAttrAdd(attrData[0], attrData[1], nextAttrDatas);
    }
    public void Dispose()
    {
    }
}
