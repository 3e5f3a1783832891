/*
 * Shows a titled text popup. Show stores the title, content, rich-text flag and link callbacks,
 * then makes the window visible, and OnShow lays the content out inside a scroll view. Plain
 * content goes into a Text sized to its preferred height, while rich content is built as a
 * RichTextComponent that uses the callback table. Clicking the mask hides the window, and hiding
 * runs a one-shot close callback and disposes the window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine.Events;

public class WndPopup : WndBase
{
    // 界面所有的对象
    private Text _titleText;
    private Text _contentText;
    private Image _bg;
    private Image _mask;

    // 数据
    private string _title;
    private string _content;
    private RectTransform _scrollRt;
    private RectTransform _scrollCon;
	private RichTextComponent _richTxt;
    private Dictionary<string, Action<string>> _callBackList;
    private bool _useRichText;
    public System.Action closeCallback;

    protected override void InitUI()
    {
        base.InitUI();

        _titleText = this.GetComponent<Text>("titleText");
        _contentText = this.GetComponent<Text>("scorll/contentChild/contentText");
        _contentText.text = "";

        _scrollRt = this.GetGameObject("scorll").GetComponent<RectTransform>();
        _scrollCon = this.GetGameObject("scorll/contentChild").GetComponent<RectTransform>();

        _bg = this.GetComponent<Image>("bg/mainBg");
        _mask = this.GetComponent<Image>("bg/mask");
        UIEventListener.Get(_mask.gameObject)._onClick = MaskClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();

        float height = 0;

        _titleText.text = _title;
        _contentText.gameObject.SetActive(!_useRichText);
        if (!_useRichText)
        {
            _contentText.text = _content;
            UIUtil.SetHeight(_contentText.rectTransform, _contentText.preferredHeight);
            height = _contentText.preferredHeight;
        }
        else
        {
			// Any component left from an earlier show is disposed before a new one is built at
			// width 470 and font size 24.
			if (_richTxt != null) 
			{
				_richTxt.Dispose ();
				_richTxt = null;
			}
			_richTxt = new RichTextComponent(this.GetGameObject("scorll/contentChild"), _content, 470f, _callBackList, ColorUtil.Colors[8], 24);
			height = _richTxt.Height;
        }


        // The content container takes the measured height, and scrolling is on only when the
        // viewport is shorter: a 300-high viewport with 450 of content scrolls, but 450 with 300
        // does not. A normalized position of 1 starts the view at the top.
        UIUtil.SetHeight(_scrollCon, height);
        var scroll = _scrollRt.GetComponent<ScrollRect>();
        scroll.enabled = UIUtil.Height(_scrollRt) < height;
        scroll.verticalNormalizedPosition = 1;
    }

    void MaskClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    public void Show(string title, string content, bool richText = false, Dictionary<string, Action<string>> callBackList = null)
    {
        _title = title;
        _content = content;
        _useRichText = richText;
        _callBackList = callBackList;
        IsVisible = true;
    }

    public void Show(Int32 titleId, Int32 contentId)
    {
        Show(LanguageManager.GetWord(titleId), LanguageManager.GetWord(contentId), false);
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The callback is cleared after it runs, so it fires once and must be set again for the
        // next show.
        if (this.closeCallback != null)
        {
            this.closeCallback();
            this.closeCallback = null;
        }
		_richTxt = null;
        this.Dispose();
    }

    void OnClickAdd(GameObject obj)
    {
        ModelManager.Get<DailyActivitesModel>().RequetGetDoubleActPoint(0);
    }

    void OnClickShow(GameObject obj)
    {
        ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(22051), 360);
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
