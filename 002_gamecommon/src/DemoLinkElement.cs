/*
 * Renders a "$link:...$" token as one clickable UI Text fragment sized to its own text. Font,
 * size, style, alignment and spacing come from the shared TextBlock generation settings, so the
 * label is measured and drawn the same way as the text around it. A click runs the plain callback
 * passed in, with no argument.
 */
using System;
using System.Collections.Generic;
using Game.TextEngine;
using UnityEngine;

public class DemoLinkElement : GraphicElement
{
    private string _link;
    private UnityEngine.TextGenerator _textGenerator;
    private Action callback;
    private TextBlockData textBlockData;
    public DemoLinkElement(string content, Action callback,Dictionary<string,Action<string>> callbackDic, TextBlockData textBlockData)
        : base(content)
    {
        // Strips the six-character "$link:" prefix and the closing "$": "$link:Shop$" has length
        // 11, so Substring(6, 4) gives "Shop".
        _link = Content.Substring(6, Content.Length - 7);
        _textGenerator = new TextGenerator();
        this.callback = callback;
        CallbackDict = callbackDic;
        this.textBlockData = textBlockData;
    }

    public override GameObject GetFragmentGameObject(float availableWidth)
    {
        if (HasEnoughSpace(availableWidth))
        {
            GameObject go = new GameObject(GetFragmentName());
            GameObjectHelper.AddTopLeftRectTransform(go, Vector2.zero, GetFragmentSize());

            UnityEngine.UI.Text textLabel = go.AddComponent<UnityEngine.UI.Text>();
            textLabel.alignment = TextBlock.textGenerationSettings.textAnchor;
            // The link color comes from the block data when it is given, and otherwise from a
            // fixed palette entry.
            if (textBlockData != null)
            {
                textLabel.color = textBlockData.linkColor;
            }
            else
            {
                textLabel.color = ColorUtil.Colors[13];
            }
           
            textLabel.font = TextBlock.textGenerationSettings.font;
            textLabel.fontSize = TextBlock.textGenerationSettings.fontSize;
            textLabel.fontStyle = TextBlock.textGenerationSettings.fontStyle;
            textLabel.lineSpacing = TextBlock.textGenerationSettings.lineSpacing;
            textLabel.text = _link;

            UIEventListener.Get(textLabel.gameObject)._onClick = LinkClickHandler;

            return go;
        }
        else
        {
            return null;
        }
    }
    private void LinkClickHandler(GameObject go)
    {
        if (callback != null)
        {
            callback();
        }
    }
    protected override Vector2 GetFragmentSize()
    {
        // The size is the preferred width and height of the stripped text under the shared
        // settings. HasEnoughSpace compares this width with the room left on the line.
        return new Vector2(_textGenerator.GetPreferredWidth(_link, TextBlock.textGenerationSettings),
                           _textGenerator.GetPreferredHeight(_link, TextBlock.textGenerationSettings));
    }
}
