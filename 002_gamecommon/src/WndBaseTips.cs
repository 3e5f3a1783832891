/*
 * Shows a text tip inside a background sized to the text, placed so the tip's right edge sits at
 * the given position. Show stores the text and position, and OnShow applies them: the text width
 * is capped at 350 and padding is added for the background. Hiding also disposes the window.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;

// 基础提示
public class WndBaseTips : WndBase
{
    private Image _mainBg;
    private Text _contentText;

    private string _content;
    private Vector3 _position;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _mainBg = GetComponent<Image>("bg/mainBg");
        _contentText = GetComponent<Text>("bg/mainBg/contentText");
        _contentText.rectTransform.pivot = new Vector2(0, 1);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _contentText.text = _content;
        float width = 0;

        width = _contentText.preferredWidth;
        // Width is capped at 350 so long text wraps; the height is read after the text and width are
        // set, so it covers the wrapped lines.
        if (width >= 350) 
        {
            width = 350;
        }

        _contentText.rectTransform.sizeDelta = new Vector2(width, _contentText.rectTransform.sizeDelta.y);
        _contentText.rectTransform.sizeDelta = new Vector2(width, _contentText.preferredHeight);

        // The background is 50 wider and 20 taller than the text; for example, text measuring
        // 350×60 gives a 400×80 background.
        _mainBg.rectTransform.sizeDelta = new Vector2(width + 50, _contentText.preferredHeight + 20);

        // Subtracting the background width shifts the tip to the left of the point; for example, x
        // 500 with a 400-wide background anchors at x 100.
        Vector3 transPosition = new Vector3(_position.x - _mainBg.rectTransform.sizeDelta.x, _position.y, 0);

        CachedGo.GetComponent<RectTransform>().anchoredPosition = transPosition;
    }

    // content:内容
    // position: 位置
    public void Show(string content, Vector3 position)
    {
        _content = content;
        _position = position;
        // When already visible, the new text and position are stored but not laid out until OnShow
        // runs again.
        if (!IsVisible)
        {
            IsVisible = true;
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
