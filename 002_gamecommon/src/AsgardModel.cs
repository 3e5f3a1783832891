/*
 * Tracks the player's Asgard floor, boss state and rewards, and reacts to scene, map and dungeon
 * changes and to server replies. Floor numbers are ConfigAsgardconfig IDs: a floor from 1 to
 * GetMaxFloor counts as inside Asgard, 0 means no matching floor, and a value above the maximum is
 * treated as finished. On scene load, the model sets CurrentFloor, shows or hides WndAsgardView,
 * and on the top floor walks to a type-2 point. Boss updates replace BossInfo and raise
 * health-threshold notices through the shared _notice value. Closing the activity or passing the
 * top floor resets _notice so the notices can fire again.
 */
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using game_common.net_msg;
using System.Linq;
using UnityEngine;

public class AsgardModel : ModelBase
{
    #region 事件注册

    /// <summary>
    /// Called once from Init. The server message listeners are added here but are not removed in
    /// UnRegistEvents.
    /// </summary>
    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.onMsgMapUrl, OnMapUrlHandler);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoadHandler);
        EventManager.Regist(EventEnum.OnDungeonIdChange, OnDungeonIdChanged);

        CommonDataManager.Regist(CommonDataEnum.AsgradFloor, UpdateAsgardFloor);
        CommonDataManager.Regist(CommonDataEnum.AsgardCnt, UpdateAsgardActivityCnt);

        MsgRouter.instance.AddMsgListener<MsgResponseTakeRewardAsgard>(OnMsgResponseTakeRewardHandler);
        MsgRouter.instance.AddMsgListener<MsgResponseAsgardBoss>(OnMsgResponseAsgardBossHandler);
        MsgRouter.instance.AddMsgListener<MsgResponseAsgardBossDead>(OnMsgResponseAsgardBossDeadHandler);
        MsgRouter.instance.AddMsgListener<MsgResponseAsgardClose>(OnMsgResponseAsgardCloseHandler);
    }

    private void UnRegistEvents()
    {
        EventManager.UnRegist(EventEnum.onMsgMapUrl, OnMapUrlHandler);
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoadHandler);
        EventManager.UnRegist(EventEnum.OnDungeonIdChange, OnDungeonIdChanged);

        CommonDataManager.UnRegist(CommonDataEnum.AsgradFloor, UpdateAsgardFloor);
        CommonDataManager.UnRegist(CommonDataEnum.AsgardCnt, UpdateAsgardActivityCnt);
    }

    #endregion

    /// <summary>
    /// Asks for AI auto-battle when the new dungeon id matches one of the floors' DungeonID.
    /// </summary>
    private void OnDungeonIdChanged(object obj)
    {
        int dungeonId = (int)obj;
        int floor = GetFloorBySceneId(dungeonId);
        int maxFloor = GetMaxFloor();
        if (floor > 0 && floor <= maxFloor)
        {
            ModelManager.Get<RoleModel>().MsgRequestOpenAiAutoBattle();
        }
    }

    private void OnMsgResponseAsgardBossDeadHandler(Msg msg, BaseConnector connector)
    {
        MsgResponseAsgardBossDead rsp = msg as MsgResponseAsgardBossDead;

        // Opens the relive window with the server's revive time.
        ViewManager.Get<WndWorldBossHomeRelive>().Show(rsp.relive_time);
    }

    /// <summary>
    /// While inside Asgard, moving to a map outside the floor range hides the Asgard view and
    /// restores the task and team panel.
    /// </summary>
    private void OnMapUrlHandler(object obj)
    {
        MsgMapUrl msg = obj as MsgMapUrl;
        int floor = GetFloorByMapId(msg.mapid);
        if (_isInAsgard)
        {
            int maxfloor = GetMaxFloor();
            if (floor <=0 || floor > maxfloor)
            {
                UIManager.Instance.HideWnd<WndAsgardView>();
                ViewManager.Get<WndTaskTeam>().OpenTaskAndTeamPanel();
            }
        }
    }

    /// <summary>
    /// Set only by OnSceneLoadHandler; it lets OnMapUrlHandler act only when the player was on a
    /// floor.
    /// </summary>
    private bool _isInAsgard;
    private void OnSceneLoadHandler(object obj)
    {
        // Also runs for every scene outside Asgard, where floor resolves to 0 and BossInfo is
        // dropped.
        int mapId = SceneControl.CurScene.SceneId;
        int floor = GetFloorByMapId(mapId);
        int maxFloor = GetMaxFloor();
        CurrentFloor = floor;
        if (floor > 0 && floor <= maxFloor)
        {
            ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);
            UIManager.Instance.ShowWnd<WndAsgardView>();

            if (floor == maxFloor)
            {
                // On the top floor, the player is walked to a type-2 point with no follow-up
                // action.
                GotoPoint(2, () => { });
            }
            _isInAsgard = true;
        }
        else
        {
            _isInAsgard = false;
            if (BossInfo != null)
            {
                BossInfo = null;
            }
        }
    }

    public int ActivityCnt
    {
        get;
        private set;
    }

    public int CurrentFloor
    {
        get;
        private set;
    }

    public AsgardBossInfo BossInfo
    {
        get;
        private set;
    }

    public readonly List<DungeonItemInfo> RewardList = new List<DungeonItemInfo>();

    /// <summary>
    /// Lowest health percentage threshold already announced; 100 means none has fired yet.
    /// CheckNotice announces a threshold only when it is below this value.
    /// </summary>
    private int _notice = 100;

    private void UpdateAsgardActivityCnt(object obj)
    {
        int asgardCnt = CommonDataManager.Get(CommonDataEnum.AsgardCnt).int_value;
        ActivityCnt = asgardCnt;
    }

    /// <summary>
    /// obj defaults to null so the method can be called directly as well as through
    /// CommonDataManager.
    /// </summary>
    private void UpdateAsgardFloor(object obj = null)
    {
        int asgardFloor = CommonDataManager.Get(CommonDataEnum.AsgradFloor).int_value;
        CurrentFloor = asgardFloor;
        // The next-floor event fires only for a floor inside the valid range.
        if (asgardFloor > 0 && asgardFloor <= GetMaxFloor())
        {
            EventManager.Send(EventEnum.OnEnterNextFloorAsgard);
        }
        // A floor above the maximum means every floor is done, so the view closes and the notices
        // are re-armed.
        if (CurrentFloor > GetMaxFloor())
        {
            UIManager.Instance.HideWnd<WndAsgardView>();
            _notice = 100;
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        if (BossInfo != null)
        {
            BossInfo.Dispose();
            BossInfo = null;
        }
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    /// <summary>
    /// Picks a random configured point for the monster type, parses it as "x,y,z", and paths the
    /// main role there. The callback runs only when the move result is isArrived.
    /// </summary>
    public void GotoPoint(int type, Action action)
    {
        string coordStr = GetRandomCoordByMonsterType(type);
        if (string.IsNullOrEmpty(coordStr))
        {
            return;
        }
        List<float> coordList = StringUtil.FormatStr2ListFloat(coordStr, ',');
        if (coordList == null)
        {
            return;
        }
        Vector3 postion = new Vector3(coordList[0], coordList[1], coordList[2]);
        RoleControl.MainRole.Path2DstPos(postion, (uint u, MoveResult result) =>
        {
            if (result == MoveResult.isArrived)
            {
                action.Invoke();
            }
        }, 0);
    }

    public bool IsInAsgardScene()
    {
        // Reads the dungeon id from the main role's synced data and checks its dungeon config
        // type; an unknown dungeon returns false.
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;

        ConfigDungeonconfig conf = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonId);
        if (conf == null)
        {
            return false;
        }
        return conf.DungeonType == (int)DungeonType.Asgard;
    }

    /// <summary>
    /// Returns the highest ID among the Asgard configs, which serves as the top floor number; with
    /// no configs, it returns 0.
    /// </summary>
    public int GetMaxFloor()
    {
        List<ConfigBase> confs = ConfigManager.GetConfigs<ConfigAsgardconfig>();
        int maxFloor = 0;
        for (int i = 0; i < confs.Count; i++)
        {
            if (confs[i].ID > maxFloor)
            {
                maxFloor = confs[i].ID;
            }
        }
        return maxFloor;
    }

    public int GetAsgardKeyNum()
    {
        BagModel model = ModelManager.Get<BagModel>();
        if (model == null)
        {
            return 0;
        }

        return model._OwnMoney((int)CurrencyType.AsgardKey);
    }

    /// <summary>
    /// Matches by map: each floor's DungeonID leads to a dungeon config whose MapId is compared. It
    /// returns the first match, or 0.
    /// </summary>
    public int GetFloorByMapId(int mapId)
    {
        List<ConfigBase> confs = ConfigManager.GetConfigs<ConfigAsgardconfig>();
        for (int i = 0; i < confs.Count; i++)
        {
            ConfigAsgardconfig conf = confs[i] as ConfigAsgardconfig;

            if (conf != null)
            {
                ConfigDungeonconfig dungeonCfg = ConfigManager.GetConfig<ConfigDungeonconfig>(conf.DungeonID);
                if (dungeonCfg != null && dungeonCfg.MapId == mapId)
                {
                    return conf.ID;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Unlike GetFloorByMapId, this compares the id directly with each floor's DungeonID.
    /// </summary>
    public int GetFloorBySceneId(int sceneId)
    {
        List<ConfigBase> confs = ConfigManager.GetConfigs<ConfigAsgardconfig>();
        for (int i = 0; i < confs.Count; i++)
        {
            ConfigAsgardconfig conf = confs[i] as ConfigAsgardconfig;

            if (conf != null && conf.DungeonID == sceneId)
            {
                return conf.ID;
            }
        }
        return 0;
    }

    /// <summary>
    /// MonsterCoordinate is parsed into rows of coordinate ids, and the type selects the row. Type
    /// 2 falls back to row 0 when fewer than three rows exist. For example, with rows [[5,6],[7]]
    /// and type 2, the method picks 5 or 6 at random and returns that coordinate config's string.
    /// </summary>
    public string GetRandomCoordByMonsterType(int type)
    {
        ConfigAsgardconfig conf = ConfigManager.GetConfig<ConfigAsgardconfig>(CurrentFloor);
        if(conf == null)
        {
            return default(string);
        }

        string coordStr = conf.MonsterCoordinate;
        List<List<int>> coordIndexList = StringUtil.FormatStr2Int2D(coordStr, null, ',');
        if (coordIndexList == null)
        {
            return default(string);
        }

        int index = 0;
        List<int> indexRange = null;
        if (type == 2 && coordIndexList.Count < 3)
        {
            indexRange = coordIndexList[0];
        }
        else
        {
            indexRange = coordIndexList[type];
        }
        // Random.Range with int bounds excludes the upper bound, so rand is always a valid index
        // into indexRange.
        int rand = UnityEngine.Random.Range(0, indexRange.Count);
        index = indexRange[rand];
        return GetCoordById(index);
    }

    public string GetCoordById(int id)
    {
        ConfigCoordinate conf = ConfigManager.GetConfig<ConfigCoordinate>(id);
        if (conf == null)
        {
            return default(string);
        }
        return conf.coordinate;
    }

    /// <summary>
    /// Returns a random monster id from the row for the type; it returns -1 only when the current
    /// floor has no config.
    /// </summary>
    public int GetRandomMonsterId(int type)
    {
        ConfigAsgardconfig conf = ConfigManager.GetConfig<ConfigAsgardconfig>(CurrentFloor);
        if(conf == null)
        {
            return -1;
        }
        
        List<List<int>> monsterIds = conf.Monster;
        int rand = UnityEngine.Random.Range(0, monsterIds[type].Count);
        return monsterIds[type][rand];
    }

    /// <summary>
    /// CloseTime must parse to exactly six integers, of which the last three are used as hour,
    /// minute and second. These are combined with today's server date to give a UTC time; any parse
    /// failure yields 0.
    /// </summary>
    public int ClockCount
    {
        get
        {
            ConfigGameactivity conf = ConfigManager.GetConfig<ConfigGameactivity>(117);
            if(conf == null)
            {
                return 0;
            }
            string closeTime = conf.CloseTime;
            if(string.IsNullOrEmpty(closeTime))
            {
                return 0;
            }
            List<int> timeList = StringUtil.FormatStr2IntList(closeTime, ',');
            if(timeList == null || timeList.Count != 6)
            {
                return 0;
            }
            int hour = timeList[3];
            int min = timeList[4];
            int sec = timeList[5];
            DateTime serverTime = Util.GetServerDataTime();
            return Util.GetUtcTimeByDateAndHourAndMin(serverTime, hour, min, sec);
        }
    }

    public void RequestEnterAsgard()
    {
        MsgRequestEnterAsgard msg = new MsgRequestEnterAsgard();
        NetManager.SendMsg(msg);
    }

    public void RequestTakeRewardAsgard(int floor)
    {
        MsgRequestTakeRewardAsgard msg = new MsgRequestTakeRewardAsgard()
        {
            floor = floor
        };
        NetManager.SendMsg(msg);
    }

    public void RequestLeaveDungeon()
    {
        MsgRequestLeaveDungeon msg = new MsgRequestLeaveDungeon();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Only result 0 replaces RewardList; it then announces the floor the reward was taken for.
    /// </summary>
    private void OnMsgResponseTakeRewardHandler(Msg msg, BaseConnector connector)
    {
        MsgResponseTakeRewardAsgard rsp = msg as MsgResponseTakeRewardAsgard;
        if (rsp.result == 0)
        {
            RewardList.Clear();
            RewardList.AddRange(rsp.items);

            EventManager.Send(EventEnum.OnGetRewardFromAsgardDungeun, rsp.floor);
        }
    }

    /// <summary>
    /// Builds a fresh info from the reply, disposes the old one, and installs the new one before
    /// checking notices, so listeners of OnUpdateAsgardBossInfo and the boss panel see the new
    /// values.
    /// </summary>
    private void OnMsgResponseAsgardBossHandler(Msg msg, BaseConnector connector)
    {
        MsgResponseAsgardBoss rsp = msg as MsgResponseAsgardBoss;
        AsgardBossInfo info = new AsgardBossInfo()
        {
            CId = rsp.mon_cid,
            Stat = rsp.status,
            Hp = rsp.hp,
            HpLimit = rsp.hp_limit
        };
        if(BossInfo != null)
        {
            BossInfo.Dispose();
            BossInfo = null;
        }
        BossInfo = info;
        int notice;
        if(CheckNotice(info, out notice))
        {
            NoticeMessage(notice);
        }
        EventManager.Send(EventEnum.OnUpdateAsgardBossInfo, info);
    }

    /// <summary>
    /// Finds the smallest configured percentage above the boss's current health. With thresholds
    /// 30, 50 and 80 and health at 45%, it picks 50. The notice fires only if that threshold is
    /// below _notice, which then drops to it. So 45% then 40% announce 50 once, and 25% later
    /// announces 30.
    /// </summary>
    private bool CheckNotice(AsgardBossInfo info, out int noticeId)
    {
        float rate = (float)info.Hp / (float)info.HpLimit;
        string val = ConfigManager.GetConfig<ConfigConstconfig>(26313).ConstList;
        List<List<int>> list = StringUtil.FormatStr2Int2D(val, null, ',');
        // The thresholds are sorted ascending so the loop stops at the nearest threshold above the
        // current rate.
        list.Sort((List<int> left, List<int> right) =>
        {
            return left[0] - right[0];
        });

        int rateNotice = 0;
        noticeId = 0;
        for (int i = 0; i < list.Count; i++)
        {
            List<int> rateMesList = list[i];
            if (rate * 100 < rateMesList[0])
            {
                rateNotice = rateMesList[0];
                noticeId = rateMesList[1];
                break;
            }
        }
        // A rateNotice of 0 means health is above every threshold, so nothing is announced.
        bool isNotice = rateNotice != 0 && _notice > rateNotice;
        if(isNotice)
        {
            _notice = rateNotice;
        }
        return isNotice;
    }

    private void NoticeMessage(int noticeId)
    {
        ConfigSystemmessage mes = ConfigManager.GetConfig<ConfigSystemmessage>(noticeId);
        QuickTips.ShowMsg(mes.Context);
    }

    /// <summary>
    /// A result of 1 swaps the Asgard view for the failure window. Every close reply re-arms the
    /// notices.
    /// </summary>
    private void OnMsgResponseAsgardCloseHandler(Msg msg, BaseConnector connector)
    {
        MsgResponseAsgardClose rsp = msg as MsgResponseAsgardClose;
        if (rsp.result == 1)
        {
            UIManager.Instance.HideWnd<WndAsgardView>();
            UIManager.Instance.ShowWnd<WndDungonFail>();
        }
        _notice = 100;
    }
}

/// <summary>
/// Plain snapshot of one boss reply. Hp and HpLimit are doubles, so ratios computed from them keep
/// their fractions.
/// </summary>
public class AsgardBossInfo : IDisposable
{
    public int CId
    {
        get;
        set;
    }

    public int Stat
    {
        get;
        set;
    }

    public double Hp
    {
        get;
        set;
    }

    public double HpLimit
    {
        get;
        set;
    }

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}
