/*
 * Sensitive-word checking and masking built on two lookup tables, one for general words and one
 * for names, each keyed by a word's first character. A key holds a single string while only one
 * word starts with that character, and becomes a List<string> when a second arrives, so every
 * reader handles both shapes. The Init methods fill the tables, the IsContains methods scan each
 * position of the input for a word beginning there, and FilterWord replaces matches from the
 * general table with a single asterisk.
 */
using System.Collections.Generic;
using ProtoBuf;

public class WordFilfer 
{
    //解析过滤词
    public void InitFilterWord(string[] wordFilters)
    {
        for (int i = 0; i < wordFilters.Length; i++)
        {
            string filterWord = wordFilters[i];
            // Empty entries are skipped because they have no first character to key on.
            if (string.IsNullOrEmpty(filterWord))
                continue;

            char firstWord = filterWord[0];

            if (!_filterWordMap.ContainsKey(firstWord))
            {
                _filterWordMap.Add(firstWord, filterWord);
            }
            else
            {
                // Adding "ab" and then "ac" first stores "ab" as a string, then replaces it with
                // the list ["ab", "ac"]; a third word starting with 'a' is appended to that list,
                // and duplicates are appended as further entries.
                List<string> filterWordList = null;
                object hasObj = _filterWordMap[firstWord];
                if (hasObj is string)
                {
                    filterWordList = new List<string>();
                    filterWordList.Add(hasObj as string);
                    _filterWordMap[firstWord] = filterWordList;
                }
                else
                {
                    filterWordList = _filterWordMap[firstWord] as List<string>;
                }

                filterWordList.Add(filterWord);
            }
        }
    }

    /// <summary>
    /// Same build as InitFilterWord, but into the name table that IsContainsFilterName reads.
    /// </summary>
    public void InitNameMap(string[] wordFilters)
    {
        for (int i = 0; i < wordFilters.Length; i++)
        {
            string filterWord = wordFilters[i];
            if (string.IsNullOrEmpty(filterWord))
                continue;

            char firstWord = filterWord[0];

            if (!_filterNameMap.ContainsKey(firstWord))
            {
                _filterNameMap.Add(firstWord, filterWord);
            }
            else
            {
                List<string> filterWordList = null;
                object hasObj = _filterNameMap[firstWord];
                if (hasObj is string)
                {
                    filterWordList = new List<string>();
                    filterWordList.Add(hasObj as string);
                    _filterNameMap[firstWord] = filterWordList;
                }
                else
                {
                    filterWordList = _filterNameMap[firstWord] as List<string>;
                }

                filterWordList.Add(filterWord);
            }
        }
    }

    public bool IsContainsFilterWord(string str)
    {
        if (string.IsNullOrEmpty(str))
            return false;

        // Each index is tested only against words whose first character equals str[i], using
        // Util.StartsWithSimple from that index; the first match returns true.
        for (int i = 0; i < str.Length; i++)
        {
            char word = str[i];

            if (_filterWordMap.ContainsKey(word))
            {
                object filterWord = _filterWordMap[word];
                if (filterWord is string)
                {
                    if (Util.StartsWithSimple(str, filterWord as string, i))
                    {
                        return true;
                    }
                }
                else
                {
                    List<string> filterWordList = filterWord as List<string>;
                    for(int j = 0; j < filterWordList.Count; j++)
                    {
                        if(Util.StartsWithSimple(str, filterWordList[j], i))
                        {
                            return true;
                        }

                    }
                }
            }
        }

        return false;
    }

    public bool IsContainsFilterName(string str)
    {
        // Same scan as IsContainsFilterWord, against the name table.
        if (string.IsNullOrEmpty(str))
            return false;

        for (int i = 0; i < str.Length; i++)
        {
            char word = str[i];

            if (_filterNameMap.ContainsKey(word))
            {
                object filterWord = _filterNameMap[word];
                if (filterWord is string)
                {
                    if (Util.StartsWithSimple(str, filterWord as string, i))
                    {
                        return true;
                    }
                }
                else
                {
                    List<string> filterWordList = filterWord as List<string>;
                    for (int j = 0; j < filterWordList.Count; j++)
                    {
                        if (Util.StartsWithSimple(str, filterWordList[j], i))
                        {
                            return true;
                        }

                    }
                }
            }
        }

        return false;
    }

    //filter sensitive word
    public string FilterWord(string str)
    {
        // Null and empty input are returned unchanged.
        if(string.IsNullOrEmpty(str))
            return str;

        for(int i = 0; i < str.Length; i++)
        {
            char word = str[i];

            if (_filterWordMap.ContainsKey(word))
            {
                object filterWord = _filterWordMap[word];
                if (filterWord is string)
                {
                    string filterWordStr = filterWord as string;
                    if (Util.StartsWithSimple(str, filterWordStr, i))
                    {
                        // A match of any length collapses into one "*", so "abcd" with filter "bc"
                        // becomes "a*d". The loop then continues at i + 1 in the shortened string,
                        // which is the character after the asterisk.
                        str = str.Remove(i, filterWordStr.Length);
                        str = str.Insert(i, "*");
                    }
                }
                else
                {
                    List<string> filterWordList = filterWord as List<string>;
                    for (int j = 0; j < filterWordList.Count; j++) 
                    {
                        if (Util.StartsWithSimple(str, filterWordList[j], i))
                        {
                            str = str.Remove(i, filterWordList[j].Length);
                            str = str.Insert(i, "*");
                            // Only the first list word that matches at this index is replaced,
                            // checked in the order the words were added.
                            break; 
                        }
                    }
                }
            }
        }

        return str;
    }

    /// <summary>
    /// Each value is either a string or a List&lt;string&gt;, keyed by the first character of its
    /// words.
    /// </summary>
    private Dictionary<char, object> _filterWordMap = new Dictionary<char, object>();
    private Dictionary<char, object> _filterNameMap = new Dictionary<char, object>();
}
