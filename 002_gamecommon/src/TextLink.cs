/*
 * A Unity component that makes a label clickable: a click logs a message and passes deployItemInfo
 * to DeployEventManager. Awake expects a RichText component on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLink : MonoBehaviour
{
    private Text _text;
    public DeployItemInfo deployItemInfo;

    protected virtual void Awake()
    {
        _text = base.gameObject.GetComponent<RichText>();
        UIEventListener.Get(_text.gameObject)._onClick = TextClickHandler;
    }

    private void TextClickHandler(GameObject go)
    {
        Log.LogNormal("TextLinkClick...");
        string content = _text.text;

        DeployEventManager.Handle(deployItemInfo);
    }
}
