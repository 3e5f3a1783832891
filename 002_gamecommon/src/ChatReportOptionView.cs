/*
 * Wraps one instantiated report-option GameObject as a toggleable entry. SetGo binds the child
 * checkmark image and label, and hooks the object's Button so that a click passes this view to the
 * owner's callback. IsOn keeps the state in the wrapper and shows or hides the checkmark to match
 * it. SetGo must run before the other members can change anything on screen.
 */
using System;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class ChatReportOptionView
{
    public void SetGo(GameObject go, Action<ChatReportOptionView> onclick)
    {
        _go = go;
        _onclick = onclick;
        _checkMark = UGUITools.GetComponent<Image>(_go, "bg2");
        _text = UGUITools.GetComponent<Text>(_go, "tip");
        _btn = _go.GetComponent<Button>();
        _btn.onClick.AddListener(OnClick);
    }

    void OnClick()
    {
        if (null != _onclick)
        {
            _onclick(this);
        }
    }

    public void SetText(string text)
    {
        if (null != _text)
        {
            _text.text = text;
        }
    }

    public bool IsOn
    {
        get { return _ison; }
        set
        {
            _ison = value;
            if (null != _checkMark)
            {
                _checkMark.gameObject.SetActive(_ison);
            }
        }
    }

    private GameObject _go;
    private Image _checkMark;
    private Text _text;
    private Button _btn;
    private bool _ison;
    private Action<ChatReportOptionView> _onclick;
}
