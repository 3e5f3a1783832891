using System.Collections.Generic;

namespace BRIBETEC.Base.Utils
{
    /// <summary>
    /// Config string parsing written as calls on the string itself; each one is StringUtil's
    /// parser of the same name.
    /// </summary>
    public static class StringExtensions
    {
        public static List<int> FormatStr2ListInt(this string param, char split = ',')
        {
            return StringUtil.FormatStr2ListInt(param, split);
        }

        public static List<int> FormatStr2IntList(this string param, char split = ',')
        {
            return StringUtil.FormatStr2IntList(param, split);
        }

        public static List<List<string>> FormatStr22DList(this string param, string[] split1 = null, char split2 = ',')
        {
            return StringUtil.FormatStr22DList(param, split1, split2);
        }
    }
}
