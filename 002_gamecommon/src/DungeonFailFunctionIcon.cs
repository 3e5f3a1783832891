/*
 * Button-style function icon for a dungeon-failure panel. The base icon behaviour is kept, and
 * UpdateDesc sets a description text to a localized word chosen by id. Ids it does not list leave
 * the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class DungeonFailFunctionIcon : FunctionIcon
{
    private Text _textDesc;

    public DungeonFailFunctionIcon(GameObject go) : base(go)
    {
        // Runs after the base constructor has already bound the icon images, button and events on
        // the same GameObject.
        _textDesc = UGUITools.GetComponent<Text>(go, "desText");
    }

    public void UpdateDesc(int id)
    {
        if (id == 3)
        {
            _textDesc.text = LanguageManager.GetWord(106);
        }
        else if (id == 5)
        {
            _textDesc.text = LanguageManager.GetWord(107);
        }
        else if (id == 16)
        {
            _textDesc.text = LanguageManager.GetWord(108);
        } else if (id == 17)
        {
            _textDesc.text = LanguageManager.GetWord(1000569);
        }
    }
} 
