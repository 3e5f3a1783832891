/*
 * Fills one attribute row of the magic weapon level view. SetData writes the attribute name and
 * current value from a [type, value] pair. It then calls SetAttrAdd, which compares the
 * ConfigTrumplevel entries for the current and next weapon level to show how much that attribute
 * grows. The constructor finds the child labels and the shared MagicWeaponModel once, so the same
 * row can be refilled by calling SetData again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class MagicWeaponAttributeItem
{
    GameObject _root;
    Text _attrName;
    Text _attrValue;
    GameObject _nextAttr;
    Text _nextAddValue;
    MagicWeaponModel _magicWeaponModel;

    public MagicWeaponAttributeItem(GameObject go)
    {
        _root = go;

        _attrName = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValue = UGUITools.GetComponent<Text>(_root, "attrValue");

        _nextAttr = UGUITools.Find(_root, "nextLevel");
        _nextAddValue = UGUITools.GetComponent<Text>(_nextAttr, "value");

        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
    }

    /// <summary>
    /// Looks up attrType in the AttrList of both the current and the next level, using 0 when the
    /// type is absent, and shows the difference. Example: current 120 and next 150 shows 30. Equal
    /// values give 0, which hides the next-level part. At a level with no next config the part is
    /// hidden as well.
    /// </summary>
    void SetAttrAdd(int attrType)
    {
        Util.SetActiveExt(_nextAttr, true);
        ConfigTrumplevel cur = ConfigManager.GetConfig<ConfigTrumplevel>(_magicWeaponModel.GetLevel());
        ConfigTrumplevel next = ConfigManager.GetConfig<ConfigTrumplevel>(_magicWeaponModel.GetLevel() + 1);
        if(next != null)
        {
            int nextAttrValue = 0;
            List<List<int>> nextAttrDatas = next.AttrList;
            for (int i = 0; i < nextAttrDatas.Count; i++)
            {
                if (nextAttrDatas[i][0] == attrType)
                {
                    nextAttrValue = nextAttrDatas[i][1];
                    break;
                }
            }

            int cueAttrValue = 0;
            for (int i = 0; i < cur.AttrList.Count; i++)
            {
                if (cur.AttrList[i][0] == attrType)
                {
                    cueAttrValue = cur.AttrList[i][1];
                    break;
                }
            }
            nextAttrValue = nextAttrValue - cueAttrValue;
            Util.SetActiveExt(_nextAttr, (nextAttrValue != 0));

            _nextAddValue.text = AttriUtil.GetAttriValue(attrType, nextAttrValue);
        }
        else
        {
            Util.SetActiveExt(_nextAttr, false);
        }
    }

    public void SetData(List<int> attrData)
    {
        // SetData expects [0] to be the attribute type and [1] its value. An empty list returns
        // early and leaves the earlier text in place.
        if (attrData.Count <= 0)
            return;
        string name = AttriUtil.GetAttriNameById(attrData[0]);
        _attrName.text = name;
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
