/*
 * A top-layer confirmation popup with a title, rich-text content and a single action button.
 * Callers use the static ShowConfirm, which fills the shared instance through SetInfo and makes it
 * visible. OnShow then copies the stored strings into the UI and toggles the mask. The action
 * button hides the window and then runs the stored callback, while the close button only hides it.
 * Clicks on the content text are routed to OnClickCallback, where a url tag opens the given
 * address.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndNotEnoughCommonConfirm : WndBase
{
    private Image _imgMask;
    private Image _mainBg;
    private Button _commonCloseBtn;
    private Button _goBtn;
    private Text _titleText;
    private GameObject _contentTextGo;
    private ExtendText _contentText;
    private Text _btnText;
    private Action _goCallback;
    private bool _showMask;
    public int typeId;
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        DependentList.Add("font/fzhtjw.ttf");
    }

    protected void OnClickCallback(string tag, string[] param)
    {
        // Only the url tag is handled, and other tags do nothing. param must hold at least one
        // entry, since param[0] is read without a check.
        switch (tag)
        {
            case "url":
                string url = param[0];
                Application.OpenURL(url);
                break;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _imgMask = GetComponent<Image>("mask");
        _mainBg = GetComponent<Image>("bg");
        _commonCloseBtn = GetComponent<Button>("CommonCloseBtn");
        // The action button is the object named cancelBtn, and its label is cancelBtn/Text.
        _goBtn = GetComponent<Button>("cancelBtn");
        _titleText = GetComponent<Text>("titleText");
        _contentTextGo = GetGameObject("contentText");
        // ExtendText is added at runtime onto the content object, then given its size, anchor,
        // colours and click handler before any text is set.
        _contentText = _contentTextGo.AddComponent<ExtendText>();
        _contentText.SetFontSize(24);
        _contentText.SetAnchor(TextAnchor.MiddleCenter);
        _contentText.SetColor(new Color32(177, 96, 40, 255), "0d7a0b");
        _contentText.OnClick = OnClickCallback;
        _btnText = GetComponent<Text>("cancelBtn/Text");
        InitEvent();
    }

    private void InitEvent()
    {
        _commonCloseBtn.onClick.AddListener(CommonCloseBtnClickHandler);
        _goBtn.onClick.AddListener(GoBtnClickHandler);
    }

    /// <summary>
    /// These start empty, so OnShow writes empty strings if the window is shown before SetInfo.
    /// </summary>
    string _title = "";
    string _content = "";
    string _btnName = "";

    protected override void OnShow()
    {
        base.OnShow();
        _titleText.text = _title;
        _contentText.SetRichText(_content);
        _btnText.text = _btnName;
        _imgMask.gameObject.SetActive(_showMask);
    }

    public static void ShowConfirm(string title, string content, string btnName, Action callback, bool showMask = false,int _typeId = 0)
    {
        ViewManager.Get<WndNotEnoughCommonConfirm>().SetInfo(title, content, btnName, callback, showMask, _typeId);
    }

    public void SetInfo(string title, string content, string btnName, Action callback, bool showMask = false, int _typeId = 0)
    {
        _title = title;
        _content = content;
        _btnName = btnName;
        _goCallback = callback;
        _showMask = showMask;
        typeId = _typeId;
        if (!IsVisible)
            IsVisible = true;
    }

    private void CommonCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    private void GoBtnClickHandler()
    {
        // Hiding first means a callback that calls ShowConfirm again finds the window hidden and
        // makes it visible with the new values.
        IsVisible = false;
        if (_goCallback != null)
        {
            _goCallback();
        }
    }

	private void OnMouseClickDown(object data)
	{
		// Clicks inside the main background keep the popup open, and any other click hides it.
		if (_mainBg != null) {
			if (RectTransformUtility.RectangleContainsScreenPoint (_mainBg.rectTransform, Input.mousePosition, Main.Instance.UICamera)) {
				return;
			}

			IsVisible = false;
		}
	}

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
