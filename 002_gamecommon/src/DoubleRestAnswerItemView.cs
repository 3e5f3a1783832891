/*
 * Wraps one answer-option GameObject for the quiz window. The constructor finds its text, two flag
 * images and two background images by child name, and sends the object's click to the callback
 * with this view as the argument. The owning window then positions, labels, grays, flags and
 * disposes each view.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DoubleRestAnswerItemView
{
    private Action<DoubleRestAnswerItemView> _action;
    private GameObject _go;
    private Text _text;
    private Image _flagR;
    private Image _flagW;
    private Image _bgselect;
    private Image _bgunselect;

    public DoubleRestAnswerItemView(GameObject go, Action<DoubleRestAnswerItemView> act)
    {
        _action = act;
        _go = go;
        _text = UGUITools.GetComponent<Text>(_go, "text");
        _flagR = UGUITools.GetComponent<Image>(_go, "flagR");
        _flagW = UGUITools.GetComponent<Image>(_go, "flagW");
        _bgselect = UGUITools.GetComponent<Image>(_go, "bgselect");
        _bgunselect = UGUITools.GetComponent<Image>(_go, "bgunselect");
        UIButton.Get(_go)._onClick = OnClick;
    }

    public int index { get; set; }

    /// <summary>
    /// Shows or hides both flag images together, skipping any whose child lookup returned null.
    /// </summary>
    public bool flagActive
    {
        set
        {
            if (null != _flagR)
                _flagR.gameObject.SetActive(value);

            if (null != _flagW)
                _flagW.gameObject.SetActive(value);
        }
    }


    /// <summary>
    /// Only one background is visible at a time: true shows bgselect and hides bgunselect.
    /// </summary>
    public bool isselected
    {
        set
        {
            if (null != _bgselect)
                _bgselect.gameObject.SetActive(value);

            if (null != _bgunselect)
                _bgunselect.gameObject.SetActive(!value);
        }
    }

    public void SetActive(bool b)
    {
        _go.SetActive(b);
    }

    /// <summary>
    /// Unlike flagActive, this shows exactly one flag: true shows flagR and false shows flagW.
    /// </summary>
    public void SetFlag(bool b)
    {
        _flagR.gameObject.SetActive(b);
        _flagW.gameObject.SetActive(!b);
    }

    public void SetText(string text)
    {
        _text.text = text;
    }

    public void SetGray(bool value)
    {
        if (_go != null)
        {
            UGUITools.SetGray(_go, value);
        }
    }

    void OnClick(GameObject go)
    {
        if (_action != null)
            _action(this);
    }

    /// <summary>
    /// The null check makes a second call do nothing once the GameObject has been destroyed.
    /// </summary>
    public void Dispose()
    {
        if (null != _go)
        {
            GameObject.Destroy(_go);
            _go = null;
            _action = null;
            _text = null;
            _flagR = null;
            _flagW = null;
        }
    }
}
