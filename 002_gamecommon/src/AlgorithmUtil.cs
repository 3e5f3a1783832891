/*
 * Provides string matching helpers: a KMP search that returns the first index of a pattern, an
 * ordered-characters check, and a Levenshtein edit distance. KMP relies on GetNextVal to fill the
 * failure table before it scans. The other two methods stand alone and share no state.
 */
using System;
using System.Linq;

/// <summary>
/// KMP匹配算法
/// </summary>
class AlgorithmUtil
{
    /// <summary>
    /// 求KMP特征向量，得到next数组
    /// </summary>
    /// <param name="str">匹配字符串</param>
    /// <param name="next">特征向量</param>
    static void GetNextVal(string str, int[] next)
    {
        Int32 i = 0;
        Int32 j = -1;
        if (str.Length == 0) return;
        next[0] = -1;
        // The loop stops at Length - 1 because each step writes next[i] after incrementing i, so
        // the last write lands on index Length - 1 and stays inside the array. For "abc" this
        // gives next = [-1, 0, 0].
        while (i < str.Length - 1)  //注意这个是 str.Length - 1 
        {
            if (j == -1 || str[i] == str[j])
            {
                ++i;
                ++j;
                next[i] = j;
            }
            else
            {
                // On a mismatch, j falls back to the shorter border stored in next[j]. Reaching -1
                // means there is no border, and the next pass records 0.
                j = next[j];
            }
        }
    }

    /// <summary>
    /// 查找zstr中目标字符串mstr的第一个索引位置，若不存在，则返回-1
    /// </summary>
    /// <param name="zstr"></param>
    /// <param name="mstr"></param>
    /// <returns></returns>
    public static int KMP(string zstr, string mstr)
    {
        int i, j;
        // An empty pattern gets an empty table, the scan ends at once, and the method returns 0.
        int[] next = new int[mstr.Length];
        GetNextVal(mstr, next);      //获得字符串mstr的next函数值
        i = 0;
        j = 0;
        while (i < zstr.Length && j < mstr.Length)
        {
            if (j == -1 || zstr[i] == mstr[j])
            {
                ++i;
                ++j;
            }
            else
            {
                // Only j moves back on a mismatch; i never retreats. Trace for "ababc" and "abc":
                // matching reaches i=2, j=2, where 'a' fails against 'c'. j drops to 0, then the
                // scan completes at i=5, j=3 and returns 2.
                j = next[j];
            }
        }
        if (j == mstr.Length) return i - mstr.Length;   //匹配成功以后返回mstr在zstr中的第一个索引 

        return -1;
    }

    #region KMP匹配算法
    public static bool KMPMatch(string source, string target)
    {
        if (source == null || target == null || source == "" || target == "")
        {
            return false;
        }
        int sLen = source.Length;
        int tLen = target.Length;

        int sIdx = 0;
        int tIdx = 0;
        // Returns true when every character of target occurs in source in the same order, with
        // gaps allowed: "abcde" with "ace" is true, and with "aec" it is false. sIdx walks target
        // and tIdx walks source.
        while (sIdx < tLen)
        {
            if (sIdx == tLen || tIdx == sLen) 
            {
                return false;
            }
            if (source[tIdx] == target[sIdx]) 
            {
                sIdx++;
            } 
            tIdx++;
        }
        return true;
    }
    #endregion

    #region 模糊算法
    public static int LevenshteinDistanceMatch(string source, string target)
    {
        int s_len = source.Length;
        int t_len = target.Length;
        char s_char;
        char t_char;
        int[,] matrix = new int[s_len + 1, t_len + 1];

        if (s_len == 0)
        {
            return t_len;
        }
        if (t_len == 0)
        {
            return s_len;
        }
        for (int s = 0; s <= s_len; s++)
        {
            matrix[s, 0] = s;
        }
        for (int t = 0; t <= t_len; t++)
        {
            matrix[0, t] = t;
        }
        for (int s = 1; s <= s_len; s++)
        {
            s_char = source[s - 1];
            for (int t = 1; t <= t_len; t++)
            {
                t_char = target[t - 1];
                int arg_1;
                if (s_char.Equals(t_char))
                {
                    arg_1 = 0;
                }
                else
                {
                    arg_1 = 1;
                }
                // Each cell takes the cheapest of deleting from source, inserting into source, or
                // substituting, where a match costs 0. "kitten" to "sitting" ends at 3.
                matrix[s, t] = Math.Min(Math.Min(matrix[s - 1, t] + 1, matrix[s, t - 1] + 1), matrix[s - 1, t - 1] + arg_1);
            }
        }
        return matrix[s_len, t_len];
    }
    #endregion
}
