/*
 * Specializes the text block for two inline tokens: emojis, written as "[e" plus one to three
 * digits plus "]", and links, written from "$link:" up to the next "$". The combined pattern
 * splits the content, and each matched piece goes to an emoji element or a link element built with
 * the block's callbacks.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Game.TextEngine;
using UnityEngine;

public class DemoTextBlock : TextBlock
{
    // 正则匹配表情和链接，分别为表情调用和链接调用
    public static Regex GRAPHIC_PATTERN = new Regex(@"(\[e\d{1,3}\])|(\$(link:).*?\$)");
    // 正则匹配表情类型
    public static Regex EMOJI_PATTERN = new Regex(@"\[e\d{1,3}\]");
    // 正则匹配链接类型
    public static Regex LINK_PATTERN = new Regex(@"\$(link:).*?\$");

    // 构造函数调用继承构造函数，赋值各种参数
    public DemoTextBlock(string content, float blockWidth, UnityEngine.UI.FontData fontData, Color fontColor, Action callback = null
        , Action<object> textCallback = null, Dictionary<string, Action<string>> callbackDic = null, Action<string> picClickCallback = null, TextBlockData textBlockData = null)
        : base(content, GRAPHIC_PATTERN, blockWidth, fontData, fontColor, callback, textCallback,callbackDic, picClickCallback, textBlockData)
    {
    }


    // textblock的子类，可以重写生成其他类型的graphicElement(图标)
    protected override GraphicElement CreateGraphicElement(string elementContent)
    {
        // Only pieces matched by the combined pattern arrive here, so anything that isn't an emoji
        // is a link: "[e7]" becomes an emoji and "$link:Go$" becomes a link. This runs inside the
        // base constructor, after it has assigned the callback fields used here.
        if (EMOJI_PATTERN.IsMatch(elementContent))
        {
            return new DemoEmojiElement(elementContent, callbackDict, emojCallback);
        }
        else
        {
            return new DemoLinkElement(elementContent, callback, callbackDict, textBlockData);
        }
    }
}
