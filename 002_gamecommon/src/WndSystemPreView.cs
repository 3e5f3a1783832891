/*
 * Popup that previews a coming system feature from a ConfigSystempreopen entry: its icon, name,
 * description and the level at which it opens.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

/// <summary>
/// 系统预告界面
/// </summary>
public class WndSystemPreView:WndBase
{
    Text _txtTitle;
    Text _txtContent;
    Text _txtOpenLv;
    Image _imgBg;
    Image _imgIcon;
    ConfigSystempreopen _configSysPreOpen;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtTitle = GetComponent<Text>("txtTitle");
        _txtContent = GetComponent<Text>("txtContent");
        _txtOpenLv = GetComponent<Text>("txtOpenLv");
        _imgBg = GetComponent<Image>("imgBg");
        _imgIcon = GetComponent<Image>("icon");
        // Registered once, when the UI is built; a mouse press outside imgBg hides the window.
        EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);

    }

    protected override void OnShow()
    {
        base.OnShow();
        if (_configSysPreOpen != null)
        {
            UpdateView();
        }
    }

    /// <summary>
    /// When hidden, it only stores the entry and makes the window visible, leaving OnShow to fill
    /// it in. When already showing, it refreshes in place.
    /// </summary>
    public void Show(ConfigSystempreopen configSysPreOpen)
    {
        _configSysPreOpen = configSysPreOpen;
        if (IsVisible == false)
        {
            IsVisible = true;
            return;
        }

        UpdateView();

    }

    private void UpdateView()
    {
        // The icon sprite arrives asynchronously from ui/mainui, so it can appear after the texts
        // are set. SetNativeSize sizes the image to the sprite.
        ResourceManager.LoadAsset("ui/mainui", (UnityEngine.Object o, string p) =>
        {
            UGUITools.SetSprite(_imgIcon, o as Sprite);
            _imgIcon.SetNativeSize();
        }, _configSysPreOpen.icon);
        _txtTitle.text = _configSysPreOpen.name;
        _txtContent.text = _configSysPreOpen.content;
        int lv = _configSysPreOpen.endLv;
        // The opening level is endLv inserted into localized text 1001403.
        _txtOpenLv.text = string.Format(LanguageManager.GetWord(1001403), lv);
    }


    private void MouseClickDownHandler(object data)
    {
        if (CachedGo == null)
        {
            return;
        }
        if (_imgBg != null && _imgBg.transform != null)
        {
            // Tests the press against imgBg's rect through the UI camera; a press inside the
            // background leaves the window open.
            bool isIn = RectTransformUtility.RectangleContainsScreenPoint(_imgBg.rectTransform, Input.mousePosition,
                Main.Instance.UICamera);
            if (isIn)
            {
                return;
            }

             IsVisible = false;
        }
    }
    protected override void OnHide()
    {
        base.OnHide();
    }
}
