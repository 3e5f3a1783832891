/*
 * Loads Lua script bytes from asset bundles and runs them in one xLua environment. It also exposes
 * the Lua `WndManager` functions as typed C# calls. `LuaManager.Init` must run first: it fills
 * `luaDataMap`, creates the `LuaEnv`, and installs `luaLoader` so that `require` reads from that
 * map. It then runs `Main` and binds the delegates that the wrapper methods call. `LuaFileManager`
 * keeps its own name-to-bytes cache, separate from `luaDataMap`. The small `*Packer` classes each
 * hold one value in a reference-type object.
 */
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;

public class Vector3Packer
{
    public Vector3 _v3;
}
public class Vector2Packer
{
    public Vector2 _v2;
}
public class IntPacker
{
    public int _i;
}
public class UintPacker
{
    public uint _ui;
}
public class FloatPacker
{
    public float _f;
}
public class BoolPacker
{
    public bool _b;
}
/// <summary>
/// Lazily created singleton whose `mLuaFiles` map keys script bytes by asset name; entries are
/// consumed when read.
/// </summary>
public class LuaFileManager
{
    const int CORE_KEY = 100;
    const int ADD_LENGTH = 500;
    const int CORE_PRO_LENGTH = 400;
    private static LuaFileManager mInstance;

    private Dictionary<string, byte[]> mLuaFiles = new Dictionary<string, byte[]>();

    public static LuaFileManager instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new LuaFileManager();
            }

            return mInstance;
        }
    }

    public void Uninitialize()
    {
        mLuaFiles.Clear();
    }

    /// <summary>
    /// Every element must be a `TextAsset`: any other element becomes null and fails on `.name`.
    /// Because of `Add`, a name that is already cached throws instead of overwriting.
    /// </summary>
    public void CacheLuaFiles(System.Object obj)
    {
        UnityEngine.Object[] arrays = obj as UnityEngine.Object[];
        if (arrays != null)
        {
            foreach (var item in arrays)
            {
                TextAsset textAsset = item as TextAsset;
                mLuaFiles.Add(textAsset.name, textAsset.bytes);
            }
        }
    }
    /// <summary>
    /// Unlike `CacheLuaFiles`, the indexer replaces any existing entry with the same name.
    /// </summary>
    public void SetData(TextAsset textAsset)
    {
        if (textAsset == null)
        {
            return;
        }
        mLuaFiles[textAsset.name] = textAsset.bytes;
    }

    /// <summary>
    /// A successful read removes the entry, so a second call for the same name returns null and
    /// logs an error. `ExistData` also turns false after the first read.
    /// </summary>
    public byte[] GetData(ref String fileName)
    {
        byte[] data = null;
        mLuaFiles.TryGetValue(fileName, out data);
        if (data != null)
        {
            mLuaFiles.Remove(fileName);
        }

        if (data == null)
        {
            Debug.LogErrorFormat("LuaFile {0} is not exist", fileName);
        }
        return data;
    }
    public bool ExistData(string fileName)
    {
        return mLuaFiles.ContainsKey(fileName);
    }

    public LuaFileManager()
    {
    }
}
public class LuaManager
{
    /// <summary>
    /// Custom xLua loader. Module "ui.main" is looked up as key "ui_main". The key stays in the map
    /// but its value becomes null, so a later load of that module yields null from this loader.
    /// Lua's `package.loaded` normally stops `require` from asking twice.
    /// </summary>
    private byte[] luaLoader(ref string relativePath)
    {
        relativePath = relativePath.Replace('.', '_');
        if (luaDataMap.ContainsKey(relativePath))
        {
            byte[] data = luaDataMap[relativePath];
            luaDataMap[relativePath] = null;
            return data;
        }

        return null;
    }

    private static LuaManager _instance;
    /// <summary>
    /// Filled once by `Init`; keys are `TextAsset` names as they appear in the bundles.
    /// </summary>
    Dictionary<string, byte[]> luaDataMap = new Dictionary<string, byte[]>();
    LuaEnv _luaEnv;
    LuaTable _globalLuaTable;

