/*
 * Wraps one answer option's UI object. The constructor finds the text, right/wrong flags and
 * selected/unselected backgrounds by child name, and routes the button click to a callback that
 * receives this view. Setters toggle those children, and Dispose destroys the object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// 四个子界面
/// </summary>
public class AnswerItemView
{
    private Action<AnswerItemView> _action;
    GameObject _go;
    Text _text;
    Image _flagR, _flagW;
    Image _bgselect,_bgunselect;

    public AnswerItemView(GameObject go, Action<AnswerItemView> act)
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

    #region public
    /// <summary>
    /// Not set here; since the click callback receives the whole view, the owner can read it to
    /// tell the options apart.
    /// </summary>
    public int index { get; set; }
    /// <summary>
    /// Shows or hides both flags together and skips any that was not found; SetFlag instead shows
    /// exactly one of them.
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
    /// The two backgrounds are mutually exclusive: true shows bgselect and hides bgunselect.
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

    public void SetFlag(bool b)
    {
        _flagR.gameObject.SetActive(b);
        _flagW.gameObject.SetActive(!b);
    }

    public void SetText(string text)
    {
        _text.text = text;
    }
    #endregion

    #region private
    private void OnClick(GameObject go)
    {
        if (null != _action)
            _action(this);
    }
    #endregion

    #region dispose
    public void Dispose()
    {
        // Guarded by _go, so a second call does nothing.
        if (null != _go)
        {
            Object.Destroy(_go);
            _go = null;
            _action = null;
            _text = null;
            _flagR = null;
            _flagW = null;
        }
    }
    #endregion
}
