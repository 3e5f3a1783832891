/*
 * Shows one attribute row of a stone refine view: name, current value and the gain at the next
 * refine level. Values are scaled by StoneUtil.GetStoneAttributeFactor for the equipment part at
 * offsets 0 and 1, and the gain is hidden unless it is positive.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoneRefine_AttributeItem
{
    private GameObject _root;

    private UnityEngine.UI.Text _attrName;

    private UnityEngine.UI.Text _attrValue;

    private GameObject _nextAttr;
    private UnityEngine.UI.Text _nextAddValue;

    public StoneRefine_AttributeItem(GameObject go)
    {
        _root = go;

        _attrName = UGUITools.GetComponent<UnityEngine.UI.Text>(_root, "attrName");
        _attrValue = UGUITools.GetComponent<UnityEngine.UI.Text>(_root, "attrValue");

        _nextAttr = UGUITools.Find(_root, "nextLevel");
        _nextAddValue = UGUITools.GetComponent<UnityEngine.UI.Text>(_nextAttr, "value");
    }

    /// <summary>
    /// With showType 1, the value is rounded to a whole number and shown as a percent, e.g. 12.6
    /// becomes "13%"; otherwise it uses the plain float text.
    /// </summary>
    private void SetAttrAdd(float addValue, int showType = 0)
    {
        Util.SetActiveExt(_nextAttr, addValue > 0);
        Util.SetActiveExt(_nextAddValue.gameObject, addValue > 0);
        string strValue = addValue.ToString();
        if (showType == 1)
        {
            strValue = addValue.ToString("#0") + "%";
        }

        _nextAddValue.text = strValue;
    }

    public void SetData(List<int> attrData,int equipPart)
    {
        // An empty list returns early and leaves the previous texts on screen.
        if (attrData.Count <= 0)
        {
            return;
        }

        // Id 9999 shows the factor itself rather than an attribute. Example: factors 1.2 and 1.25
        // show "20%" with a gain of "5%".
        if (attrData[0] == 9999)
        {
            
            float curFactor = StoneUtil.GetStoneAttributeFactor(equipPart, 0);
            float nextFactor = StoneUtil.GetStoneAttributeFactor(equipPart, 1);

            _attrName.text = LanguageManager.GetWord(1000683);
            _attrValue.text = string.Format("{0}%", ((curFactor - 1)*100).ToString("#0"));

            SetAttrAdd(nextFactor*100 - curFactor*100, 1);
        }
        else
        {
            string attrName = AttriUtil.GetAttriNameById(attrData[0]);

            _attrName.text = attrName;

            float curFactor = StoneUtil.GetStoneAttributeFactor(equipPart, 0);

            // Each value is scaled and then floored. Example: base 105 with factor 1.1 gives 115
            // (from 115.5), factor 1.2 gives 126, so the gain is 11.
            int curValue = Mathf.FloorToInt(attrData[1] * curFactor);
            _attrValue.text = AttriUtil.GetAttriValue(attrData[0], curValue);

            float nextFactor = StoneUtil.GetStoneAttributeFactor(equipPart, 1);
            int nextValue = Mathf.FloorToInt(attrData[1] * nextFactor);

            int addValue = nextValue - curValue;
            SetAttrAdd(addValue, 0);
        }
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    public void Dispose()
    {
    }
}
