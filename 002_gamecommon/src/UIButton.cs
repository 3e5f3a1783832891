/*
 * Adds a press-scale effect to UIEventListener. Pressing tweens the object to its starting scale
 * times _scalingFactor over 0.2 s, and releasing tweens it back over 0.1 s, each after the base
 * handlers run.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIButton : UIEventListener
{
    /// <summary>
    /// Values for UIToggleButton.buttonStyleType beside ButtonStyleType. E_STYLE_NO_PRESS_PIC_NEW is none
    /// of the styles UIToggleButton.UpdateView recolours, so the text keeps its own colour.
    /// </summary>
    public static class BUTTON_STYLE_TYPE
    {
        public const int E_STYLE_NO_PRESS_PIC_NEW = (int)ButtonStyleType.Small_List + 1;
    }

    private const float TWEEN_SCALE_TIME = 0.2f;
    public float _scalingFactor = 0.9f;
    private Vector3 _originScale;
    void Start()
    {
        // The resting scale is captured once here, so releasing restores this value; with scale 1
        // and factor 0.9, a press shrinks the object to 0.9.
        _originScale = transform.localScale;
    }

    public new static UIButton Get(GameObject go)
    {
        UIButton button = go.GetComponent<UIButton>();
        if (null == button) button = go.AddComponent<UIButton>();
        return button;
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        TweenScale.Begin(gameObject, TWEEN_SCALE_TIME, _originScale * _scalingFactor);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
	   	TweenScale.Begin(gameObject, 0.1f, _originScale);
    }

    void BiggerEnd()
    {
        TweenScale.Begin(gameObject, 0.1f, _originScale);
    }
}
