/*
 * Shows one attribute row. The constructor finds the name and value texts under the given object,
 * and SetData fills them from an attribute id and a value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArtifactPreviewAttributeItem:UIHelper
{
    private GameObject _root;
    private Text _attributeNameText;
    private Text _attributeValueText;
    public ArtifactPreviewAttributeItem(GameObject go)
    {
        _root = go;
        _attributeNameText = Search<Text>(_root,"attrName");
        _attributeValueText = Search<Text>(_root, "attrValue");
    }

    public void SetData(int propId,int value)
    {
        // With no config for propId, the name keeps its previous text, but the value is still
        // written.
        var cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(propId);
        if (cfg != null)
        {
            _attributeNameText.text = cfg.attriName;
        }
        _attributeValueText.text = value.ToString();
    }

    public void Dispose()
    {
       
    }
}
