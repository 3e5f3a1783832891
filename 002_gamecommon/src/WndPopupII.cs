/*
 * Shows a titled popup whose content is an ExtendTextII added in InitUI, sized to its text and
 * scrollable when taller than the viewport. Tagged links in the text call TextClickHandler, which
 * runs the matching navigation and then closes the popup. Clicking the mask also closes it, and
 * hiding disposes the window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndPopupII : WndBase
{
    // 界面所有的对象
    private float _oriEextendWidth;
    private Text _titleText;
    private GameObject _extentGo;//扩展对象
    private ExtendTextII _extendText;
    private Image _bg;
    private Image _mask;

    // 数据
    private string _title;
    private string _content;
    private RectTransform _scrollRt;
    private RectTransform _scrollCon;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _titleText = this.GetComponent<Text>("titleText");

        _extentGo = this.GetGameObject("scorll/contentText");
        _extendText = _extentGo.AddComponent<ExtendTextII>();
        _extendText.SetColor(ColorUtil.Colors[8], "0d7a0b");
        _extendText.SetFontSize(24);
        _extendText.OnClick = TextClickHandler;
        // The initial layout width becomes the maximum width for every later show.
        _oriEextendWidth = _extendText.rectTransform.rect.width;

        _scrollRt = this.GetGameObject("scorll").GetComponent<RectTransform>();

        _bg = this.GetComponent<Image>("bg/mainBg");
        _mask = this.GetComponent<Image>("bg/mask");
        UIEventListener.Get(_mask.gameObject)._onClick = MaskClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _titleText.text = _title;
        _extendText.SetRichText(_content);
        float width = _extendText.preferredWidth;
        // Narrow text shrinks the box and wide text is capped: with an original width of 500, a
        // preferred width of 320 gives 320 and 700 gives 500. The height is read only after this
        // width is applied.
        UIUtil.SetWidth(_extendText.rectTransform, width >= _oriEextendWidth ? _oriEextendWidth : width);
        float height = _extendText.preferredHeight;
        UIUtil.SetHeight(_extendText.rectTransform, height);

        _scrollRt.GetComponent<ScrollRect>().enabled = UIUtil.Height(_scrollRt) < height;
    }

    public void Show(string title, string content)
    {
        _title = title;
        _content = content;
        IsVisible = true;
    }

    public void Show(Int32 titleId, Int32 contentId)
    {
        Show(LanguageManager.GetWord(titleId), LanguageManager.GetWord(contentId));
    }

    void TextClickHandler(string tag, string[] param)
    {
        switch(tag)
        {
            case "gotoDailyTask":
                TaskUtil.GotoDoDailyTask();
                break;
            case "gotoCatchGhost":
                 TaskUtil.GotoDoCatchGhostTask();
                break;
            case "opendDailyActivity":
                UIManager.Instance.ShowWnd<WndDailyActivites>();
                break;
            case "openGuide":
                UIManager.Instance.ShowWnd<WndGuideII>();
                break;
            case "gotoGuildWanted":
                TaskUtil.GotoDoCatchGhostTask();
                break;
            // Needs at least two parameters, both parsed as integers and passed to the rank list;
            // with fewer, nothing opens.
            case "opendAchive":
                if(param.Length>=2)
                    UIManager.Instance.GetWndIntance<WndRankList>().Show(StringUtil.Str2Int(param[0]), StringUtil.Str2Int(param[1]));
                break;
            default:
                break;
        }
        // Reached for every tag, including unknown ones, so any link click closes the popup.
        IsVisible = false;
    }

    void MaskClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        this.Dispose();
    }
}
