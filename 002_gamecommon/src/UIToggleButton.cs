/*
 * Button component with an on/off state that it shows by switching child images and the text
 * colour. Clicks and the isOn setter only mark the view dirty; Update redraws while dirty, so
 * several changes in one frame lead to a single redraw. InitUI looks up children named "text",
 * "background", "highlight" and "foreground", unless text is already assigned.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class UIToggleButton : UIButton
{
	bool _isOn;
    protected GameObject _go;
    public Image background;
    public Image highlight;
    public Image foreground;
    public Text text;
    public bool allowOff;
    public bool isCheckbox;
    private bool _toggleTextColor = true;
    public bool tweenScale = true;
    public bool autoSwitch = true;
    public int buttonStyleType;  
    public Action onUpdate;

    private bool _isDirty = true;
    public object _param;//中转传参用的 
    public static UIToggleButton Get(GameObject go)
    {
        UIToggleButton comp = go.GetComponent<UIToggleButton>();
        if (null == comp)
        {
            comp = go.AddComponent<UIToggleButton>();
        }
        return comp;
    }

    public bool toggleTextColor
    {
        get { return _toggleTextColor; }
        set { _toggleTextColor = value; }
    }

    private void Awake()
    {
        _go = this.gameObject;
        InitUI();
        SetDirty();
    }

    public virtual void InitUI()
    {
        // An assigned text skips all four lookups, so the image fields keep whatever was assigned
        // to them.
        if (null != text) { return; }

        if (null == _go)
        {
            _go = this.gameObject;
        }
        text = UGUITools.GetComponent<Text>(_go, "text");
        background = UGUITools.GetComponent<Image>(_go, "background");
        highlight = UGUITools.GetComponent<Image>(_go, "highlight");
        foreground = UGUITools.GetComponent<Image>(_go, "foreground");
    }

	public bool isOn{
		get{ 
			return _isOn;
		}
		set{ 
			// Setting the current value again does not mark the view dirty.
			if (_isOn == value) { return; } 
			_isOn = value;
			this.SetDirty();
		}
	}

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (autoSwitch) {
            // With allowOff false, a click can turn the button on but not off. The view is marked
            // dirty either way, and the base click handling still runs.
            if (allowOff || !_isOn) {
                _isOn = !isOn;
            }
         
            this.SetDirty();
        }
        base.OnPointerClick(eventData);
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        // With tweenScale off, press and release are not passed to the base class at all.
        if (!tweenScale) { return; }
        base.OnPointerDown(eventData);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (!tweenScale) { return; }
        base.OnPointerUp(eventData);
    }

    public virtual void UpdateView()
    {
        // The flag is cleared before redrawing, so a SetDirty from onUpdate schedules another
        // redraw next frame.
        _isDirty = false;
        if (null != background)
        {
            // The background shows while off, or always for a checkbox; the highlight and
            // foreground show only while on.
            background.gameObject.SetActive(isCheckbox || !_isOn);
        }

        if (null != highlight)
        {
            highlight.gameObject.SetActive(_isOn);
        }

        if (_toggleTextColor && null != text)
        {
            // Unknown style values leave the text colour unchanged; Common uses one colour for
            // both states.
            switch (this.buttonStyleType)
            {
                case (int)ButtonStyleType.List:
                    text.color = _isOn ? ColorUtil.Colors32[(int)ColorType.Text_Selected] : ColorUtil.Colors32[(int)ColorType.Text_Default];
                    break;
                case (int)ButtonStyleType.Tab:
                    text.color = _isOn ? ColorUtil.Colors32[(int)ColorType.Text_Selected] : ColorUtil.Colors32[(int)ColorType.Text_Disbale_Tab];
                    break;
                case (int)ButtonStyleType.Small_List:
                    text.color = _isOn ? ColorUtil.Colors32[(int)ColorType.Text_Selected] : ColorUtil.Colors32[(int)ColorType.Text_Other_Subtitle];
                    break;
                case (int)ButtonStyleType.Common:
                    text.color = ColorUtil.Colors32[(int)ColorType.Text_Common];
                    break;
                default:
                    break;
            }
           
        }

        if (null != foreground)
        {
            foreground.gameObject.SetActive(_isOn);
        }

        if (null != onUpdate)
        {
            this.onUpdate();
        }
    }

    public void SetDirty()
    {
        _isDirty = true;
    }

    private void Update()
    {
        if (_isDirty)
        {
            UpdateView();
        }
    }
}
