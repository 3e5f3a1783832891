/*
 * Base class for a selectable guild list entry. InitView finds the background, the root button and
 * a selection marker. InitEvent sends the button's click to OnItemClickHandler, which passes the
 * item to callBack. SetInfo keeps the bound data in info and fills numbered child texts,
 * isSelected shows or hides the marker, and setting Index runs the UpdateBg hook that subclasses
 * override.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class BaseGuildItem : BaseSubView
{
    protected IconHelper _bg;
    protected Button _button;
    protected int _index;
    protected bool _isSelected;
    protected Image _selectImage;
    public Action<BaseGuildItem> callBack;
    public object info;
    public bool useEffect = true;

    public BaseGuildItem(GameObject go = null)
        : base(go)
    {

    }

    public bool isSelected
    {
        get
        {
            return _isSelected;
        }
        set
        {
            // Assigning the value it already holds returns early, so the marker changes only on a
            // real change.
            if (_isSelected == value)
            {
                return;
            }
            _isSelected = value;
            if (_selectImage != null)
            {
                _selectImage.gameObject.SetActive(value);
            }
        }
    }

    public int Index
    {
        set
        {
            _index = value;
            UpdateBg();
        }
    }

    #region Virtual Method

    protected override void InitView()
    {
        base.InitView();
        _bg = new IconHelper(GetComponent<Image>("bg"),true);
        // An empty path gets the Button on the item's root object.
        _button = GetComponent<Button>("");
        _selectImage = GetComponent<Image>("selfIcon");
        if (_selectImage)
        {
            _selectImage.gameObject.SetActive(false);
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        if (_button != null)
        {
            // Listeners are cleared first so a repeated InitEvent does not add a second click
            // handler.
            _button.onClick.RemoveAllListeners();
            _button.onClick.AddListener(OnItemClickHandler);
            // useEffect is read only here, so it must be set before InitEvent runs to change
            // whether the button effect is attached.
            if (useEffect)
            {
                UIButton.Get(_button.gameObject);
            }
        }
    }

    /// <summary>
    /// 用于设置背景图
    /// Index的设置了最好调用这个方法
    /// </summary>
    protected virtual void UpdateBg()
    {
        if (_bg == null)
        {
            return;
        }
    }

    public virtual void SetInfo(object data , List<string> infos )
    {
        info = data;
        // Entry i goes to the child Text named "txt" + i. For infos ["Lv5", "Bob"], txt0 shows
        // "Lv5" and txt1 shows "Bob"; missing Text children are skipped.
        for (int i = 0; i < infos.Count; i++)
        {
            Text txt = GetComponent<Text>("txt" + i);
            if (txt != null)
            {
                txt.text = infos[i];
            }
        }
    }

    /// <summary>
    /// Item点击事件
    /// 设置了callBack则调用callBack
    /// 子类请调用父方法
    /// 如果子类重写了，请再确认
    /// </summary>
    protected virtual void OnItemClickHandler()
    {
        if (_button == null)
        {
            return;
        }
        if (callBack != null)
        {
            callBack(this);
        }
    }
    #endregion
}
