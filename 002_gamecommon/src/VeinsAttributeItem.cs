/*
 * Fills one attribute row from an [id, value] pair and shows how much the next level of the
 * player's current entry adds to that attribute. SetData writes the name and current value, then
 * calls SetAttrAdd. SetAttrAdd reads the current and next ConfigVeins through the shared
 * VeinsModel and hides the next-level label when there is no next entry or the difference is zero.
 * Child text components are looked up once, in the constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VeinsAttributeItem
{
    private GameObject _root;
    private Text _attrName;
    private Text _attrValue;

    private GameObject _nextAttr;
    private Text _nextAddValue;

    private VeinsModel _veinsModel;

    public VeinsAttributeItem(GameObject go)
    {
        _root = go;
        _attrName = _root.GetComponent<Text>("attrName");
        _attrValue = _root.GetComponent<Text>("attrValue");
        _nextAttr = _root.Find("nextLevel");
        _nextAddValue = _nextAttr.GetComponent<Text>("value");
        _veinsModel = ModelManager.Get<VeinsModel>();
    }

    /// <summary>
    /// The difference is measured for the player's own VeinsId, not for any id the caller holds.
    /// Each AttributeList is scanned for the first pair whose id matches attrType, and a missing id
    /// counts as 0. Example: current 100 and next 130 shows +30; equal values hide the label.
    /// </summary>
    void SetAttrAdd(int attrType)
    {
        Util.SetActiveExt(_nextAttr, true);
        ConfigVeins curData = _veinsModel.GetVeinsBaseData(_veinsModel.VeinsId);
        ConfigVeins info = _veinsModel.GetVeinsNextLevelBaseData(_veinsModel.VeinsId);
        if(info != null)
        {
            int nextValue = 0;
            List<List<int>> list = info.AttributeList;
            for (int i = 0; i < list.Count; i++)
            {
                if(list[i][0] == attrType)
                {
                    nextValue = list[i][1];
                    break;
                }
            }
            int curValue = 0;
            for (int i = 0; i < curData.AttributeList.Count; i++)
            {
                if (curData.AttributeList[i][0] == attrType)
                {
                    curValue = curData.AttributeList[i][1];
                    break;
                }
            }
            int add = nextValue - curValue;
            Util.SetActiveExt(_nextAttr, add == 0 ? false : true);
            _nextAddValue.text = AttriUtil.GetAttriValue(attrType,add);
        }
        else
        {
            Util.SetActiveExt(_nextAttr, false);
        }
    }

    /// <summary>
    /// Empty input leaves the row as it was. Otherwise attrData needs at least two entries: index 0
    /// is the attribute id and index 1 is its value.
    /// </summary>
    public void SetData(List<int> attrData)
    {
        if (attrData.Count <= 0)
        {
            return;
        }
        string attrName = AttriUtil.GetAttriNameById(attrData[0]);
        _attrName.text = attrName;
        _attrValue.text = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        SetAttrAdd(attrData[0]);
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root,visible);
    }

    public void Dispose()
    {
        
    }
}
