/*
 * Keeps the one loaded scene in a static field and answers the many "which scene are we in"
 * questions from its id or map config. It also runs grid pathfinding over that scene's walk map. A
 * scene change arrives as the onMsgMapUrl event: ChangeScene compares the old and new map
 * resources, disposes the old scene while keeping any prefab or lightmap the two share, unloads
 * unused assets, then creates and loads the new SceneBase. A path query first tries a straight
 * line with CanThrough and falls back to a four-neighbour A* search whose open list is kept sorted
 * by cost. It then drops the waypoints a straight walk can skip. Init must run before any of this,
 * because it fetches the model and registers the four neighbour functions the search indexes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SceneControl : ControlBase
{
    // Map RevivalType values (ConfigMapconfig); numbered here, nothing in the client confirms them.
    public enum ReliveType
    {
        NotRelive = 0,
        Free = 1,
        AllPlace = 2,
        RealTimeAllPlace = 3,
        NotAllowRevive = 4,
    }

    /// <summary>
    /// Slope used when a line's x offset is too small to divide by. In the z pass (posZ - beginZ) /
    /// slop then adds almost nothing to beginX, so the walk stays on the starting column.
    /// </summary>
    private const float MAX_SLOP = float.MaxValue;
    private const float MIN_SQRT = 2.938736e-39f;
    private const float MIN_SLOP = 2.938736e-39f;
    /// <summary>
    /// Caps both the A* loop and the waypoint-smoothing loop in GetPath; reaching it logs an error
    /// and abandons that stage.
    /// </summary>
    private const int MAX_LOOP_COUNT = 100000;

    /// <summary>
    /// Shared by every static query and by the instance. It is null before the first EnterScene and
    /// between ExitScene and EnterScene, which is why most queries test it first.
    /// </summary>
    protected static SceneBase _curScene;

    /// <summary>
    /// 当前场景
    /// </summary>
    public static SceneBase CurScene { get { return _curScene; } }

    /// <summary>
    /// Map id of the last ChangeScene, used as the old side of CheckIsSceneSame; ClearOnReLogin and
    /// ClearOnChangeRole reset it to 0.
    /// </summary>
    private int _sceneId;
    private SceneModel _model;
    private RoleControl _roleControl;
    /// <summary>
    /// Set by each real scene switch from CheckIsSceneSame; a re-entry of the same map leaves it
    /// untouched.
    /// </summary>
    private bool _isSamePrefab;

    public int GetSceneId()
    {
        return _sceneId;
    }


    /// <summary>
    /// 是否在副本中（副本结算后还在副本的界面中）
    /// </summary>
    public bool isEnterCopy
    {
        get
        {
            // The model's two ids are zeroed by ClearOnReLogin and ClearOnChangeRole, and
            // _lastSceneId is written by ExitScene, so a battle scene counts here only after an
            // earlier scene was exited.
            return IsInBattleScene && _model._lastSceneId != 0 && _model.SceneId != 0;
        }
    }

    public static bool CanControlInCurScene
    {
        get
        {
            // With no scene loaded, control is allowed; otherwise the scene's own CanControl
            // decides.
            return _curScene == null || _curScene.CanControl;
        }
    }

    /// <summary>
    /// 是否在战斗场景
    /// </summary>
    public static bool IsInBattleScene
    {
        get
        {
            if (_curScene != null)
            {
                var cfg = _curScene._configMapConfig;
                // Only the copy type with subtype normal or sceneSkillIntro counts as battle; any
                // other copy subtype, and every other type, gives false.
                if (cfg.Type == (int)SceneType.copy)
                {
                    if (cfg.subType == (int)SceneSubType.normal || cfg.subType == (int)SceneSubType.sceneSkillIntro)
                        return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 副本是否显示新获得的道具
    /// </summary>
    public static bool IsInSceneShowItemIntoBag
    {
        get
        {
            return _curScene != null && 1 == _curScene._configMapConfig.ShowItemIntoBag;
        }
    }

    /// <summary>
    /// 是否在野外场景中
    /// </summary>
    public static bool IsInWildScene
    {
        // Reads the map config again by id through IsWildScene, whereas IsWild reads the loaded
        // scene's config; both test iswild == 1.
        get { return _curScene != null && IsWildScene(_curScene.SceneId); }
    }

    public static bool IsWild
    {
        get
        {
            if (_curScene == null) return false;
            return 1 == _curScene._configMapConfig.iswild;
        }
    }

    public static bool IsInSceneExitCheckFightType
    {
        get
        {
            // True in a wild map unless NationWarModel reports a nation war battle scene.
            return IsWild && !ModelManager.Get<NationWarModel>().IsInNationWarBattleScene();
        }
    }

    public static bool IsWildScene(int sceneId)
    {
        var cfg = ConfigManager.GetConfig<ConfigMapconfig>(sceneId);
        // A missing config is logged and treated as not wild rather than throwing.
        if (cfg == null)
        {
            Log.LogError("场景数据错误！ ID：" + sceneId);
            return false;
        }
        return 1 == cfg.iswild;
    }

    public static bool IsInMainScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Main_City)
                return true;
            return false;
        }
    }

    public static bool IsInNormalScene
    {
        get
        {
            return _curScene != null && _curScene._configMapConfig.Type == (int)SceneType.main;
        }
    }

    /// <summary>
    /// 是否是珍稀动物小游戏选择面板
    /// </summary>
    public static bool IsRareAnimalsHall
    {
        get
        {
            if (null == _curScene) return false;
            return _curScene.SceneId == SceneConst.RARE_ANIMALS_HALL_ID;
        }
    }

    /// <summary>
    /// 是否是珍稀动物小游戏场景
    /// </summary>
    public static bool IsRareAnimals
    {
        get
        {
            if (null == _curScene) return false;
            // Unlike the hall check, the game scenes are a set of ids, so membership is tested.
            return SceneConst.RARE_ANIMALS_ID_MAP.Contains(_curScene.SceneId);
        }
    }

    public static bool IsAsyncScene
    {
        get
        {
            if (null == _curScene) return false;
            return _curScene.SceneId == SceneConst.ASYNC_SCENE_ID;
        }
    }


    public static bool IsInTrialReadyScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Trial_Ready_Map_Id)
                return true;
            return false;
        }
    }

    /// <summary>
    /// 是否在新手场景
    /// </summary>
    public static bool IsGuileScene
    {
        get
        {
            if (CurScene != null)
            {
                if (CurScene.SceneId == 9999 || CurScene.SceneId == 9998)//指引场景1, 2
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// 是否在指引场景1
    /// </summary>
    public static bool IsGuileID_FIRST_MAP9999Scene
    {
        get
        {
            if (CurScene != null && CurScene.SceneId == 9999)//指引场景1
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// 是否在指引场景2
    /// </summary>
    public static bool IsGuileID_FIRST_MAP9998Scene
    {
        get
        {
            if (CurScene != null && CurScene.SceneId == 9998)//指引场景2
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// 当前是否指引场景1和2
    /// </summary>
    public static bool IsInGuideScene
    {
        get
        {
            if (_curScene != null)
            {
                if (_curScene.SceneId == 9999 || _curScene.SceneId == 9998)
                    return true;
            }
            return false;
        }
    }
    /// <summary>
    /// 是否在指定的校场中
    /// </summary>
    public static bool IsInNewbieScene(int sceneId)
    {
        // Takes an id instead of reading _curScene, so it works before a scene is loaded; it
        // matches the same two ids as IsInGuideScene.
        if (sceneId == 9999 || sceneId == 9998)
            return true;
        return false;
    }

    public static bool IsInGuildScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == 121)
                return true;
            else
                return false;
        }
    }

    public static bool IsInGuildBossScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == 220)
                return true;
            else
                return false;
        }
    }

    public static bool IsInGuildBattleScene
    {
        get
        {
            // Alias: the guild battle waiting scene is the guild manor ready scene.
            return IsInGuildManorReadyScene;
        }
    }

    public static bool IsInGuildBattleFightScene
    {
        get
        {
            // Alias for the guild manor battle check, which resolves its map id through the
            // dungeon config.
            return IsInGuildManorBattleScene;
        }
    }

    public static bool IsInSecretAreaActScene
    {
        get
        {
            if (_curScene != null && SecretAreaModel.SecretAreaScenes.Contains(_curScene.SceneId))
                return true;
            else
                return false;
        }
    }

    public static bool IsInSecretAreaReadyScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == 1000)
                return true;
            else
                return false;
        }
    }

    public static bool IsHeroBattleFieldScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == 1100)
                return true;
            else
                return false;
        }
    }
    public static bool IsInMobaScene
    {
        get
        {
            if (_curScene != null)
            {
                if (_curScene.SceneId == SceneConst.Scene_Moba_5v5 || _curScene.SceneId == SceneConst.Scene_Moba_3v3)
                    return true;
            }

            return false;
        }
    }

    public static bool IsInMoba5V5
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Moba_5v5)
                return true;
            else
                return false;
        }
    }

    public static bool IsInMoba3V3
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Moba_3v3)
                return true;
            else
                return false;
        }
    }

    public static bool IsInSingePVPScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Single_SyncPvp)
                return true;
            else
                return false;
        }
    }

    public static bool IsInMobaSceneCanAuto
    {
        get
        {
            if (_curScene != null)
            {
                // Same two ids as IsInMobaScene.
                if (_curScene.SceneId == SceneConst.Scene_Moba_5v5 || _curScene.SceneId == SceneConst.Scene_Moba_3v3)
                    return true;
            }
            return false;
        }
    }
    public static bool IsInLanternFestivalScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_LanternFestival)
                return true;
            else
                return false;
        }
    }

    public static bool IsInAreanScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == 224)
                return true;
            else
                return false;
        }
    }
    
    public static bool IsInMarryScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Marry_Id)
                return true;
            else
                return false;
        }
    }

    public static bool IsInSuitCopyLv70
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Suit_Copy_Lv70)
                return true;
            else
                return false;
        }
    }

    public static bool IsInSuitCopyLv80
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Suit_Copy_Lv80)
                return true;
            else
                return false;
        }
    }

    //获取场景的子类型
    public static SceneSubType GetSceneSubType()
    {
        // There is no null check, so calling this with no scene loaded throws; callers must know a
        // scene exists.
        return (SceneSubType)_curScene._configMapConfig.subType;
    }

    public static bool IsInPvpScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_SyncPvp)
                return true;
            else
                return false;
        }
    }

    public static bool IsInHangUpScene
    {
        get
        {
            if (_curScene != null && _curScene.configMap != null && _curScene._configMapConfig.subType == 1)
                return true;
            return false;
        }
    }

    public static bool HasSitArea()
    {
        // False when there is no scene, no config, or SitArea is null or empty.
        if (_curScene == null || _curScene._configMapConfig == null)
            return false;
        return _curScene._configMapConfig.SitArea != null && _curScene._configMapConfig.SitArea.Count > 0;
    }
    public static bool IsInSitArea(Vector3 pos)
    {
        if (_curScene == null || _curScene._configMapConfig == null)
            return false;
        // Each entry is read as [x, z, radius] and tested as a circle on the ground plane,
        // ignoring y. For example, entry [10, 20, 3] with pos (12, 0, 21) gives offsets -2 and -1,
        // so 5 < 9 and the point is inside. A point exactly on the circle is outside. Every entry
        // needs three values. SitArea itself is not null-checked here, so HasSitArea is the guard.
        List<List<float>> sitAreaData = _curScene._configMapConfig.SitArea;
        float posX = pos.x;
        float posZ = pos.z;
        for (int i = 0; i < sitAreaData.Count; i++)
        {
            var x = sitAreaData[i][0];
            var y = sitAreaData[i][1]; //策划配置的是z
            var r = sitAreaData[i][2];
            var offsetX = x - posX;
            var offsetY = y - posZ;
            if (offsetX * offsetX + offsetY * offsetY < r * r)
                return true;
        }
        return false;
    }

    public static bool IsInGuildEliteReadyScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == IDStaticDefine.MAP_GuildEliteReadyScene)
                return true;
            else
                return false;
        }
    }

    public static bool IsInGuildEliteBattleScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == IDStaticDefine.MAP_GuildEliteBattleScene)
                return true;
            else
                return false;
        }
    }

    public static bool IsInHunteFightScene 
    {
        get 
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Hunte_Fight)
                return true;
            else 
                return false;
        }
    }

    public static bool IsInHunteScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Hunte)
                return true;
            else
                return false;
        }
    }
    public static bool IsInDemonTowerReadyScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Demon_Tower_Ready)
                return true;
            else
                return false;
        }
    }

    public static bool IsInDemonTowerFightScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Demon_Tower_Fight)
                return true;
            else
                return false;
        }
    }

    public static bool IsInWhoIsPVPWaitScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_PvpWait_ID)
                return true;
            else
                return false;
        }
    }

    public static bool IsInWhoIsKingMatchScene
    {
        get 
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_WhoIsKing_Match)
                return true;
            else
                return false;
        }
    }

    public static bool IsInWhoIsKingBattleScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_WhoIsKing_Battle)
                return true;
            else
                return false;
        }
    }

    //枭雄争霸匹配场景判断
    public static bool IsInMasterBudoMatchScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_MasterBudo_Match)
                return true;
            else
                return false;
        }
    }

    public static bool IsInMasterBudoBattleScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_MasterBudo_Battle)
                return true;
            else
                return false;
        }
    }

    public static bool IsInGuildManorReadyScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_GuildManor_Ready)
                return true;
            else
                return false;
        }
    }

    public static bool IsInGuildManorBattleScene
    {
        get
        {
            // Each call looks up the dungeon config for Scene_GUildManor_Battle and compares its
            // MapId, so that config must exist or the property throws.
            if (_curScene != null && _curScene.SceneId == ConfigManager.GetConfig<ConfigDungeonconfig>(SceneConst.Scene_GUildManor_Battle).MapId)
                return true;
            else
                return false;
        }
    }


    /// <summary>
    /// 是否在世界BOSS战斗场景
    /// </summary>
    /// <value></value>
    public static bool IsInWorldBossBattleScene => ModelManager.Get<WorldBossModel>().IsInWorldBossBattleScene();

    /// <summary>
    /// 是否在世界BOSS家园战斗场景
    /// </summary>
    /// <value></value>
    public static bool IsInWorldBossHomeBattleScene => ModelManager.Get<WorldBossModel>().IsInWorldBossHomeBattleScene();


    /// <summary>
    /// 是否在创角剧情场景
    /// </summary>
    /// <value></value>
    public static bool IsInInceptionScene
    {
        get
        {
            if (_curScene != null && _curScene.SceneId == SceneConst.Scene_Inception)
                return true;
            else
                return false;
        } 
    }

    /// <summary>
    /// 是否在王都剧情场景
    /// </summary>
    /// <value></value>
    public static bool IsInAsgardScene => ModelManager.Get<AsgardModel>().IsInAsgardScene();

    public override void Init()
    {
        base.Init();
        // The order left, right, top, bottom fixes the order GetPath visits neighbours, which
        // decides ties. GetPath indexes entries 0 to 3, so all four must be registered before the
        // first search.
        _getChildNodeFuncList.Add(GetLeftChildNode);
        _getChildNodeFuncList.Add(GetRightChildNode);
        _getChildNodeFuncList.Add(GetTopChildNode);
        _getChildNodeFuncList.Add(GetBottomChildNode);
        _model = ModelManager.Get<SceneModel>();
        _roleControl = ControlManager.Get<RoleControl>();
        EventManager.Regist(EventEnum.onMsgMapUrl, OnMsgMapUrl);
        EventManager.Regist(EventEnum.OnRelogin, ClearOnReLogin);
        EventManager.Regist(EventEnum.OnGamePause, GamePause);
        EventManager.Regist(EventEnum.OnGameResume, GameResume);
        EventManager.Regist(EventEnum.searchPath, SearchPath);
    }

    public override void Update()
    {
        // Forwards the per-frame tick only while a scene is loaded.
        if (_curScene != null)
            _curScene.Update();
    }

    private void GamePause(object obj)
    {
        _model.MsgNoftifyClientInDeamon();
    }

    private void GameResume(object obj)
    {
        _model.MsgNoftifyClientInNormal();
    }

    private void OnMsgMapUrl(object obj)
    {
        // Listeners get the raw payload before the switch happens. The target id is read from the
        // model, so the model must already hold the new id; otherwise ChangeScene sees the current
        // scene and only reports a re-entry.
        EventManager.Send(EventEnum.onChangeScene, obj);
        ChangeScene(_model.SceneId);
    }

    public bool IsSamePrefab
    {
        get { return _isSamePrefab; }
    }

    private void ChangeScene(int mapId)
    {
        // Re-entering the loaded map reloads nothing and only raises OnEnterSameScene.
        if (_curScene != null && _curScene.SceneId == mapId)
        {
            EventManager.Send(EventEnum.OnEnterSameScene, true);
            return;
        }

        bool isSamePrefab = false;
        bool isSameLightmap = false;
        float keepTime = 0;
        // The comparison must use the old _sceneId before it is overwritten on the next line.
        CheckIsSceneSame(_sceneId, mapId, out isSamePrefab, out isSameLightmap, out keepTime);
        _sceneId = mapId;
        _isSamePrefab = isSamePrefab;
        // Disposes only what the two scenes do not share. For two maps with the same prefab path
        // and lightmap this is ExitScene(false, false, keepTime) followed by EnterScene(id, true,
        // true).
        ExitScene(!isSamePrefab, !isSameLightmap, keepTime);
        EventManager.Send(EventEnum.OnUnloadUnusedAssets, null);
        // Runs after the old scene is disposed, so the resources it released can be unloaded; a
        // full GC follows only when the prefab changed.
        ResourceManager.UnloadUnusedAssets();
        if (!isSamePrefab)
            GC.Collect();
        EnterScene(mapId, isSamePrefab, isSameLightmap);
    }

    public void EnterScene(int sceneId, bool isSamePrefab, bool isSameLightmap)
    {
        // The model gets the new id before the scene is created, so code reading it during Init or
        // LoadScene sees the new scene. The map config must exist, since its SoundData builds the
        // background music path.
        _model.SceneId = sceneId;
        _curScene = SceneBase.Create(sceneId);
        _curScene.Init();
        _curScene.LoadScene(isSamePrefab, isSameLightmap);
        var cfg = ConfigManager.GetConfig<ConfigMapconfig>(sceneId);
        ControlManager.Get<TwoDSoundManager>().PlayBGM("sound/scene/" + cfg.SoundData);
    }

    private void ExitScene(bool disposePrefab, bool disposeLightmap, float keepTime = 0)
    {
        if (_curScene == null)
            return;
        // The id is recorded before disposal. _curScene is then cleared, so static queries answer
        // "no scene" until EnterScene. With no scene loaded nothing happens and _lastSceneId is
        // untouched.
        _model._lastSceneId = _curScene.SceneId;
        _curScene.Dispose(disposePrefab, disposeLightmap, keepTime);
        _curScene = null;
    }

    public void EnterTestScene(int sceneId)
    {
        ChangeScene(sceneId);
    }

    public void ClearOnReLogin(object obj)
    {
        // Also raises the static isReLogin flag, which ClearOnChangeRole does not. Both reset the
        // ids and SceneBase._isFirst, then dispose prefab and lightmap fully with no keep time.
        isReLogin = true;
        _sceneId = 0;
        _model.SceneId = 0;
        _model._lastSceneId = 0;
        SceneBase._isFirst = true;
        ExitScene(true, true, 0);
    }

    public override void ClearOnChangeRole()
    {
        _sceneId = 0;
        _model.SceneId = 0;
        _model._lastSceneId = 0;
        SceneBase._isFirst = true;
        ExitScene(true, true, 0);
    }

    /// <summary>
    /// 检测两个场景是否使用相同的预制体和光照贴图
    /// </summary>
    private void CheckIsSceneSame(int sceneId1, int sceneId2, out bool isSamePrefab, out bool isSampeLightmap, out float keepTime)
    {
        // These defaults stand whenever a map config or map resource config is missing, which
        // makes ChangeScene dispose and reload everything.
        isSamePrefab = false;
        isSampeLightmap = false;
        keepTime = 0;

        var cfg1 = ConfigManager.GetConfig<ConfigMapconfig>(sceneId1);
        var cfg2 = ConfigManager.GetConfig<ConfigMapconfig>(sceneId2);
        if (cfg1 == null || cfg2 == null)
            return;

        var map1 = ConfigManager.GetConfig<ConfigMap>(cfg1.mapResourceId);
        var map2 = ConfigManager.GetConfig<ConfigMap>(cfg2.mapResourceId);
        if (map1 == null || map2 == null)
            return;

        string path1 = string.Format("scenes/{0}/prefab/{1}", map1.FolderName, map1.ResName);
        // A map without its full prefab uses the "_simple" variant, so two maps count as sharing a
        // prefab only when they resolve to the same path.
        if (!ResourceManager.HasAssets(path1))
            path1 += "_simple";
        string path2 = string.Format("scenes/{0}/prefab/{1}", map2.FolderName, map2.ResName);
        if (!ResourceManager.HasAssets(path2))
            path2 += "_simple";

        if (path1 == path2)
            isSamePrefab = true;
        if (map1.lightmapName == map2.lightmapName)
            isSampeLightmap = true;

        // The old map's nonzero keepTime wins. Otherwise the result is the larger of 0 and the new
        // map's value. For example, map1 0 and map2 2.5 give 2.5, while map1 1 gives 1 whatever
        // map2 holds.
        if (map1.keepTime != 0)
        {
            keepTime = map1.keepTime;
            return;
        }
        keepTime = Mathf.Max(map1.keepTime, map2.keepTime);
    }

    #region 寻路
    /// <summary>
    /// Filled by Init; each entry maps a node to one of its four grid neighbours, or to null off
    /// the grid.
    /// </summary>
    private List<Func<PathNode, PathNode>> _getChildNodeFuncList = new List<Func<PathNode, PathNode>>();
    /// <summary>
    /// Kept in descending _f order, so the cheapest node sits at the end. After a cost improvement
    /// the same node can appear more than once.
    /// </summary>
    private List<PathNode> _openList = new List<PathNode>();                    //格子容器
    /// <summary>
    /// Indices pushed during the current search; it tells a first discovery from a revisit.
    /// </summary>
    private Dictionary<int, PathNode> _openMap = new Dictionary<int, PathNode>();
    /// <summary>
    /// Expanded nodes plus neighbours found unwalkable. A popped node already here is skipped,
    /// which filters out stale duplicates in the open list.
    /// </summary>
    private Dictionary<int, PathNode> _closeMap = new Dictionary<int, PathNode>();

    /// <summary>
    /// Scratch list for the raw path, reused across searches and cleared after each successful one.
    /// </summary>
    private List<Vector3> _tmpPosList = new List<Vector3>();

    public static bool isReLogin = false;

    public static bool isNoLimitTaunt = false;

    /// <summary>
    /// Nodes are pooled per grid index in the static _map. They are shared by all searches and kept
    /// across scene changes, so _g, _h, _f and _parentNode hold values from earlier searches until
    /// the current search overwrites them at first discovery.
    /// </summary>
    private class PathNode
    {
        public int _idx;                        //索引
        public PathNode _parentNode;            //本节点的父节点
        public int _x;                          //x坐标
        public int _z;                          //z坐标
        public float _g;                        //起点走到该点所耗费的距离
        public float _h;                        //该节点到终点的消耗, 曼哈顿距离
        public float _f;                        //_f = _g + _h
        private static Dictionary<int, PathNode> _map = new Dictionary<int, PathNode>();

        //时间换空间
        public static PathNode Get(int x, int z)
        {
            // Row-major index: with width 100, cell (3, 2) becomes 203. Null is returned only when
            // the index falls outside 0 to node count minus one. A cached node has its coordinates
            // rewritten, so it always reports the cell just requested.
            int idx = x + z * SceneControl._curScene.GetWidth();
            if (idx < 0 || idx >= SceneControl._curScene.GetNodeCount())
                return null;

            PathNode node = null;
            if (_map.ContainsKey(idx))
            {
                node = _map[idx];
                node._x = x;
                node._z = z;
                return node;
            }

            node = new PathNode();
            node._idx = idx;
            node._x = x;
            node._z = z;
            _map.Add(idx, node);

            return node;
        }

        private PathNode()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 当前坐标在地图上是否可以到达
    /// </summary>
    /// <param name="x"></param>
    /// <param name="z"></param>
    /// <returns></returns>
    public bool CanWalk(float x, float z)
    {
        if (_curScene == null)
            return false;
        // The casts truncate toward zero, so 3.9 and -0.5 land in cells 3 and 0.
        return _curScene.CanWalk((int)x, (int)z);
    }

    /// <summary>
    /// 静态方法检测坐标是否可以行走
    /// </summary>
    /// <param name="x"></param>
    /// <param name="z"></param>
    /// <returns></returns>
    public static bool IsWalkable(float x, float z)
    {
        if (_curScene == null)
            return false;
        return _curScene.CanWalk((int)x, (int)z);
    }
    public static bool IsWalkable(int x, int z)
    {
        if (_curScene == null)
            return false;
        return _curScene.CanWalk(x, z);
    }

    /// <summary>
    /// 两点连线上是否都是可以到达的
    /// </summary>
    /// <param name="beginX"></param>
    /// <param name="beginZ"></param>
    /// <param name="endX"></param>
    /// <param name="endZ"></param>
    public bool CanThrough(float beginX, float beginZ, float endX, float endZ)
    {
        // Slope is dz/dx. When dx squared is below MIN_SQRT the slope stays MAX_SLOP. When the
        // slope squared is below MIN_SQRT it is raised to MIN_SQRT, so the z pass never divides by
        // zero.
        float slop = MAX_SLOP;
        float xOffset = endX - beginX;
        float zOffset = endZ - beginZ;

        if ((xOffset * xOffset) >= SceneControl.MIN_SQRT)
            slop = zOffset / xOffset;

        if ((slop * slop) < SceneControl.MIN_SQRT)
            slop = SceneControl.MIN_SQRT;

        bool isAllReached = true;
        // The x pass takes |dx| + 1 unit steps in x and computes z on the line. Once a step
        // reaches or passes endX, the sample snaps to the end point. For example, (0,0) to (3,1)
        // has slope 1/3 and samples (1, 0.33), (2, 0.67), (3, 1), then the end again.
        int count = (int)Mathf.Abs(xOffset) + 1;
        int offset = 1;
        if (xOffset < 0)
            offset = -offset;

        float posX = beginX;
        float posZ = beginZ;

        for (int i = 0; i < count; i++)
        {
            posX += offset;

            if (xOffset * (endX - posX) <= 0)
            {
                posX = endX;
                posZ = endZ;
            }
            else
                posZ = slop * (posX - beginX) + beginZ;

            // Each sample must be walkable in both its own cell and the cell at x - 1, so a line
            // running along a cell border is blocked if either side is.
            if (false == IsWalkable((int)posX, (int)posZ) || false == IsWalkable((int)posX - 1, (int)posZ))
            {
                posX -= offset;
                posZ = slop * (posX - beginX) + beginZ;
                isAllReached = false;
                break;
            }
        }

        // The z pass runs only when the x pass was clear. It steps in z, derives x from the slope
        // and checks the cell at z - 1. Both passes must succeed for true.
        if (isAllReached)
        {
            count = (int)Mathf.Abs(zOffset) + 1;
            offset = 1;
            if (zOffset < 0)
                offset = -offset;

            posX = beginX;
            posZ = beginZ;
            for (int i = 0; i < count; i++)
            {
                posZ += offset;

                if (zOffset * (endZ - posZ) <= 0)
                {
                    posX = endX;
                    posZ = endZ;
                }
                else
                    posX = (posZ - beginZ) / slop + beginX;

                if (false == IsWalkable((int)posX, (int)posZ) || false == IsWalkable((int)posX, (int)posZ - 1))
                {
                    posZ -= offset;
                    posX = (posZ - beginZ) / slop + beginZ;
                    isAllReached = false;
                    break;
                }
            }
        }

        return isAllReached;
    }

    /// <summary>
    /// 获得直线上第一个可行走点
    /// </summary>
    /// <param name="begin"></param>
    /// <param name="end"></param>
    /// <param name="point">第一个可行走点</param>
    public bool GetFirstWalkableInLine(Vector3 begin, Vector3 end, out Vector3 point)
    {
        float beginX = begin.x;
        float beginZ = begin.z;
        float endX = end.x;
        float endZ = end.z;
        // Both passes take a step before their first check, so the begin sample itself is never
        // tested.
        bool isFinded = false;

        float slop = MAX_SLOP;
        float xOffset = endX - beginX;
        float zOffset = endZ - beginZ;
        if ((xOffset * xOffset) >= SceneControl.MIN_SQRT)
            slop = (endZ - beginZ) / (endX - beginX);

        if ((slop * slop) < SceneControl.MIN_SQRT)
            slop = SceneControl.MIN_SQRT;

        int count = (int)Mathf.Abs(xOffset) + 1;
        int offset = 1;
        if (xOffset < 0)
            offset = -offset;

        float posX = beginX;
        float posZ = beginZ;
        int i;
        for (i = 0; i < count; i++)
        {
            posX += offset;

            if (xOffset * (endX - posX) <= 0)
            {
                posX = endX;
                posZ = endZ;
            }
            else
                posZ = slop * (posX - beginX) + beginZ;

            // Stops at the first walkable sample. A pass that finds none ends snapped to end,
            // which then serves as its candidate.
            if (IsWalkable(posX, posZ))
            {
                isFinded = true;
                break;
            }
        }

        float posX2 = beginX;
        float posZ2 = beginZ;
        count = (int)Mathf.Abs(zOffset) + 1;
        offset = 1;
        if (zOffset < 0)
            offset = -offset;

        for (i = 0; i < count; i++)
        {
            posZ2 += offset;

            if (zOffset * (endZ - posZ2) <= 0)
            {
                posX2 = endX;
                posZ2 = endZ;
            }
            else
                posX2 = (posZ2 - beginZ) / slop + beginX;

            if (IsWalkable(posX2, posZ2))
            {
                isFinded = true;
                break;
            }
        }

        // When nothing is found, point stays end and the result is false. Otherwise the candidate
        // closer to begin in x wins, with ties going to the z pass.
        point = end;
        if (isFinded)
        {
            float xDis1 = (posX - beginX);
            float xDis2 = (posX2 - beginX);
            if (xDis1 * xDis1 < xDis2 * xDis2)
            {
                point.x = posX;
                point.z = posZ;
            }
            else
            {
                point.x = posX2;
                point.z = posZ2;
            }
        }

        return isFinded;
    }

    /// <summary>
    /// 获得直线上最后一个可以行走点
    /// </summary>
    /// <param name="begin"></param>
    /// <param name="end"></param>
    /// <param name="point">最后一个可以行走点</param>
    public bool GetLastWalkableInLine(Vector3 begin, Vector3 end, out Vector3 point)
    {
        float beginX = begin.x;
        float beginZ = begin.z;
        float endX = end.x;
        float endZ = end.z;

        float slop = MAX_SLOP;
        float xOffset = endX - beginX;
        float zOffset = endZ - beginZ;
        if ((xOffset * xOffset) >= SceneControl.MIN_SQRT)
            slop = (endZ - beginZ) / (endX - beginX);

        if ((slop * slop) < SceneControl.MIN_SQRT)
            slop = SceneControl.MIN_SQRT;

        // Starts true and turns false as soon as either pass meets a blocked sample. Unlike
        // CanThrough, the z pass runs even after the x pass is blocked, and only one cell is
        // checked per sample.
        bool isOk = true;
        int count = (int)Mathf.Abs(xOffset) + 1;
        int offset = 1;
        if (xOffset < 0)
            offset = -offset;

        float posX = beginX;
        float posZ = beginZ;
        int i;
        for (i = 0; i < count; i++)
        {
            posX += offset;

            if (xOffset * (endX - posX) <= 0)
            {
                posX = endX;
                posZ = endZ;
            }
            else
                posZ = slop * (posX - beginX) + beginZ;

            if (false == IsWalkable((int)posX, (int)posZ))
            {
                // Backs off one step to the last sample that was walkable.
                posX -= offset;
                posZ = slop * (posX - beginX) + beginZ;
                isOk = false;
                break;
            }
        }

        count = (int)Mathf.Abs(zOffset) + 1;
        offset = 1;
        if (zOffset < 0)
            offset = -offset;

        float posX2 = beginX;
        float posZ2 = beginZ;
        for (i = 0; i < count; i++)
        {
            posZ2 += offset;

            if (zOffset * (endZ - posZ2) <= 0)
            {
                posX2 = endX;
                posZ2 = endZ;
            }
            else
                posX2 = (posZ2 - beginZ) / slop + beginX;

            if (false == IsWalkable(posX2, posZ2))
            {
                posZ2 -= offset;
                posX2 = (posZ2 - beginZ) / slop + beginX;
                isOk = false;
                break;
            }
        }

        point = end;
        // If neither pass was blocked, point is end and the result is true. Otherwise the
        // backed-off candidate closer to begin in x is returned; an unblocked pass's candidate is
        // end.
        if (!isOk)
        {
            float xDis1 = (posX - beginX);
            float xDis2 = (posX2 - beginX);
            if (xDis1 * xDis1 < xDis2 * xDis2)
            {
                point.x = posX;
                point.z = posZ;
            }
            else
            {
                point.x = posX2;
                point.z = posZ2;
            }
        }

        return isOk;
    }

    public bool GetNearestWalkablePos(ref Vector3 pos)
    {
        int x = (int)pos.x;
        int z = (int)pos.z;
        // Searches only along the two axes through the cell, up to 19 cells away; i = 0 repeats
        // the starting cell. For example, pos (10.3, 0, 5.7) with (8, 5) as the first hit moves to
        // (8.5, 0, 5.7). Only the moved axis is snapped to a cell centre; y and the other axis are
        // kept. On failure pos is unchanged.
        if (IsWalkable(x, z))
            return true;

        for (int i = 0; i < 20; i++)
        {
            if (IsWalkable(x - i, z))
            {
                pos.x = x - i + 0.5f;
                return true;
            }
            else if (IsWalkable(x + i, z))
            {
                pos.x = x + i + 0.5f;
                return true;
            }
            else if (IsWalkable(x, z - i))
            {
                pos.z = z - i + 0.5f;
                return true;
            }
            else if (IsWalkable(x, z + i))
            {
                pos.z = z + i + 0.5f;
                return true;
            }
        }
        return false;
    }

    private int GetGridIndex(float x, float z)
    {
        // -1 with no scene loaded, an index PathNode.Get never produces.
        if (_curScene == null)
            return -1;
        return _curScene.GetGridIndex((int)x, (int)z);
    }

    public void SetBlockType(float centerX, float centerZ, byte blockType, float radius = 0, int count = 20)
    {
        if (_curScene == null)
            return;
        _curScene.SetBlocksType(centerX, centerZ, blockType, radius, count);
    }

    public void SetBlockType(int x, int z, byte blockType)
    {
        if (_curScene != null)
            _curScene.SetBlockType(x, z, blockType);
    }

    private void PushOpenNode(PathNode pathNode)
    {
        // Added only once per index, so re-pushing an improved node does not throw.
        if (!_openMap.ContainsKey(pathNode._idx))
            _openMap.Add(pathNode._idx, pathNode);

        int minIdx = 0;
        int maxIdx = _openList.Count - 1;
        int midIdx = 0;
        // Binary search for the insertion point in the descending list; an equal _f goes before
        // the existing equal entries. For example, pushing 5 into [7, 5, 5] gives [7, 5new, 5, 5],
        // so the older of the ties is popped first.
        while (minIdx <= maxIdx)
        {
            midIdx = (minIdx + maxIdx) / 2;
            if (pathNode._f < _openList[midIdx]._f)
                minIdx = midIdx + 1;
            else
                maxIdx = midIdx - 1;
        }

        _openList.Insert(minIdx, pathNode);
    }

    private PathNode PopOpenNode()
    {
        if (_openList.Count == 0)
            return null;

        // Taking from the end returns the lowest _f and removes in constant time. Empty gives
        // null, though GetPath only pops while the list is non-empty.
        int idx = _openList.Count - 1;
        PathNode node = _openList[idx];
        _openList.RemoveAt(idx);
        return node;
    }

    private PathNode GetLeftChildNode(PathNode node)
    {
        return PathNode.Get(node._x - 1, node._z);
    }

    private PathNode GetRightChildNode(PathNode node)
    {
        return PathNode.Get(node._x + 1, node._z);
    }

    private PathNode GetTopChildNode(PathNode node)
    {
        return PathNode.Get(node._x, node._z + 1);
    }

    private PathNode GetBottomChildNode(PathNode node)
    {
        return PathNode.Get(node._x, node._z - 1);
    }

    public int GetWidth()
    {
        if (_curScene == null)
            return 0;
        return _curScene.GetWidth();
    }

    private void SearchPath(object obj)
    {
        List<object> param = obj as List<object>;
        // The payload must be a List<object> of [Vector3Packer begin, Vector3Packer end,
        // List<Vector3> result], otherwise the casts leave nulls and this throws. Without a result
        // list the path goes into a throwaway one.
        Vector3 begin = (param[0] as Vector3Packer)._v3;
        Vector3 end = (param[1] as Vector3Packer)._v3;
        List<Vector3> outList = param[2] as List<Vector3>;
        if (outList == null)
            outList = new List<Vector3>();
        GetPath(begin, end, outList);
    }

    /// <summary>
    /// 获得寻路点坐标
    /// </summary>
    /// <param name="begin">起点</param>
    /// <param name="end">终点</param>
    /// <returns></returns>
    public List<Vector3> GetPath(Vector3 begin, Vector3 end)
    {
        List<Vector3> outList = new List<Vector3>();
        GetPath(begin, end, outList);
        return outList;
    }


    /// <summary>
    /// 获得寻路点坐标
    /// 寻路不要依赖于此方法，依赖于_clientPathHeader消息
    /// </summary>
    /// <param name="begin">起点</param>
    /// <param name="end">终点</param>
    /// <param name="list">结果，寻路点列表</param>
    public void GetPath(Vector3 begin, Vector3 end, List<Vector3> list)
    {
        if (list == null)
            return;

        // The list is always cleared first, so an empty list after the call means no path.
        if (list.Count != 0)
            list.Clear();

        // The end point is moved to a nearby walkable cell before anything else. If none is found,
        // the result stays empty.
        if (!GetNearestWalkablePos(ref end))
            return;

        int beginPosX = (int)begin.x;
        int beginPosZ = (int)begin.z;
        int endPosX = (int)end.x;
        int endPosZ = (int)end.z;

        if (CanThrough(beginPosX, beginPosZ, endPosX, endPosZ))
        {
            // A clear straight line gives just [end]. The start point is never part of the result.
            list.Add(end);
            return;
        }

        _openList.Clear();
        _openMap.Clear();
        // Per-search state is cleared, but the PathNode pool is not, so each node field is reset
        // when it is first discovered in this search.
        _closeMap.Clear();

        int beginIdx = GetGridIndex(beginPosX, beginPosZ);
        // Success is decided by comparing this scene index with the _idx that PathNode.Get
        // assigns, so both must follow the same layout.
        int endIdx = GetGridIndex(endPosX, endPosZ);
        PathNode beginNode = PathNode.Get(beginPosX, beginPosZ);
        beginNode._idx = beginIdx;
        beginNode._parentNode = null;
        // The start has g = 0 and f = h = Manhattan distance. For example, begin (2,3) and end
        // (6,1) give 4 + 2 = 6.
        beginNode._f = Mathf.Abs(endPosX - beginPosX) + Mathf.Abs(endPosZ - beginPosZ);
        beginNode._g = 0;
        beginNode._h = beginNode._f;
        PushOpenNode(beginNode);

        bool findEnd = false;
        int cycle = 0;
        do
        {
            if (++cycle > MAX_LOOP_COUNT)
            {
                Log.LogError("循环次数过大1", begin, end);
                break;
            }

            beginNode = PopOpenNode();

            // Stale duplicates of already expanded nodes are skipped here.
            if (!_closeMap.ContainsKey(beginNode._idx))
            {
                // The goal is recognised when it is popped, not when it is pushed, so its final
                // cost is the lowest found.
                if (beginNode._idx == endIdx)
                {
                    findEnd = true;
                    break;
                }

                PathNode childNode = null;
                float tempF = 0;
                for (int i = 0; i < 4; i++)
                {
                    childNode = _getChildNodeFuncList[i](beginNode);
                    if (childNode != null)
                    {
                        int childIdx = childNode._idx;
                        if (!_closeMap.ContainsKey(childIdx))
                        {
                            // Each four-neighbour move costs 1. The Manhattan heuristic therefore
                            // never overestimates the remaining cost.
                            tempF = beginNode._g + 1;
                            if (_openMap.ContainsKey(childIdx))
                            {
                                // An open node is only improved, never worsened, and is re-pushed
                                // with its new _f; its older list entry is the same object and is
                                // dropped on pop through _closeMap.
                                if (tempF < childNode._g)
                                {
                                    childNode._parentNode = beginNode;
                                    childNode._g = tempF;
                                    childNode._f = childNode._g + childNode._h;
                                    PushOpenNode(childNode);
                                }
                            }
                            else
                            {
                                // Walkability is tested once, at first discovery; blocked
                                // neighbours are closed so they are never tested again in this
                                // search.
                                if (IsWalkable(childNode._x, childNode._z))
                                {
                                    childNode._parentNode = beginNode;
                                    childNode._g = tempF;
                                    childNode._h = Mathf.Abs(endPosX - childNode._x) + Mathf.Abs(endPosZ - childNode._z);
                                    childNode._f = childNode._g + childNode._h;
                                    PushOpenNode(childNode);
                                }
                                else
                                {
                                    _closeMap.Add(childIdx, childNode);
                                }
                            }
                        }
                    }
                }

                _closeMap.Add(beginNode._idx, beginNode);
            }
        } while (_openList.Count != 0);

        if (findEnd)
        {
            // The raw path is built backwards: the end vector, then grid cells as (x, 0, z) up the
            // parent chain. The start node is replaced by the begin vector, and the list is
            // reversed to run from begin to end.
            _tmpPosList.Add(end);
            while (beginNode._parentNode != null)
            {
                _tmpPosList.Add(new Vector3(beginNode._x, 0, beginNode._z));
                beginNode = beginNode._parentNode;
            }
            _tmpPosList.Add(begin);
            _tmpPosList.Reverse();

            cycle = 0;
            int j = 0;
            // Smoothing keeps an anchor i and looks for the first later point not
            // straight-reachable from it. The point just before that becomes a waypoint and the
            // new anchor. For example, [B, A, C, E] with B to E blocked gives i = 0: B to C is
            // clear, B to E is not, so C is added. At i = 2 no point is left to test, so the end
            // is added, giving [C, E].
            for (int i = 0; i < _tmpPosList.Count; )
            {
                if (++cycle > MAX_LOOP_COUNT)
                {
                    Log.LogError("循环次数过大2", begin, end);
                    _tmpPosList.Clear();
                    break;
                }

                Vector3 pos_1 = _tmpPosList[i];
                // The next point is a neighbour on the raw path, so checking starts two ahead;
                // this also guarantees i advances by at least one.
                j = i + 2;
                for (; j < _tmpPosList.Count; j++)
                {
                    Vector3 pos_2 = _tmpPosList[j];
                    if (!CanThrough(pos_1.x, pos_1.z, pos_2.x, pos_2.z))
                    {
                        i = j - 1;
                        list.Add(_tmpPosList[i]);
                        break;
                    }
                }
                // Running past the last point means the anchor reaches the end directly, so end is
                // always the final waypoint unless the loop limit hits.
                if (j == _tmpPosList.Count)
                {
                    list.Add(end);
                    break;
                }
            }
            _tmpPosList.Clear();
        }
        else
        {
            // On failure the result list stays empty and only a normal log line is written.
            Log.LogNormal("寻路失败", begin, end);
        }
    }
    #endregion


    public static bool CanTransfer()
    {
        // Checks run in order and the first failing one returns false. RoleControl.MainRole must
        // exist, and GetSceneSubType below needs a loaded scene.
        var role = RoleControl.MainRole;
        var bReturn = role.CanTrasnfer();
        if (!bReturn)
            return false;

        //如果处于世界boss战斗场景，不可传送;
        if (IsInWorldBossBattleScene)
            return false;
        //决斗场里面不可传送
        if (IsInPvpScene)
            return false;
        //队员在寻队长过程时禁止传送
        if (role.IsInTeamMove())
            return false;
        //准备大厅时候禁止传送
        if (SceneControl.GetSceneSubType() == SceneSubType.readyHall)
            return false;

        //自己死亡禁止传送
        if (RoleControl.MainRole.RoleBaseData.IsDead)
            return false;
        // The final veto comes from the Lua side: a result of 1 from that named check blocks
        // transfer.
        if (Util.CheckLuaFunc("SceneControl:CanTransfer") == 1)
            return false;
        return true;

    }
}
