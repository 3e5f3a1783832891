/*
 * Wraps one button of the role window's left-hand menu. It binds the button, background, highlight
 * and label found under the given object, keeps the menu entry the button stands for, and swaps
 * between a normal and a highlighted look. A click raises OnClick and then highlights this button;
 * outside code turns the highlight off again through Selected.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;


/// <summary>
/// 
/// 角色左边的Toggle列表
/// 
/// </summary>

public class RoleMenuBtnView
{

    private GameObject _go;
    private Button _btn;
    private Image _normalImage;
    private Image _hightLightImage;
    private Text _text;
    private RoleListMenuItem _menuItem;
    private string _content;
    public Action<RoleMenuBtnView> OnClick;

    public RoleMenuBtnView(GameObject go, RoleListMenuItem menuItem, string content)
    {
        this._go = go;
        this._menuItem = menuItem;
        this._content = content;
        InitView();
    }

    private void InitView()
    {
        _btn = _go.GetComponent<Button>();
        _btn.onClick.AddListener(BtnClickHandler);

        _normalImage = UGUITools.GetComponent<Image>(_go, "bg");
        _hightLightImage = UGUITools.GetComponent<Image>(_go, "hightLight");
        _text = UGUITools.GetComponent<Text>(_go, "Text");

        _text.text = _content;
        _text.color = ColorUtil.Colors[8];
    }

    /// <summary>
    /// OnClick runs before the highlight is set, so a handler that clears the selection of every
    /// button still leaves the clicked one highlighted.
    /// </summary>
    private void BtnClickHandler()
    {
        if (OnClick != null)
        {
            OnClick(this);
        }
        SetActive(true);
    }

    public void Selected(bool value)
    {
        SetActive(value);
    }

    /// <summary>
    /// The background and highlight images are always shown as opposites, and the label switches
    /// between palette entries 11 and 8 to match.
    /// </summary>
    private void SetActive(bool value)
    {
        if (_normalImage != null)
        {
            _normalImage.gameObject.SetActive(!value);
        }

        if (_hightLightImage != null)
        {
            _hightLightImage.gameObject.SetActive(value);
        }

        if (_text != null)
        {
            _text.color = value ? ColorUtil.Colors[11] : ColorUtil.Colors[8];
        }
    }

    public RoleListMenuItem MenuItem
    {
        get
        {
            return _menuItem;
        }
    }

    public float Height
    {
        get
        {
            return _normalImage.rectTransform.rect.height;
        }
    }


}
