/*
 * Keeps the cross-server boss state that the control and UI share: the target, statue and walk-to
 * ids, plus lookup sets that Init builds from boss config for battle dungeons and dead-boss NPCs.
 * The boss-info, statue and relive helpers are created lazily on first access, so their config
 * reads happen then. Floor-to-group mappings live in a static dictionary that SetFloorGroupInfo
 * replaces wholesale, and GetFloorGroup falls back to group 1.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

public class InterServiceBossModel : ModelBase
{
    /// <summary>
    /// 当前要挑战的Bossid
    /// </summary>
    public int TargetBossId;

    /// <summary>
    /// 目标雕像id
    /// </summary>
    public int TargetStatueId;

    /// <summary>
    /// 进入副本后要移动到的Bossid
    /// </summary>
    public int WalkToBossId;

    private HashSet<int> _interServiceBossdungeonIdList;
    private HashSet<int> _interServiceBossDeadNpcIdList;
    private Dictionary<int, int> _interServiceBossDeadNpcToLiveNpcMap;

    /// <summary>
    /// 无视组队
    /// </summary>
    public bool IsIgnoreFollowTeam;

    /// <summary>
    /// 是否聚焦飘字
    /// </summary>
    public bool FocusNotice;

    public InterServiceBossInfoHelper BossInfoHelper
    {
        // Created on first access. Constructing the info helper reads the boss and constant
        // configs.
        get { return _interServiceBossInfoHelper ?? (_interServiceBossInfoHelper = new InterServiceBossInfoHelper()); }
    }

    public InterServiceStatueHelper StatueInfoHelper
    {
        get { return _interServiceStatueHelper ?? (_interServiceStatueHelper = new InterServiceStatueHelper()); }
    }

    public InterServiceBossReliveHelper ReliveHelper
    {
        get { return _interServiceBossReliveHelper ?? (_interServiceBossReliveHelper = new InterServiceBossReliveHelper()); }
    }

    public InterServiceBossModel()
    {
        FocusNotice = true;
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();

        _interServiceBossdungeonIdList = new HashSet<int>();
        _interServiceBossDeadNpcIdList = new HashSet<int>();
        _interServiceBossDeadNpcToLiveNpcMap = new Dictionary<int, int>();

        ConfigManager.GetConfigs<ConfigInterserviceboss>().Cast<ConfigInterserviceboss>().Foreach(v =>
        {
            if (!_interServiceBossdungeonIdList.Contains(v.dungeonconfig))
            {
                _interServiceBossdungeonIdList.Add(v.dungeonconfig);
            }

            _interServiceBossDeadNpcIdList.Add(v.dienpc);
            // Maps a boss's dienpc to its boss ID. Dictionary.Add throws if two bosses share a
            // dienpc.
            _interServiceBossDeadNpcToLiveNpcMap.Add(v.dienpc, v.ID);
        });
    }

    public void InitTargetBossId()
    {
        TargetStatueId = 0;
        // Defaults to the lowest boss Id, since BossInfoList is sorted by Id. Runs on self player
        // creation and clears the statue target.
        TargetBossId = BossInfoHelper.BossInfoList[0].Id;
    }

    public bool IsInInterServiceBossBattleScene()
    {
        // Reads the dungeon id from the role's synced self data, so this is true in any dungeon
        // that some boss config lists.
        var sceneId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        return _interServiceBossdungeonIdList.Contains(sceneId);
    }

    public bool IsInterServiceBossDeadNpc(int id)
    {
        return _interServiceBossDeadNpcIdList.Contains(id);
    }

    public int GetInterServiceBossIdByDeadNpcId(int id)
    {
        // Throws KeyNotFoundException for ids not in the map, so check IsInterServiceBossDeadNpc
        // first.
        return _interServiceBossDeadNpcToLiveNpcMap[id];
    }

    public bool ShouldInterServiceBossShowRedPoint()
    {
        // The red point shows while any reward times remain.
        return BossInfoHelper.LeftRewardTimes > 0;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    #region private



    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
        InitTargetBossId();
    }

    /// <summary>
    /// Static, so one mapping is shared by every instance and by the group lookups in
    /// InterServiceBossInfoHelper.
    /// </summary>
    private readonly static Dictionary<int, int> FloorGroupMap = new Dictionary<int, int>();

    public static void SetFloorGroupInfo(List<InterBossGroup> list)
    {
        FloorGroupMap.Clear();
        // Add throws if the list repeats a floor.
        list.Foreach(v => FloorGroupMap.Add(v.floor, v.group));
    }


    public static int GetFloorGroup(int floor)
    {
        int group;
        FloorGroupMap.TryGetValue(floor, out group);

        // A missing floor leaves group at 0, so unknown floors and non-positive groups map to 1.
        if (group <= 0)
        {
            return 1;
        }

        return group;
    }

    #endregion

    private InterServiceBossInfoHelper _interServiceBossInfoHelper;
    private InterServiceStatueHelper _interServiceStatueHelper;
    private InterServiceBossReliveHelper _interServiceBossReliveHelper;
}
