/*
 * Removes rich-text markup from strings and converts colours to and from hex. StripSymbols scans
 * for '<' and "$link". At each '<' it asks ParseSymbol whether a known tag starts there and, if
 * so, cuts the span ParseSymbol consumed. ParseSymbol tries the tag forms from shortest to
 * longest, moving idx past a match and reporting the style flags it changes. Colour tags are
 * checked by parsing the hex digits and encoding them back with the conversion helpers below.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITextHelper
{
    /// <summary>
    /// Strip the specified symbols.
    /// </summary>

    static public string StripSymbols(string text)
    {
        // A null text is returned as null.
        if (text != null)
        {
            for (int i = 0, imax = text.Length; i < imax; )
            {
                char c = text[i];
                if (c == '<')
                {
                    bool sb0 = false, sb1 = false, sb2 = false, sb3 = false;
                    int retVal = i;
                    // retVal starts at i and ParseSymbol moves it past the tag, so retVal - i is
                    // the tag length. The style flags ParseSymbol sets are not used here.
                    if (UITextHelper.ParseSymbol(text, ref retVal, ref sb0, ref sb1, ref sb2, ref sb3))
                    {
                        // i is not advanced after a removal, because the next character has
                        // shifted into position i.
                        text = text.Remove(i, retVal - i);
                        imax = text.Length;
                        continue;
                    }
                }
                else if (c == '$' && i + 5 <= imax && text.Substring(i, 5) == "$link")
                {
                    // Only the five characters "$link" are removed; the text after them stays.
                    text = text.Remove(i, 5);
                    imax = text.Length;
                    continue;
                }
                // An unrecognised '<' is kept and stepped over.
                ++i;
            }
        }
        return text;
    }

    /// <summary>
    /// Parse the symbol at the specified index.
    /// </summary>

    static public bool ParseSymbol(string text, ref int idx,
        ref bool bold, ref bool italic, ref bool underline, ref bool strike)
    {
        // Returns false for anything that does not start with '<' or is too short for the shortest
        // tag. idx is changed only on paths that return true.
        if ((idx + 3) > text.Length || text[idx] != '<')
            return false;

        var s = text.Substring(idx, 3);

        switch (s)
        {
            case "<b>":
                {
                    bold = true;
                    idx = idx + 3;
                    return true;
                }

            case "<i>":
                {
                    italic = true;
                    idx = idx + 3;
                    return true;
                }

            case "<u>":
                {
                    underline = true;
                    idx = idx + 3;
                    return true;
                }

            case "<s>":
                {
                    strike = true;
                    idx = idx + 3;
                    return true;
                }
        }

        // Each length step returns false as soon as the string is too short for it, so the longer
        // forms after it are not tried.
        if ((idx + 4) > text.Length)
            return false;

        s = text.Substring(idx, 4);

        switch (s)
        {
            case "</b>":
                {
                    bold = false;
                    idx = idx + 4;
                    return true;
                }

            case "</i>":
                {
                    italic = false;
                    idx = idx + 4;
                    return true;
                }

            case "</u>":
                {
                    underline = false;
                    idx = idx + 4;
                    return true;
                }

            case "</s>":
                {
                    strike = false;
                    idx = idx + 4;
                    return true;
                }
        }

        if ((idx + 6) > text.Length)
            return false;

        s = text.Substring(idx, 6);

        switch (s)
        {
            case "</url>":
                idx = idx + 6;
                return true;
        }

        // An opening url tag can have any length: everything up to the next '>' is consumed.
        // Without a '>', the rest of the string is consumed, so StripSymbols drops all of it.
        // Example: "<url=a>x" moves idx from 0 to 7.
        if (text[idx + 1] == 'u' && text[idx + 2] == 'r' &&
            text[idx + 3] == 'l' && text[idx + 4] == '=')
        {
            int ret = text.IndexOf('>', idx + 4);
            if (ret != -1)
            {
                idx = ret + 1;
            }
            else
            {
                idx = text.Length;
            }

            return true;
        }

        if ((idx + 7) > text.Length)
            return false;

        s = text.Substring(idx, 7);

        switch (s)
        {
            case "</size>":
                idx = idx + 7;
                return true;
        }

        // An opening size tag works the same way, searching for '>' from idx + 5.
        if (text[idx + 1] == 's' && text[idx + 2] == 'i' &&
            text[idx + 3] == 'z' && text[idx + 4] == 'e' && text[idx + 5] == '=')
        {
            int ret = text.IndexOf('>', idx + 5);
            if (ret != -1)
            {
                idx = ret + 1;
            }
            else
            {
                idx = text.Length;
            }

            return true;
        }

        if ((idx + 8) > text.Length)
            return false;

        s = text.Substring(idx, 8);

        switch (s)
        {
            case "</color>":
                idx = idx + 8;
                return true;
        }

        // A colour tag needs at least 15 characters: "<color=#", six hex digits and '>'.
        if ((idx + 15) > text.Length)
            return false;

        if (text[idx + 1] == 'c' && text[idx + 2] == 'o' && text[idx + 3] == 'l' &&
            text[idx + 4] == 'o' && text[idx + 5] == 'r' && text[idx + 6] == '=' && text[idx + 7] == '#')
        {
            // Example: "<color=#ff8800>" has '>' at idx + 14. Parsing gives r 255, g 136, b 0,
            // which encodes to "FF8800" and matches the uppercased digits, so idx advances by 15.
            // A non-hex digit parses as 15 and encodes as 'F', so the comparison fails and false
            // is returned.
            if ((idx + 14) < text.Length && text[idx + 14] == '>')
            {
                var color = ParseColor24(text, idx + 8);
                if (EncodeColor24(color) != text.Substring(idx + 8, 6).ToUpper())
                    return false;

                idx = idx + 15;
                return true;
            }

            // Eight digits with alpha put '>' at idx + 16, making the tag 17 characters long.
            if ((idx + 16) < text.Length && text[idx + 16] == '>')
            {
                var color = ParseColor32(text, idx + 8);
                if (EncodeColor32(color) != text.Substring(idx + 8, 8).ToUpper())
                    return false;

                idx = idx + 17;
                return true;
            }
        }

        return false;
    }

    static public Color ParseColor24(string text, int offset)
    {
        int r = (UITextHelper.HexToDecimal(text[offset]) << 4) | UITextHelper.HexToDecimal(text[offset + 1]);
        int g = (UITextHelper.HexToDecimal(text[offset + 2]) << 4) | UITextHelper.HexToDecimal(text[offset + 3]);
        int b = (UITextHelper.HexToDecimal(text[offset + 4]) << 4) | UITextHelper.HexToDecimal(text[offset + 5]);
        float f = 1f / 255f;
        return new Color(f * r, f * g, f * b);
    }

    static public string EncodeColor24(Color c)
    {
        // ColorToInt packs RGBA; shifting right by 8 drops alpha, and the mask clears the sign
        // bits the arithmetic shift copies in when red is 128 or more.
        int i = (ColorToInt(c) >> 8) & 0xFFFFFF;
        return UITextHelper.DecimalToHex24(i);
    }

    static public Color ParseColor32(string text, int offset)
    {
        int r = (UITextHelper.HexToDecimal(text[offset]) << 4) | UITextHelper.HexToDecimal(text[offset + 1]);
        int g = (UITextHelper.HexToDecimal(text[offset + 2]) << 4) | UITextHelper.HexToDecimal(text[offset + 3]);
        int b = (UITextHelper.HexToDecimal(text[offset + 4]) << 4) | UITextHelper.HexToDecimal(text[offset + 5]);
        int a = (UITextHelper.HexToDecimal(text[offset + 6]) << 4) | UITextHelper.HexToDecimal(text[offset + 7]);
        float f = 1f / 255f;
        return new Color(f * r, f * g, f * b, f * a);
    }

    static public string EncodeColor32(Color c)
    {
        int i = ColorToInt(c);
        return UITextHelper.DecimalToHex32(i);
    }

    static public int ColorToInt(Color c)
    {
        int retVal = 0;
        // Each channel is rounded to 0-255 and packed as RRGGBBAA. A red of 128 or more makes the
        // int negative, which X8 still prints as eight digits; opaque white gives FFFFFFFF.
        retVal |= Mathf.RoundToInt(c.r * 255f) << 24;
        retVal |= Mathf.RoundToInt(c.g * 255f) << 16;
        retVal |= Mathf.RoundToInt(c.b * 255f) << 8;
        retVal |= Mathf.RoundToInt(c.a * 255f);
        return retVal;
    }

    static public string DecimalToHex32(int num)
    {
        return num.ToString("X8");
    }

    [System.Diagnostics.DebuggerHidden]
    [System.Diagnostics.DebuggerStepThrough]
    static public int HexToDecimal(char ch)
    {
        switch (ch)
        {
            case '0': return 0x0;
            case '1': return 0x1;
            case '2': return 0x2;
            case '3': return 0x3;
            case '4': return 0x4;
            case '5': return 0x5;
            case '6': return 0x6;
            case '7': return 0x7;
            case '8': return 0x8;
            case '9': return 0x9;
            case 'a':
            case 'A': return 0xA;
            case 'b':
            case 'B': return 0xB;
            case 'c':
            case 'C': return 0xC;
            case 'd':
            case 'D': return 0xD;
            case 'e':
            case 'E': return 0xE;
            case 'f':
            case 'F': return 0xF;
        }
        // Any character that is not a hex digit maps to 15, the same as 'F'.
        return 0xF;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Diagnostics.DebuggerHidden]
    static public string DecimalToHex24(int num)
    {
        // Masking to 24 bits keeps the output at exactly six digits, even for negative input.
        num &= 0xFFFFFF;
        return num.ToString("X6");
    }
}
