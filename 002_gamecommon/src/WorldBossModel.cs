/*
 * Tells which kind of boss scene the role is in, using dungeon id sets built once in Init from the
 * world, person and abyss boss configs. It also maps each boss's dead npc id back to its config
 * id. It holds state that WorldBossControl reads and writes, such as WalkToBossId and
 * LastPersonBossId, creates its helper objects on first access, and computes red-point conditions.
 * Scene checks read the main role's synced dungeon id, so the main role must exist when they run.
 */
using LitJson;
using System;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class WorldBossModel : ModelBase
{
    private HashSet<int> _worldBossDungeonIdList;
    private HashSet<int> _worldBossHomeDungeonIdList;
    private HashSet<int> _abyssBossDungeonIdList;
    private HashSet<int> _personBossDungeonIdList;
    private HashSet<int> _worldBossDeadNpcIdList;
    /// <summary>
    /// Keyed by dienpc from both the world and abyss configs. Dictionary.Add throws if one dienpc
    /// appears twice across them.
    /// </summary>
    private Dictionary<int, uint> _worldBossDeadNpcToLiveNpcMap;

    public uint TargetBossId = 0;
    public uint WalkToBossId = 0;
    public bool IsIgnoreFollowTeam = false;
    public bool FocusNotice = true;
    public uint LastPersonBossId = 0;

    private WorldBossInfoHelper _worldBossInfoHelper;
    /// <summary>
    /// Each helper is created on first access and then reused.
    /// </summary>
    public WorldBossInfoHelper BossInfoHelper { get { return _worldBossInfoHelper ?? (_worldBossInfoHelper = new WorldBossInfoHelper()); } }

    private WorldBossReliveHelper _worldBossReliveHelper;
    public WorldBossReliveHelper ReliveHelper { get { return _worldBossReliveHelper ?? (_worldBossReliveHelper = new WorldBossReliveHelper()); } }

    private WorldBossRollHelper _worldBossRollHelper;
    public WorldBossRollHelper RollHelper { get { return _worldBossRollHelper ?? (_worldBossRollHelper = new WorldBossRollHelper()); } }

    private BossDropHelper _bossDropHelper;
    public BossDropHelper DropHelper { get { return _bossDropHelper ?? (_bossDropHelper = new BossDropHelper()); } }

    public uint WorldBossDungeonCloseTime;

    public override void Init()
    {
        base.Init();
        RegistEvents();
        _worldBossDungeonIdList = new HashSet<int>();
        _worldBossHomeDungeonIdList = new HashSet<int>();
        _abyssBossDungeonIdList = new HashSet<int>();
        _personBossDungeonIdList = new HashSet<int>();
        _worldBossDeadNpcIdList = new HashSet<int>();
        _worldBossDeadNpcToLiveNpcMap = new Dictionary<int, uint>();

        ConfigManager.GetConfigs<ConfigWorldbossconfig>().Cast<ConfigWorldbossconfig>().Foreach((v) =>
            {
                // Type 0 adds to the normal world boss set and type 1 to the home set. Every row,
                // whatever its type, adds its dead npc mapping.
                if (v.Type == 0 && !_worldBossDungeonIdList.Contains(v.dungeonid))
                {
                    _worldBossDungeonIdList.Add(v.dungeonid);
                }

                if (v.Type == 1 && !_worldBossHomeDungeonIdList.Contains(v.dungeonid))
                {
                    _worldBossHomeDungeonIdList.Add(v.dungeonid);
                }

                _worldBossDeadNpcIdList.Add(v.dienpc);
                _worldBossDeadNpcToLiveNpcMap.Add(v.dienpc, (uint)v.ID);
            });

        ConfigManager.GetConfigs<ConfigPersonbossconfig>().Cast<ConfigPersonbossconfig>().Foreach((v) =>
            {
                _personBossDungeonIdList.Add(v.dungeonid);
            });

        ConfigManager.GetConfigs<ConfigAbyssbossconfig>().Cast<ConfigAbyssbossconfig>().Foreach((v) =>
        {
            // Abyss dungeons come from the dungeonconfig field, not dungeonid.
            _abyssBossDungeonIdList.Add(v.dungeonconfig);
            _worldBossDeadNpcIdList.Add(v.dienpc);
            _worldBossDeadNpcToLiveNpcMap.Add(v.dienpc, (uint)v.ID);
        });
    }

    public void InitTargetBossId()
    {
        // Takes the first boss in the list, so BossInfoList must hold at least one entry when the
        // self player is created.
        TargetBossId = BossInfoHelper.BossInfoList[0].Id;
    }

    public bool IsInWorldBossBattleScene()
    {
        return IsInWorldBossNormalBattleScene() || IsInWorldBossHomeBattleScene() || IsInAbyssBossBattleScene();
    }

    public bool IsInWorldBossNormalBattleScene()
    {
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        return _worldBossDungeonIdList.Contains(dungeonId);
    }

    public bool IsInWorldBossHomeBattleScene()
    {
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        return _worldBossHomeDungeonIdList.Contains(dungeonId);
    }

    public bool IsInAbyssBossBattleScene()
    {
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        return _abyssBossDungeonIdList.Contains(dungeonId);
    }

    private List<int> _newBossDungeonIdList;
    public bool IsInNewBossDropScene()
    {
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;

        if (_newBossDungeonIdList == null)
        {
            // Const 13 is parsed on the first call and cached after that.
            _newBossDungeonIdList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(13).ConstList, ',');
        }

        return _newBossDungeonIdList.Contains(dungeonId);
    }

    public bool IsInPersonBossBattleScene(int dungeonId = 0)
    {
        // A dungeonId of 0 or less means the current dungeon. A positive value lets a caller test
        // another dungeon, such as the previous one.
        dungeonId = dungeonId > 0 ? dungeonId : RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        return _personBossDungeonIdList.Contains(dungeonId);
    }

    public bool IsWorldBossDeadNpc(int id)
    {
        return _worldBossDeadNpcIdList.Contains(id);
    }

    public uint GetWorldBossIdByDeadNpcId(int id)
    {
        // The indexer throws KeyNotFoundException for an unregistered id, so check it with
        // IsWorldBossDeadNpc first.
        return _worldBossDeadNpcToLiveNpcMap[id];
    }

    public bool ShouldWorldBossShowRedPoint()
    {
        return BossInfoHelper.LeftRewardTimes > 0;
    }

    public bool ShouldPersonBossShowRedPoint()
    {
        var arr = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(260102).ConstList, ',');
        var itemId = (int)ConfigManager.GetConfig<ConfigConstconfig>(260103).ConstValue;
        // Needs VIP 4 or above, person reward times left, and at least arr[0] of the const 260103
        // item. For example, arr[0] 1 with one item owned qualifies.
        return ModelManager.Get<VIPModel>().vipLv >= 4 &&
            BossInfoHelper.LeftPersonRewardTimes > 0 &&
            BagModel.NumOwn(itemId) >= arr[0];
    }

    public bool ShouldAbyssBossShowRedPoint()
    {
        return false;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
        InitTargetBossId();
    }
}
