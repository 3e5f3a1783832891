/*
 * Converts config text cells and xLua tables into typed C# values, and writes C# values back into
 * Lua tables. The text parsers turn "" into 0, false or null, strip the outer braces and split on
 * commas, while two-level lists and int maps use "},{" between rows. Most string results are
 * interned. A string that begins with "cfgLanguage_" is replaced by localized text through
 * ParseString, which several text parsers and every string-aware Lua getter call. The Lua setters
 * build new tables from a shared Lua environment fetched lazily from LuaManager, and the base
 * Write throws unless a derived class overrides it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

[Serializable]
public class ConfigBase
{
    public XLua.LuaTable _lt;
    protected int _ID;

    /// <summary>
    /// Row separator for two-level lists: once the outer braces are cut, "{{1,2},{3,4}}" splits
    /// into the rows "1,2" and "3,4".
    /// </summary>
    static string[] split2D = { "},{" };

    static XLua.LuaEnv _luaEvn;

    /// <summary>
    /// Fetched from LuaManager.Instance on first use and cached in a static field for all
    /// instances; only the Lua setters below need it, so reading tables needs no environment.
    /// </summary>
    static XLua.LuaEnv _LuaEvn
    {
        get
        {
            if (_luaEvn == null) 
            {
                _luaEvn = LuaManager.Instance.LuaEnv;
            }
            return _luaEvn;
        }
    }

    public virtual int ID
    {
        get;
        set;
    }

    /// <summary>
    /// Empty text yields 0 without calling the converter; any other text, spaces included, goes to
    /// StringUtil.Str2Int unchanged.
    /// </summary>
    protected int ParseInt(string str)
    {
        if ("" == str)
        {
            return 0;
        }
        return StringUtil.Str2Int(str);
    }

    /// <summary>
    /// Case-sensitive prefix test on the raw text; a null str throws from StartsWith.
    /// </summary>
    protected bool HasCfgLanguage(string str)
    {
        string prefix = "cfgLanguage_";
        return str.StartsWith(prefix);
    }

    /// <summary>
    /// Localization hook: "cfgLanguage_42" loses its 12-character prefix, "42" becomes 42, and the
    /// text comes from LanguageManager.GetCfgWord(42). Strings without the prefix pass through
    /// unchanged. Either way the result is interned, so equal texts across rows share one instance.
    /// </summary>
    protected string ParseString(string str)
    {
        if ("" == str)
        {
            return "";
        }

        string prefix = "cfgLanguage_";
        if (HasCfgLanguage(str))
        {
            int length = prefix.Length;
            string strNum = str.Substring(length, str.Length - length);

            int strId = StringUtil.Str2Int(strNum);
            str=LanguageManager.GetCfgWord(strId);
        }
        return string.Intern(str);

    }

    /// <summary>
    /// True as soon as one element carries the prefix; a null list gives false, and the scan stops
    /// at the first hit.
    /// </summary>
    protected bool HasCfgLanguage(List<string> strList)
    {
        bool hasCfgLanguage = false;

        if (strList == null)
        {
            return hasCfgLanguage;
        }

        for (int i = 0; i < strList.Count; i++)
        {
            if (HasCfgLanguage(strList[i]))
            {
                hasCfgLanguage = true;
                break;
            }           
        }

        return hasCfgLanguage;
    }

    /// <summary>
    /// Same scan one level deeper, stopping at the first row that holds a prefixed element.
    /// </summary>
    protected bool HasCfgLanguage(List<List<string>> strllist)
    {
        bool hasCfgLanguage = false;

        if (strllist == null)
        {
            return hasCfgLanguage;
        }


        for (int i = 0; i < strllist.Count; i++)
        {
            if (HasCfgLanguage(strllist[i]))
            {
                hasCfgLanguage = true;
                break;
            }
        }

        return hasCfgLanguage;
    }

    /// <summary>
    /// Only string-typed keys or values are inspected, detected by comparing the type's full name;
    /// for any other type pair it returns false without iterating. Each entry's key is checked
    /// before its value, and the loop ends at the first hit.
    /// </summary>
    protected bool HasCfgLanguage<TKey, TValue>(Dictionary<TKey, TValue> dic)
    {
        bool hasCfgLanguage = false;

        if (dic == null)
        {
            return hasCfgLanguage;
        }

        bool CfgLanguageKey = typeof(TKey).FullName.Equals("System.String");
        bool CfgLanguageValue = typeof(TValue).FullName.Equals("System.String");


        if (!CfgLanguageKey && !CfgLanguageValue)
        {
            return hasCfgLanguage;
        }

        foreach (var item in dic)
        {
            string newKey = item.Key as string;
            if (CfgLanguageKey && HasCfgLanguage(newKey))
            {
                hasCfgLanguage = true;
                break;
            }
            string newValue = item.Value as string;
            if (CfgLanguageValue && HasCfgLanguage(newValue))
            {
                hasCfgLanguage = true;
                break;
            }
        }

        return hasCfgLanguage;
    }

    /// <summary>
    /// Translates first, then turns every '|' into a newline, so "a|b" shows on two lines; a '|'
    /// inside translated text is converted too.
    /// </summary>
    protected string ParseDesc(string str)
    {
        str = ParseString(str);
        str =  string.Intern(str.Replace('|', '\n'));
        return str;
    }

    protected float ParseFloat(string str)
    {
        if ("" == str)
        {
            return 0.0f;
        }
        return StringUtil.Str2Float(str);
    }

    /// <summary>
    /// Only "" and "0" are false; any other text, such as "false" or "00", is true.
    /// </summary>
    protected bool ParseBool(string str)
    {
        if ("" == str || "0" == str)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// ParseShort, ParseLong, ParseUlong, ParseDouble and ParseByte follow ParseInt: only an
    /// exactly empty string short-circuits to zero, and everything else goes to the matching
    /// StringUtil converter.
    /// </summary>
    protected short ParseShort(string str)
    {
        if ("" == str)
        {
            return 0;
        }
        return StringUtil.Str2Short(str);
    }

    protected long ParseLong(string str)
    {
        if ("" == str)
        {
            return 0;
        }
        return StringUtil.Str2Long(str);
    }

    protected ulong ParseUlong(string str)
    {
        if ("" == str)
        {
            return 0;
        }
        return StringUtil.Str2Ulong(str);
    }

    protected double ParseDouble(string str)
    {
        if ("" == str)
        {
            return 0;
        }
        return StringUtil.Str2Double(str);
    }

    protected byte ParseByte(string str)
    {
        if ("" == str)
        {
            return 0;
        }
        return StringUtil.Str2Byte(str);
    }

    /// <summary>
    /// Drops the first and last characters (the braces) and splits on commas, so "{a,b}" gives
    /// ["a","b"]. "" and any text of two characters or fewer, such as "{}", give null. Items are
    /// neither trimmed nor translated.
    /// </summary>
    protected List<string> ParseListstr(string str)
    {
        List<string> ls = null;
        if ("" != str)
        {
            if (str.Length > 2)
            {
                str = str.Substring(1, str.Length - 2);
                string[] strArr = str.Split(',');
                ls = new List<string>(strArr.Length);

                for (int i = 0; i < strArr.Length; i++)
                {
                    ls.Add(string.Intern(strArr[i]));
                }
            }
        }
        return ls;
    }
    /// <summary>
    /// Same shape as ParseListstr: "{1,2,3}" gives [1,2,3], while "" or "{}" gives null. Each item
    /// goes straight to Str2Int, so an empty item, as in "{1,,2}", is handed to the converter
    /// instead of being mapped to 0 as ParseInt would.
    /// </summary>
    protected List<int> ParseListint(string str)
    {
        List<int> ls = null;
        if ("" != str)
        {
            if (str.Length > 2)
            {
                str = str.Substring(1, str.Length - 2);
                string[] strArr = str.Split(',');
                ls = new List<int>(strArr.Length);

                for (int i = 0; i < strArr.Length; i++)
                {
                    ls.Add(StringUtil.Str2Int(strArr[i]));
                }
            }
        }
        return ls;
    }
    /// <summary>
    /// Float version of the same pattern; "" and "{}" give null.
    /// </summary>
    protected List<float> ParseListfloat(string str)
    {
        List<float> ls = null;
        if ("" != str)
        {
            if (str.Length > 2)
            {
                str = str.Substring(1, str.Length - 2);
                string[] strArr = str.Split(',');
                ls = new List<float>(strArr.Length);

                for (int i = 0; i < strArr.Length; i++)
                {
                    ls.Add(StringUtil.Str2Float(strArr[i]));
                }
            }
        }
        return ls;
    }

    /// <summary>
    /// Unlike the int and float variants, this one translates the whole cell first. The result must
    /// then start with "{{" and end with "}}" or "},}", or null is returned.
    /// </summary>
    protected List<List<string>> Parse2DStrList(string str)
    {
        List<List<string>> ll = null;
        if ("" != str)
        {
            str = ParseString(str); ;
            if (string.IsNullOrEmpty(str) || !Util.StartsWithSimple(str, "{{") || (!Util.EndsWithSimple(str, "}}") && !Util.EndsWithSimple(str, "},}")))
            {
                return ll;
            }

            // Cuts two leading braces and two trailing ones, or three for a trailing "},}".
            // Example "{{a,b},{c},}": length 12, endLength 7, and Substring(2,7) = "a,b},{c",
            // which splits into the rows "a,b" and "c".
            int endLength = str.Length - 4;
            if (Util.EndsWithSimple(str, "},}"))
            {
                endLength = str.Length - 5;
            }
            
            str = str.Substring(2, endLength);
            // RemoveEmptyEntries drops empty rows, but an empty cell inside a row stays as "".
            string[] strLineArr = str.Split(split2D, StringSplitOptions.RemoveEmptyEntries);
            ll = new List<List<string>>(strLineArr.Length);
            string strLine = null;
            for (int i = 0; i < strLineArr.Length; i++)
            {
                strLine = strLineArr[i];
                string[] strArr = strLine.Split(',');
                List<string> l = new List<string>(strArr.Length);
                for (int j = 0; j < strArr.Length; j++)
                {
                    l.Add(string.Intern(strArr[j]));
                }
                ll.Add(l);
            }
        }
        return ll;
    }

    /// <summary>
    /// The whole cell is translated before StringUtil converts the Lua-style text into objects.
    /// </summary>
    protected List<object> ParseLuaList(string str)
    {
        str = ParseString(str);
        return StringUtil.StrLuaList2ObjList(str);
    }


    /// <summary>
    /// No translation step here. Cells go through ParseFloat, so an empty cell inside a row becomes
    /// 0. For "{{1.5,2},{3}}": length 13, endLength 9, rows "1.5,2" and "3", giving [[1.5,2],[3]].
    /// </summary>
    protected List<List<float>> Parse2DFloatList(string str)
    {
        List<List<float>> ll = null;
        if ("" != str)
        {
            if (!Util.StartsWithSimple(str, "{{") || (!Util.EndsWithSimple(str, "}}") && !Util.EndsWithSimple(str, "},}")))
            {
                return ll;
            }

            int endLength = str.Length - 4;
            if (Util.EndsWithSimple(str, "},}"))
            {
                endLength = str.Length - 5;
            }

            str = str.Substring(2, endLength);
            string[] strLineArr = str.Split(split2D, StringSplitOptions.RemoveEmptyEntries);
            ll = new List<List<float>>(strLineArr.Length);
            for (int i = 0; i < strLineArr.Length; i++)
            {
                string[] strArr = strLineArr[i].Split(',');
                List<float> l = new List<float>(strArr.Length);
                for (int j = 0; j < strArr.Length; j++)
                {
                    l.Add(ParseFloat(strArr[j]));
                }
                ll.Add(l);
            }
        }
        return ll;
    }


    /// <summary>
    /// Int twin of Parse2DFloatList: ParseInt maps empty cells to 0, and "{{1,2},{3,4}}" yields
    /// [[1,2],[3,4]].
    /// </summary>
    protected List<List<int>> Parse2DIntList(string str)
    {
        List<List<int>> ll = null;
        if ("" != str)
        {
            if (!Util.StartsWithSimple(str, "{{") || (!Util.EndsWithSimple(str, "}}") && !Util.EndsWithSimple(str, "},}")))
            {
                return ll;
            }

            int endLength = str.Length - 4;
            if (Util.EndsWithSimple(str, "},}"))
            {
                endLength = str.Length - 5;
            }

            str = str.Substring(2, endLength);
            string[] strLineArr = str.Split(split2D, StringSplitOptions.RemoveEmptyEntries);
            ll = new List<List<int>>(strLineArr.Length);
            for (int i = 0; i < strLineArr.Length; i++)
            {
                string[] strArr = strLineArr[i].Split(',');
                List<int> l = new List<int>(strArr.Length);
                for (int j = 0; j < strArr.Length; j++)
                {
                    l.Add(ParseInt(strArr[j]));
                }
                ll.Add(l);
            }
        }
        return ll;
    }

    /// <summary>
    /// Expects "{{k,v},{k,v}}". For "{{1,10},{2,20}}", two braces are cut from each end to leave
    /// "1,10},{2,20", "},{" becomes '|', and the pairs give 1→10 and 2→20. A pair without exactly
    /// two parts is logged and skipped, and a repeated key is logged with its first value kept. An
    /// empty cell, or one of two characters or fewer after translation, gives null.
    /// </summary>
    protected Dictionary<int, int> ParseMapintint(string str)
    {
        Dictionary<int, int> map = null;
        if ("" != str)
        {
            str = ParseString(str);
            if (2 < str.Length)
            {
                str = str.Substring(2, str.Length - 4);
                str = str.Replace("},{", "|");
                string[] strArr = str.Split('|');
                map = new Dictionary<int, int>(strArr.Length);
                for (int i = 0; i < strArr.Length; i++)
                {
                    string[] kvstrArr = strArr[i].Split(',');
                    if (2 != kvstrArr.Length)
                    {
                        Log.LogError(this.ToString() + " ParseMapintint fail: " + str);
                        continue;
                    }
                    int key = StringUtil.Str2Int(kvstrArr[0]);
                    int value = StringUtil.Str2Int(kvstrArr[1]);
                    if (map.ContainsKey(key))
                    {
                        Log.LogError(this.ToString() + " map.ContainsKey(key): " + key);
                        continue;
                    }
                    map.Add(key, value);
                }
            }
        }
        return map;
    }

    /// <summary>
    /// Same layout and error handling as ParseMapintint, with values kept as interned text. Only
    /// the whole cell is translated, before splitting, never a single value.
    /// </summary>
    protected Dictionary<int, string> ParseMapintstr(string str)
    {
        Dictionary<int, string> map = null;
        if ("" != str)
        {
            str = ParseString(str);
            if (2 < str.Length)
            {
                str = str.Substring(2, str.Length - 4);
                str = str.Replace("},{", "|");
                string[] strArr = str.Split('|');
                map = new Dictionary<int, string>(strArr.Length);
                for (int i = 0; i < strArr.Length; i++)
                {
                    string[] kvstrArr = strArr[i].Split(',');
                    if (2 != kvstrArr.Length)
                    {
                        Log.LogError(this.ToString() + " ParseMapintstring fail: " + str);
                        continue;
                    }
                    int key = StringUtil.Str2Int(kvstrArr[0]);
                    string value = kvstrArr[1];
                    if (map.ContainsKey(key))
                    {
                        Log.LogError(this.ToString() + " map.ContainsKey(key): " + key);
                        continue;
                    }
                    map.Add(key, string.Intern(value));
                }
            }
        }
        return map;
    }

    /// <summary>
    /// Expects single braces with "key=value" pairs, e.g. "{a=1.5, b=2}". Spaces are stripped
    /// everywhere before splitting, including inside keys. Values are parsed with
    /// StringUtil.Str2Float. Only a wrong pair shape and duplicate keys are logged and skipped.
    /// </summary>
    protected Dictionary<string, float> ParseMapstringfloat(string str)
    {
        Dictionary<string, float> map = null;
        if ("" != str)
        {
            str = ParseString(str);
            if (2 < str.Length)
            {
                // Worked case: "{a=1.5, b=2}" becomes "a=1.5, b=2", then "a=1.5,b=2", and finally
                // a→1.5 and b→2.
                str = str.Substring(1, str.Length - 2);
                str = str.Replace(" ", "");
                string[] strArr = str.Split(',');
                map = new Dictionary<string, float>(strArr.Length);
                for (int i = 0; i < strArr.Length; i++)
                {
                    string[] kvstrArr = strArr[i].Split('=');
                    if (2 != kvstrArr.Length)
                    {
                        Log.LogError(this.ToString() + " ParseMapstringfloat fail: " + str);
                        continue;
                    }
                    string key = kvstrArr[0];
                    float value = StringUtil.Str2Float(kvstrArr[1]);
                    if (map.ContainsKey(key))
                    {
                        Log.LogError(this.ToString() + " map.ContainsKey(key): " + key);
                        continue;
                    }
                    map.Add(string.Intern(key), value);
                }
            }
        }
        return map;
    }

    /// <summary>
    /// Unlike the other parsers, there is no empty-string shortcut; the text goes straight to
    /// StringUtil.Str2V3.
    /// </summary>
    protected Vector3 ParseVector3(string str)
    {
        return StringUtil.Str2V3(str);
    }

    /// <summary>
    /// The base version always throws, with a localized message followed by the runtime type name,
    /// so a row type receiving Write(i, src) calls has to override it.
    /// </summary>
    public virtual void Write(int i, string src)
    {
        throw new Exception(LanguageManager.GetWord(1000008) + this.GetType());
    }

    /// <summary>
    /// A null table gives default(T), that is 0, false or null; otherwise xLua converts the named
    /// field to T.
    /// </summary>
    protected T GetLuaTableValueTemplete<T>(XLua.LuaTable lt, string name)
    {
        if (lt == null)
        {
            return default(T);
        }
        return lt.Get<T>(name);
    }

    /// <summary>
    /// A null table or a nil field gives "", so callers never get null; the value is then
    /// translated if it has the prefix.
    /// </summary>
    protected string GetLuaTableString(XLua.LuaTable lt, string name)
    {
        if (lt == null)
        {
            return "";
        }
        string val = lt.Get<string>(name);
        if (val == null)
        {
            val = "";
        }
        val = ParseString(val);
        return val;
    }

    protected  void SetLuaTableTemplete<T>(XLua.LuaTable lt, string name, T value)
    {
        lt.Set<string, T>(name, value);
    }

    /// <summary>
    /// A null table or missing field returns null. When T is string and at least one item has the
    /// language prefix, every item goes through ParseString and the list is rebuilt; items without
    /// the prefix are only interned. Other element types are returned as xLua produced them.
    /// </summary>
    protected List<T> GetLuaTable1DListTemplete<T>(XLua.LuaTable lt, string name)
    {
        if (lt == null)
        {
            return null;
        }

        List<T> list = lt.Get<List<T>>(name);

        if (list == null)
        {
            return list;
        }

        bool isCfgLanguageTable = typeof(T).FullName.Equals("System.String") && HasCfgLanguage(list.Cast<string>().ToList());

        if (isCfgLanguageTable)
        {
            List<string> newList = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                string strItem = list[i] as string;
                strItem = ParseString(strItem);
                newList.Add(strItem);
            }

            list = newList.Cast<T>().ToList();
        }

        return list;
    }

    /// <summary>
    /// Always replaces the field with a new table, so nothing from an older table under name
    /// survives. Lua arrays start at 1, so list[0] goes to index 1. The table is attached before it
    /// is filled; because it is a reference, the field still sees the later entries.
    /// </summary>
    protected void SetLuaTable1DListTemplete<T>(XLua.LuaTable lt, string name, List<T> list)
    {
        XLua.LuaTable newTable = _LuaEvn.NewTable();

        lt.Set<string, LuaTable>(name, newTable);

        for (int i = 0; i < list.Count; i++)
        {
            newTable.Set<int, T>(i + 1, list[i]);                
        }
    }

    /// <summary>
    /// Same translation rule as the one-level getter, applied to every cell of every row once any
    /// cell carries the prefix.
    /// </summary>
    protected List<List<T>> GetLuaTable2DListTemplete<T>(XLua.LuaTable lt, string name)
    {
        if (lt == null)
        {
            return null;
        }

        List<List<T>> llist = lt.Get<List<List<T>>>(name);

        if (llist == null)
        {
            return llist;
        }

        bool isCfgLanguageTable = typeof(T).FullName.Equals("System.String") && HasCfgLanguage(llist.Cast<List<string>>().ToList());

        if (isCfgLanguageTable)
        {
            List<List<string>> newList = new List<List<string>>();
            for (int i = 0; i < llist.Count; i++)
            {
                List<string> list = new List<string>();
                for (int j = 0; j < llist[i].Count; j++)
                {
                    string strItem = llist[i][j] as string;
                    strItem = ParseString(strItem);
                    list.Add(strItem);
                }
                newList.Add(list);
            }

            llist = newList.Cast<List<T>>().ToList();
        }

        return llist;
    }

    /// <summary>
    /// Builds one child table per row inside a new outer table, both 1-based: [[5,6],[7]] becomes
    /// {{5,6},{7}} in Lua.
    /// </summary>
    protected void SetLuaTable2DListTemplete<T>(XLua.LuaTable lt, string name, List<List<T>> llist)
    {
        XLua.LuaTable newTable = _LuaEvn.NewTable();

        lt.Set<string, LuaTable>(name, newTable);

        for (int i = 0; i < llist.Count; i++)
        {
            List<T> list = llist[i];

            LuaTable childLT = _LuaEvn.NewTable();
            newTable.Set<int, LuaTable>(i + 1, childLT);

            for (int j = 0; j < list.Count; j++)
            {
                childLT.Set<int, T>(j + 1, list[j]);
            }
        }
    }

    /// <summary>
    /// A null table, or a field that xLua returns as null, gives null, because HasCfgLanguage(null)
    /// is false. Otherwise a copy is built only when a string key or value carries the prefix. The
    /// three branches cover string keys only, string values only, and both.
    /// </summary>
    protected Dictionary<TKey, TValue> GetLuaTableMapTemplete<TKey,TValue>(XLua.LuaTable lt, string name)
    {
        if (lt == null)
        {
            return null;
        }

        Dictionary<TKey, TValue> map = lt.Get<Dictionary<TKey, TValue>>(name);

        bool hasCfgLanguage=HasCfgLanguage(map);

        if (hasCfgLanguage)
        {
            bool CfgLanguageKey = typeof(TKey).FullName.Equals("System.String");
            bool CfgLanguageValue = typeof(TValue).FullName.Equals("System.String");


            // Keys are translated into a Dictionary<string,TValue>. The cast back to
            // KeyValuePair<TKey,TValue> holds because TKey is string in this branch. Two keys that
            // translate to the same text make Add throw.
            if (CfgLanguageKey&&!CfgLanguageValue)
            {
                var tKeyDic= new Dictionary<string, TValue>();
                foreach (var item in map)
                {
                    string newKey = item.Key as string;
                    TValue newValue = item.Value;
                    if (CfgLanguageKey)
                    {
                        newKey = ParseString(newKey);
                    }

                    tKeyDic.Add(newKey, newValue);
                }
                var pairs = tKeyDic.Cast<KeyValuePair<TKey, TValue>>().ToList();

                map = pairs.ToDictionary(group => group.Key, group => group.Value);
            }
            else if(!CfgLanguageKey&&CfgLanguageValue)
            {
                // Only the values are translated; keys are copied as they are, so the original
                // keys stay distinct.
                var tKeyDic = new Dictionary<TKey, string>();
                foreach (var item in map)
                {
                    TKey newKey = item.Key;
                    string newValue =item.Value as string;
                    if (CfgLanguageValue)
                    {
                        newValue = ParseString(newValue);
                    }
                    tKeyDic.Add(newKey, newValue);
                }
                var pairs = tKeyDic.Cast<KeyValuePair<TKey, TValue>>().ToList();

                map = pairs.ToDictionary(group => group.Key, group => group.Value);
            }
            else
            {
                // Reached when both TKey and TValue are string; both sides of each entry are
                // translated, so translated keys must stay distinct for Add to succeed.
                var tKeyDic = new Dictionary<string, string>();
                foreach (var item in map)
                {
                    string newKey = item.Key as string;
                    string newValue = item.Value as string;
                    if (CfgLanguageKey)
                    {
                        newKey = ParseString(newKey);
                    }
                    if (CfgLanguageValue)
                    {
                        newValue = ParseString(newValue);
                    }
                    tKeyDic.Add(newKey, newValue);
                }
                var pairs = tKeyDic.Cast<KeyValuePair<TKey, TValue>>().ToList();

                map = pairs.ToDictionary(group => group.Key, group => group.Value);
            }          
        }

        return map;
    }

    /// <summary>
    /// Replaces the field with a new table and copies every entry under its own key, so keys keep
    /// their C# type on the Lua side.
    /// </summary>
    protected void SetLuaTableMapTemplete<TKey, TValue>(XLua.LuaTable lt, string name, Dictionary<TKey, TValue> map)
    {
        XLua.LuaTable newTable = _LuaEvn.NewTable();
        lt.Set<string, LuaTable>(name, newTable);
        foreach (var item in map)
        {
            newTable.Set<TKey, TValue>(item.Key, item.Value);
        }
    }

    /// <summary>
    /// Returns null if the table or the field is absent; otherwise returns a nested
    /// List&lt;object&gt; built from the field's array part.
    /// </summary>
    protected List<object> GetLuaTableObjList(XLua.LuaTable lt, string name)
    {
        if (lt == null)
        {
            return null;
        }

        XLua.LuaTable luat = lt.Get<XLua.LuaTable>(name);

        List<object> luaList = null;

        if (luat != null)
        {
            luaList = new List<object>();
            GetLuaTableObjListRecursively(luat, luaList);
        }

        return luaList;
    }

    /// <summary>
    /// Reads indices 1 to Length. Nested tables become nested lists, each appended before it is
    /// filled. long values are converted to double, so integer and float entries both arrive as
    /// double.
    /// </summary>
    protected void GetLuaTableObjListRecursively(XLua.LuaTable lt, List<object> list)
    {
        int maxLength = lt.Length;

        for (int i = 0; i < maxLength; i++)
        {
            object obj = lt.Get<int,object>(i + 1);

            if (obj is XLua.LuaTable)
            {
                List<object> newList = new List<object>();
                list.Add(newList);
                GetLuaTableObjListRecursively(obj as LuaTable, newList);
            }
            else if (obj is long)
            {
                list.Add((double)(long)obj);
            }
            else
            {
                list.Add(obj);
            }
        }
    }

    protected void SetLuaTableObjList(XLua.LuaTable lt, List<object> list)
    {

    }



}
