/*
 * Wraps one attribute row of a UI object. The constructor finds the name label and two value
 * labels under the given root. SetData fills them with the attribute's name, its current value and
 * its next value, with both values formatted by AttriUtil for that attribute type.
 */
using UnityEngine;
using UnityEngine.UI;

public class AbilityAttributeItem : UIHelper {
    private GameObject _root;
    private Text _attributeNameText;
    private Text _attributeValueText;
    private Text _nextValueText;

    public AbilityAttributeItem(GameObject go) {
        _root = go;
        _attributeNameText = Search<Text>(_root, new string[] { "attrName" });
        _attributeValueText = Search<Text>(_root, new string[] { "attrValue1" });
        _nextValueText = Search<Text>(_root, new string[] { "attrValue2" });
    }

    public void SetData(int attType, int attValue, int nextValue) {
        _attributeNameText.text = AttriUtil.GetAttriNameById(attType);
        _attributeValueText.text = AttriUtil.GetAttriValue(attType, attValue);
        _nextValueText.text = AttriUtil.GetAttriValue(attType, nextValue);
    }

    public void Dispose() {
    }
}
