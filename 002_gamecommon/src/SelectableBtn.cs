/*
 * Button view with a selection image, a label and a lock state. Clicking marks it selected and
 * hands it to clickCallBack. Locking grays the grayObj subtree and disables the Button component.
 * It never clears its own selection.
 */
using System;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class SelectableBtn : BaseSubView
{
    protected Button _button;
    protected Image _selectImage;
    protected Text _text;
    protected bool _lock = false;
    protected GameObject _grayObj; 

    public Action<SelectableBtn> clickCallBack;
    public object data;
    public virtual bool IsLock
    {
        set
        {
            // Writing the current value again does nothing, so subclasses that must react on every
            // write do so after calling base.
            if (_lock == value) return;
            _lock = value;
            if (_grayObj) UGUITools.SetGray(_grayObj, _lock);
            if (_button) _button.enabled = !_lock;
        }
        get { return _lock; }
    }
    public UnityEngine.UI.Button.ButtonClickedEvent OnClick
    {
        get
        {
            if (_button != null) return _button.onClick;
            return null;
        }
    }
    public bool IsSelect
    {
        // activeInHierarchy reads false whenever a parent is inactive, even if the select image
        // itself is active.
        get { return _selectImage.gameObject.activeInHierarchy; }
        set { _selectImage.gameObject.SetActive(value); }
    }
    public string Text
    {
        get { return _text ? _text.text : ""; }
        set { if (_text) _text.text = value; }
    }

    public SelectableBtn(GameObject go = null) : base(go)
    {

    }
    protected override void InitView()
    {
        base.InitView();
        _button = GetComponent<Button>("");
        // The select image and label sit under grayObj, so locking grays them too.
        _selectImage = GetComponent<Image>("grayObj/select");
        _text = GetComponent<Text>("grayObj/Text");
        _text.color = ColorUtil.Colors[8];
        _grayObj = GetGameObject("grayObj");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _button.onClick.AddListener(OnBtnClick);
    }
    void OnBtnClick()
    {
        IsSelect = true;
        clickCallBack?.Invoke(this);
    }
}
