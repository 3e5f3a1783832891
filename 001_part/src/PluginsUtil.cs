/*
 * Parses the tab-separated file lists and dependency tables used by the hot update, and wraps file
 * writes and deletes so they return an exception instead of throwing. Also compares four-part
 * version strings and gives a coarse timestamp. All parsers scan the string once by hand, cutting
 * fields at separators, and intern path strings so repeated paths share one instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class PluginsUtil
{
    public static Dictionary<string, FilelistItemInfo> ParseFilelistMap(string str)
    {
        Dictionary<string,FilelistItemInfo> map = new Dictionary<string, FilelistItemInfo>();
        ParseFilelistMap(str, map);
        return map;
    }


    /// <summary>
    /// Each line is path, tab, size, tab, crc32, ended by a newline. For example,
    /// "ui/a.ab\t1024\t12345" gives path ui/a.ab, size 1024 and crc32 12345. The crc is always the
    /// text after the last tab. Null or empty input, or a null map, leaves the map untouched. Bad
    /// numbers make Parse throw.
    /// </summary>
    public static void ParseFilelistMap(string str, Dictionary<string, FilelistItemInfo> map)
    {
        if (string.IsNullOrEmpty(str) || map == null)
        {
            return;
        }
        int startIndex = 0;
        int index = 0;
        FilelistItemInfo itemInfo = null;
        for (int i = 0; i < str.Length; i++)
        {
            char key = str[i];
            //Tab
            if (key == '\t')
            {
                if (index == 0)
                {
                    string path = string.Intern(str.Substring(startIndex, i - startIndex));    
                    // A duplicate path reuses the existing entry, so a later line overwrites its
                    // size and crc32. This also lets a second list be merged over a first.
                    if (!map.ContainsKey(path))
                    {
                        itemInfo = new FilelistItemInfo();
                        map.Add(path, itemInfo);
                    }else
                    {
                        itemInfo = map[path];
                    }
                    itemInfo._path = path;
                }
                else if (1 == index)
                {
                    itemInfo._size = int.Parse(str.Substring(startIndex, i - startIndex));
                }
                ++index;
                startIndex = i + 1;
            }
            //换行
            else if (key == '\n')
            {
                itemInfo._crc32 = long.Parse(str.Substring(startIndex, i - startIndex));
                index = 0;
                startIndex = i + 1;
            }
        }
        // The last line is finished here. Input ending in a newline leaves an empty field, which
        // long.Parse rejects.
        itemInfo._crc32 = long.Parse(str.Substring(startIndex, str.Length - startIndex));
    }


    public static List<FilelistItemInfo> ParseFilelist(string str)
    {
        List<FilelistItemInfo> list = new List<FilelistItemInfo>();
        ParseFilelist(str, list);
        return list;
    }

    /// <summary>
    /// Same line format and rules as ParseFilelistMap, but duplicates are kept as separate items in
    /// input order.
    /// </summary>
    public static void ParseFilelist(string str, List<FilelistItemInfo> list)
    {
        if (string.IsNullOrEmpty(str) || list == null)
        {
            return;
        }
        int startIndex = 0;
        int index = 0;
        FilelistItemInfo itemInfo = null;
        for (int i = 0; i < str.Length; i++)
        {
            char key = str[i];
            //Tab
            if (key == '\t')
            {
                if (index == 0)
                {
                    string path = string.Intern(str.Substring(startIndex, i - startIndex));
                    itemInfo = new FilelistItemInfo();
                    list.Add(itemInfo);
                    itemInfo._path = path;
                }
                else if (1 == index)
                {
                    itemInfo._size = int.Parse(str.Substring(startIndex, i - startIndex));
                }
                ++index;
                startIndex = i + 1;
            }
            //换行
            else if (key == '\n')
            {
                itemInfo._crc32 = long.Parse(str.Substring(startIndex, i - startIndex));
                index = 0;
                startIndex = i + 1;
            }
        }
        itemInfo._crc32 = long.Parse(str.Substring(startIndex, str.Length - startIndex));
    }

    /// <summary>
    /// Each line is a path, a tab, then dependency paths separated by '|'. For example,
    /// "a.ab\tb.ab|c.ab" maps a.ab to [b.ab, c.ab]. There is no empty check, so an empty string
    /// throws at the final Add.
    /// </summary>
    public static Dictionary<string, List<string>> ParseDependenceMap(string str)
    {
        Dictionary<string, List<string>> map = new Dictionary<string, List<string>>();
        int startIndex = 0;
        string path = null;
        List<string> list = null;
        for (int i = 0; i < str.Length; i++)
        {
            char key = str[i];
            if (key == '\t')
            {
                path = string.Intern(str.Substring(startIndex, i - startIndex));
                list = new List<string>();
                startIndex = i + 1;
            }else if(key == '|')
            {
                list.Add(string.Intern(str.Substring(startIndex, i - startIndex)));
                startIndex = i + 1;
            }
            else if (key == '\n')
            {
                list.Add(string.Intern(str.Substring(startIndex, i - startIndex)));
                // On a duplicate path, the first list stays and the conflict is logged.
                if (!map.ContainsKey(path))
                {
                    map.Add(path, list);
                }else
                {
                    Debug.LogError(string.Format("依赖表{0}冲突", path));
                }
                startIndex = i + 1;
            }
        }
        list.Add(string.Intern(str.Substring(startIndex, str.Length - startIndex)));
        if (!map.ContainsKey(path))
        {
            map.Add(path, list);
        }
        else
        {
            Debug.LogError(string.Format("依赖表{0}冲突", path));
        }
        return map;
    }

    /// <summary>
    /// Creates missing parent folders, then writes. A write failure is returned, and null means
    /// success. Errors from creating the folder still throw.
    /// </summary>
    public static Exception WriteAllBytes(string path, byte[] bs)
    {
        string dir = Path.GetDirectoryName(path);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        Exception e = null;
        try
        {
            File.WriteAllBytes(path, bs);
        }
        catch (Exception ee)
        {
            e = ee;
        }
        return e;
    }

    public static Exception WriteAllText(string path, string text)
    {
        string dir = Path.GetDirectoryName(path);
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        Exception e = null;
        try
        {
            File.WriteAllText(path, text);
        }
        catch (Exception ee)
        {
            e = ee;
        }
        return e;
    }

    /// <summary>
    /// Returns null when the file is missing, since there is nothing to delete.
    /// </summary>
    public static Exception DeleteFile(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        Exception e = null;
        try
        {
            File.Delete(path);
        }
        catch (Exception ee)
        {
            e = ee;
        }
        return e;
    }

    internal static int CompareVer(string v1, string v2)
    {
        if (v1 == v2)
        {
            return 0;
        }
        string[] arr1 = v1.Split('.');
        string[] arr2 = v2.Split('.');
        int r = 0;
        for (int i = 0; i < 4; i++)
        {
            int ss1 = int.Parse(arr1[i]);
            int ss2 = int.Parse(arr2[i]);
            if (ss1 > ss2)
            {
                r = 1;
                break;
            }
            else if (ss1 < ss2)
            {
                r = -1;
                break;
            }
        }
        return r;
    }

    /// <summary>
    /// DateTime ticks are 100 ns, so dividing by one million gives tenths of a second. One second,
    /// 10,000,000 ticks, becomes 10.
    /// </summary>
    public static long Get01Timestamp()
    {
        return (DateTime.Now.Ticks) / (1000 * 1000);
    }
}

/// <summary>
/// Codes sent with error reports. The suffix of each name repeats its number.
/// </summary>
public enum APMCode
{
    downloadVersionFailed_1003 = 1003,
    downloadFilelistFailed_1005 = 1005,
    downloadFileFailed_1006 = 1006,
    saveFileFailed_1007 = 1007,
    saveFilelistFailed_1008 = 1008,
    saveVersionFailed_1009 = 1009,

    downloadFileInGameFailed_1100 = 1100,
    saveFileInGameFailed_1101 = 1101,
    downloadServerlistFailed_1102 = 1102,

    startBgp_1200 = 1200,
    connectBgpFailed_1201 = 1201,
    sendApmFailed_1202 = 1202,

    connectException_1210 = 1210,

    fnLoginFailed_1300 = 1300,
    commonError_9999 = 9999,
}
