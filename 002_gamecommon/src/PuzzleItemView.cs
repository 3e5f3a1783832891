using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Option item.
/// </summary>
public class PuzzleItemView
{
    private Action<PuzzleItemView> _action;
    private GameObject _go;
    private Text _text;
    private Image _flagR;
    private Image _flagW;

    /// <summary>
    /// Wraps one answer option; the callback receives this view so the window can read its index.
    /// </summary>
    public PuzzleItemView(GameObject go, Action<PuzzleItemView> act)
    {
        _action = act;

        _go = go;

        _text = UGUITools.GetComponent<Text>(_go, "text");
        _flagR = UGUITools.GetComponent<Image>(_go, "flagR");
        _flagW = UGUITools.GetComponent<Image>(_go, "flagW");

        UIEventListener.Get(_go)._onClick = OnClick;
    }

    /// <summary>
    /// Gets or sets the index.
    /// </summary>
    /// <value>The index.</value>
    public int index { get; set; }

    /// <summary>
    /// Write-only and hides or shows both marks together; used to clear the marks when an option is
    /// reused.
    /// </summary>
    public bool flagActive
    {
        set
        {
            if (null != _flagR) _flagR.gameObject.SetActive(value);
            if (null != _flagW) _flagW.gameObject.SetActive(value);
        }
    }

    public void SetActive(bool active)
    {
        _go.SetActive(active);
    }

    /// <summary>
    /// Shows exactly one of the two marks: the right mark when isRight is true, otherwise the wrong mark.
    /// </summary>
    public void SetFlag(bool isRight)
    {
        _flagR.gameObject.SetActive(isRight);
        _flagW.gameObject.SetActive(!isRight);
    }

    public void SetText(string text)
    {
        _text.text = text;
    }

    private void OnClick(GameObject go)
    {
        if (null != _action)
        {
            _action(this);
        }
    }

    /// <summary>
    /// Destroys the GameObject once; a second call does nothing because _go is null.
    /// </summary>
    public void Dispose()
    {
        if (null != _go)
        {
            UnityEngine.Object.Destroy(_go);

            _go = null;
            _action = null;

            _text = null;
            _flagR = null;
            _flagW = null;
        }
    }
}
