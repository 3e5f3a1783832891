/*
 * Wraps a UI object and writes a string into its "lblName" text child.
 */
using UnityEngine;
using UnityEngine.UI;

public class EffectTotalItem
{
    public GameObject go;
    
    private Text  txt;
    public EffectTotalItem(GameObject _go)
    {
        go = _go;
        txt = UGUITools.GetComponent<Text>(go,"lblName");
    }
    public void SetContent(string value)
    {
        txt.text = value;
    }
}
