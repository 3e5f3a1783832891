/*
 * Static helpers for uGUI. They bind clicks through UIButton, set RectTransform size or position
 * on one axis while keeping the other, and measure text with a single shared TextGenerator that is
 * created on first use.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Size and position shortcuts for RectTransforms (also as extension methods), text measuring and click binding.
/// </summary>
public static class UIUtil
{
    private static TextGenerator _textGenerator;

    public static void SetClickFunc(this GameObject go, Action<GameObject> func, object param = null)
    {
        if (go == null)
        {
            return;
        }
        UIButton btn = UIButton.Get(go);
        // Assigning replaces any handler and param set earlier on the same UIButton, so binding
        // twice keeps only the last.
        btn._onClick = func;
        btn._param = param;
    }

    /// <summary>SetClickFunc on the component's object.</summary>
    public static void SetClickFunc(this Component c, Action<GameObject> func, object param = null)
    {
        if (c == null)
        {
            return;
        }
        SetClickFunc(c.gameObject, func, param);
    }

    /// <summary>
    /// sizeDelta is the size relative to the anchor rectangle. These return the real width and
    /// height only when the anchors meet at one point; under stretched anchors they give the
    /// difference from the anchored area.
    /// </summary>
    public static float Width(RectTransform rt)
    {
        return rt.sizeDelta.x;
    }

    public static float Height(RectTransform rt)
    {
        return rt.sizeDelta.y;
    }

    public static void SetWidth(this RectTransform rt, float width)
    {
        rt.sizeDelta = new Vector2(width, rt.sizeDelta.y);
    }

    public static void SetHeight(this RectTransform rt, float height)
    {
        rt.sizeDelta = new Vector2(rt.sizeDelta.x, height);
    }

    public static void SetWH(this RectTransform rt, float width, float height)
    {
        rt.sizeDelta = new Vector2(width, height);
    }

    public static void SetX(this RectTransform rt, float x)
    {
        rt.anchoredPosition = new Vector2(x, rt.anchoredPosition.y);
    }

    public static void SetY(this RectTransform rt, float y)
    {
        rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, y);
    }

    public static void SetXY(this RectTransform rt, float x, float y)
    {
        rt.anchoredPosition = new Vector2(x, y);
    }

    /// <summary>Left inset (offsetMin.x); the bottom stays.</summary>
    public static void SetOffsetMin(this RectTransform rt, float left)
    {
        rt.offsetMin = new Vector2(left, rt.offsetMin.y);
    }

    /// <summary>Right inset (offsetMax.x, negative inside the parent); the top stays.</summary>
    public static void SetOffsetMax(this RectTransform rt, float right)
    {
        rt.offsetMax = new Vector2(right, rt.offsetMax.y);
    }

    /// <summary>
    /// Measures with no wrapping in either direction, scale 1 and rich text on, so markup tags add
    /// no width. Other settings, such as alignment and font style, stay at their defaults.
    /// </summary>
    public static float GetTextPreferredWidth(string text, Font font, int fontSize)
    {
        return Generator.GetPreferredWidth(text, GetSettings(font, fontSize));
    }

    public static float GetTextPreferredHeight(string text, Font font, int fontSize)
    {
        return Generator.GetPreferredHeight(text, GetSettings(font, fontSize));
    }

    private static TextGenerator Generator
    {
        get
        {
            if (_textGenerator == null)
            {
                _textGenerator = new TextGenerator();
            }
            return _textGenerator;
        }
    }

    /// <summary>
    /// A fresh settings struct is built on each call, so only the shared generator carries state
    /// between measurements.
    /// </summary>
    private static TextGenerationSettings GetSettings(Font font, int fontSize)
    {
        TextGenerationSettings settings = new TextGenerationSettings();
        settings.font = font;
        settings.fontSize = fontSize;
        settings.scaleFactor = 1f;
        settings.richText = true;
        settings.horizontalOverflow = HorizontalWrapMode.Overflow;
        settings.verticalOverflow = VerticalWrapMode.Overflow;
        return settings;
    }
}
