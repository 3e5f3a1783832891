/*
 * Cycles an Image through the named sprites, advancing one frame per Update call and loading from
 * Resources under "Emoji/" only when the name changes.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class EmojiPlayer : MonoBehaviour
{
    public string[] spriteNames;
    private Image _image;
    private int _index = 0;
    private string _currentSpriteName;

    protected void Awake()
    {
        _image = GetComponent<Image>();
    }

    protected void Update()
    {
        if(_currentSpriteName != spriteNames[_index])
        {
            _currentSpriteName = spriteNames[_index];
            UGUITools.SetSprite(_image, Resources.Load<Sprite>("Emoji/" +_currentSpriteName));
        }
        // spriteNames must be non-empty before the first Update.
        _index = (_index + 1) % spriteNames.Length;
    }
}
