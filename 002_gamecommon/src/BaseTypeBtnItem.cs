/*
 * Works as a selectable tab button. InitView finds the label, an optional red-point badge, the
 * selection marker and the Button, and InitEvent sends clicks to OnClickHandler. A click first
 * runs UpdateViewBeforeClickCallback, a hook subclasses override to update their own state, and
 * only then passes this item to clickCallBack. Both isSelected and text go through SetColor, which
 * rewrites the label colour and text together. SetSelectColor switches SetColor to a custom colour
 * pair.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseTypeBtnItem: BaseSubView, ITypeBtn
{
    private bool _selected;
    
    private Button _btn;
    private Image _redPoint;
    private Image _selectedIcon;
    public object data;
    private Text _nameTxt;
    public System.Action<BaseTypeBtnItem> clickCallBack;
    public bool changeColor = false;
    private Color _selectColor;
    private Color _disSelectColor;

    private string _text;

    /// <summary>
    /// The setter ignores unchanged values, so SetColor and the marker toggle run only on a real
    /// change. Because _selected starts false, setting false first does nothing.
    /// </summary>
    public virtual bool isSelected
    {
        get
        {
            return _selected;
        }
        set
        {
            if (_selected == value)
            {
                return;
            }
            _selected = value;
            SetColor(value);
            _selectedIcon.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// The stored text reaches the label only through SetColor, which also reapplies the current
    /// colour.
    /// </summary>
    public string text
    {
        get
        {
            return _text;
        }
        set
        {
            _text = value;
            SetColor(_selected);
        }
    }
    
    public BaseTypeBtnItem(GameObject go) : base(go)
    { 
    }

    public BaseTypeBtnItem()
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _nameTxt = GetComponent<Text>("Text");
        _redPoint = GetComponent<Image>("redPoint");

        _selectedIcon = GetComponent<Image>("select");
        _btn = GetComponent<Button>("");

        // The marker starts hidden to match the initial unselected state.
        _selectedIcon.gameObject.SetActive(false);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_btn.gameObject)._onClick = OnClickHandler;
    }

    protected virtual void OnClickHandler(GameObject obj)
    {
        // This runs before clickCallBack so listeners see state the subclass has already changed;
        // PrimaryTypeBtnItem toggles its children here.
        UpdateViewBeforeClickCallback();
        if (clickCallBack != null)
        {
            clickCallBack(this);
        }
    }

    protected virtual void UpdateViewBeforeClickCallback()
    {

    }

    /// <summary>
    /// The height comes from the selection marker's rect, not from the root object.
    /// </summary>
    public virtual float GetHeight()
    {
        return _selectedIcon.rectTransform.rect.height;
    }
    
    protected virtual void SetColor(bool isSelect)
    {
        Color c;
        if (changeColor)
        {
            // This colour pair is supplied by SetSelectColor.
            c = isSelect ? _selectColor : _disSelectColor;
        }
        else 
        {
            c = isSelect ? GlobalDefine.COLOR_BROWN : GlobalDefine.COLOR_BROWN;
        }
        _nameTxt.color = c;
        // The label text is rewritten from _text on every colour change, so the two never drift
        // apart.
        _nameTxt.text = _text;
    }

    public void SetSelectColor(Color select, Color dis)
    {
        _selectColor = select;
        _disSelectColor = dis;
        // Nothing is repainted here; the new colours apply on the next isSelected or text change.
        changeColor = true;
    }

    public void SetRedPoint(bool isShow)
    {
        // A missing badge only logs an error and changes nothing else.
        if (_redPoint != null)
        {
            _redPoint.gameObject.SetActive(isShow);
        }
        else
        {
            Debug.LogError("No Red Point in Your Button");
        }
        
    }
}
