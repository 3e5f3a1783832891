/*
 * Binds one attribute row. SetData writes the formatted name and value and shows the next-level
 * panel only when a next-level list is passed. SetAttrAdd then fills that panel with the gain for
 * the same attribute type.
 */
using game_common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;

/// <summary>
/// 神翼的属性
/// </summary>
public class ShapeWingAttributeItem
{
    GameObject _root;
    Text _attrNameText;
    Text _attrValueText;
    GameObject _nextLevelPanel;
    Text _nextLevelText;
    public ShapeWingAttributeItem(GameObject go)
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

    //下个等级加的属性
    public void SetAttrAdd (int attrType,int attrValue, List<List<int>> nextAttrDatas)
    {
        // Searches the next-level [type, value] pairs for this type and shows the difference.
        // Example: current 100 with a next entry of 150 shows "+" and the formatted 50. With no
        // match, the text keeps its previous content.
        if (nextAttrDatas!=null)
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
    //第一参数：KEY，第二参数：值
    public void SetData(List<int> attrData,List<List<int>> nextAttrDatas = null)
    {
        // attrData is a [type, value] pair. When nextAttrDatas is null the panel is hidden, and
        // SetAttrAdd then does nothing.
        string key = AttriUtil.GetAttriNameById(attrData[0]);
        string value = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        _attrNameText.text = key;
        _attrValueText.text = value;
        Util.SetActiveExt(_nextLevelPanel, nextAttrDatas!=null);

        SetAttrAdd(attrData[0], attrData[1], nextAttrDatas);
    }

    public void Dispose()
    {
    }

}
