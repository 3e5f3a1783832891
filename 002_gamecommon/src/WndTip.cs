/*
 * Tooltip window shown on the top popup layer. Show and ShowNormal store the text and layout and
 * make the window visible. OnShow then sizes the text, pads the background and places the window
 * near the mouse, unless SetXy fixed a position. Any mouse click while it is shown hides it, and
 * OnHide resets position, stored width and content.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndTip : WndBase
{
    private Text _text;
    private Image _bg;

    private TextAnchor _textAnchor = TextAnchor.MiddleCenter;
    private HorizontalWrapMode _wrapModeH = HorizontalWrapMode.Overflow;
    private VerticalWrapMode _wrapModeV;
    /// <summary>
    /// Default text box size. The width and height setters keep this and the text rect in step once
    /// the UI exists.
    /// </summary>
    private Vector2 _size = new Vector2(360, 40);

    string _content;
    /// <summary>
    /// Set to true by Show. SetXy clears it, so OnShow uses the stored _x and _y instead of the
    /// mouse position.
    /// </summary>
    bool _autoReposition;

    float _x;
    float _y;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        _text = GetComponent<Text>("descript");
        _text.text = "";
        _text.alignment = _textAnchor;
        _bg = GetComponent<Image>("bg");
        var size = _text.rectTransform.sizeDelta;
        _text.alignment = _textAnchor;
        _text.horizontalOverflow = _wrapModeH;
        _text.verticalOverflow = _wrapModeV;
        UIUtil.SetWH(_text.rectTransform, _size.x, _size.y);
    }

    public TextAnchor textAnchor
    {
        get
        {
            return _textAnchor;
        }
        set
        {
            _textAnchor = value;
            // The null check lets these setters run before InitUI; InitUI then applies the stored
            // values.
            if (null != _text)
                _text.alignment = _textAnchor;
        }
    }
    public HorizontalWrapMode wrapModeH
    {
        get
        {
            return _wrapModeH;
        }
        set
        {
            _wrapModeH = value;
            if (null != _text)
                _text.horizontalOverflow = _wrapModeH;
        }
    }
    public VerticalWrapMode wrapModeV
    {
        get
        {
            return _wrapModeV;
        }
        set
        {
            _wrapModeV = value;
            if (null != _text)
                _text.verticalOverflow = _wrapModeV;
        }
    }
    public float width
    {
        get
        {
            return this._size.x;
        }
        set
        {
            this._size.x = value;
            if (null != _text)
                UIUtil.SetWidth(this._text.rectTransform, this._size.x);
        }
    }
    public float height
    {
        get
        {
            return this._size.y;
        }
        set
        {
            this._size.y = value;
            if (null != _text)
                UIUtil.SetHeight(this._text.rectTransform, this._size.y);
        }
    }

    public void Show(string text, HorizontalWrapMode wrapH = HorizontalWrapMode.Wrap, VerticalWrapMode wrapV = VerticalWrapMode.Overflow, TextAnchor textAnc = TextAnchor.MiddleLeft)
    {
        _content = text;
        _autoReposition = true;
        wrapModeH = wrapH;
        wrapModeV = wrapV;
        textAnchor = textAnc;
        IsVisible = true;
    }

    public void ShowNormal(string text, float width = 360, TextAnchor textAnc = TextAnchor.MiddleLeft)
    {
        // Width is set before Show so wrapped text measures against it. Height comes from the
        // preferred height in OnShow, because vertical overflow is used.
        this.width = width;
        Show(text, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, textAnc);
    }

    protected override void OnShow()
    {
        EventManager.Regist(EventEnum.OnMouseClickDown, OnClick);
        _text.text = _content;
        // The current rect size is read back, then any axis in overflow mode is replaced with the
        // text's preferred size.
        _size = _text.rectTransform.sizeDelta;
        if (_text.horizontalOverflow == HorizontalWrapMode.Overflow)
        {
            _size.x = _text.preferredWidth;
            UIUtil.SetWidth(_text.rectTransform, _size.x);
        }
        if (_text.verticalOverflow == VerticalWrapMode.Overflow)
        {
            _size.y = _text.preferredHeight;
            UIUtil.SetHeight(_text.rectTransform, _size.y);
        }

        // The background is the text size plus 50 in width and 25 in height; for example, text of
        // 360x40 gives 410x65.
        _size.x += 50;
        _size.y += 25;

        UIUtil.SetWH(_bg.rectTransform, _size.x, _size.y);

        _text.rectTransform.anchoredPosition = Vector2.zero;

        RectTransform root = CachedGo.transform as RectTransform;

        if (_autoReposition)
        {
            // The mouse position is shifted to a centred origin. From the clamp arithmetic, _x and
            // _y are the box centre, so the box starts with its bottom-right corner at the cursor
            // and is then clamped inside the UI. For example, with a 1280-wide UI and size.x 410,
            // a cursor at -640 gives _x -845, which is clamped to -435.
            Vector3 mousePos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
            mousePos.x -= GlobalDefine.UI_WIDTH / 2;
            mousePos.y -= GlobalDefine.UI_HEIGHT / 2;
            _x = mousePos.x - _size.x / 2;
            _y = mousePos.y + _size.y / 2;
            if (_x - _size.x / 2 < -GlobalDefine.UI_WIDTH / 2) { _x = _size.x / 2 - GlobalDefine.UI_WIDTH / 2; }
            if (_x + _size.x / 2 > GlobalDefine.UI_WIDTH / 2)  { _x = GlobalDefine.UI_WIDTH / 2 - _size.x / 2; }
            if (_y - _size.y / 2 < -GlobalDefine.UI_HEIGHT / 2) { _y = _size.y / 2 - GlobalDefine.UI_HEIGHT / 2; }
            if (_y + _size.y / 2 > GlobalDefine.UI_HEIGHT / 2) { _y = GlobalDefine.UI_HEIGHT / 2 - _size.y / 2; }
        }
        UIUtil.SetXY(root, _x, _y);
    }

    public void SetXy(float x, float y)
    {
        this._autoReposition = false;
        this._x = x;
        this._y = y;
        // With no created object, the values are only stored and are applied by the next OnShow.
        if (null != CachedGo)
        {
            var root = CachedGo.transform as RectTransform;
            UIUtil.SetXY(root, _x, _y);
        }
        else
        {
            this._autoReposition = false;
        }
    }

    protected override void OnHide()
    {
        // Pairs with the Regist in OnShow, so each showing adds exactly one click listener.
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnClick);
        _x = _y = 0;
        // Only the stored width is reset; the text rect keeps its last size until a width setter
        // or OnShow changes it.
        _size.x = 200;
        _content = string.Empty;
        base.OnHide();

    }

    /// <summary>
    /// Any mouse-down while the tip is visible hides it.
    /// </summary>
    private void OnClick(object obj)
    {
        IsVisible = false;
    }
}
