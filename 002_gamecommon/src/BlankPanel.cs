/*
 * Shows an empty-state placeholder. SetContent activates it and picks a localized message for
 * Friend or Mail.
 */
using UnityEngine;

public class BlankPanel
{
    GameObject _go;
    UnityEngine.UI.Text _desText;

    public BlankPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    void InitView()
    {
        _desText = UGUITools.GetComponent<UnityEngine.UI.Text>(_go, "Text");
    }

    public bool Active
    {
        get
        {
            if ( _go == null )
            {
                return false;
            }
            return _go.activeSelf;
        }
        set
        {
            if ( _go != null )
            {
                _go.SetActive( value );
            }
        }
    }

    public void SetContent(DisplayContent content)
    {
        // The object is activated for any content value. For values other than Friend and Mail,
        // the text keeps whatever it showed before.
        _go.SetActive(true);
        switch (content)
        {
            case DisplayContent.Friend:
                // The text is set only when the "Text" child was found at construction.
                if (_desText != null)
                {
                    _desText.text = LanguageManager.GetWord(1000911);
                }
                break;
            case DisplayContent.Mail:
                if (_desText != null)
                {
                    _desText.text = LanguageManager.GetWord(1000912);
                }
                break;
        }
    }
}
