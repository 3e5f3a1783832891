using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;
using Xunit;

public class ScriptTests
{
    /// <summary>LuaManager started the way the game starts it, over the bundles shipped in 002_gamecommon/data.</summary>
    internal static LuaManager Lua()
    {
        // Another test may have started LuaManager already; a second Init would load the bundles twice.
        if (LuaManager.Instance.LuaEnv == null)
        {
            EngineSettings.StreamingAssetsPath = Path.Combine(Player.FindRoot(), "002_gamecommon", "data", "StreamingAssets");
            EngineSettings.PersistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "script-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            LuaManager.Instance.Init();
        }
        // As Main starts it: the resources first (their file lists, loaded on Main's coroutines), then the
        // config lookups (bound again each time: a start torn down by another test drops them).
        if (Main.Instance == null)
            new GameObject("Main").AddComponent<HostMain>();
        if (!ResourceManager.HasAssets("ui/itemicon_xiazaizhong"))
        {
            ResourceManager.Init(() => ConfigManager.Init());
            Loads.RunUntilDone();   // its loads finish over frames, as in the game, before others queue theirs
        }
        else
            ConfigManager.Init();
        return LuaManager.Instance;
    }

    /// <summary>Adds a test's own config rows ("[id] = { ... }, ...") to the table the config lookups read.</summary>
    internal static void Rows(string table, string rows)
    {
        Lua().LuaEnv.DoString("local t = ConfigManager.GetConfigs('" + table + "') for k, v in pairs({ " + rows + " }) do t[k] = v end package.loaded['Config." + table + "'] = t");
    }

    [Fact]
    public void ConfigRowIsReadFromTheLuaTableLuaManagerLoaded()
    {
        Rows("ConfigMythicalcreature", @"[1001] = { ID = 1001, Name = 'Qilin', Order = 2, Quality = 4, UIScale = 1.5,
            UIModelRotation = { 0, 180, 0 }, UIModelOffset = { 0.5, -1.25, 0 },
            ItemCost = { { 101, 5 }, { 102, 1 } }, Effect = { { 'fx_fire', 'head' } } }");
        var row = ConfigManager.GetConfig<ConfigMythicalcreature>(1001);

        Assert.Equal(1001, row.ID);
        Assert.Equal("Qilin", row.Name);
        Assert.Equal(2, row.Order);
        Assert.Equal(1.5f, row.UIScale);
        Assert.Equal(new[] { 0, 180, 0 }, row.UIModelRotation.ToArray());
        Assert.Equal(new[] { 0.5f, -1.25f, 0f }, row.UIModelOffset.ToArray());
        Assert.Equal(new[] { 101, 5 }, row.ItemCost[0].ToArray());
        Assert.Equal(new[] { 102, 1 }, row.ItemCost[1].ToArray());
        Assert.Equal(new[] { "fx_fire", "head" }, row.Effect[0].ToArray());
        Assert.Null(ConfigManager.GetConfig<ConfigMythicalcreature>(999999));
    }

    [Fact]
    public void DelegateBridgeCallsTheLuaFunctionAndReturnsItsResult()
    {
        LuaEnv env = Lua().LuaEnv;
        env.DoString("function ScriptTestsMul(a, b) return a * b end");
        int top = XLua.LuaDLL.Lua.lua_gettop(env.L);

        var mul = env.Global.Get<Func<double, double, double>>("ScriptTestsMul");

        Assert.IsType<DelegateBridge>(mul.Target);
        Assert.Equal(42.0, mul(6, 7));
        Assert.Equal(top, XLua.LuaDLL.Lua.lua_gettop(env.L));
    }

    [Fact]
    public void LuaErrorSurfacesAsLuaExceptionAndLeavesTheStackAsItWas()
    {
        LuaEnv env = Lua().LuaEnv;
        env.DoString("function ScriptTestsFail(a, b) error('bad row ' .. a) end");
        int top = XLua.LuaDLL.Lua.lua_gettop(env.L);
        var fail = env.Global.Get<Func<double, double, double>>("ScriptTestsFail");

        var e = Assert.Throws<LuaException>(() => fail(3, 4));

        Assert.Contains("bad row 3", e.Message);
        Assert.Equal(top, XLua.LuaDLL.Lua.lua_gettop(env.L));
    }

    [Fact]
    public void ListThatLuaTurnsIntoATableIsReadFromIndexOne()
    {
        LuaEnv env = Lua().LuaEnv;
        env.Global.Set("ScriptTestsList", Util.ObjList2LuaTable(new List<object> { "a", "b", new List<object> { "c", "d" } }));

        object joined = env.DoString(@"local s = ''
            for _, v in ipairs(ScriptTestsList) do s = s .. (type(v) == 'table' and table.concat(v) or v) end
            return s")[0];

        Assert.Equal("abcd", joined);
    }
}
