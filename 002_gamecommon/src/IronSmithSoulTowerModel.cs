/*
 * Combines the soul tower level config with the player's progress from the server.
 * `SoulTowerLevelVO` wraps one config row and picks its reward by star count. `SoulTowerVOHelper`
 * builds an ID-ordered list of every tower row and answers lookups by floor, place or dungeon.
 * `IronSmithSoulTowerModel` fills `SoulTowerList`, `TodayChallengeTimes` and
 * `TheHighestUnLockTowerFloor` from `MsgSoulsTowerInfo`, then raises an event. Its query methods
 * join that server data with the helper's config. A pass-dungeon result sets
 * `_isLeaveFromChallengeScene`, so the next map-url event reopens `WndCopy` on entry 66 exactly
 * once.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Meta;
using BRIBETEC.Base;
using BRIBETEC.Linq;

public class SoulTowerLevelVO
{
    public ConfigSoulstower TowerInfo { get; set; }

    public SoulTowerLevelVO(ConfigSoulstower info)
    {
        TowerInfo = info;
    }

    /// <summary>
    /// 3 selects the three-star list and 2 the two-star list. Any other value, including 0 or 4,
    /// falls through to the one-star list.
    /// </summary>
    public List<int> GetReward(int star)
    {
        if (star == 3)
        {
            return TowerInfo.ThreeStarReward;
        }
        else if (star == 2)
        {
            return TowerInfo.TwoStarReward;
        }
        return TowerInfo.OneStarReward;
    }

    public ConfigMonster GetModelInfo()
    {
        var config = ConfigManager.GetConfig<ConfigMonster>(TowerInfo.BossModID);
        return config;
    }
}

public class SoulTowerVOHelper
{
    public readonly List<SoulTowerLevelVO> TowerList;
    
    public SoulTowerVOHelper()
    {
        // Sorting by ID means every `FirstOrDefault` lookup below returns the lowest-ID row when
        // several rows match.
        TowerList = ConfigManager.GetConfigs<ConfigSoulstower>().Cast<ConfigSoulstower>()
            .Select(v => new SoulTowerLevelVO(v)).OrderBy(v => v.TowerInfo.ID).ToList();
    }

    public SoulTowerLevelVO GetSoulTowerLevelByFloorAndPlace(int floor, int place)
    {
        // The config's `ChapterName` field holds the floor number and is compared as an int.
        return TowerList.FirstOrDefault(v => v.TowerInfo.ChapterName == floor && v.TowerInfo.Place == place);
    }

    public List<SoulTowerLevelVO> GetSoulTowerListByFloor(int floor)
    {
        var towers = new List<SoulTowerLevelVO>();
        for (var i = 0; i < TowerList.Count; i++)
        {
            if (TowerList[i].TowerInfo.ChapterName == floor)
            {
                towers.Add(TowerList[i]);
            }
        }
        return towers;
    }

    public SoulTowerLevelVO GetSoulTowerLevelByDungeonId(int dungeonId)
    {
        return TowerList.FirstOrDefault(v => v.TowerInfo.DungeonID == dungeonId);
    }

    public int GetMaxFloor()
    {
        return TowerList.Max(v => v.TowerInfo.ChapterName);
    }

    public SoulTowerLevelVO GetLastLevel()
    {
        // The last level is place 3 on the highest floor. `GetMaxFloor` is evaluated again for
        // each row tested.
        return TowerList.FirstOrDefault(v => v.TowerInfo.ChapterName == GetMaxFloor() && v.TowerInfo.Place == 3);
    }
}

public class IronSmithSoulTowerModel : ModelBase
{
    /// <summary>
    /// Server progress as one entry per cleared floor and place. The list is emptied and refilled
    /// on every info message.
    /// </summary>
    public readonly List<BaseSoulsTower> SoulTowerList = new List<BaseSoulsTower>();
    public int TodayChallengeTimes { get; private set; }
    public int TheHighestUnLockTowerFloor { get; private set; }
    public int CurrentTowerFloor { get; set; }
    public int CurrentSelctPlace { get; set; }
    //只有退出iron关卡时截获关闭面板事件才有效
    private bool _isLeaveFromChallengeScene = false;

    SoulTowerVOHelper _towerHelper;
    /// <summary>
    /// The helper, and with it the full config list, is built lazily on first access.
    /// </summary>
    public SoulTowerVOHelper TowerHelper {get { return _towerHelper ?? (_towerHelper = new SoulTowerVOHelper());}}

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    private void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgSoulsTowerInfo>(OnMsgSoulsTowerInfoHandler);
        MsgRouter.instance.AddMsgListener<MsgSoulsTowerPassDungeon>(OnMsgPassDungeonResultHandler);
        EventManager.Regist(EventEnum.onMsgMapUrl, OnDungeonIdChanged);
    }

    private void OnDungeonIdChanged(object obj)
    {
        // The flag is set only by a pass-dungeon result. It is cleared after use, so later map
        // changes do not reopen the window.
        if (_isLeaveFromChallengeScene)
        {
            ViewManager.Get<WndCopy>().Show(66);
            _isLeaveFromChallengeScene = false;
        }
    }

    void UnRegistEvents()
    {
        // Only the map event is removed here; the message listeners added in `RegistEvents` stay
        // attached.
        EventManager.UnRegist(EventEnum.onMsgMapUrl, OnDungeonIdChanged);
    }

    public List<int> GetStarListByDungeonId(int dungeonId)
    {
        SoulTowerLevelVO info = TowerHelper.TowerList.FirstOrDefault(v => v.TowerInfo.DungeonID == dungeonId);
        if (info == null)
        {
            return null;
        }
        return info.TowerInfo.StarCheck;
    }

    /// <summary>
    /// Result is config `MaxCount` plus the VIP extra times minus the times used today. For
    /// example, 3 + 2 − 1 = 4. The value is not clamped.
    /// </summary>
    public int GetTodayLeftTimes()
    {
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(66);
        if (config == null)
        {
            return 0;
        }
        int limit = config.MaxCount;
        VIPModel vipModel = ModelManager.Get<VIPModel>();
        ConfigVipbuytimes vip = vipModel.GetVipBuyTimesCfg(config.ID);
        int vipTimes = vip != null ? vipModel.GetVipPrivilegesTimesByType(vip.ID) : 0;
        return limit + vipTimes - TodayChallengeTimes;
    }

    public int GetStarByFloorAndPlace(int floor, int place)
    {
        BaseSoulsTower baseSoulsTower = SoulTowerList.FirstOrDefault(v => v.floor == floor && v.points == place);
        if (baseSoulsTower == null)
        {
            return 0;
        }
        // A place with no server entry counts as 0 stars.
        return baseSoulsTower.star;
    }

    public List<int> GetCurrentLevelUnlockSoulList(int place)
    {
        var info = TowerHelper.GetSoulTowerLevelByFloorAndPlace(CurrentTowerFloor, place);
        if (info == null)
        {
            return null;
        }
        return info.TowerInfo.ShowUnlock;
    }

    public List<int> GetCurrentLevelReward(int place)
    {
        List<int> rewardList = new List<int>();
        int star = GetStarByFloorAndPlace(CurrentTowerFloor, place);
        SoulTowerLevelVO info = TowerHelper.GetSoulTowerLevelByFloorAndPlace(CurrentTowerFloor, place);
        if (info == null)
        {
            return rewardList;
        }
        // A level with no stars yet shows its one-star reward as the preview.
        if (star == 0)
        {
            star = 1;
        }
        var rewards = info.GetReward(star);
        // A level with no reward list gives the caller an empty list instead of null.
        if (rewards == null)
        {
            return rewardList;
        }
        return rewards;
    }

    /// <summary>
    /// Checks places 1 to 3. Any place below 3 stars, including a missing place at 0, makes the
    /// floor not full.
    /// </summary>
    public bool CheckFullStarInFloor(int floor)
    {
        bool isFull = true;
        for (int i = 1; i <= 3; i++)
        {
            int star = GetStarByFloorAndPlace(floor, i);
            if (star < 3)
            {
                isFull = false;
                break;
            }
        }
        return isFull;
    }

    /// <summary>
    /// Sums places 1 to 3, so the result ranges from 0 to 9.
    /// </summary>
    public int GetAllStarByFloor(int floor)
    {
        int star = 0;
        for (int i = 1; i <= 3; i++)
        {
            star += GetStarByFloorAndPlace(floor, i); 
        }
        return star;
    }

    /// <summary>
    /// Checks places 1 through `place`. A `place` of 0 or less skips the loop and returns true.
    /// </summary>
    public bool CheckAllStarBlowPlace(int floor,int place)
    {
        bool isFull = true;
        for (int i = 1; i <= place; i++)
        {
            int star = GetStarByFloorAndPlace(floor, i);
            if (star < 3)
            {
                isFull = false;
                break;
            }
        }
        return isFull;
    }

    public void RequestSoulTowerInfo()
    {
        MsgReqSoulsTowerInfo msg = new MsgReqSoulsTowerInfo();
        NetManager.SendMsg(msg);
    }

    public void RequestChallengeSoulsTower(int floor, int place)
    {
        NetManager.SendMsg(new MsgChallengeSoulsTower() {floor = floor, points = place});
    }

    private void OnMsgSoulsTowerInfoHandler(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgSoulsTowerInfo info = msg as MsgSoulsTowerInfo;
        SoulTowerList.Clear();
        foreach (var item in info.infos)
        {
            SoulTowerList.Add(item);
        }
        // The highest unlocked floor is the top floor in the server data. If that floor has all
        // three places at 3 stars, the next floor unlocks. The result is capped at the last config
        // floor. For example, floor 2 full with max floor 5 gives 3; floor 5 full gives 5.
        TodayChallengeTimes = info.times;
        // An empty list from the server counts as floor 0; a floor value of 0 still moves up to floor
        // 1.
        TheHighestUnLockTowerFloor = SoulTowerList.Count > 0 ? SoulTowerList.Max(v => v.floor) : 0;
        bool isfull = CheckFullStarInFloor(TheHighestUnLockTowerFloor);
        if (isfull || TheHighestUnLockTowerFloor == 0)
        {
            TheHighestUnLockTowerFloor = TheHighestUnLockTowerFloor + 1;
        }
        if (TheHighestUnLockTowerFloor >= TowerHelper.GetMaxFloor())
        {
            TheHighestUnLockTowerFloor = TowerHelper.GetMaxFloor();
        }
        // Listeners read the fields set above, so this event is sent only after the floor has been
        // clamped.
        EventManager.Send(EventEnum.OnGetSoulTowerInfo, null);
    }

    void OnMsgPassDungeonResultHandler(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var info = msg as MsgSoulsTowerPassDungeon;
        //reward
        var dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        var rewards = new List<RewardItem>();
        for(int i = 0; i < info.items.Count; i++)
        {
            RewardItem item = new RewardItem() { itemid = info.items[i].item_id, num = info.items[i].num };
            rewards.Add(item);
        }
        // Result 0 refreshes progress from the server and shows the win window, and result 1 shows
        // the fail window. Both set the flag consumed by `OnDungeonIdChanged`. Any other result
        // only sends the event below.
        if (info.result == 0)
        {
            RequestSoulTowerInfo();
            UIManager.Instance.GetWndIntance<WndSoulTowerFightingWin>().Show(dungeonId, rewards, () => { });
            _isLeaveFromChallengeScene = true;
        }
        else if (info.result == 1)
        {
            UIManager.Instance.GetWndIntance<WndChallengeFail>().Show(() => { });
            _isLeaveFromChallengeScene = true;
        }
        EventManager.Send(EventEnum.OnPassSoulTower, null);
    }

    public override void ClearOnChangeRole()
    {
        // Removes the map listener before base cleanup when the role changes.
        UnRegistEvents();
        base.ClearOnChangeRole();
    }
}