    System.Action _luaUpdate;
    Func<string, bool, int> _setVisible;
    Func<string, int> _getVisible;
    Action<string, string> _showByParam;
    Action<string> _hide;
    Action<string, string> _switchTag;
    Action<string, int, ItemDeploy> _showByItem;
    Action<int> _showByConfigGuildactivityType;
    Action<int, int> _requestMountShow;
    Func<int> _getCurMountId;
    Func<int> _getMountStarId;
    Func<int, bool> _getMountIsMaxTrans;
    Func<int, bool> _getMountIsCanRedDot;
    Action<int> _requestDressGodMark;
    Action<int> _requestUnDressGodMark;
    Func<bool> _getGodMarkIsCanRedDot;

    public static LuaManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LuaManager();
            }
            return _instance;
        }
    }

    public LuaEnv LuaEnv
    {
        get { return _luaEnv; }
    }

    public LuaTable GlobalLuaTable
    {
        get { return _globalLuaTable; }
    }

    /// <summary>
    /// Both bundles are read into `luaDataMap` before the `LuaEnv` exists, because the loader reads
    /// only from that map. A script name present in both bundles makes `Add` throw.
    /// </summary>
    public void Init()
    {
        List<string> abNameList = new List<string> { "luascript.ab", "luaconfig.ab" }; ;
        for (int i = 0; i < abNameList.Count; i++)
        {
            var ab = ResourceManager.LoadAssetBundleSyncDriect(abNameList[i]);
            TextAsset[] objs = ab.LoadAllAssets<TextAsset>();
            for (int j = 0; j < objs.Length; j++)
            {
                luaDataMap.Add(objs[j].name, objs[j].bytes);
            }
            // `Unload(true)` also unloads the loaded assets; the bytes were already stored in the
            // map.
            ab.Unload(true);
        }

        _luaEnv = new LuaEnv();
        _luaEnv.AddLoader(luaLoader);

        // Registration precedes `require "Main"` so that Main's code can use what this call
        // registers.
        ProtoBuf.Net.LuaMsg.Register();
        RequireLuaFile("Main");

        _globalLuaTable = _luaEnv.Global;

        // Read after Main has run, so Main must define a global `Update`; otherwise `Update()`
        // fails on a null delegate.
        _luaUpdate = _luaEnv.Global.Get<Action>("Update");
        InitValues();
    }

    /// <summary>
    /// The existence check uses the underscored key, but `require` is given the dotted path, which
    /// `luaLoader` converts the same way. Returns false without running anything when no such
    /// script was loaded.
    /// </summary>
    public bool RequireLuaFile(string filePath)
    {
        var str = filePath.Replace('.', '_');
        if (luaDataMap.ContainsKey(str))
        {
            _luaEnv.DoString("require '" + filePath + "'");
            return true;
        }
        return false;
    }

    /// <summary>
    /// The Lua side returns an int; only exactly 1 counts as true.
    /// </summary>
    public bool SetLuaWndVisible(string wndName, bool isVisible)
    {
        return 1 == _setVisible(wndName, isVisible);
    }

    public int GetLuaWndVisible(string wndName)
    {
        return _getVisible(wndName);
    }

    public void ShowByParam(string wndName, string param)
    {
        _showByParam(wndName, param);
    }

    public void Hide(string wndName)
    {
        _hide(wndName);
    }

    public void SwitchTag(string wndName, string tag)
    {
        _switchTag(wndName, tag);
    }

    public void ShowByItem(string wndName, int configItemId, ItemDeploy itemDeploy)
    {
        _showByItem(wndName, configItemId, itemDeploy);
    }

    public void ShowByConfigGuildactivityType(int type)
    {
        _showByConfigGuildactivityType(type);
    }

    public void RequestMountShow(int isShow, int ctrType = 0)
    {
        _requestMountShow(isShow, ctrType);
    }

    public int GetCurMountId()
    {
        return _getCurMountId();
    }

    public int GetMountStarId()
    {
        return _getMountStarId();
    }

    public bool GetMountIsMaxTrans(int mountId)
    {
        return _getMountIsMaxTrans(mountId);
    }

    public bool GetMountIsCanShowRedDot(int type = 0)
    {
        return _getMountIsCanRedDot(type);
    }

    public void RequestDressGodMark(int slot)
    {
        _requestDressGodMark(slot);
    }

    public void RequestUnDressGodMark(int slot)
    {
        _requestUnDressGodMark(slot);
    }

    public bool GetGodMarkIsCanShowRedDot()
    {
        return _getGodMarkIsCanRedDot();
    }

    /// <summary>
    /// Each item key is set with `SetInPath`, so a key may itself be a dotted path below the
    /// library table.
    /// </summary>
    public void RegisterLib(string libName, KeyValuePair<string, XLua.LuaDLL.lua_CSFunction>[] items)
    {
        LuaTable lib = CreateTable(libName);
        Debug.AssertFormat(lib != null, "RegisterLib => CreateTable {0} fail", libName);
        for (int i = 0; i < items.Length; ++i)
        {
            lib.SetInPath(items[i].Key, items[i].Value);
        }
    }
    
    /// <summary>
    /// Walks a dotted path from the globals. For "a.b", it reads `Global.a`, creating and storing
    /// an empty table if it is missing, then does the same for `b` inside it. It returns the last
    /// table, so existing tables along the path are reused rather than replaced.
    /// </summary>
    private LuaTable CreateTable(string path)
    {
        LuaTable newTable = null;
        LuaTable curTable = LuaEnv.Global;
        string[] subNames = path.Split('.');
        for (int i = 0; i < subNames.Length; ++i)
        {
            newTable = curTable.Get<LuaTable>(subNames[i]);
            if (newTable == null)
            {
                newTable = LuaEnv.NewTable();
                curTable.Set(subNames[i], newTable);
            }
            curTable = newTable;
        }
        return curTable;
    }

    /// <summary>
    /// Each delegate is fetched by path from the `WndManager` table. All these paths must exist
    /// after Main runs, or the matching wrapper method will hit a null delegate.
    /// </summary>
    void InitValues()
    {
        _setVisible = _globalLuaTable.GetInPath<Func<string, bool, int>>("WndManager.SetVisible");
        _getVisible = _globalLuaTable.GetInPath<Func<string, int>>("WndManager.GetVisible");
        _showByParam = _globalLuaTable.GetInPath<Action<string, string>>("WndManager.ShowByParam");
        _hide = _globalLuaTable.GetInPath<Action<string>>("WndManager.Hide");
        _switchTag = _globalLuaTable.GetInPath<Action<string, string>>("WndManager.SwitchTag");
        _showByItem = _globalLuaTable.GetInPath<Action<string, int, ItemDeploy>>("WndManager.ShowByItem");
        _showByConfigGuildactivityType = _globalLuaTable.GetInPath<Action<int>>("WndManager.ShowByConfigGuildactivityType");
        _requestMountShow = _globalLuaTable.GetInPath<Action<int, int>>("WndManager.RequestMountShow");
        _getCurMountId = _globalLuaTable.GetInPath<Func<int>>("WndManager.GetCurMountId");
        _getMountIsMaxTrans = _globalLuaTable.GetInPath<Func<int, bool>>("WndManager.GetMountIsMaxTrans");
        _getMountIsCanRedDot = _globalLuaTable.GetInPath<Func<int, bool>>("WndManager.GetIsCanShowRedDot");
        _getMountStarId = _globalLuaTable.GetInPath<Func<int>>("WndManager.GetMountStarId");
        _requestDressGodMark = _globalLuaTable.GetInPath<Action<int>>("WndManager.RequestDressGodMark");
        _requestUnDressGodMark = _globalLuaTable.GetInPath<Action<int>>("WndManager.RequestUnDressGodMark");
        _getGodMarkIsCanRedDot = _globalLuaTable.GetInPath<Func<bool>>("WndManager.GetIsCanShowGodMarkRedDot");
    }

    /// <summary>
    /// `Tick` runs before the Lua `Update` in each frame.
    /// </summary>
    public void Update()
    {
        _luaEnv.Tick();
        _luaUpdate.Invoke();
    }

    /// <summary>
    /// Clears the cached delegate references. Wrapper methods whose delegate was cleared throw
    /// `NullReferenceException` if called afterwards.
    /// </summary>
    public void Dispose()
    {
        _luaUpdate = null;
        _setVisible = null;
        _getVisible = null;
        _showByParam = null;
        _hide = null;
        _switchTag = null;
        _showByItem = null;
        _requestMountShow = null;
        _getCurMountId = null;
        _getMountStarId = null;
        _getMountIsMaxTrans = null;
        _getMountIsCanRedDot = null;
        _requestDressGodMark = null;
        _requestUnDressGodMark = null;
        _getGodMarkIsCanRedDot = null;
    }
}
