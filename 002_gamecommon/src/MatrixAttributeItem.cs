/*
 * Binds one attribute row of the matrix panel. SetData writes the attribute name and value from a
 * [type, value] pair. It then calls SetAttrAdd, which reads the current matrix level from the
 * matrix model and compares that level's client attribute list with the next level's list to show
 * the gain for the same attribute type. The gain row is hidden when no next-level config exists or
 * when the difference is zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MatrixAttributeItem
{
    private GameObject _root;
    private Text _attrName;
    private Text _attrValue;
    private GameObject _nextAttr;
    private Text _nextAddValue;
    private MatrixModel _matrixModel;
    /// <summary>
    /// The gain text is searched under the nextLevel object, not under the root.
    /// </summary>
    public MatrixAttributeItem(GameObject go)
    {
        _root = go;
        _attrName = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValue = UGUITools.GetComponent<Text>(_root, "attrValue");
        _nextAttr = UGUITools.Find(_root ,"nextLevel");
        _nextAddValue = UGUITools.GetComponent<Text>(_nextAttr, "value");
        _matrixModel = ModelManager.Get<MatrixModel>();
    }

    /// <summary>
    /// Gain is the next-level value minus the current-level value. Each value comes from the first
    /// [type, value] entry whose type matches, and a type absent at a level counts as 0. Example:
    /// current level lists [3, 100] and next level lists [3, 150], so value becomes 150 - 100 = 50
    /// and the row shows 50 formatted for type 3.
    /// </summary>
    void SetAttrAdd(int attrType)
    {
        Util.SetActiveExt(_nextAttr,true);
        int curLevel = _matrixModel.MatrixLevel;
        ConfigMatrixlevel curLevelConfig = ConfigManager.GetConfig<ConfigMatrixlevel>(curLevel);
        ConfigMatrixlevel nextLevelConfig = ConfigManager.GetConfig<ConfigMatrixlevel>(curLevel+1);
        if (nextLevelConfig != null)
        {
           var  nextLevelAttrList = nextLevelConfig.AttrListClient;
           int value = 0;
            for (int i = 0; i < nextLevelAttrList.Count; i++)
            {
                if (nextLevelAttrList[i][0] == attrType)
                {
                    value = nextLevelAttrList[i][1];
                    break;
                }
            }
            int value1 = 0;
            for (int i = 0; i < curLevelConfig.AttrListClient.Count; i++)
            {
                if (curLevelConfig.AttrListClient[i][0] == attrType)
                {
                    value1 = curLevelConfig.AttrListClient[i][1];
                    break;
                }
            }

            value -= value1;
            // The row is shown on entry and only hidden here once the difference is known to be
            // zero.
            Util.SetActiveExt(_nextAttr, value != 0);
            _nextAddValue.text = AttriUtil.GetAttriValue(attrType, value);
        }
        else
        {
            Util.SetActiveExt(_nextAttr, false);
        }
    }

    /// <summary>
    /// An empty list returns early and leaves the previous texts in place. Otherwise index 0 is the
    /// attribute type and index 1 is its value.
    /// </summary>
    public void SetData(List<int> attrData)
    {
        if (attrData.Count <= 0)
            return;
        string attrName = AttriUtil.GetAttriNameById(attrData[0]);
        _attrName.text = attrName;
        _attrValue.text = AttriUtil.GetAttriValue(attrData[0], attrData[1]);

        SetAttrAdd(attrData[0]);
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    public void Dispose()
    {
    }
}
