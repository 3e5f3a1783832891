/*
 * String tests and measurements built on static precompiled regular expressions, plus a
 * pixel-width measurement for Unity fonts. The IsMatch methods report whether any single character
 * in the string matches, not whether the whole string does.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace BRIBETEC.Base.Utils
{
    public static class RegexUtils
    {
        private static readonly Regex RegexAny = new Regex(".");
        private static readonly Regex RegexChinese = new Regex("[\\u4e00-\\u9fa5]");
        private static readonly Regex RegexChinesePun = new Regex("[\\u3002\\uff1b\\uff1a\\u201c\\u201d\\uff08\\uff09\\u3001\\uff1f\\u300a\\u300b]");
        private static readonly Regex RegexNum = new Regex("[0-9]");
        private static readonly Regex RegexChar = new Regex("[a-zA-Z]");
        private static readonly Regex RegexBlock = new Regex("[*]");
        private static readonly Regex RegexEmoj = new Regex(@"\p{Cs}");
        /// <summary>
        /// Counts characters by matching '.', which skips '\n' and counts each UTF-16 code unit. A
        /// character outside the basic plane, such as most emoji, therefore counts as 2.
        /// </summary>
        public static int GetStringLen(string str)
        {
            return RegexAny.Matches(str).Count;
        }
        /// <summary>
        /// Splits the string into one-character strings with the same '.' rule, so newlines are
        /// dropped and surrogate pairs come out as two separate entries.
        /// </summary>
        public static List<string> GetAnySingleWordList(string str)
        {
            var list = new List<string>();
            var enumerator = RegexAny.Matches(str).GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current != null)
                    list.Add(enumerator.Current.ToString());
            }
            return list;
        }
        /// <summary>
        /// Compiles key as a pattern on every call, so regex metacharacters in key are interpreted
        /// and an invalid pattern throws ArgumentException. Returns the number of non-overlapping
        /// matches.
        /// </summary>
        public static int GetMatchTimes(string str, string key)
        {
            var regex = new Regex(key);
            int count = 0;
            var enumerator = regex.Matches(str).GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current != null)
                    count++;
            }
            return count;
        }


        /// <summary>
        /// True when the string holds a character from the common CJK ideograph range or from the
        /// listed punctuation set.
        /// </summary>
        public static bool IsMatchChinese(string str)
        {
            return RegexChinese.Match(str).Success || RegexChinesePun.Match(str).Success;
        }
        public static bool IsMatchNum(string str)
        {
            return RegexNum.Match(str).Success;
        }
        public static bool IsMatchChar(string str)
        {
            return RegexChar.Match(str).Success;
        }
        public static bool IsMatchBlockChar(string str)
        {
            return RegexBlock.Match(str).Success;
        }

        //使用正则表达式
        public static string FilterEmoji(string str)
        {
            // Removes every surrogate code unit, which strips any character outside the basic
            // plane, emoji and non-emoji alike.
            return RegexEmoj.Replace(str, "");
        }

        /// <summary>
        /// Sums the advance of each char at fontSize. RequestCharactersInTexture runs first so that
        /// a dynamic font has rendered the glyphs before GetCharacterInfo looks them up.
        /// </summary>
        public static int GetStringAbsoluteWidth(UnityEngine.Font font, string str, int fontSize)
        {
            int width = 0;
            font.RequestCharactersInTexture(str, fontSize);
            UnityEngine.CharacterInfo characterInfo;
            foreach (var c in str.ToCharArray())
            {
                font.GetCharacterInfo(c, out characterInfo, fontSize);
                width += characterInfo.advance;
            }
            return width;
        }
    }
}
