/*
 * Shows a tip popup with a title, a description, a footer text and an action button, and hides it
 * when a global mouse-down lands outside its background image. Show stores the strings and the
 * button callback, then makes the window visible. OnShow copies the strings into the labels, and
 * OnHide clears them together with the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndFunctionTips : WndBase
{
    private Image _mainBg;
    private Button _closeBtn;
    private Text _titleText;
    private Text _itemNameText;
    private Text _desText;
    private Text _lastText;
    private UIButton _addBtn;
    private string _title;
    private string _content;
    private string _lastStr;
    private Action<object> _btnCallback;
    public override void Init()
    {
        base.Init();
        // Registered once at Init, so this window receives every mouse-down event.
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    private void OnMouseClickDown(object data)
    {
        if (_mainBg != null)
        {
            // The hit test uses the UI camera: a click inside the background keeps the popup open,
            // and any other click hides it. The null check skips this until InitUI has found the
            // image.
            bool isInclude = RectTransformUtility.RectangleContainsScreenPoint(_mainBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if (isInclude)
            {
                return;
            }

            IsVisible = false;
        }
    }
    protected override void InitUI()
    {
        base.InitUI();
        _mainBg = GetComponent<Image>("mainBg");
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(()=>IsVisible = false);
        _titleText = GetComponent<Text>("content/titleText");
        _itemNameText = GetComponent<Text>("content/itemNameText");
        _desText = GetComponent<Text>("content/desText");
        _lastText = GetComponent<Text>("content/lastText");
        _addBtn = UIButton.Get(GetGameObject("content/addBtn"));
        _addBtn._onClick = AddBtnClickHandler;
    }

    /// <summary>
    /// Invokes the callback passed to Show with null as its argument; nothing happens when no
    /// callback is set.
    /// </summary>
    private void AddBtnClickHandler(GameObject go)
    {
        if (_btnCallback != null)
        {
            _btnCallback(null);
        }
    }

    public void Show(string title, string content, string last, Action<object> callback)
    {
        this._title = title;
        this._content = content;
        this._lastStr = last;
        this._btnCallback = callback;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        _titleText.text = _title;
        _desText.text = _content;
        _lastText.text = _lastStr;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _title = "";
        _content = "";
        _lastStr = "";
        _btnCallback = null;
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
