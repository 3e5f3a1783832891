/*
 * Fills one attribute panel from an equipment config: a rank line, a quality line and up to five
 * base-attribute lines, which sit in Text children named attr1 to attr5 under the root. The
 * constructor looks up these Text components once. SetData then hides all five lines and shows
 * again only as many as the config lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Advance_AttributeItem
{
    GameObject _root;
    /// <summary>
    /// 阶级
    /// </summary>
    Text _rankText;
    /// <summary>
    /// 品质
    /// </summary>
    Text _qualityText;
    /// <summary>
    /// 属性表
    /// </summary>
    List<Text> _attributeList = new List<Text>();

    public Advance_AttributeItem(GameObject go)
    {
        _root = go;
        _rankText = UGUITools.GetComponent<Text>(_root, "rank");
        _qualityText = UGUITools.GetComponent<Text>(_root, "quality");
        // Five slots is a fixed cap, and SetData stops at index 5 to match it.
        for (int i = 0; i < 5; i++)
        {
            _attributeList.Add(UGUITools.GetComponent<Text>(_root, string.Format("attr{0}", i + 1)));
        }
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    public void SetData(int itemId)
    {
        ConfigItemequip cfg = ConfigManager.GetConfig<ConfigItemequip>(itemId);
        // An unknown id leaves every text showing whatever the previous item set.
        if (cfg != null)
        {
            var cfgEquip = cfg;
            _rankText.text = string.Format(LanguageManager.GetWord(1000651),cfgEquip.Rank);
            _qualityText.text =string.Format(LanguageManager.GetWord(1000652), EquipUtil.GetEquipQualityName(cfgEquip.Quality));

            //清空属性
            for (int i = 0; i < _attributeList.Count; i++)
            {
                var go = _attributeList[i].gameObject;
                Util.SetActiveExt(go, false);
            }

            for (int i = 0; i < cfgEquip.BaseAttr.Count; i++)
            {
                if (i >= 5)
                {
                    return;
                }
                // Each BaseAttr entry is a pair: [0] is the attribute id and [1] the raw value,
                // which GetAttriValue turns into display text for that id.
                var idNum = cfgEquip.BaseAttr[i];
                var attName = AttriUtil.GetAttriNameById(idNum[0]);
                var attVal = AttriUtil.GetAttriValue(idNum[0], idNum[1]);
                _attributeList[i].text = string.Format("{0}:{1}", attName, attVal);
                Util.SetActiveExt(_attributeList[i].gameObject, true);
            }
        }
    }

    public void Dispose()
    {

    }
}
