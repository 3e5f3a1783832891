/*
 * Client model for the guild siege activity; it keeps one GuildSiegeData for the player's own
 * guild and one for the opposing guild. A full-data request is sent when the first scene loads,
 * when activity 5 or 6 toggles, and when leaving the siege fight map. A successful reply replaces
 * both sides, and only an Open-type reply raises OnReceiveGuildSiegeData for the UI. Incremental
 * broadcasts are applied only while WndGuildSiege is visible and are routed to a side by comparing
 * guild names. The query helpers turn member history into sorted lists for the record windows.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using UnityEngine;


public class GuildSiegeModel : ModelBase, IGameAcivityHandler
{
    /// <summary>
    /// Defaults to 100 and is overwritten in Init from config entry 15006 when that entry exists;
    /// GuildSiegeData uses it as a cap.
    /// </summary>
    public static int TotalPerson = 100;
    public static int NumOfPerPage = 8;
    public static int TotalAttackTimes = 2;
    public int stateEndEtc;
    public static int ScorePerPerson = 3;

    /// <summary>
    /// Set only by the full-data reply: true on result 1, false otherwise.
    /// </summary>
    private bool _hasMatch;
    public GuildSiegeActState CurGuildSiegeActState
    {
        get
        {
            GameActivityManager mgr = ModelManager.Get<GameActivityManager>();
            // The activity ids are checked in order 5, 6, 25, and the first enabled one decides
            // the state, so if 5 and 6 were both enabled this returns Prepare.
            if (mgr.IsEnabled(5))
            {
                return GuildSiegeActState.Prepare;
            }
            else if (mgr.IsEnabled(6))
            {
                return GuildSiegeActState.Active;
            }
            else if (mgr.IsEnabled(25))
            {
                return GuildSiegeActState.End;
            }
            else
            {
                return GuildSiegeActState.None;
            }
        }
    }

    public bool HasMatch
    {
        get
        {
            return _hasMatch;
        }
    }

    public int GetTimes()
    {
        // Attack times come from the local player's own entry in the member lookup.
        GuildMemberSiegeWarData member = SelfGuildSiegeData.GetGuildMemberSiegeData(RoleModel.PlayerId);
        int times = TotalAttackTimes;
        if (member != null)
        {
            times -= member.attack_times;
            // The value is clamped to [0, TotalAttackTimes]. For example, with a limit of 2 and 3
            // recorded attacks, 2 - 3 = -1 becomes 0; a player with no entry keeps the full 2.
            times = Mathf.Clamp(times,0,TotalAttackTimes);
        }
        
        
        return times;
    }

    public bool CanJoin
    {
        get
        { 
            if(!HasMatch)
            {
                return false;
            }

            // A side has no points left to win once its score reaches territories ×
            // ScorePerPerson. For example, 80 territories × 3 gives 240, and total_score 240
            // blocks joining.
            int need_score_self = SelfGuildSiegeData.SiegeData.territorys.Count * ScorePerPerson;
           
            if (SelfGuildSiegeData.SiegeData.total_score >= need_score_self)
            {
                return false;
            }

            // The same limit is checked for the enemy side, so joining needs both sides below
            // their maximum and at least one attack left.
            int need_needs_emenny = EnemyGuildSiegeData.SiegeData.territorys.Count * ScorePerPerson;
            
            if (EnemyGuildSiegeData.SiegeData.total_score >= need_needs_emenny)
            {
                return false;
            }   
         
            if(GetTimes() > 0) 
            {
                return true;
            }
            return false;
           
        }
    }

    public override void Init()
    {
        ConfigConstconfig totalCfg = ConfigManager.GetConfig<ConfigConstconfig>(15006);//总人数
        if (null != totalCfg)
        {
            TotalPerson = (int)totalCfg.ConstValue;
        }
        // Only activities 5 and 6 are registered, so toggling activity 25 does not trigger a
        // refresh here.
        GameActivityManager.Register(5, this);
        GameActivityManager.Register(6, this);
      
        MsgRouter.instance.AddMsgListener<MsgResponseGetSiegeWarData>(MsgResponseGetSiegeWarData);//查询信息
        MsgRouter.instance.AddMsgListener<MsgBroadcastGuildTerritoryData>(MsgBroadcastGuildTerritoryData);//帮派领地更新广播
        MsgRouter.instance.AddMsgListener<MsgResponseAttackGuildTerritory>(MsgResponseAttackGuildTerritory);//攻击响应
        MsgRouter.instance.AddMsgListener<MsgBroadcastGuildSiegeWarUpdateData>(MsgBroadcastGuildSiegeWarUpdateData);//更新攻城数据
        MsgRouter.instance.AddMsgListener<MsgResponseGuildMemSiegeWaorInfo>(MsgResponseGuildMemSiegeWaorInfo);//更新第一天历史战斗数据

        // Both events arrive with an object argument; OnLeaveScene expects it to be the scene id
        // as a boxed int.
        EventManager.Regist(EventEnum.firstLoadedScene, RequestData);
        EventManager.Regist(EventEnum.onSceneDispose, OnLeaveScene);
    }

    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        // Both enabling and disabling send a NoOpen request, which refreshes stored data without
        // raising OnReceiveGuildSiegeData.
        if (cfgActivity.ActivityId == 5 || cfgActivity.ActivityId == 6)
        {
            RequestData(null);
        }
    }

    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
        if (cfgActivity.ActivityId == 5 || cfgActivity.ActivityId == 6)
        {
            RequestData(null);
        }
    }

    private void RequestData(object obj)
    {
        MsgRequestGetSiegeWarData(GuildSiegeDataRequireType.NoOpen);
    }

    private void OnLeaveScene(object obj)
    {
        // A direct cast, so the event payload must be an int scene id.
        int sceneId = (int)obj;
        if (sceneId == SceneConst.GuildSiege_Fight_Map_Id)
        {
            // After leaving the siege fight map, the request uses the Open type so the reply
            // raises OnReceiveGuildSiegeData and open views reload.
            MsgRequestGetSiegeWarData(GuildSiegeDataRequireType.Open);
        }
    }

     #region 消息请求

    /// <summary>
    /// The type is echoed back as req_type in the reply and decides whether the UI event fires.
    /// </summary>
    public void MsgRequestGetSiegeWarData(GuildSiegeDataRequireType type = GuildSiegeDataRequireType.Open)
    {
        NetManager.SendMsg(new MsgRequestGetSiegeWarData() { req_type = (int)type });

    }

    public void MsgRequestAttackGuildTerritory(int _territory_id, int _star,string _guild_name)
    {
        // The send is wrapped in an action so it can run at once or be passed as the confirm
        // callback.
        Action action = () =>
        {
            NetManager.SendMsg(new MsgRequestAttackGuildTerritory() { territory_id = _territory_id, 
                star_num = _star, territory_guild_name = _guild_name}); 
        };

        BanType type = BanOperatorManager.CheckOperator(BanOperator.EnterGuildSiegeScene);

        if (type == BanType.Confirm)
        {
            // With a Confirm ban, the request goes out only if the player accepts the dialog.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetError(460119), action, null, 0, 0, ConfirmTickType.Cancel);
        }
        else if (type == BanType.Forbid)
        {
            // With a Forbid ban, only a tip is shown and nothing is sent.
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
        }
        else
        {
            action();
        } 
    }


    /// <summary>
    /// Fills both sides with generated data and raises OnReceiveGuildSiegeData; it does not set
    /// _hasMatch, so CanJoin stays false.
    /// </summary>
    public void SetTestData()
    {
        GuildSiegeWarData data1 = new GuildSiegeWarData();
        data1.guild_id = 1;
        data1.guild_name = "hahah";
        data1.oppose_guild_name = "hehehe";
        data1.total_attack_times = 0;
        data1.total_score = 40;
        data1.territorys = new List<GuildTerritoryData>();

        for (int i = 0; i < 79; i++)
        {
            GuildTerritoryData gtd = new GuildTerritoryData();
            gtd.occupier_id = (uint)(RoleModel.PlayerId + i);
            gtd.occupier_player_level = i;
            gtd.occupier_name = LanguageManager.GetWord(1001113) + i.ToString();
            gtd.territory_id = i;
            gtd.model_uid = i%10 +1;
            gtd.fighted_star_num = i % 3;
            gtd.arena_cup_num = 12000 + i * 100;
            gtd.arena_cup_rank = i ;
            gtd.fighting_state = 0;
            data1.territorys.Add(gtd);
        }

        data1.member_siege_war_datas = new List<GuildMemberSiegeWarData>();
        for (int i = 0; i < 79; i++)
        {
            GuildMemberSiegeWarData dt = new GuildMemberSiegeWarData();
            dt.player_id = (uint)(RoleModel.PlayerId + i);
            dt.attack_records = new List<HistoryAttackRecord>();
            // An attack_times of 3 is above TotalAttackTimes (2), so GetTimes returns 0 for any
            // generated player.
            dt.attack_times = 3;
            for (int j = 0; j < 2; j++)
            {
                HistoryAttackRecord hit = new HistoryAttackRecord();
                dt.attack_records.Add(hit);
                hit.occur_time = j;
                hit.player_id = (uint)(RoleModel.PlayerId + i);
                hit.player_level = 1;
                hit.player_name = "yoyoyo";
                hit.star = i % 3 + 1;
                // Unity's integer Random.Range excludes the maximum, so each result is 0 or 1.
                hit.result = UnityEngine.Random.Range(0, 2);
            }
            data1.member_siege_war_datas.Add(dt);
        }

        SelfGuildSiegeData.SiegeData = data1;


        GuildSiegeWarData data2 = new GuildSiegeWarData();
        data2.guild_id = 1;
        data2.guild_name = "hahah";
        data2.oppose_guild_name = "hehehe";
        data2.total_attack_times = 0;
        data2.total_score = 40;
        data2.territorys = new List<GuildTerritoryData>();

        for (int i = 0; i < 80; i++)
        {
            GuildTerritoryData gtd = new GuildTerritoryData();
            gtd.occupier_id = (uint)(RoleModel.PlayerId + i);
            gtd.occupier_player_level = i;
            gtd.occupier_name = LanguageManager.GetWord(1001113) + i.ToString();
            gtd.territory_id = i;
            gtd.model_uid = i % 10 + 1;
            gtd.fighted_star_num = i % 3;
            gtd.arena_cup_num = 12000 + i * 100;
            gtd.arena_cup_rank = i;
            gtd.fighting_state = 0;
            data2.territorys.Add(gtd);
        }

        data2.member_siege_war_datas = new List<GuildMemberSiegeWarData>();
        for (int i = 0; i < 79; i++)
        {
            GuildMemberSiegeWarData dt = new GuildMemberSiegeWarData();
            dt.player_id = (uint)(RoleModel.PlayerId + i);
            dt.attack_records = new List<HistoryAttackRecord>();
            dt.attack_times = 3;
            for (int j = 0; j < 2; j++)
            {
                HistoryAttackRecord hit = new HistoryAttackRecord();
                dt.attack_records.Add(hit);
                hit.occur_time = j;
                hit.player_id = (uint)(RoleModel.PlayerId + i);
                hit.player_level = 1;
                hit.player_name = "yoyoyo";
                hit.star = i % 3 + 1;
                hit.result = UnityEngine.Random.Range(0, 2);
            }
            data2.member_siege_war_datas.Add(dt);
        }

        EnemyGuildSiegeData.SiegeData = data2;

        EventManager.Send(EventEnum.OnReceiveGuildSiegeData);
    }

    #endregion

    #region 服务端协议

    /// <summary>
    /// 帮派攻城战数据反馈
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    void MsgResponseGetSiegeWarData(Msg msg, BaseConnector connector)
    {
        // req_type mirrors the type sent in MsgRequestGetSiegeWarData.
        MsgResponseGetSiegeWarData info = msg as MsgResponseGetSiegeWarData;

        GuildSiegeDataRequireType type = (GuildSiegeDataRequireType)info.req_type;

        if (info.result == 1)
        {
            _hasMatch = true;

            // Each assignment goes through the SiegeData setter, which sorts territories and
            // rebuilds the member lookup.
            SelfGuildSiegeData.SiegeData = info.self_guild_siege_war_data;
            EnemyGuildSiegeData.SiegeData = info.oppose_guild_siege_war_data;
            stateEndEtc = info.end_time;
            // NoOpen replies update the data silently, and only Open replies notify listeners.
            if (type == GuildSiegeDataRequireType.Open)
            {
                EventManager.Send(EventEnum.OnReceiveGuildSiegeData);
            }
            
        }
        else
        {
            // On failure the previously stored siege data is left as it was; only the match flag
            // and the window change.
            _hasMatch = false;

            if (UIManager.Instance.GetWndIntance<WndGuildSiege>().IsVisible)
            {
                UIManager.Instance.HideWnd<WndGuildSiege>();
            }
        }
    }

    /// <summary>
    /// 帮派攻城战数据更新广播
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    void MsgBroadcastGuildTerritoryData(Msg msg, BaseConnector connector)//帮派领地数据广播
    {
        // 已经打开攻城界面 且活动已经开启

        // 条件不满足则跳出
        if ( !ViewManager.Get<WndGuildSiege>().IsVisible) return;

        MsgBroadcastGuildTerritoryData info = msg as MsgBroadcastGuildTerritoryData;

        // Broadcasts that arrive while the siege window is hidden are dropped above, so the stored
        // data stays as last fetched until the next full reply. A guild name matching neither side
        // is only logged.
        if(info.guild_name == SelfGuildSiegeData.SiegeData.guild_name)
        {
            SelfGuildSiegeData.UpdateTerritoryData(info.guild_territory_data);
        }
        else if(info.guild_name == EnemyGuildSiegeData.SiegeData.guild_name)
        {
            EnemyGuildSiegeData.UpdateTerritoryData(info.guild_territory_data);
        }
        else
        {
            Log.LogError("攻城战数据有问题");
        }
        // Sent even when the guild name matched neither side.
        EventManager.Send(EventEnum.OnGuildTerritoryDataUpdate);
    }

    void MsgResponseAttackGuildTerritory(Msg msg, BaseConnector connector)
    {
        MsgResponseAttackGuildTerritory info = msg as MsgResponseAttackGuildTerritory;

        // A successful attack reply closes the siege window.
        if(info.result == 1)
        {
            UIManager.Instance.HideWnd<WndGuildSiege>();
        }
    }

    void MsgBroadcastGuildSiegeWarUpdateData(Msg msg, BaseConnector connector)
    {
        // 已经打开攻城界面 且活动已经开启

        // 条件不满足则跳出
        if (!ViewManager.Get<WndGuildSiege>().IsVisible) return;

        MsgBroadcastGuildSiegeWarUpdateData info = msg as MsgBroadcastGuildSiegeWarUpdateData;

        List<MsgSiegeWarSingleInfo> umpdateList = info.singleInfos;

        // Each entry is routed on its own; one notification follows after the whole batch.
        for (int i = 0, l = umpdateList.Count; i < l; i++)
        {
            if(umpdateList[i].guild_name == SelfGuildSiegeData.SiegeData.guild_name)
            {
                SelfGuildSiegeData.UpdateGuildSiegeInfo(umpdateList[i]);
            }
            else if(umpdateList[i].guild_name == EnemyGuildSiegeData.SiegeData.guild_name)
            {
                EnemyGuildSiegeData.UpdateGuildSiegeInfo(umpdateList[i]);
            }
            else
            {
                Log.LogError("MsgBroadcastGuildSiegeWarUpdateData 协议数据有误");
            }
        }

        EventManager.Send(EventEnum.OnUpdateGuildSiegeTopInfo);
    }

    void MsgResponseGuildMemSiegeWaorInfo(Msg msg, BaseConnector connector)
    {
        // 已经打开攻城界面 且活动已经开启

        // 条件不满足则跳出
        if (!ViewManager.Get<WndGuildSiege>().IsVisible) return;

        MsgResponseGuildMemSiegeWaorInfo info = msg as MsgResponseGuildMemSiegeWaorInfo;

        // Upserts into the member lookup only; GetSelfGuildAllAttackRecord and
        // GetPlayerBeAttackRecordsByPlayerId read the member list in SiegeData and do not see this
        // update.
        if (info.guild_name == SelfGuildSiegeData.SiegeData.guild_name)
        {
            SelfGuildSiegeData.UpdateHistoryAttackData(info.memSiegeWarInfo);
            EventManager.Send(EventEnum.OnGuildMemberSiegeWarDataUpate);
        }
        else if (info.guild_name == EnemyGuildSiegeData.SiegeData.guild_name)
        {
            EnemyGuildSiegeData.UpdateHistoryAttackData(info.memSiegeWarInfo);
            EventManager.Send(EventEnum.OnGuildMemberSiegeWarDataUpate);
        }
        else
        {
            Log.LogError("MsgBroadcastGuildSiegeWarUpdateData 协议数据有误");
        }
    }

    #endregion

    /// <summary>
    /// Does not reset _hasMatch or either side's siege data.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    /// <summary>
    /// Gathers, from every member of the chosen side, each attack record whose player_id equals
    /// playerId, pairing it with that member's name and level. It then orders the list by sortType:
    /// 1 is newest first, 2 is by outcome, and any other value keeps scan order.
    /// </summary>
    public List<HistoryAttackRecordData> GetPlayerBeAttackRecordsByPlayerId(bool selfGuild, uint playerId, int sortType)
    {
        List<HistoryAttackRecordData> datas = new List<HistoryAttackRecordData>();

        List<GuildMemberSiegeWarData> _origin = selfGuild ? SelfGuildSiegeData.SiegeData.member_siege_war_datas : 
            EnemyGuildSiegeData.SiegeData.member_siege_war_datas;

        List<HistoryAttackRecord> records = null;
        for (int i = 0, l = _origin.Count; i < l; i++)
        {
            records = _origin[i].attack_records;

            for (int j = 0, m = records.Count; j < m; j++)
            {
                if (records[j].player_id == playerId)
                {
                    HistoryAttackRecordData data;
                    data.attackerName = _origin[i].player_name;
                    data.attackerLevel = _origin[i].player_level;
                    data.attackRecord = records[j]; 

                    datas.Add(data);
                }
            }
        }
        
        if(sortType == 1)
        {
            datas.Sort(delegate(HistoryAttackRecordData data1, HistoryAttackRecordData data2) {

                // Negating CompareTo gives descending occur_time, so the latest attack comes
                // first.
                return -1 * data1.attackRecord.occur_time.CompareTo(data2.attackRecord.occur_time);
            });
        }
        else if(sortType == 2)
        {
            // 战斗结果排序：成功靠前，失败靠后
            datas.Sort(delegate(HistoryAttackRecordData data1, HistoryAttackRecordData data2)
            {

                // Wins (result 1) come before losses (result 0), and two losses count as equal.
                // For example, a 2-star win, a loss and a 3-star win sort as 3-star win, 2-star
                // win, loss.
                if(data1.attackRecord.result == 0 && data2.attackRecord.result == 0)
                {
                    return 0;
                }
                else if(data1.attackRecord.result == 1 && data2.attackRecord.result == 0)
                {
                    return -1;
                }
                else if(data1.attackRecord.result == 0 && data2.attackRecord.result == 1)
                {
                    return 1;
                }

                // Reached when both records are wins or a result is neither 0 nor 1; those pairs
                // are ordered by star count, highest first.
                return -1 * data1.attackRecord.star.CompareTo(data2.attackRecord.star);
            });
        }

        return datas;
    }

    public List<GuildMemberSiegeWarData> GetSelfGuildAllAttackRecord()
    {
        List<GuildMemberSiegeWarData> datas = new List<GuildMemberSiegeWarData>();

        List<GuildMemberSiegeWarData> _origin = SelfGuildSiegeData.SiegeData.member_siege_war_datas;

        for (int i = 0, l = _origin.Count; i < l; i++)
        {
            // Keeps only members with at least one record or a nonzero attack count.
            if (_origin[i].attack_records.Count > 0 || _origin[i].attack_times > 0)
            {
                datas.Add(_origin[i]);
            }
        }

        // Members with a latest record come first, ordered by that record's occur_time, newest
        // first. Members without one follow, ordered by attack_times, highest first.
        datas.Sort(delegate(GuildMemberSiegeWarData data1, GuildMemberSiegeWarData data2) 
        {
            HistoryAttackRecord time1 = GetLastAttackTimes(data1);
            HistoryAttackRecord time2 = GetLastAttackTimes(data2);

            //both is null
            if(time1 == null && time2 == null)
            {
                return -1 * data1.attack_times.CompareTo(data2.attack_times);
            }

            if(time1 == null && time2 != null)
            {
                return 1;
            }

            if(time1 != null && time2 == null)
            {
                return -1;
            }

            return -1 * time1.occur_time.CompareTo(time2.occur_time);
        });

        

        return datas;
    }

    /// <summary>
    /// Returns null for no records, the only record for one, and the later of two. When two records
    /// share an occur_time the second is returned. Lists of three or more records return null.
    /// </summary>
    private HistoryAttackRecord GetLastAttackTimes(GuildMemberSiegeWarData data)
    {
        HistoryAttackRecord mostLateTime = null;
        if(data.attack_records.Count == 0)
        {
            return mostLateTime;
        }
        if(data.attack_records.Count == 1)
        {
            return data.attack_records[0];
        }
        if(data.attack_records.Count == 2)
        {
            if(data.attack_records[0].occur_time > data.attack_records[1].occur_time)
            {
                return data.attack_records[0];
            }
            return data.attack_records[1];
        }

        return mostLateTime;
    }


    /// <summary>
    /// Created once; each successful full-data reply replaces its SiegeData.
    /// </summary>
    public GuildSiegeData SelfGuildSiegeData = new GuildSiegeData();
    public GuildSiegeData EnemyGuildSiegeData = new GuildSiegeData();

    
}
