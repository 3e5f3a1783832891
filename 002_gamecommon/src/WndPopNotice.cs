/*
 * Notice popup on the main UI layer that shows a text at a given container position. Show stores
 * the content, position and an optional add callback; if the window is already open it redraws at
 * once, otherwise opening it runs OnShow, which redraws. UpdateView skips any widget that has not
 * been found yet.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class WndPopNotice : WndBase
{
    Image _imgBg;
    Image _imgAdd;
    Text _txtContent;
    RectTransform _rtContainer;

    Vector2 _containerPos;

    string _content;

    Action _addCallback;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
    }

    protected override void InitUI()
    {
        base.InitUI();

        GameObject container = GetGameObject("container");
        _rtContainer = container.GetComponent<RectTransform>();

        _imgBg = GetComponent<Image>("container/imgBg");
        _txtContent = GetComponent<Text>("container/txtContent");
        _imgAdd = GetComponent<Image>("container/imgAdd");
        _imgAdd.gameObject.SetActive(false);
    }

    void AddBtnClickHandler(GameObject go)
    {
        if (_addCallback != null)
        {
            _addCallback();
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    public void Show(string content, Vector2 containerPos, Action addCallback = null)
    {
        this._containerPos = containerPos;
        this._content = content;
        this._addCallback = addCallback;

        // Redraws in place when the window is already open; otherwise OnShow draws it as it opens.
        if (IsVisible)
        {
            UpdateView();
        }
        else
        {
            IsVisible = true;
        }
    }

    void UpdateView()
    {
        if (_rtContainer != null)
        {
            _rtContainer.anchoredPosition = _containerPos;
        }

        if (_txtContent != null)
        {
            _txtContent.text = _content;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
