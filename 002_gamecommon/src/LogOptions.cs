/*
 * Reads optional debug-log switches from a text file in the persistent data folder into a static
 * key/value table. A switch is on only when its key is present in the table, whatever its value.
 * Init clears and rebuilds the table each time. Switches are off before Init runs and whenever the
 * file is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using System.IO;

/// <summary>
/// 日志 配置文件
/// </summary>
public class LogOptions : ModelBase
{
    public static readonly string QuickUseEquip = "QuickUseEquip";
    public static readonly string AllWhenInit = "AllWhenInit";//初始化时全部打印

    public const string SEPARATOR = "::";

    private static readonly Dictionary<string, string> _kvs = new Dictionary<string, string>();

    //初始化时,输出所有log
    public static bool logAllWhenInit { get { return _kvs.ContainsKey(AllWhenInit); } }

    //快捷使用装备记录
    public static bool logQuickUseEquip { get { return _kvs.ContainsKey(QuickUseEquip); } }

    public override void Init()
    {
        _kvs.Clear();
        // Without this file the table stays empty and every switch reads as off.
        string path = Application.persistentDataPath + "/hehe/logconfig.txt";
        if (File.Exists(path))
        {
            string[] lines = File.ReadAllLines(path);
            foreach (string line in lines)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    int beginIndex = line.IndexOf(SEPARATOR);
                    string key = string.Empty;
                    string value = string.Empty;
                    // The check is > 0 rather than >= 0, so a line starting with "::" is stored
                    // whole as its key; "a::b::c" splits at the first separator into key "a" and
                    // value "b::c".
                    if (beginIndex > 0)
                    {
                        key = line.Substring(0, beginIndex);
                        value = line.Substring(beginIndex + SEPARATOR.Length);
                    }
                    else
                    {
                        key = line;
                    }
                    // Indexer assignment means a repeated key keeps the value from its last line.
                    _kvs[key] = value;
                }
            }
        }
        if (logAllWhenInit)
        {
            var it = _kvs.GetEnumerator();
            while (it.MoveNext())
            {
                var node = it.Current;
                Debug.Log(node.Key + "->" + it.Current.Value);
            }
        }
    }
}
