/*
 * Shows the title and rich-text body of the announcement chosen on the left. InitView finds the
 * title and scroll grid, adds or gets an ExtendTextII on the content object, styles it and records
 * its starting width. Each Template assignment rewrites the text and resizes the content and grid
 * to fit. A "url" tag clicked in the content opens its first parameter with Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightPanel
{
    private GameObject _go;
    private Text _titleText;
    private ExtendTextII _contentText;
    private RectTransform _gridRt;
    
    private float _width;
    private ConfigAnnouncement _template;

    public void InitView(GameObject go)
    {
        _go = go;
        _titleText = UGUITools.GetComponent<Text>(_go, "titleText");
        _gridRt = UGUITools.Find(_go, "scrollRect/grid").GetComponent<RectTransform>();
        // A top pivot makes height changes extend downward from the top edge.
        _gridRt.pivot = new Vector2(0.5f, 1f);

        _contentText = UGUITools.AddMissingComponent<ExtendTextII>(UGUITools.Find(_go, "scrollRect/grid/contentText"));
        _contentText.SetFontSize(24);
        _contentText.SetAnchor(TextAnchor.UpperLeft);
        _contentText.SetColor(ColorUtil.Colors[(int)ColorFontEnum.Beige], "0d7a0b");
        _contentText.OnClick = OnClickCallback;
        // The width is captured once, so every update measures the text at the original width.
        _width = _contentText.rectTransform.rect.width;

      
    }
    protected void OnClickCallback(string tag, string[] param)
    {
        // Only the "url" tag is handled; other tags are ignored.
        switch (tag)
        {
            case "url":
                {
                    string url = param[0];
                    Application.OpenURL(url);
                    break;
                }
        }
    }

    public ConfigAnnouncement Template
    {
        get { return _template; }
        set
        {
            _template = value;
            UpdateView();
        }
    }
    private void UpdateView()
    {
        if(_template != null)
        {
            _titleText.text = _template.title;
           
            // The width is reset before SetRichText so preferredHeight is computed for that width.
            _contentText.rectTransform.pivot = new Vector2(0.5f, 1f);
            UIUtil.SetWidth(_contentText.rectTransform, _width);
            _contentText.SetRichText(_template.content);
            // The grid gets 20 more than the text. A preferredHeight of 300 gives a content height
            // of 300 and a grid height of 320.
            UIUtil.SetHeight(_contentText.rectTransform, _contentText.preferredHeight);
            UIUtil.SetHeight(_gridRt, _contentText.preferredHeight + 20);
        }

    }

    public bool Active
    {
        get { return _go.activeSelf; }
        set { _go.SetActive(value); }
    }
}
