/*
 * Shows one attribute row, with its name and current value, and optionally the gain at the next
 * level inside a nextLevel sub-panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShapePetAttributeItem
{
    private GameObject _root;
    private Text _attrNameText;
    private Text _attrValueText;
    private GameObject _nextLevelPanel;
    private Text _nextLevelText;

    public ShapePetAttributeItem(GameObject go)
    {
        _root = go;
       _attrNameText = UGUITools.GetComponent<Text>(_root, "attrName");
       _attrValueText = UGUITools.GetComponent<Text>(_root, "attrValue");
       _nextLevelPanel = UGUITools.Find(_root, "nextLevel");
       _nextLevelText = UGUITools.GetComponent<Text>(_nextLevelPanel, "value");
    }

    public void SetVisible (bool visible) 
    {
        Util.SetActiveExt(_root, visible);
    }

    /// <summary>
    /// Finds the first entry whose element 0 equals attrType and writes + followed by the formatted
    /// difference from the current value; for example, a current value of 100 and an entry [type,
    /// 150] give + with 50 formatted for that type. With null input or no match, the text is left
    /// as it was.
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
                    return;
                }
            }
        }
    }

    /// <summary>
    /// attrData must hold the type at index 0 and the value at index 1; the next-level panel shows
    /// only when nextAttrDatas is non-null.
    /// </summary>
    public void SetData(List<int> attrData, List<List<int>> nextAttrDatas = null)
    {
        string attrName = AttriUtil.GetAttriNameById(attrData[0]);
        string attrValue = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        _attrNameText.text = attrName;
        _attrValueText.text = attrValue;
        Util.SetActiveExt(_nextLevelPanel, nextAttrDatas != null);
        SetAttrAdd(attrData[0], attrData[1], nextAttrDatas);
    }

    public void Dispose() 
    {

    }


}
