/*
 * Standalone view wrapper that shows one stone by template id: its icon cell, its name and up to
 * three attribute lines from the stone config. Calling SetData with zero changes nothing, so the
 * last stone stays on screen. Attribute names come straight from ConfigAttributedefinenew, and
 * values are printed as raw floats rather than formatted.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class StoneUpgrade_Item
{
    private GameObject _root;
    private TemplateItemCell _cell;
    private Text _nameText;
    private List<Text> _attributeList = new List<Text>();
    int _stoneId;
    public StoneUpgrade_Item(GameObject go)
    {
        _root = go;
        GameObject itemCell = UGUITools.Find(_root, "cell");
        _cell = new TemplateItemCell();
        _cell.go = itemCell;
        _nameText = UGUITools.GetComponent<Text>(_root, "name");
        for (int i = 0; i < 3; i++)
        {
            Text attr = UGUITools.GetComponent<Text>(_root, string.Format("attr{0}", (i + 1)));
           _attributeList.Add(attr);
        }
    }

    public void SetData(int stoneId)
    {
        _stoneId = stoneId;
        if (_stoneId != 0)
        {
            _cell.templateId = _stoneId;
            _nameText.text = _cell.template.ItemName;
            // Any non-zero id passed in is expected to resolve to a ConfigItemstone template.
            ConfigItemstone stoneCfg = _cell.template as ConfigItemstone;
            List<List<float>> seniorAttrList = stoneCfg.AttrList;
            for (int i = 0; i < seniorAttrList.Count; i++)
            {
                List<float> attr = seniorAttrList[i];
                string formatName = "";
                // A missing attribute definition leaves the name empty, so the line reads just "+"
                // followed by the value.
                ConfigAttributedefinenew config1 = ConfigManager.GetConfig<ConfigAttributedefinenew>((int)attr[0]);
                if (config1 != null)
                {
                    formatName = config1.attriName;
                }
                if (i >= 3)
                    break;

                _attributeList[i].text = string.Format("{0}+{1}", formatName, attr[1]);
                Util.SetActiveExt(_attributeList[i].gameObject, true);
            }

            // Hides the lines with no attribute, for example only attr3 when the stone has two.
            for (int i = seniorAttrList.Count; i < _attributeList.Count; i++)
            {
                Util.SetActiveExt(_attributeList[i].gameObject, false);
            }
        }
    }

    public void Dispose()
    {
        // Dispose clears the list, so this wrapper should not be bound again after it.
        _cell.Dispose();
        _attributeList.Clear();
    }
}
