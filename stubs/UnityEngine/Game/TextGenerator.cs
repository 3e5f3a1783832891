// Stand-in for the Unity engine's TextGenerator and TextGenerationSettings: lays text out without a
// real font. Each character is a box fontSize high, fontSize wide for wide (CJK) characters and half
// that for the others; rich-text tags take no room. As in the engine, every character of the string
// (tags and line breaks too) gets four vertices (top left, top right, bottom right, bottom left), so
// callers can index the vertices by character position.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool resizeTextForBestFit;
        public bool updateBounds;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool generateOutOfBounds;
    }

    public partial struct UICharInfo { public Vector2 cursorPos; public float charWidth; }
    public partial struct UILineInfo { public int startCharIdx; public int height; public float topY; }

    public sealed partial class TextGenerator
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        readonly List<UICharInfo> m_Chars = new List<UICharInfo>();
        readonly List<UILineInfo> m_Lines = new List<UILineInfo>();
        float m_Width, m_Height;

        public TextGenerator() { }

        public IList<UIVertex> verts => m_Verts;
        public IList<UICharInfo> characters => m_Chars;
        public IList<UILineInfo> lines => m_Lines;
        public int vertexCount => m_Verts.Count;
        public int lineCount => m_Lines.Count;

        public void Invalidate() { m_Verts.Clear(); m_Chars.Clear(); m_Lines.Clear(); m_Width = m_Height = 0; }

        static float CharWidth(char c, int size) => c >= 0x2E80 ? size : size * 0.5f;

        /// <summary>Which characters of s are inside rich-text tags (they take no room).</summary>
        static bool[] TagMask(string s, bool rich)
        {
            var m = new bool[s.Length];
            if (!rich) return m;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '<') continue;
                int j = s.IndexOf('>', i + 1);
                if (j < 0) break;
                string tag = s.Substring(i + 1, j - i - 1).TrimStart('/');
                if (tag.StartsWith("b", StringComparison.OrdinalIgnoreCase) || tag.StartsWith("i", StringComparison.OrdinalIgnoreCase) ||
                    tag.StartsWith("color", StringComparison.OrdinalIgnoreCase) || tag.StartsWith("size", StringComparison.OrdinalIgnoreCase) ||
                    tag.StartsWith("material", StringComparison.OrdinalIgnoreCase) || tag.StartsWith("quad", StringComparison.OrdinalIgnoreCase))
                {
                    for (int k = i; k <= j; k++) m[k] = true;
                    i = j;
                }
            }
            return m;
        }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            Invalidate();
            str = str ?? "";
            int size = settings.fontSize > 0 ? settings.fontSize : 14;
            float spacing = settings.lineSpacing > 0 ? settings.lineSpacing : 1f;
            float lineHeight = size * spacing;
            // verticalOverflow and resizeTextForBestFit are ignored, so every line is kept at
            // fontSize, while Unity drops lines that do not fit under Truncate and shrinks the
            // size under best fit.
            bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap && settings.generationExtents.x > 0;
            float maxWidth = settings.generationExtents.x;
            var tags = TagMask(str, settings.richText);
            // textAnchor is ignored: each line starts at the left edge of the extents and the
            // first line at the top, while Unity places lines by the anchor.
            float left = -settings.pivot.x * settings.generationExtents.x;
            float top = (1f - settings.pivot.y) * settings.generationExtents.y;

            float x = 0, y = 0;
            m_Lines.Add(new UILineInfo { startCharIdx = 0, height = (int)lineHeight, topY = top });
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                float w = tags[i] || c == '\n' || c == '\r' ? 0f : CharWidth(c, size);
                // This breaks before any character that would pass maxWidth, even mid-word, while
                // Unity breaks at word boundaries where it can.
                if (wrap && x > 0 && x + w > maxWidth)
                {
                    x = 0; y -= lineHeight;
                    m_Lines.Add(new UILineInfo { startCharIdx = i, height = (int)lineHeight, topY = top + y });
                }
                m_Chars.Add(new UICharInfo { cursorPos = new Vector2(left + x, top + y), charWidth = w });
                AddQuad(left + x, top + y, w, w > 0 ? size : 0, settings.color);
                x += w;
                m_Width = Math.Max(m_Width, x);
                if (c == '\n')
                {
                    x = 0; y -= lineHeight;
                    m_Lines.Add(new UILineInfo { startCharIdx = i + 1, height = (int)lineHeight, topY = top + y });
                }
            }
            m_Height = m_Lines.Count * lineHeight;
            return true;
        }

        void AddQuad(float x, float y, float w, float h, Color color)
        {
            var v = UIVertex.simpleVert;
            v.color = color;
            v.position = new Vector3(x, y, 0); m_Verts.Add(v);
            v.position = new Vector3(x + w, y, 0); m_Verts.Add(v);
            v.position = new Vector3(x + w, y - h, 0); m_Verts.Add(v);
            v.position = new Vector3(x, y - h, 0); m_Verts.Add(v);
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            settings.horizontalOverflow = HorizontalWrapMode.Overflow;
            Populate(str, settings);
            return m_Width;
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            Populate(str, settings);
            return m_Height;
        }
    }
}
