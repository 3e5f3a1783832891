/*
 * Client model for timed dungeon runs of the snow, desert, soul tower and lost-sky-ruin dungeon
 * types. It keeps kill counts, remaining time, challenge count and the activity number. Init
 * subscribes to local events, common data and server messages. Dungeon-id changes record the
 * previous and current id. The map-url and loading-hidden events both go through CheckShowUI,
 * which picks the timer and reward windows from the current dungeon type. The dungeon type always
 * comes from the main role's synced dungeon id. Server replies fill the counters, and their
 * setters broadcast kill events and raise a boss tip.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using ProtoBuf.Net;
using UnityEngine.SceneManagement;
using System;

public class DungeonGradientRewardModel : ModelBase
{
    /// <summary>
    /// Holds the server's last_second value. GetDungeonTime subtracts it from the configured limit.
    /// </summary>
    private int _leftTime;
    /// <summary>
    /// Filled by OnDungeonIdChanged. OnMapUrlHandler compares it against _beforeDungeonId to detect
    /// leaving a dungeon.
    /// </summary>
    private int _curDungeonId;
    private int _beforeDungeonId;
    private int _snowMountCnt;
    private int _desertCnt;
    private int _challengeCount;
    private int _desertActivityNum;
    
    /// <summary>
    /// Set when the loading window hides. While false, a map-url event does not refresh the
    /// windows.
    /// </summary>
    private bool _isSceneLoadFinished;
    /// <summary>
    /// Set by every map-url event. It is cleared when the windows are shown or when ClearUp runs.
    /// </summary>
    private bool _isDungeonIdChanged;

    public int LeftTime
    {
        get { return _leftTime; }
        private set { _leftTime = value; }
    }

    /// <summary>
    /// Updated only from MsgDesertInfo.times. The same value is broadcast with
    /// OnDesertChallengeCountUpdate.
    /// </summary>
    public int ChallengeCount
    {
        get { return _challengeCount; }
        private set { _challengeCount = value; }
    }

    public int DesertActivityNum {
        get { return _desertActivityNum; }
        private set { _desertActivityNum = value; }
    }
    
    /// <summary>
    /// 雪牙的单杀数量
    /// </summary>
    public int SnowMountMonsterDeadCnt
    {
        get { return _snowMountCnt; }
        // Every assignment sends OnIncreaseKillNum, even when the value is unchanged. The boss tip
        // opens only on an exact match with the configured count minus one. For example, a
        // configured 10 shows the tip when the count becomes 9. A server value that jumps from 8
        // to 10 never shows it.
        private set
        {
            _snowMountCnt = value;
            EventManager.Send(EventEnum.OnIncreaseKillNum);
            int deadCnt = (int) ConfigManager.GetConfig<ConfigConstconfig>(370005).ConstValue;
            deadCnt = deadCnt - 1;
            if (value == deadCnt)
                UIManager.Instance.ShowWnd<WndBossArrivalTip>();
            
        }
    }

    /// <summary>
    /// 沙漠击杀数量
    /// </summary>
    public int DesertMountMonsterDeadCnt
    {
        get { return _desertCnt; }
        // Same rule as the snow counter, with its own configured threshold. Any assignment,
        // including one from a server reply, can open the boss tip.
        private set
        {
            _desertCnt = value;
            EventManager.Send(EventEnum.OnIncreaseKillNum);
            int deadCnt = (int) ConfigManager.GetConfig<ConfigConstconfig>(370001).ConstValue;
            deadCnt = deadCnt - 1;
            if (value == deadCnt)
                UIManager.Instance.ShowWnd<WndBossArrivalTip>();
        }
    }

    /// <summary>
    /// Subscriptions are made once here. Repeated Init calls would register the handlers again.
    /// </summary>
    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    private void RegistEvents()
    {
        // On the first loaded scene, the remaining entry times are requested from the server.
        EventManager.Regist(EventEnum.firstLoadedScene, OnSelfPlayerCreatedHandler);
        EventManager.Regist(EventEnum.onMsgMapUrl, OnMapUrlHandler);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoadHandler);
        EventManager.Regist(EventEnum.OnMonsterDead, OnMonsterDeadHandler);
        EventManager.Regist(EventEnum.OnDungeonIdChange, OnDungeonIdChanged);
        EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnLoadedHideWndLoading);
        CommonDataManager.Regist(CommonDataEnum.DesertNum, OnDesertNumChangedHandler);

        // The join-dungeon result handler has an empty body, so this listener has no effect yet.
        MsgRouter.instance.AddMsgListener<MsgRequestJoinDungeonResult>(OnMsgRequestJoinDungeonResultHandler);
        MsgRouter.instance.AddMsgListener<MsgResponseLastSecond>(OnMsgResponseLastSecondHandler);
        MsgRouter.instance.AddMsgListener<MsgDesertMoveNext>(OnMsgResponseDesertMoveNext);
        MsgRouter.instance.AddMsgListener<MsgDesertInfo>(OnMsgResponseDesertInfo);

    }

    private void UnRegistEvents()
    {
        EventManager.UnRegist(EventEnum.selfPlayerCreated, OnSelfPlayerCreatedHandler);
        EventManager.UnRegist(EventEnum.onMsgMapUrl, OnMapUrlHandler);
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoadHandler);
        EventManager.UnRegist(EventEnum.OnMonsterDead, OnMonsterDeadHandler);
        EventManager.UnRegist(EventEnum.OnDungeonIdChange, OnDungeonIdChanged);
        EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnLoadedHideWndLoading);
        CommonDataManager.UnRegist(CommonDataEnum.DesertNum, OnDesertNumChangedHandler);
    }

    /// <summary>
    /// Stores the new activity number, then asks the server again for remaining entry times. The
    /// reply arrives in OnMsgResponseDesertInfo.
    /// </summary>
    private void OnDesertNumChangedHandler(object obj)
    {
        DesertActivityNum = CommonDataManager.Get(CommonDataEnum.DesertNum).int_value;
        RequestEnterDungeonTimes();
    }

    /// <summary>
    /// One of the two triggers for CheckShowUI. When a map-url event comes first, the windows are
    /// refreshed here once loading finishes.
    /// </summary>
    private void OnLoadedHideWndLoading(object obj)
    {
        _isSceneLoadFinished = true;
        CheckShowUI();
    }

    /// <summary>
    /// The event payload must be a boxed int. Any other payload makes the unboxing cast throw.
    /// </summary>
    private void OnDungeonIdChanged(object obj)
    {
        _beforeDungeonId = _curDungeonId;
        _curDungeonId = (int) obj;
    }

    /// <summary>
    /// Always hides both windows first, so leaving a dungeon closes them. Snow, desert and
    /// lost-sky-ruin show both windows. Soul tower shows only the star tip. Each shown case also
    /// asks the server for the remaining seconds.
    /// </summary>
    private bool CheckShowUI()
    {        
        bool shown = false;
        //关闭全部界面
        UIManager.Instance.HideWnd<WndDungeonStarTip>();
        UIManager.Instance.HideWnd<WndDungeonGradientReward>();
        //雪牙玩家打开打起计时器
        if (IsInSnowMoutainScene() || IsInDesertScene()||IsInLostSkyRuin())
        {
            RequestDungeonClockCount();
            UIManager.Instance.ShowWnd<WndDungeonStarTip>();
            UIManager.Instance.ShowWnd<WndDungeonGradientReward>();
            shown = true;
        }
        else if (IsInSoulTower())
        {
            RequestDungeonClockCount();
            UIManager.Instance.ShowWnd<WndDungeonStarTip>();
            shown = true;
        }
        // Flags are reset only when a window was shown. For other scenes, load-finished stays set
        // so that a later map-url event can still trigger the check.
        if (shown)
        {
            _isSceneLoadFinished = false;
            _isDungeonIdChanged = false;
        }
        return shown;
    }
    
    private void OnSelfPlayerCreatedHandler(object obj)
    {
        RequestEnterDungeonTimes();
    }

    private void OnMonsterDeadHandler(object obj)
    {
        // Kills in any other dungeon type are ignored.
        if (IsInSnowMoutainScene())
        {
            SnowMountMonsterDeadCnt += 1;
        }
        else if (IsInDesertScene())
        {
            DesertMountMonsterDeadCnt += 1;
        }
    }

    private void OnMapUrlHandler(object obj)
    {
        _isDungeonIdChanged = true;
        // Windows are refreshed for the new scene before the old dungeon's state is cleared below.
        if (_isSceneLoadFinished)
            CheckShowUI();
        //退出雪牙挑战场景
        int type = GetDungeonType(_beforeDungeonId);
        if (_beforeDungeonId != _curDungeonId)
        {
            if (type == (int) DungeonType.DESERT || type == (int) DungeonType.SNOW || type == (int)DungeonType.DUNGEON_SOULTOWER || type == (int)DungeonType.DUNGEON_LOSTSKYRUIN)
            {
                ClearUp();
               
            }
        }

    }

    private void OnSceneLoadHandler(object obj)
    {
        //不能在此清空数据，原因是该事件其他创建完创角色后抛出
    }

    /// <summary>
    /// Writes the backing fields directly, so no kill event or boss tip fires. ChallengeCount and
    /// DesertActivityNum are kept.
    /// </summary>
    private void ClearUp()
    {
        _snowMountCnt = 0;
        _desertCnt = 0;
        _leftTime = 0;
        _curDungeonId = 0;
        _beforeDungeonId = 0;
        _isSceneLoadFinished = false;
        _isDungeonIdChanged = false;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    /// <summary>
    /// 按照配置坐标去移动
    /// </summary>
    /// <param name="id"></param>
    public void GotoNextPoint(int id, Action action)
    {
        // The row's coordinate string is parsed into floats, and the first three are used as x, y
        // and z.
        ConfigDesertdungeon recordRow = ConfigManager.GetConfig<ConfigDesertdungeon>(id);
        if (recordRow == null)
            return;
        List<float> descPosConfig = StringUtil.FormatStr2ListFloat(recordRow.coordinate);
        if (descPosConfig == null)
            return;
        var des = new Vector3(descPosConfig[0], descPosConfig[1], descPosConfig[2]);
        // The callback runs only when the move result is isArrived. Any other result drops the
        // action.
        RoleControl.MainRole.Path2DstPos(des,(u,result)=>
        {
            if (result == MoveResult.isArrived)
                action();
        });
    }

    /// <summary>
    /// 获取挑战时间
    /// </summary>
    /// <returns></returns>
    public int GetDungeonTime()
    {
        // Snow and desert use constant-config limits, lost-sky-ruin uses the dungeon's LimitTime,
        // and any other type yields 0. For example, a limit of 600 with LeftTime 120 returns 480.
        // A non-positive limit is returned unchanged.
        int time = 0;
        if (IsInSnowMoutainScene())
        {
            time = (int)ConfigManager.GetConfig<ConfigConstconfig>(370014).ConstValue;
        }else if (IsInDesertScene())
        {
            time = (int)ConfigManager.GetConfig<ConfigConstconfig>(370011).ConstValue;
        }
        else if (IsInLostSkyRuin())
        {
            int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
            var config = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonId);
            time = config.LimitTime;

        }
        if (time > 0)
        {
            time -= LeftTime;
        }
        return time;
    }

    /// <summary>
    /// 计算相应的记录
    /// </summary>
    /// <param name="elapseTime"></param>
    /// <returns></returns>
    public ConfigDungeonreward GetRecordByTime(int elapseTime)
    {
        // Scans the reward rows in config order and returns the first one of the current type
        // whose costtime is at least elapseTime. Soul tower never matches. For example, rows with
        // costtime 300 then 600 and an elapse of 250 return the 300 row. An elapse of 700 returns
        // null.
        List<ConfigBase> basedatas = ConfigManager.GetConfigs<ConfigDungeonreward>();
        if (basedatas == null)
            return null;
        /**从低星到高星星级获取数据,
         * 当传来的花费时间小于或者等于配置表中花费时间时，
         * 取时间最长，花费最少的星级奖励返回
         * 
         */
        for (var i = 0; i < basedatas.Count; i++)
        {
            var currentRow = basedatas[i] as ConfigDungeonreward;
            // The current type is re-read on every row, from the main role's synced dungeon id.
            var dungeonType = GetCurrentDungeonType();
            if (currentRow.DungeonType == dungeonType && dungeonType != (int) DungeonType.DUNGEON_SOULTOWER &&
                elapseTime <= currentRow.costtime)
            {
                return currentRow;
            }
        }
        return null;
    }
    /// <summary>
    /// 根据地洞类型和星级记录
    /// </summary>
    /// <param name="dungeonType"></param>
    /// <param name="star"></param>
    /// <returns></returns>
    public ConfigDungeonreward GetRecordByTypeAndStar(int dungeonType, int star)
    {
        // Returns the first row in config order that matches both type and star, or null when none
        // matches.
        List<ConfigBase> configDungeonRewardList = ConfigManager.GetConfigs<ConfigDungeonreward>();
        if (configDungeonRewardList == null)
            return null;
        for (var i = 0; i < configDungeonRewardList.Count; i++)
        {
            var currentRow = configDungeonRewardList[i] as ConfigDungeonreward;
            if (currentRow.DungeonType == dungeonType && currentRow.star == star)
            {
                return currentRow;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取星星的等级
    /// </summary>
    /// <param name="elapseTime"></param>
    /// <returns></returns>
    public int GetStarByTime(int elapseTime)
    {
        // A null record, which includes every soul tower query, maps to star 0.
        var rewardConfig = GetRecordByTime(elapseTime);
        if (rewardConfig != null)
            return rewardConfig.star;
        else
            return 0;
    }
    /// <summary>
    /// 根据配置表吐出ID，找到相应的地下城类型
    /// </summary>
    /// <param name="dungeonID"></param>
    /// <returns></returns>
    private int GetDungeonType(int dungeonID)
    {
        // Returns 0 when the id has no config row, so callers treat that as an unknown type.
        ConfigDungeonconfig config = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonID);
        if (config == null)
            return 0;
        else
            return config.DungeonType;
    }
    /// <summary>
    /// 获取当前地下城的类型
    /// </summary>
    /// <returns></returns>
    public int GetCurrentDungeonType()
    {
        // Every IsIn* check goes through here, so they all depend on RoleControl.MainRole being
        // present.
        int dungeonID = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        return GetDungeonType(dungeonID);
    }

    /// <summary>
    /// 是否是在雪原场景
    /// </summary>
    /// <returns></returns>
    public bool IsInSnowMoutainScene()
    {
        return GetCurrentDungeonType() == (int)DungeonType.SNOW;
    }

    public bool IsInDesertScene()
    {
        return GetCurrentDungeonType() == (int) DungeonType.DESERT;
    }

    public bool IsInSoulTower () {
        return GetCurrentDungeonType () == (int) DungeonType.DUNGEON_SOULTOWER;
    }

    public bool IsInLostSkyRuin()
    {
        return GetCurrentDungeonType() == (int) DungeonType.DUNGEON_LOSTSKYRUIN;
    }
    private void OnMsgRequestJoinDungeonResultHandler(Msg msg, BaseConnector connector)
    {

    }

    private void OnMsgResponseLastSecondHandler(Msg msg, BaseConnector connector)
    {
        // The remaining seconds go into the field without an event. The same value is sent
        // afterwards with OnGetDungeonLeftTime.
        MsgResponseLastSecond response = (MsgResponseLastSecond) msg;
        _leftTime = (int) response.last_second;
        // Any scene other than snow writes the desert counter. That includes soul tower and
        // lost-sky-ruin, and such a write can still open the boss tip.
        if (IsInSnowMoutainScene())
        {
            SnowMountMonsterDeadCnt = (int) response.kill_monster;
        }
        else
        {
            DesertMountMonsterDeadCnt = (int) response.kill_monster;
        }

        EventManager.Send(EventEnum.OnGetDungeonLeftTime, _leftTime);
    }

    void OnMsgResponseDesertMoveNext(Msg msg, BaseConnector connector)
    {
        MsgDesertMoveNext response = (MsgDesertMoveNext)msg;

        // The server-given config id drives the move, and nothing runs on arrival.
        GotoNextPoint(response.id,()=> { });
    }



    /// <summary>
    /// 请求协议
    /// </summary>
    public void RequestDungeonClockCount()
    {
        // The reply is handled in OnMsgResponseLastSecondHandler.
        var msg = new MsgRequestLastSecond();
        NetManager.SendMsg(msg);
    }

    public void RequestEnterDesert()
    {
        var msg = new MsgEnterDesert();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 请求进入沙漠或者雪原剩余的次数
    /// </summary>
    public void RequestEnterDungeonTimes()
    {
        // The reply is handled in OnMsgResponseDesertInfo.
        var msg = new MsgReqDesertInfo();
        NetManager.SendMsg(msg);
    }

    public void OnMsgResponseDesertInfo(Msg msg, BaseConnector connector)
    {
        MsgDesertInfo dunIconUpdate = (MsgDesertInfo) msg;
        ChallengeCount = dunIconUpdate.times;
        EventManager.Send(EventEnum.OnDesertChallengeCountUpdate, ChallengeCount);
    }
}
