/*
 * Holds parsed configuration records in a static cache of per-table entries. Each entry has an ID
 * map and an ordered list. Init binds three Lua lookup functions, registers cleanup on the
 * main-destroy event and starts loading every asset in the "config" bundle. After that, GetConfig
 * and GetConfigs build records lazily from Lua tables, one id or one whole table at a time.
 * InitConfig and UpdateConfig instead parse tab-separated text into ConfigBase records created by
 * ConfigFactory. The item tables in _configItemTypeList are merged so that a "ConfigItemBase"
 * request resolves across all of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;

public class ConfigManager
{
    static Dictionary<int, ConfigSerializedObj> _map = new Dictionary<int, ConfigSerializedObj>();
    static string FileDir = Define.FULL_RESOURCE_LIB_PATH + "Data/";
    /// <summary>
    /// Counts tables parsed by InitConfig. When it equals the number of loaded assets, the bundle
    /// reference is released.
    /// </summary>
    private static int _configCount = 0;
    /// <summary>
    /// Raw assets from the "config" bundle, filled by Init's load callback and set to null once
    /// every table has been parsed.
    /// </summary>
    private static Dictionary<string, UnityEngine.Object> _configDataMap = new Dictionary<string, UnityEngine.Object>();

    /// <summary>
    /// Parses one loaded text asset into records and caches them under the hash of the type whose
    /// name matches configName ignoring case. With throwOnError set to true, Type.GetType throws if
    /// no such type exists.
    /// </summary>
    static void InitConfig(string configName)
    {
        // Lower-cased so the asset lookup and ConfigFactory see the same name whatever casing the
        // caller used.
        configName = configName.ToLower();

        //配置数据还不存在，不能读取
        if (!_configDataMap.ContainsKey(configName))
        {
            Log.LogError("不存在这样的配置表", configName);
            return;
        }

        UnityEngine.Object obj = _configDataMap[configName];
        TextAsset textAsset = obj as TextAsset;
        string text = textAsset.text;

        List<ConfigBase> items = ParseText(configName, text);
        Type type = Type.GetType(configName, true, true);
        int hashCode = type.GetHashCode();

        ConfigSerializedObj cso = new ConfigSerializedObj();
        cso._list = items;
        Dictionary<int, ConfigBase> newMap = new Dictionary<int, ConfigBase>(items.Count);
        for (int i = 0; i < items.Count; i++)
        {
            ConfigBase cb = items[i];
            // On a duplicate ID the first row stays in the map, but every row, duplicates
            // included, is kept in _list.
            if (newMap.ContainsKey(cb.ID))
            {
                Log.LogError(string.Format("{0} key 重复: {1}", configName, cb.ID));
            }
            else
            {
                newMap.Add(cb.ID, cb);
            }
        }
        cso._map = newMap;

        // If the table is already cached, the freshly parsed data is discarded and _configCount
        // does not advance.
        if (_map.ContainsKey(hashCode))
        {
            Log.LogError("key 重复: " + configName);
            return;
        }
        _map.Add(hashCode, cso);

        //加载的配置表数量自增
        _configCount++;

        //所有配置表全部加载完毕
        if (_configCount == _configDataMap.Count)
        {
            // Drops the bundle reference taken in Init once every asset has produced a table.
            ResourceManager.RemoveRef("config", true);
            _configDataMap = null;
        }
    }

    /// <summary>
    /// Lookups depend on the Lua functions bound here. The callback runs only after the bundle's
    /// assets arrive, so InitConfig has nothing to read before then.
    /// </summary>
    public static void Init(Action callback = null)
    {
        if (null != PluginsMain.Instance)
        {
            PluginsMain.Instance.SetTxt("正在拼命的載入配置表");
        }

        LuaTable rootT = LuaManager.Instance.GlobalLuaTable;
        // Resolved by dotted path in the global Lua table; GetConfig, GetConfigs and the
        // ConfigItemBase lookup call these delegates directly.
        _getLuaTableFunc = rootT.GetInPath<Func<string, int, LuaTable>>("ConfigManager.GetConfig");
        _getLuaTablesFunc = rootT.GetInPath<Func<string, Dictionary<int, LuaTable>>>("ConfigManager.GetConfigs");
        _getConfigItemTypeName = rootT.GetInPath<Func<int, string>>("ConfigManager.GetConfigItemTypeName");

        EventManager.Regist(EventEnum.onMainDestroy, OnMainDestroy);

        // Balanced by the RemoveRef in InitConfig after the last table is parsed.
        ResourceManager.AddRef("config");
        ResourceManager.LoadAllAssets("config", objMap => {
            _configDataMap = objMap;
            if (null != callback)
            {
                callback();
            }
        });
    }

    /// <summary>
    /// Splits the text into rows on '\n' and into columns on '\t', then writes column j of each row
    /// into a new record with Write(j, value). Example: "1\tSword\n2\tBow" yields two records, and
    /// the first receives Write(0, "1") and Write(1, "Sword").
    /// </summary>
    static List<ConfigBase> ParseText(string configName, string str)
    {
        string[] strs = str.Split('\n');
        List<ConfigBase> ret = new List<ConfigBase>(strs.Length);
        for (int i = 0; i < strs.Length; i++)
        {
            string[] fields = strs[i].Split('\t');
            ConfigBase item = ConfigFactory.Get(configName);
            // Stops and returns the rows read so far if the factory has no class for this name.
            if (null == item)
            {
                break;
            }

            for (int j = 0; j < fields.Length; j++)
            {
                item.Write(j, fields[j]);
            }

            ret.Add(item);
        }
        return ret;
    }

    /// <summary>
    /// -1 marks the hash as not yet computed; the getter fills it on first use.
    /// </summary>
    static int _cibHashCode = -1;
    static int configItemBaseHashCode
    {
        get
        {
            if (-1 == _cibHashCode)
            {
                _cibHashCode = typeof(ConfigItemBase).GetHashCode();
            }
            return _cibHashCode;
        }
    }

    /// <summary>
    /// The item tables merged by InitItems and by GetConfigs("ConfigItemBase"). In InitItems, the
    /// first table in this order that lists an id owns it.
    /// </summary>
    static List<Type> _configItemTypeList =
        new List<Type>() {
            typeof(ConfigItemconsume),
            typeof(ConfigItemequip),
            typeof(ConfigItemmoney),
            typeof(ConfigItemstone),
            typeof(ConfigItemstarsequip),
            typeof(ConfigItemholyequip),
            typeof(ConfigItemgodmark),
            typeof(ConfigItempetequip),
            typeof(ConfigItemmountequip),
        };
    static List<ConfigBase> _itemList;
    static Dictionary<int, ConfigItemBase> _itemMap;
    /// <summary>
    /// Builds the combined item list and id map, parsing with InitConfig any table not yet cached.
    /// A repeated id is logged and only its first record is mapped, though all records stay in
    /// _itemList.
    /// </summary>
    static void InitItems()
    {
        _itemList = new List<ConfigBase>();
        _itemMap = new Dictionary<int, ConfigItemBase>();
        for (int i = 0, count = _configItemTypeList.Count; i < count; i++)
        {
            Type type = _configItemTypeList[i];
            int hashCode = type.GetHashCode();

            //动态加载表做缓存
            if (!_map.ContainsKey(hashCode))
            {
                InitConfig(type.Name);
            }
            List<ConfigBase> list = _map[hashCode]._list;

            for (int j = 0, c = list.Count; j < c; j++)
            {
                ConfigBase cfgItem = list[j];
                _itemList.Add(cfgItem);
                if (!_itemMap.ContainsKey(cfgItem.ID))
                {
                    _itemMap.Add(cfgItem.ID, cfgItem as ConfigItemBase);
                }
                else
                {
                    Log.LogError(string.Format("合并{0}表id: {1}冲突", type, cfgItem.ID));
                }
            }
        }
    }

    /// <summary>
    /// Builds the merged item cache on first use; returns null for an unknown id.
    /// </summary>
    static ConfigItemBase GetItem(int id)
    {
        if (null == _itemList)
        {
            InitItems();
        }
        if (_itemMap.ContainsKey(id))
        {
            return _itemMap[id];
        }
        return null;
    }

    static List<ConfigBase> GetItems()
    {
        if (null == _itemList)
        {
            InitItems();
        }
        return _itemList;
    }

    /// <summary>
    /// Uses T's class name as the config name. The cast throws if the record cached under that name
    /// is not a T.
    /// </summary>
    public static T GetConfig<T>(int id) where T : ConfigBase
    {
        Type type = typeof(T);
        string t1 = type.Name;
        return (T)GetConfig(t1, id);
    }

    static Func<string, int, LuaTable> _getLuaTableFunc = null;

    /// <summary>
    /// Returns the record for id and creates the per-name cache entry on first use. A cache hit
    /// returns the stored record. On a miss, the Lua row is wrapped in a factory object stored by
    /// id. The result is null when Lua has no row or the factory has no class.
    /// </summary>
    public static ConfigBase GetConfig(string configName, int id)
    {
        int configNameHashCode = configName.GetHashCode();
        Dictionary<int, ConfigBase> dic = null;
        if (!_map.ContainsKey(configNameHashCode))
        {
            ConfigSerializedObj serializedObj = new ConfigSerializedObj();
            dic = new Dictionary<int, ConfigBase>();
            serializedObj._map = dic;
            _map.Add(configNameHashCode, serializedObj);
        }
        else
        {
            dic = _map[configNameHashCode]._map;
        }
        
        ConfigBase config = null;
        // ConfigItemBase has no rows of its own: Lua maps the id to a concrete item table name and
        // the lookup recurses under it. The result stays null if Lua returns null or the same
        // name.
        if (configName == "ConfigItemBase")
        {
            string tmpconfigName = configName;
            tmpconfigName = _getConfigItemTypeName(id);
            if (null != tmpconfigName && tmpconfigName != configName)
            {
                config = GetConfig(tmpconfigName, id);
            }
        }
        else if (!dic.ContainsKey(id))
        {
            LuaTable lt = null;
            lt = _getLuaTableFunc(configName, id);

            if (null != lt)
            {
                // Records built from Lua carry only their ID and Lua table. The factory is keyed
                // by the lower-cased name, as in ParseText.
                config = ConfigFactory.Get(configName.ToLower());
                if (null != config)
                {
                    config.ID = id;
                    config._lt = lt;
                    dic.Add(id, config);
                }
            }
        }
        else
        {
            config = dic[id];
        }
        return config;
    }

    public static List<ConfigBase> GetConfigs<T>() where T : ConfigBase
    {
        return GetConfigs(typeof(T).Name);
    }

    static Func<string, Dictionary<int, LuaTable>> _getLuaTablesFunc = null;
    /// <summary>
    /// Returns a table's full list sorted by ID. It is built once and then served from cache.
    /// Records already created by GetConfig under the same name are reused rather than duplicated.
    /// </summary>
    public static List<ConfigBase> GetConfigs(string configName)
    {
        int configNameHashCode = configName.GetHashCode();
        ConfigSerializedObj cso = null;
        Dictionary<int, ConfigBase> dic = null;
        List<ConfigBase> items = null;
        if (!_map.ContainsKey(configNameHashCode))
        {
            cso = new ConfigSerializedObj();
            _map[configNameHashCode] = cso;

            dic = new Dictionary<int, ConfigBase>();
            cso._map = dic;
        }
        else
        {
            cso = _map[configNameHashCode];
            dic = _map[configNameHashCode]._map;
        }
        items = cso._list;

        // A null list means the table has not been enumerated yet. The empty list is stored before
        // filling, so the entry exists even when no rows come back.
        if (null == items)
        {
            items = new List<ConfigBase>();
            cso._list = items;
            // Merges every item table's list by recursing into GetConfigs for each, keeping the
            // combined list sorted by ID.
            if (configName == "ConfigItemBase")
            {
                for (int i = 0, count = _configItemTypeList.Count; i < count; i++)
                {
                    List<ConfigBase> list = GetConfigs(_configItemTypeList[i].Name);
                    for (int j = 0, c = list.Count; j < c; j++)
                    {
                        InsertConfig(items, list[j]);
                    }
                }
            }
            else
            {
                string tableName = configName.ToLower();
                // Fetches every row of the table from Lua at once, keyed by id.
                Dictionary<int, LuaTable> tmpDic = _getLuaTablesFunc(configName);
                var dicIt = tmpDic.GetEnumerator();
                while (dicIt.MoveNext())
                {
                    int id = dicIt.Current.Key;
                    ConfigBase config = null;
                    if (!dic.ContainsKey(id))
                    {
                        config = ConfigFactory.Get(tableName);
                        config.ID = id;
                        config._lt = dicIt.Current.Value;
                        dic.Add(id, config);
                    }
                    else
                    {
                        config = dic[id];
                    }
                    InsertConfig(items, config);
                }
            }
        }
        return items;
    }

    /// <summary>
    /// Binary search for the first position whose ID is not less than config.ID, then inserts
    /// there, keeping the list ascending. Example: for IDs [1, 3, 5] and a new 4, mid=1 (3&lt;4)
    /// sets left=2, then mid=2 (5≥4) sets right=1; the loop ends and 4 goes in at index 2. An equal
    /// ID lands before the existing ones.
    /// </summary>
    static void InsertConfig(List<ConfigBase> list, ConfigBase config)
    {
        int left = 0;
        int right = list.Count - 1;
        int mid = 0;
        while(left <= right)
        {
            mid = (left + right) / 2;
            if (list[mid].ID < config.ID)
            {
                left = mid + 1;
            }
            else
            {
                right = mid - 1;
            }
        }
        list.Insert(left, config);
    }

    /// <summary>
    /// Reloads one table from its .bytes file under the resource library's Data folder and replaces
    /// the whole cached entry. InitConfig runs first if the table is not yet cached.
    /// </summary>
    public static void UpdateConfig(string configName)
    {
        string path = string.Format("{0}Data/{1}.bytes", Define.FULL_RESOURCE_LIB_PATH, configName);
        if (!File.Exists(path))
        {
            Log.LogError("不存在这样的文件: " + path);
            return;
        }

        Type type = Type.GetType(configName, true, true);
        int hashCode = type.GetHashCode();
        if (!_map.ContainsKey(hashCode))
        {
            InitConfig(configName);
        }
        string text = File.ReadAllText(path);
        List<ConfigBase> items = ParseText(configName.ToLower(), text);

        ConfigSerializedObj cso = new ConfigSerializedObj();
        cso._list = items;
        Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(items.Count);
        for (int i = 0; i < items.Count; i++)
        {
            // Indexer assignment, so a repeated ID keeps its last row instead of being logged as
            // in InitConfig.
            dic[items[i].ID] = items[i];
        }
        cso._map = dic;

        // Records handed out before this point still hold their old values; only new lookups see
        // the reloaded ones.
        _map[hashCode] = cso;
    }

    static void OnMainDestroy(object obj)
    {
        Dispose();
    }

    /// <summary>
    /// Clears the Lua delegates while keeping cached records. Lookups that reach Lua need Init to
    /// run again.
    /// </summary>
    public static void Dispose()
    {
        _getLuaTableFunc = null;
        _getLuaTablesFunc = null;
        _getConfigItemTypeName = null;
    }

    private static Func<int, string> _getConfigItemTypeName = null;
}
