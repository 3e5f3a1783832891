/*
 * Wraps the Text component on the given object; setting content stores the string and writes it to
 * the Text immediately.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextItemView
{
    GameObject _gameObject;

    public TextItemView(GameObject gameObject)
    {
        this._gameObject = gameObject;

        InitView();
    }

    Text _text;
    string _content;

    void InitView()
    {
        _text = _gameObject.GetComponent<Text>();
    }

    public string content
    {
        get
        {
            return _content;
        }
        set
        {
            _content = value;
            UpdateView();
        }
    }

    void UpdateView()
    {
        _text.text = _content;
    }
}
