/*
 * One system message line in the chat list. Assigning Info looks up a system-message template by
 * id, formats its parameters into text, and sizes the label to fit. The label width is capped at
 * 450 and the height follows the wrapped text. The box collider added at construction is resized
 * to match the text height.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 聊天系统里的条目视图
/// </summary>
public class SystemInfoItemView : BaseChatItemView
{
    /// <summary>
    /// Text wider than this wraps instead of widening the row.
    /// </summary>
    private const float MAX_SYSTEM_WIDTH = 450f;
    
    private GameObject _go;
    private BoxCollider _boxCollider;
    
    private GameObject _textBlockGo;
    private ExtendText _systemExtendText;
    

    public SystemInfoItemView(GameObject go)
    {
        _go = go;
        // The collider is added once per item, and UpdateView keeps its size in step with the
        // text.
        _boxCollider = _go.AddComponent<BoxCollider>();
        InitView();
    }

    private void InitView()
    {
        _textBlockGo = UGUITools.Find(_go, "textBlock");
        _systemExtendText = UGUITools.AddMissingComponent<ExtendText>(_textBlockGo);

        // The starting size of 450 by 30 is replaced on every UpdateView.
        UIUtil.SetWH(_systemExtendText.rectTransform, MAX_SYSTEM_WIDTH, 30f);
        _systemExtendText.SetFontSize(24);
        _systemExtendText.SetAnchor(TextAnchor.UpperLeft);
        _systemExtendText.SetColor(GlobalDefine.SELF_TALK_COLOR, "0d7a0b");
        _systemExtendText.OnClick = OnClickCallback;
    }

    public GameObject Go
    {
        get
        {
            return _go;
        }
    }

    public ChatResponseInfo Info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            // The setter rebuilds the view immediately, so every assignment causes a config lookup
            // and a layout pass.
            UpdateView();
        }
    }

    private void UpdateView()
    {
        // The text falls back to a single space when no template matches msgId, so the label still
        // gets a height.
        string text = " ";

        ConfigSystemmessage template = ConfigManager.GetConfig<ConfigSystemmessage>(_info.msgId);
        if(template != null)
        {
            text = string.Format(template.Context, _info.paramList);
        }

        _systemExtendText.SetRichText(text);

        float preferredWidth = _systemExtendText.preferredWidth;
        // Example: a preferred width of 520 is capped to 450, and preferredHeight then reflects
        // the wrapped lines at that width.
        if (preferredWidth >= MAX_SYSTEM_WIDTH)
        {
            preferredWidth = MAX_SYSTEM_WIDTH;
        }

        UIUtil.SetWidth(_systemExtendText.rectTransform, preferredWidth);
        float preferredHeight = _systemExtendText.preferredHeight;
        UIUtil.SetHeight(_systemExtendText.rectTransform, preferredHeight);

        // The collider keeps a fixed width of 400 and only follows the text height.
        _boxCollider.size = new Vector3(400f, preferredHeight);
    }
}
