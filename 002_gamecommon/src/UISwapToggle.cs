/*
 * Shows one of three sprites on an Image according to an on/off state and the inherited enable
 * flag: pressed when on, normal when off, and the disabled sprite whenever enable is false.
 */
using UnityEngine;

/// <summary>
/// UISwapToggle是将按钮三种状态改为只有两种状态：选中与未选中
/// 他能根据传入的状态来改变图片状态
/// </summary>
public class UISwapToggle : UIEventListener
{
    public UnityEngine.Sprite _normalSprite;
    public UnityEngine.Sprite _pressedSprite;
    public UnityEngine.Sprite _disabledSprite;
    public bool _resize = true;
    
    private bool _isOn;
    private UnityEngine.UI.Image _img;

    static public UISwapToggle Get(GameObject go)
    {
        UISwapToggle comp = go.GetComponent<UISwapToggle>();
        if (null == comp)
        {
            comp = go.AddComponent<UISwapToggle>();
        }
        return comp;
    }

    public bool IsOn
    {
        set
        {
            _isOn = value;
            // The state is stored even when no Image is set, but the sprite changes only while
            // _img exists.
            if (null != _img)
            {
                if (enable)
                {
                    //根据状态变更图片
                    if (value)
                    {
                        SetSprite(_pressedSprite);
                    }
                    else
                    {
                        SetSprite(_normalSprite);
                    }
                }
                else
                {
                    SetSprite(_disabledSprite);
                }
            }
        }
        get
        {
            return _isOn;
        }
    }

    void Awake()
    {
        SetTargetImage(gameObject.GetComponent<UnityEngine.UI.Image>());
    }

    public void SetTargetImage(UnityEngine.UI.Image img)
    {
        _img = img;
        // The image's current sprite becomes the normal sprite, replacing any value assigned
        // before; Awake does this with the object's own Image.
        if (null != img)
        {
            _normalSprite = img.sprite;
        }
    }

    private void SetSprite(UnityEngine.Sprite sp)
    {
        // A null sprite leaves the image unchanged, so an unassigned pressed or disabled sprite
        // keeps the current look.
        if (null != _img && null != sp)
        {
            UGUITools.SetSprite(_img, sp);
            if (_resize)
            {
                _img.SetNativeSize();
            }
        }
    }
}
