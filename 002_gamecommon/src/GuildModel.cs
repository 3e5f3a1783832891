/*
 * Holds the client-side state of the player's guild and keeps it in step with server replies. This
 * state covers the guild data, the player's own member record, the member list, applicants,
 * events, the ban list and the set of running guild activities. Init builds the activity and
 * welfare config lists and registers game events and network listeners. Replies then flow into
 * PraseGuildData, the member-list handler and smaller handlers, each patching shared fields and
 * sending an EventManager event for views. PraseGuildData is the central entry: a null payload
 * clears everything, while real data overwrites fields, recomputes caps and daily cost, refreshes
 * the own record and may start a paged member reload. Request methods only send messages, except
 * that applicant entries are removed locally before sending, and storage equipment lookups are
 * queued and sent one per timer tick.
 */
using UnityEngine;
using System;
using game_common.net_msg;
using ProtoBuf.Net;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

using System.Collections.Generic;
/// <summary>
/// Other code, including the static helpers below, reaches the instance through
/// ModelManager.Get&lt;GuildModel&gt;().
/// </summary>
public class GuildModel : ModelBase
{
    #region GuildInfoDefine
    /// <summary>
    /// These place values are compared with guild_place on member records. GetPlace returns 0 when
    /// there is no data, and PraseGuildMemberData replaces a place of 0 with 4, the GUILD_MEMBER
    /// value.
    /// </summary>
    public const int GUILD_LEADER = 1;      //会长
    public const int GUILD_SUB_LEADER = 2;  //副会长
    public const int GUILD_ZHANGLAO = 3;    //长老
    public const int GUILD_MEMBER = 4;      //成员
    public const int GUILD_STUDENT = 5;     //见习
    public const int GUILD_ELITE = 6; //小队队长
    #endregion

    #region Model_Method
    /// <summary>
    /// While this is null the player counts as not in a guild for IsInGuildByData and most getters.
    /// PraseGuildData creates it on the first non-null sync and ClearGuildData sets it back to
    /// null.
    /// </summary>
    private GuildData _selfGuildData;
    public GuildData selfGuildData
    {
        get
        {
            return _selfGuildData;
        }
        set { _selfGuildData = value; }
    }
    /// <summary>
    /// The own member record wrapped with permissions. UpdateSelfMemberData rebuilds it after each
    /// guild sync, and GetPlace, IsMaster and the permission checks read it.
    /// </summary>
    public SelfGuildMemeberData selfGuildMemeberData;
    /// <summary>
    /// Each apply-list reply replaces this list whole. Accepting or refusing an applicant removes
    /// the entry locally before the server answers.
    /// </summary>
    public List<GuildApplyData> guildApplyDataList;
    public List<GuildEventData> guildEventdataList;
    public List<GuildRewardItemInfo> actRewardRecords;
    public List<GuildBriefDesc> guildListInfos = new List<GuildBriefDesc>();

    /// <summary>
    /// Holds the player ids already added to the member list during the current load, so repeats
    /// across paged member replies are dropped. It is cleared together with the member list when a
    /// fresh load starts.
    /// </summary>
    private readonly Dictionary<uint, bool> _guildMemIdDic = new Dictionary<uint, bool>();
    /// <summary>
    /// Each guild sync reassigns this list; ban replies and ban tips then toggle ids in it locally.
    /// </summary>
    public List<uint> guildBanSpeackList = new List<uint>();//被禁言玩家

    /// <summary>
    /// Paces the storage equipment requests; it is set up in Init and started by
    /// ReqStorageItemEquip.
    /// </summary>
    private BRIBETEC.Base.Utils.Timer _reqTimer;

    private List<List<int>> _guildChuangongAreaList;
    public List<List<int>> GuildChuangongAreaList
    {
        get
        {
            // Parsed on first access from the ConstList of const config 60504 into rows of ints,
            // then kept; ClearOnChangeRole does not reset it.
            if (_guildChuangongAreaList == null)
            {
                _guildChuangongAreaList = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(60504).ConstList);
            }
            return _guildChuangongAreaList;
        }
    }

    //各种帮派系统，专属辅助类
    private GuildTaskHelper _guildTaskHelper;
    /// <summary>
    /// Each helper is created on first access and then kept for the model's lifetime.
    /// </summary>
    public GuildTaskHelper TaskHelper { get { return _guildTaskHelper ?? (_guildTaskHelper = new GuildTaskHelper()); } }
    private GuildSalaryHelper _guildSalaryHelper;
    public GuildSalaryHelper SalaryHelper { get { return _guildSalaryHelper ?? (_guildSalaryHelper = new GuildSalaryHelper()); } }
    private GuildShopHelper _guildShopHelper;
    public GuildShopHelper ShopHelper { get { return _guildShopHelper ?? (_guildShopHelper = new GuildShopHelper()); } }
    private GuildBonfireHelper _guildBonfireHelper;
    public GuildBonfireHelper BonfireHelper { get { return _guildBonfireHelper ?? (_guildBonfireHelper = new GuildBonfireHelper()); } }
    private GuildActivityHelper _guildActivityHelper;
    public GuildActivityHelper ActivityHelper { get { return _guildActivityHelper ?? (_guildActivityHelper = new GuildActivityHelper()); } }
    private GuildStorageHelper _guildStorageHelper;
    public GuildStorageHelper StorageHelper { get { return _guildStorageHelper ?? (_guildStorageHelper = new GuildStorageHelper()); } }


    public int ChuangongLeftTime { get; set; }



    /// <summary>
    /// Splits every guild activity config row by Type: rows of 20000 and above go to the welfare
    /// list and lower values go to the activity list. For example, Type 20003 is welfare and Type
    /// 10002 is activity. Both lists are then sorted by ID, so index lookups in
    /// GetActivityOrWelfareInfoByIndex do not depend on config order. Init calls this first.
    /// </summary>
    public void InitData()
    {
        _activityList = new List<ConfigGuildactivity>();
        _welfareList = new List<ConfigGuildactivity>();
        var allconfig = ConfigManager.GetConfigs<ConfigGuildactivity>().Cast<ConfigGuildactivity>();
        allconfig.Foreach(v =>
        {
            if (v.Type >= 20000)
                _welfareList.Add(v);
            else
                _activityList.Add(v);
        });
        _activityList = _activityList.OrderBy(v => v.ID).ToList();
        _welfareList = _welfareList.OrderBy(v => v.ID).ToList();
    }

    /// <summary>
    /// UpdatePlacesNum recomputes these counts from the loaded member list.
    /// </summary>
    public int ViceNum = 0; //副会长人数
    public int ElderNum = 0; //长老人数
    public int MemberNum = 0; //成员人数
    public int EliteNum = 0;  //小队长人数

    private bool _hasNewApplyers;
    /// <summary>
    /// Setting the value it already holds does nothing. Only a real change sends
    /// OnGuildHasNewApply, so repeated tips do not refresh views again.
    /// </summary>
    public bool hasNewApplyers
    {
        set
        {
            if (_hasNewApplyers == value)
                return;
            _hasNewApplyers = value;
            EventManager.Send(EventEnum.OnGuildHasNewApply);
        }
        get
        {
            return _hasNewApplyers;
        }
    }
    /// <summary>
    /// While this is true, an apply-update tip leaves hasNewApplyers unchanged.
    /// </summary>
    public bool isApplyOpen = false;

    //一些主要的建筑等级查询相关
    private GuildBuildingInfo _buildinginfo;
    /// <summary>
    /// Created on demand. ClearGuildData sets the field to null, so the next access yields a fresh
    /// instance.
    /// </summary>
    public GuildBuildingInfo BuildingInfo
    {
        get
        {
            if (_buildinginfo == null)
                _buildinginfo = new GuildBuildingInfo();
            return _buildinginfo;
        }
    }

    /// <summary>
    /// The config health for the current guild level minus the accumulated loss; for example,
    /// GuildHealth 1000 with loss_value 150 gives 850. Returns 0 outside a guild or when the level
    /// has no config row.
    /// </summary>
    public int GuildHealth
    {
        get
        {
            if (!IsInGuildByData())
                return 0;

            var config = ConfigManager.GetConfig<ConfigGuildlevelconfig>(_selfGuildData.guild_level);
            if (config == null)
                return 0;

            return config.GuildHealth - selfGuildData.loss_value;
        }
    }


    //活动与福利预开启相关
    private List<ConfigGuildactivity> _activityList;
    private List<ConfigGuildactivity> _welfareList;
    #endregion

    #region Method
    /// <summary>
    /// Clears the guild list and tells the list view, then drops all own-guild state through
    /// ClearGuildData. ClearGuildData also sends the member-list and guild-data events.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        guildListInfos.Clear();
        EventManager.Send(EventEnum.OnUpdateGuildList);
        ClearGuildData();
    }

    /// <summary>
    /// The index refers to the ID-sorted lists built by InitData. Any type other than GuildActivity
    /// reads the welfare list.
    /// </summary>
    public ConfigGuildactivity GetActivityOrWelfareInfoByIndex(GuildViewType type, int index)
    {
        return type == GuildViewType.GuildActivity ? _activityList[index] : _welfareList[index];
    }

    /// <summary>
    /// True as soon as PraseGuildData has stored data, even before the member list has arrived.
    /// </summary>
    public bool IsInGuildByData()
    {
        return null != selfGuildData;
    }

    /// <summary>
    /// Requires the self scene player to exist with a nonzero guid_id. In a cross-server context
    /// that alone counts as membership and local guild data is not consulted; otherwise guild data
    /// must also be present.
    /// </summary>
    public bool IsInGuildByGuildId()
    {
        if (ModelManager.Get<RoleModel>().SelfScenePlayer == null
            || ModelManager.Get<RoleModel>().SelfScenePlayer.player.guid_id == 0)
            return false;

        if(RoleControl.InCrossServer)
        {
            return true;
        }
        else
        {
            return null != selfGuildData;
        }
    }

    /// <summary>
    /// Totals reported by the guild sync; accept and kick replies then adjust them locally.
    /// </summary>
    public int GuildNum = 0; //总人数
    public int OnlineNum = 0;//在线人数
    public int StudentNum = 0;//见习数
    /// <summary>
    /// Total members minus apprentices; for example, GuildNum 30 with StudentNum 4 gives 26.
    /// </summary>
    public int GetMemberCount()
    {
        if (null == selfGuildData)
            return 0;
        return GuildNum - StudentNum;
    }

    /// <summary>
    /// Leader, sub-leader and elder count as managers. Any other place, including 0 outside a
    /// guild, does not.
    /// </summary>
    public bool IsGuildManager
    {
        get
        {
            int selfPlace = GetPlace();
            return selfPlace == GUILD_LEADER || selfPlace == GUILD_SUB_LEADER || selfPlace == GUILD_ZHANGLAO;
        }
    }

    /// <summary>
    /// PraseGuildData computes these caps and the daily cost from building levels. The getters
    /// below return 0 for the caps while not in a guild.
    /// </summary>
    private int _numMemberMax;
    private int _numStudentMax;
    private int _numMoneyMax;
    private int _dailyCost;


    public int NumStudentMax
    {
        get
        {
            if (selfGuildData != null)
                return _numStudentMax;

            return 0;
        }
    }		//见习上限
    public int NumMemberMax
    {
        get
        {
            if (selfGuildData != null)
                return _numMemberMax;

            return 0;
        }
    }		//成员上限
    public int MoneyMax
    {
        get
        {
            if (selfGuildData != null)
                return _numMoneyMax;

            return 0;
        }
    }				//金库上限
    /// <summary>
    /// Not gated on guild membership; it returns whatever PraseGuildData last computed.
    /// </summary>
    public int DailyCost
    {
        get { return _dailyCost; }
    }			//每日消耗

    /// <summary>
    /// Returns the own guild_place, or 0 when guild data or the own record is missing.
    /// </summary>
    public int GetPlace()
    {
        if (IsInGuildByData() && selfGuildMemeberData != null)
            return selfGuildMemeberData.guildMemberData.guild_place;

        return 0;
    }

    /// <summary>
    /// Static so that callers need no model reference. True when the local player's id is in the
    /// ban list.
    /// </summary>
    public static bool IsBanTalk()
    {
        List<uint> list = ModelManager.Get<GuildModel>().guildBanSpeackList;
        return null != list && list.Contains(RoleModel.PlayerId);
    }

    /// <summary>
    /// Reads only the own member record and not selfGuildData, so it follows whichever record
    /// UpdateSelfMemberData last stored.
    /// </summary>
    public bool IsMaster()
    {
        if (null == selfGuildMemeberData)
            return false;
        return selfGuildMemeberData.guildMemberData.guild_place == GuildModel.GUILD_LEADER;
    }
    /// <summary>
    /// Leader or sub-leader may open the guild boss; elders may not.
    /// </summary>
    public bool CanOpenGuildBoss()
    {
        if (null == selfGuildMemeberData)
            return false;
        return selfGuildMemeberData.guildMemberData.guild_place == GuildModel.GUILD_LEADER ||
            selfGuildMemeberData.guildMemberData.guild_place == GuildModel.GUILD_SUB_LEADER;
    }
    /// <summary>
    /// Looks up the permission config row keyed by the own place and checks that HouseDestroy
    /// equals 1.
    /// </summary>
    public bool CanStorageDestory()
    {
        if (null == selfGuildMemeberData)
            return false;
        return ConfigManager.GetConfig<ConfigGuildpermissionconfig>(selfGuildMemeberData.guildMemberData.guild_place).HouseDestroy == 1;
    }
    public bool CanOpenGuildShop()
    {
        return true;
    }

    /// <summary>
    /// Linear search of the loaded member list. Returns null outside a guild, or when the player is
    /// not among the members received so far.
    /// </summary>
    public GuildMemberData GetMemberDataById(uint player)
    {
        if (null == selfGuildData)
            return null;

        for (int i = 0; i < _selfGuildData.members.Count; ++i)
        {
            if (_selfGuildData.members[i].player_id == player)
                return _selfGuildData.members[i];
        }
        return null;
    }
    /// <summary>
    /// Matches on the exact name; the first match wins if names repeat.
    /// </summary>
    public GuildMemberData GetMemberDataByName(string player_name)
    {
        if (null == selfGuildData)
            return null;
        for (int i = 0; i < _selfGuildData.members.Count; ++i)
        {
            if (_selfGuildData.members[i].name == player_name)
                return _selfGuildData.members[i];
        }
        return null;
    }
    /// <summary>
    /// A member counts as online when last_logout_time is 0, the same rule the accept and kick
    /// replies use for OnlineNum. Returns a new list, which is empty outside a guild.
    /// </summary>
    public List<GuildMemberData> GetOnlineMembers()
    {
        List<GuildMemberData> list = new List<GuildMemberData>();
        if (null == selfGuildData)
            return list;
        for (int i = 0; i < selfGuildData.members.Count; ++i)
        {
            if (selfGuildData.members[i].last_logout_time == 0)
                list.Add(selfGuildData.members[i]);
        }
        return list;
    }
    /// <summary>
    /// Inside a guild this returns the model's own member list rather than a copy, so changes made
    /// through it change the model.
    /// </summary>
    public List<GuildMemberData> GetAllMembers()
    {
        List<GuildMemberData> list = new List<GuildMemberData>();
        if (null == selfGuildData)
            return list;
        return selfGuildData.members;
    }
    /// <summary>
    /// Counts loaded members holding the given place; returns 0 when there is no data.
    /// </summary>
    public int GetPlaceNum(int palce)
    {
        int count = 0;
        if (null == selfGuildData || null == selfGuildData.members)
            return count;
        for (int i = 0; i < selfGuildData.members.Count; ++i)
        {
            if (selfGuildData.members[i].guild_place == palce)
                count++;
        }
        return count;
    }
    /// <summary>
    /// Checks run in order and the first failure stops: battle scene, current scene 121 (where only
    /// the guild window is hidden), missing own sync data, then SceneControl.CanTransfer. The
    /// request is wrapped in a callback so the ban check can put it behind a confirm dialog, refuse
    /// it, or run it at once. The caller's callBack runs right after the request is sent, not when
    /// the server answers.
    /// </summary>
    public void GoToGuildScene(Action callBack = null)
    {
        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000510));
            return;
        }
        if (SceneControl.CurScene.SceneId == 121)
        {
            UIManager.Instance.HideWnd<WndGuild>();
            return;
        }
        if (RoleControl.SelfData.SyncData == null  || RoleControl.SelfData.SyncData.player == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000960));
            return;
        }
        if (!SceneControl.CanTransfer())
        {
            QuickTips.ShowErrorMsg(1018);
            return;
        }

        // guild_name is read when the callback runs, which may be after the dialog is confirmed.
        Action callback = () =>
        {
            NetManager.SendMsg(new MsgRequestEnterGuildScene { guild_name = RoleControl.SelfData.SyncData.player.guild_name });
            if (callBack != null)
            {
                callBack();
            }
        };

        // Confirm shows a dialog that runs the callback once the player accepts. Forbid shows a
        // message and sends nothing. Any other result sends immediately.
        var banType = BanOperatorManager.CheckOperator(BanOperator.EnterGuildScene);
        if (banType == BanType.Confirm)
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
                LanguageManager.GetError(460119),
                callback
            );
        }
        else if (banType == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
        }
        else
        {
            callback();
        }
    }


    /// <summary>
    /// Checks in order that the team holds three members of this guild, that no member is below the
    /// required level, and that nobody has left the team. Each failure shows a tip and returns
    /// before the request is sent.
    /// </summary>
    public void GotoGuildDungeon(uint guildId)
    {
        if (!ModelManager.Get<TeamModel>().CheckTeamNumMyGuild(3))
        {
            //不是帮会三人队
            QuickTips.ShowMsg(LanguageManager.GetWord(25003));
            return;
        }

        // Level 10 is used when const config 1061 is missing; otherwise its ConstValue replaces
        // it.
        int needLv = 10;
        ConfigConstconfig lvConfig = ConfigManager.GetConfig<ConfigConstconfig>(1061);
        if (null != lvConfig)
        {
            needLv = (int)lvConfig.ConstValue;
        }

        // A non-empty string means some member is below needLv, and that string is inserted into
        // the tip text.
        string lvStr = ModelManager.Get<TeamModel>().CheckTeamLevelBelowWithStr(needLv);
        if (lvStr != "")
        {
            //在和伙伴组队之前，您需要先提升等级到一定等级    ，前往清查
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(25004), lvStr));
            return;
        }

        if (ModelManager.Get<TeamModel>().GetLeaveFromTeamNum() > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000961));
            return;
        }
        NetManager.SendMsg(new MsgRequestEnterGuildInvadeCopy { invader_id = guildId });
    }
    /// <summary>
    /// A null syncData means no guild and clears everything. Otherwise the existing GuildData
    /// object is reused and its fields are overwritten, and the member list itself is not touched
    /// here. Passing reqMember as false, as the upgrade reply does, skips the member reload
    /// entirely.
    /// </summary>
    public void PraseGuildData(SyncGuildData syncData, bool reqMember = true)
    {
        if (syncData == null)
        {
            ClearGuildData();
            return;
        }
        if (_selfGuildData == null)
        {
            _selfGuildData = new GuildData();
        }
        _selfGuildData.guild_id = syncData.guild_id;
        _selfGuildData.guild_name = syncData.guild_name;
        _selfGuildData.guild_level = syncData.guild_level;
        _selfGuildData.creator_name = syncData.creator_name;
        _selfGuildData.master_id = syncData.master_id;
        _selfGuildData.master_name = syncData.master_name;
        _selfGuildData.bill_board = syncData.bill_board;
        _selfGuildData.guild_money = syncData.guild_money;
        _selfGuildData.auto_accept_join = syncData.auto_accept_join;
        _selfGuildData.auto_accept_join_level = syncData.auto_accept_join_level;
        _selfGuildData.loss_value = syncData.loss_value;
        // The sync's ban list replaces the local one rather than being merged into it.
        guildBanSpeackList = syncData.baned_players;

        StudentNum = syncData.apprentice_mem_size;

        bool numMemberChange = false;
        // Computed before GuildNum is overwritten. For example, an old total of 30 and a new one
        // of 31 sets it true, and an empty member list also sets it true even when the totals
        // match.
        numMemberChange = GuildNum != syncData.mem_size || _selfGuildData.members == null || _selfGuildData.members.Count == 0;
        GuildNum = syncData.mem_size;
        OnlineNum = syncData.online_mem_size;

        _selfGuildData.gift_num = syncData.gift_num;

        _selfGuildData.main_room_levelup_time = syncData.main_room_levelup_time;
        _selfGuildData.wing_room_level = syncData.wing_room_level;
        _selfGuildData.wing_room_levelup_time = syncData.wing_room_levelup_time;
        _selfGuildData.coffers_level = syncData.coffers_level;
        _selfGuildData.coffers_levelup_time = syncData.coffers_levelup_time;
        _selfGuildData.shop_room_level = syncData.shop_room_level;
        _selfGuildData.shop_room_levelup_time = syncData.shop_room_levelup_time;
        _selfGuildData.prestige = syncData.prestige;
        _selfGuildData.is_auto_clear = syncData.is_auto_clear;

        // The caps depend on the building levels copied above, so these lines must stay after
        // those assignments.
        _numStudentMax = GuildUtil.GetNumStudentMax(ref _selfGuildData.wing_room_level);
        _numMemberMax = GuildUtil.GetNumMemberMax(ref _selfGuildData.wing_room_level);
        _numMoneyMax = GuildUtil.GetMoneyMax(ref _selfGuildData.coffers_level);

        // The daily cost is read only after the buildings have been updated from the new data.
        BuildingInfo.UpdateGuildBuildings(_selfGuildData);
        _dailyCost = BuildingInfo.DailyCostTotal;

        // Runs after guild_level is stored, because the own record is parsed with that level.
        UpdateSelfMemberData(syncData.self_mem_data);

        if (reqMember)
            ReqGuildMembers(numMemberChange);

        // CheckDisableRedPoint, registered in Init, is one of the handlers for this event.
        EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
    }

    /// <summary>
    /// Copies a server member record into a new GuildMemberData. A place or level of 0 is treated
    /// as bad data: the place is forced to 4 on the incoming record before copying and an error is
    /// logged. Such a member then counts as a regular member; for example, place 0 with level 35
    /// becomes place 4. The sync field combat is stored as total_combat.
    /// </summary>
    private GuildMemberData PraseGuildMemberData(SyncGuildMemData syncData)
    {
        GuildMemberData data = new GuildMemberData();
        data.player_id = syncData.player_id;
        data.name = syncData.name;
        data.level = syncData.level;
        data.career = syncData.career;
        data.vip_level = syncData.vip_level;
        if (syncData.guild_place == 0 || syncData.level == 0)
        {
            syncData.guild_place = 4;
           Log.LogError(string.Format("SyncGuildMemData 数据异常  playerId = {0}  name = {1} level = {2} career = {3}"
                        ,syncData.player_id,syncData.name,syncData.level,syncData.career));
        }
        data.guild_place = syncData.guild_place;
        data.join_guild_time = syncData.join_guild_time;
        data.contribution = syncData.contribution;
        data.week_contribution = syncData.week_contribution;
        data.total_contribution = syncData.total_contribution;
        data.model_id = syncData.model_id;
        data.weekly_guild_act = syncData.weekly_guild_act;
        data.red_packet_uid = syncData.red_packet_uid;
        data.red_packet_uid_time = syncData.red_packet_uid_time;
        data.boat_help_time = syncData.boat_help_time;
        data.last_logout_time = syncData.last_logout_time;
        data.get_gift_num = syncData.get_gift_num;
        data.guild_bonus = syncData.guild_bonus;
        data.total_combat = syncData.combat;
        data.transfer_level = syncData.transfer_level;
        data.wish_data = syncData.wish_data;
        return data;
    }

    /// <summary>
    /// Resets the own-guild state and notifies views. Setting _buildinginfo to null and then
    /// reading BuildingInfo builds a fresh instance, which is then updated with null.
    /// OnSelfGuildDataUpdate is sent with selfGuildData null, so CheckDisableRedPoint clears the
    /// running activities.
    /// </summary>
    private void ClearGuildData()
    {
        selfGuildMemeberData = null;
        selfGuildData = null;
        _guildMemIdDic.Clear();
        guildBanSpeackList.Clear();
        ViceNum = 0;
        ElderNum = 0;
        MemberNum = 0;
        StudentNum = 0;

        GuildNum = 0;
        OnlineNum = 0;
        _hasNewApplyers = false;
        _buildinginfo = null;
        BuildingInfo.UpdateGuildBuildings(null);
        EventManager.Send(EventEnum.OnGuildMemberListUpdate);
        EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
    }
    /// <summary>
    /// GuildControl.IsInIntervals gates reloads: while it is true, a sync without a member count
    /// change sends nothing. Otherwise BeginSend starts the load for GuildNum members, and the flag
    /// tells the first reply to discard the old list.
    /// </summary>
    private void ReqGuildMembers(bool numHasChange)
    {
        var control = ControlManager.Get<GuildControl>();
        if (control.IsInIntervals && !numHasChange)
            return;
        control.BeginSend(GuildNum);
        shouldClearGuildMember = true;
    }

    /// <summary>
    /// Set when a fresh member load begins. The next non-null member-list reply clears the members
    /// and the id dictionary, then resets the flag so later pages append.
    /// </summary>
    private bool shouldClearGuildMember = false;
    /// <summary>
    /// Does nothing if the player is not in the loaded list, and place counts are not recomputed
    /// here.
    /// </summary>
    private void ChangeMemberPlace(uint playerId, int palce)
    {
        GuildMemberData data = GetMemberDataById(playerId);
        if (data == null)
            return;
        data.guild_place = palce;
    }

    /// <summary>
    /// Without guild data, clears the own record and notifies. An explicit record from the sync is
    /// used directly. Without one, the own entry is looked up in the member list, and if an own
    /// record already existed its guild_bonus is copied onto that entry. A missing entry logs an
    /// error and leaves the old own record in place.
    /// </summary>
    private void UpdateSelfMemberData(GuildMemberData selfData)
    {
        if (null == selfGuildData)
        {
            selfGuildMemeberData = null;
            EventManager.Send(EventEnum.OnGuildMemberListUpdate);
            return;
        }

        GuildMemberData memberData;
        if (null == selfData)
        {
            memberData = GetSelfMemberData(RoleModel.PlayerId);
            if (null != memberData && null != selfGuildMemeberData && null != selfGuildMemeberData.guildMemberData)
            {
                GuildMemberData existMemData = selfGuildMemeberData.guildMemberData;
                memberData.guild_bonus = existMemData.guild_bonus;
            }
        }
        else
        {
            memberData = selfData;
        }

        if (null == memberData)
        {
            Log.LogError("未找到自己信息");
            return;
        }
        if (null == selfGuildMemeberData)
        {
            selfGuildMemeberData = new SelfGuildMemeberData();
        }
        selfGuildMemeberData.Prase(memberData, selfGuildData.guild_level);
    }

    /// <summary>
    /// Recounts from the loaded members only, so while paged replies are still arriving the counts
    /// reflect only the pages received. Apprentices are tracked separately in StudentNum.
    /// </summary>
    private void UpdatePlacesNum()
    {
        ElderNum = GetPlaceNum(GUILD_ZHANGLAO);
        ViceNum = GetPlaceNum(GUILD_SUB_LEADER);
        MemberNum = GetPlaceNum(GUILD_MEMBER);
        EliteNum = GetPlaceNum(GUILD_ELITE);
    }

    /// <summary>
    /// Same search as GetMemberDataById, but it also returns null when the member list itself is
    /// null.
    /// </summary>
    private GuildMemberData GetSelfMemberData(uint playerId)
    {
        if (null == selfGuildData || null == selfGuildData.members)
        {
            return null;
        }
        for (int i = 0; i < selfGuildData.members.Count; ++i)
        {
            if (selfGuildData.members[i].player_id == playerId)
                return selfGuildData.members[i];
        }
        return null;
    }

    /// <summary>
    /// Linear search of the apply list by player id; returns null if no list has been received yet.
    /// </summary>
    private GuildApplyData GetApplyData(int playerId)
    {
        if (null == guildApplyDataList)
            return null;

        for (int i = 0; i < guildApplyDataList.Count; ++i)
        {
            if (guildApplyDataList[i].player_id == playerId)
                return guildApplyDataList[i];
        }
        return null;
    }
    /// <summary>
    /// The update event is sent even when no entry matched.
    /// </summary>
    private void RemoveApplyData(int playerId)
    {
        GuildApplyData data = GetApplyData(playerId);
        if (null != data)
            guildApplyDataList.Remove(data);
        EventManager.Send(EventEnum.OnGuildApplyListUpdate);
    }
    /// <summary>
    /// Wraps each server brief in a GuildBriefDesc in the same order; the caller replaces
    /// guildListInfos with the result.
    /// </summary>
    private List<GuildBriefDesc> GetListBriefData(List<MsgGuildBriefDesc> dataList)
    {
        List<GuildBriefDesc> result = new List<GuildBriefDesc>();
        GuildBriefDesc desc;
        for (int i = 0; i < dataList.Count; i++)
        {
            desc = new GuildBriefDesc();
            desc.Prase(dataList[i]);
            result.Add(desc);
        }
        return result;
    }

    /// <summary>
    /// Returns false in every case.
    /// </summary>
    public bool hasBonus
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Whole days between server time and the own join time; for example, 2 days and 23 hours gives
    /// 2. Returns 0 outside a guild.
    /// </summary>
    public static int GetSelfJoinGuildTime()
    {
        GuildModel model = ModelManager.Get<GuildModel>();
        if (!model.IsInGuildByData())
            return 0;

        return (Util.GetServerDataTime() - Util.ConvertDatetime(ModelManager.Get<GuildModel>().selfGuildMemeberData.guildMemberData.join_guild_time)).Days;
    }

    /// <summary>
    /// Returns 1 outside a guild, GlodConstraint while the days since joining are below const
    /// config 1051, and 0 otherwise. For example, joining 3 days ago with a configured 7 gives
    /// GlodConstraint, and 7 days or more gives 0.
    /// </summary>
    public static int CanExchangeGuildContribution()
    {
        GuildModel model = ModelManager.Get<GuildModel>();
        if (!model.IsInGuildByData())
            return 1;

        if ((Util.GetServerDataTime() - Util.ConvertDatetime(ModelManager.Get<GuildModel>().selfGuildMemeberData.guildMemberData.join_guild_time)).Days
            < ConfigManager.GetConfig<ConfigConstconfig>(1051).ConstValue)
        {
            return (int)GuildContriLimit.GlodConstraint;
        }
        return 0;
    }
    /// <summary>
    /// Remaining count is const config 1034 minus the weekly value from common data; for example, 5
    /// minus 2 gives 3. Returns 0 outside a guild.
    /// </summary>
    public static int CanExchangeGuildContributionNum()
    {
        GuildModel model = ModelManager.Get<GuildModel>();

        if (!model.IsInGuildByData())
            return 0;


        int config_num = (int)ConfigManager.GetConfig<ConfigConstconfig>(1034).ConstValue;
        return config_num - CommonDataManager.Get(CommonDataEnum.OnGuildWeeklyActivity).int_value;
    }




    /// <summary>
    /// The guild activity types currently running. OnGuildActivityStart and OnGuildActivityEnd feed
    /// it, and it is emptied when guild data disappears.
    /// </summary>
    private readonly HashSet<GuildActivityType> _startedActivitySet = new HashSet<GuildActivityType>();
    /// <summary>
    /// With the default argument this answers whether anything is running, except that a set
    /// holding only GuildBoss defers to ShouldGuildBossRedPointShow. For example, {GuildBoss} asks
    /// the boss check, while {GuildBoss, GuildBonfire} gives true. A GuildBoss query ignores the
    /// set and uses the boss check alone.
    /// </summary>
    public bool HasActivityAlreadyStarted(GuildActivityType activityId = GuildActivityType.Default)
    {
        if (activityId == GuildActivityType.Default)
        {
            if (_startedActivitySet.Contains(GuildActivityType.GuildBoss) && _startedActivitySet.Count == 1)
                return ShouldGuildBossRedPointShow();
            return _startedActivitySet.Count > 0;
        }
        if (activityId == GuildActivityType.GuildBoss)
        {
            return ShouldGuildBossRedPointShow();
        }
        return _startedActivitySet.Contains(activityId);
    }

    /// <summary>
    /// Translates daily activity ids into guild activity start events; the payload must be a boxed
    /// int. Ids 55 and 57 fire only when their eligibility checks pass, ids 58 and 67 both fire
    /// MasterBudo without a check, and other ids are ignored.
    /// </summary>
    private void ListenDailyActivityOpen(object obj)
    {
        var activityCntId = (int)obj;

        if (activityCntId == 55
            && CanGuildChuangong())
        {
            EventManager.Send(EventEnum.OnGuildActivityStart, GuildActivityType.GuildChuanGong);
            return;
        }

        if (activityCntId == 57
            && CanGuildBonfire())
        {
            EventManager.Send(EventEnum.OnGuildActivityStart, GuildActivityType.GuildBonfire);
            return;
        }

        //可以挑战长老活动的两个长老任务id
        if (activityCntId == 58 || activityCntId == 67)
        {
            EventManager.Send(EventEnum.OnGuildActivityStart, GuildActivityType.MasterBudo);//和长老挑战共用
            return;
        }
    }

    /// <summary>
    /// Uses the same id mapping as the open handler, but fires without eligibility checks.
    /// OnActivityEnd ignores types that never started.
    /// </summary>
    private void ListenDailyActivityClose(object obj)
    {
        var activityCntId = (int)obj;
        if (activityCntId == 55)
        {
            EventManager.Send(EventEnum.OnGuildActivityEnd, GuildActivityType.GuildChuanGong);
            return;
        }
        if (activityCntId == 57)
        {
            EventManager.Send(EventEnum.OnGuildActivityEnd, GuildActivityType.GuildBonfire);
            return;
        }
        if (activityCntId == 58 || activityCntId == 67)
        {
            EventManager.Send(EventEnum.OnGuildActivityEnd, GuildActivityType.MasterBudo);
            return;
        }
    }

    /// <summary>
    /// Only the first start of a type changes the set and sends the red-point event, so a repeated
    /// start sends nothing.
    /// </summary>
    private void OnActivityStart(object obj)
    {
        var activityId = (GuildActivityType) obj;

        //避免请求未完成时已离开帮会
        if (!IsInGuildByData())
            return;

        if (!_startedActivitySet.Contains(activityId))
        {
            _startedActivitySet.Add(activityId);
            EventManager.Send(EventEnum.OnGuildActivityRedPointChange);
        }
    }

    /// <summary>
    /// True when no activity is running and no new applicants are flagged.
    /// </summary>
    public bool CanRemoveMainUIPoint()
    {
        return (_startedActivitySet.Count == 0 && !_hasNewApplyers);                    
    }

    /// <summary>
    /// After a running type is removed, the main UI red point for WndGuild is removed only when
    /// nothing else is running and no applicants are flagged.
    /// </summary>
    private void OnActivityEnd(object obj)
    {
        var activityId = (GuildActivityType) obj;

        if (_startedActivitySet.Contains(activityId))
        {
            _startedActivitySet.Remove(activityId);
            EventManager.Send(EventEnum.OnGuildActivityRedPointChange);
            if (CanRemoveMainUIPoint())
            {
                EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, typeof(WndGuild).Name);
            }
        }
    }

    /// <summary>
    /// Needs both a count below the MaxCount of daily config 55 and the current time inside that
    /// activity's window.
    /// </summary>
    public bool CanGuildChuangong()
    {
        return (ModelManager.Get<DailyActivitesModel>().GetActivityCnt(ActivityCntId.GuildChuangong) < ConfigManager.GetConfig<ConfigDailyactivites>(55).MaxCount)
            && (ModelManager.Get<DailyActivitesModel>().IsInActivityTime(55, 0));
    }
    /// <summary>
    /// Requires the main role's level to be at least the MinLevel of daily config 57, and the
    /// current time to be in that activity's window.
    /// </summary>
    public bool CanGuildBonfire()
    {
        return ConfigManager.GetConfig<ConfigDailyactivites>(57).MinLevel <= RoleControl.MainRole.RoleBaseData.SyncData.player.level
                        && ModelManager.Get<DailyActivitesModel>().IsInActivityTime(57, 0);
    }

    /// <summary>
    /// Uses only the first OpenTime entry, whose first two values are read as hours and minutes.
    /// For example, [19, 30, 20, 0] gives 19*3600 + 30*60 = 70200 seconds. Returns 0 when there are
    /// no entries.
    /// </summary>
    public int GetGuildBonfireStartTimeToday()
    {
        var dailyConfig = ConfigManager.GetConfig<ConfigDailyactivites>(57);
        foreach (var timeInfo in RecyclePoolControl.GetCacheList<List<List<int>>>(dailyConfig.OpenTime, false))
        {
            int time = timeInfo[0] * 3600 + timeInfo[1] * 60;
            return time;
        }

        return 0;
    }

    /// <summary>
    /// Reads the third and fourth values of the same first entry; [19, 30, 20, 0] gives 20*3600 + 0
    /// = 72000 seconds.
    /// </summary>
    public int GetGuildBonfireEndTimeToday()
    {
        var dailyConfig = ConfigManager.GetConfig<ConfigDailyactivites>(57);
        foreach (var timeInfo in RecyclePoolControl.GetCacheList<List<List<int>>>(dailyConfig.OpenTime, false))
        {
            int time = timeInfo[2] * 3600 + timeInfo[3] * 60;
            return time;
        }

        return 0;
    }

    /// <summary>
    /// Checks in order: guild data, the time window of daily activity 17, remaining calls, whether
    /// the boss was already called, then prestige. ActTimesPerWeek for the guild level minus
    /// callBossLeftTimes must be positive; for example, 3 minus 3 returns false. Once the boss has
    /// been called, the prestige check is skipped and true is returned.
    /// </summary>
    public bool IsAllConditionFitForGuildBossCall()
    {
        //1. 是否在帮派中
        if (!IsInGuildByData())
        {
            return false;
        }

        //2. 是否在规定时间
        bool isInTime = ModelManager.Get<DailyActivitesModel>().IsInActivityTime(17);
        if (!isInTime)
        {
            return false;
        }

        //3． 剩余次数
        var bossModel = ModelManager.Get<GuildBossModel>();
        var guildModel = ModelManager.Get<GuildModel>();
        var levelConfig = ConfigManager.GetConfig<ConfigGuildlevelconfig>(guildModel.selfGuildData.guild_level);
        var callTimes = bossModel.callBossLeftTimes;
        var callLeftTimes = levelConfig.ActTimesPerWeek - callTimes;
        if (callLeftTimes <= 0)
        {
            return false;
        }

        //4. 是否召唤过
        bool hasCalled = ModelManager.Get<GuildBossModel>().HasCalledBoss;
        if (hasCalled)
            return true;

        //5． 是否有帮派威望
        int myPrestige = guildModel.selfGuildData.prestige;
        // The cost depends on the boss id and the same callBossLeftTimes value; the call is
        // refused when the cost exceeds current prestige.
        int costPrestige = bossModel.GetGuildBossCost(bossModel.bossId, callTimes);
        if (costPrestige > myPrestige)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// A called boss is over when its destroy time has passed and its damage-info time is not still
    /// ahead. The red point shows when calling conditions fit and either this player may open an
    /// uncalled boss, or the boss was called and is not over. For example, a destroy time 10 s ago
    /// with a damage time 20 s ahead is not over, so the point stays.
    /// </summary>
    public bool ShouldGuildBossRedPointShow()
    {
        GuildBossModel model = ModelManager.Get<GuildBossModel>();
        var serverTime = Util.GetServerTime();

        var destoryLeftTime = model.BossDestoryTime - serverTime;
        var infoLeftTime = model.BossInfoDamageTime - serverTime;

        bool hasCalled = ModelManager.Get<GuildBossModel>().HasCalledBoss;
        bool isOver = hasCalled && destoryLeftTime <= 0 && !(infoLeftTime > 0);

        return IsAllConditionFitForGuildBossCall()
            && ((CanOpenGuildBoss() && !hasCalled)
                    || (hasCalled && !isOver));

    }

    #endregion

    #region Init

    /// <summary>
    /// Order matters here: InitData fills the config lists, the timer is prepared but not started,
    /// then game events and server reply handlers are registered. The activity start, end, open and
    /// close listeners are added later, in OnPlayerCreate.
    /// </summary>
    public override void Init()
    {
        base.Init();

        InitData();
        _reqTimer = new BRIBETEC.Base.Utils.Timer();
        // Each tick sends MsgRequestStoreEquip for one queued cell id, taken first from the set's
        // enumeration, and removes that id when it is positive. The timer stops once the set is
        // empty, and ReqStorageItemEquip starts it again. Lookups therefore go out one per tick
        // rather than all in one burst.
        _reqTimer.Set(0.06f,
            delegate(int i)
            {
                int id = 0;
                var e = _reqGetItemEquipInfoSet.GetEnumerator();
                while (e.MoveNext())
                {
                    id = e.Current;
                    NetManager.SendMsg(new MsgRequestStoreEquip
                    {
                        cell_id = id
                    });
                    break;
                }
                if (id > 0)
                {
                    _reqGetItemEquipInfoSet.Remove(id);                    
                }
                if (_reqGetItemEquipInfoSet.Count == 0)
                {
                    _reqTimer.Stop();
                }
            });

        EventManager.Regist(EventEnum.selfPlayerCreated, OnPlayerCreate);
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstLoadScene);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, CheckDisableRedPoint);
        EventManager.Regist(EventEnum.onSceneLoaded,ListenSceneChange);

        //服务器返回消息监听
        MsgRouter.instance.AddMsgListener<MsgResponseGetGuildData>(OnResGetGuildData);
        MsgRouter.instance.AddMsgListener<MsgResponseCreateGuild>(OnResCreateGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseGetGuildList>(OnResGetGuildList);
        MsgRouter.instance.AddMsgListener<MsgResponseApplyJoinGuild>(OnResApplyJoinGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseAcceptApplyJoinGuild>(OnResAcceptApplyJoinGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseRefuseApplyJoinGuild>(OnResRefuseApplyJoinGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseLeaveGuild>(OnResLeaveGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseSetAutoAcceptJoin>(OnResSetAutoAccept);
        MsgRouter.instance.AddMsgListener<MsgResponseKickOutOfGuild>(OnResKickOutFromGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseChangeBillBoard>(OnResChangeBillBoard);
        MsgRouter.instance.AddMsgListener<MsgResponseAssignGuildPlace>(OnResAssignGuildPlace);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildContribute>(OnResGuildContribute);
        MsgRouter.instance.AddMsgListener<MsgResponseDissolveGuild>(OnResDissloveGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeGuild>(OnUpgradeGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseReceiveGuildBonus>(OnReciveGuildBonus);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildTip>(OnResTipGuildInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseSendGuildMail>(OnResSendAllMessage);
        MsgRouter.instance.AddMsgListener<MsgResponseClearApplyer>(OnResClearApplyers);
        MsgRouter.instance.AddMsgListener<MsgResponseChangeMaster>(OnResChangeMaster);
        MsgRouter.instance.AddMsgListener<MsgResponseInviteJoinGuid>(OnResInviteJoinGuild);
        MsgRouter.instance.AddMsgListener<MsgNoticeInviteJoinGuid>(OnNoticeInviteJoinGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildBanChat>(OnResGuildBanChat);
        MsgRouter.instance.AddMsgListener<MsgResponseEnterGuildScene>(OnMsgResponseEnterGuildScene);
        MsgRouter.instance.AddMsgListener<MsgResponseEnterGuildInvadeCopy>(OnMsgResponseEnterGuildInvadeCopy);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyGuildContribution>(OnResBuyGuildContribution);
        MsgRouter.instance.AddMsgListener<MsgResponseGetGuildMemList>(OnResGetGuildMemList);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildApplyData>(OnResGetApplyList);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildRewardData>(OnResGuildReward);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildEventData>(OnResEventData);

        MsgRouter.instance.AddMsgListener<MsgBroadCastStartChuanGong>(ListenStartChuangong);
        MsgRouter.instance.AddMsgListener<MsgBroadCastChuanGongExp>(ListenChuangongExpUpdate);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildChuanGongFail>(ListenChuangongFail);

        MsgRouter.instance.AddMsgListener<MsgReponseTakeTask>(ListenGuildTaskTake);
        MsgRouter.instance.AddMsgListener<MsgResponseDailyTask>(ListenGuildDailyTask);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildSalary>(ListenGuildSalaryTask);

        MsgRouter.instance.AddMsgListener<MsgGuildBonfire>(ListenGuildBonfire);
        MsgRouter.instance.AddMsgListener<MsgResponseGetFireWood>(MsgResponseGetFireWood);

        MsgRouter.instance.AddMsgListener<MsgResponseGuildStore>(ListenGuildStorageInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseClearGuildStore>(ListenDestroyGuildStorageItem);
        MsgRouter.instance.AddMsgListener<MsgResponseStoreContribute>(ListenGuildStorageContribute);
        MsgRouter.instance.AddMsgListener<MsgResponseStoreExchange>(ListenGuildStorageExchange);
        MsgRouter.instance.AddMsgListener<MsgResponseStoreEquip>(ListenStorageItemEquip);

        MsgRouter.instance.AddMsgListener<MsgResponseSetAutoClear>(ListenAutoClear);
    }

    /// <summary>
    /// Runs on every OnSelfGuildDataUpdate; outside a guild it empties the running-activity set and
    /// refreshes the red points.
    /// </summary>
    private void CheckDisableRedPoint(object _ = null)
    {
        if (!IsInGuildByData())
        {
            _startedActivitySet.Clear();
            EventManager.Send(EventEnum.OnGuildActivityRedPointChange);
        }
    }

    private void ListenSceneChange(object _ = null)
    {
    }

    /// <summary>
    /// Replaces the whole apply list with the server copy, then refreshes the apply list and red
    /// points.
    /// </summary>
    private void OnResGetApplyList(Msg m, BaseConnector connector)
    {
        var res = m as MsgResponseGuildApplyData;
        guildApplyDataList = res.applyers;
        EventManager.Send(EventEnum.OnGuildApplyListUpdate);
        EventManager.Send(EventEnum.OnGuildRedpointUpdate);
    }

    private void OnResEventData(Msg m, BaseConnector connector)
    {
        var res = m as MsgResponseGuildEventData;
        guildEventdataList = res.events;
        EventManager.Send(EventEnum.OnGuildEventUpdate);
    }

    private void OnResGuildReward(Msg m, BaseConnector connector)
    {
        var res = m as MsgResponseGuildRewardData;
        actRewardRecords = res.rewards;
        EventManager.Send(EventEnum.OnGuildActRewardUpdate);
    }

    /// <summary>
    /// Pages append to the member list, and _guildMemIdDic lets each player id in only once, so
    /// overlapping pages drop repeats. A null payload returns before the pending clear, leaving
    /// shouldClearGuildMember set for the next reply. Place counts are recomputed after every page.
    /// </summary>
    private void OnResGetGuildMemList(Msg m, BaseConnector connector)
    {
        var res = m as MsgResponseGetGuildMemList;
        List<GuildMemberData> tempMemberList = new List<GuildMemberData>();
        if (null == res.sync_mems)
            return;
        if (shouldClearGuildMember)
        {
            shouldClearGuildMember = false;
            _selfGuildData.members.Clear();
            _guildMemIdDic.Clear();
        }
        for (int i = 0; i < res.sync_mems.Count; i++)
        {
            if (!_guildMemIdDic.ContainsKey(res.sync_mems[i].player_id))
            {
                _guildMemIdDic.Add(res.sync_mems[i].player_id, true);
                GuildMemberData data = PraseGuildMemberData(res.sync_mems[i]);
                tempMemberList.Add(data);
            }
        }
        _selfGuildData.members.AddRange(tempMemberList);
        UpdatePlacesNum();
        EventManager.Send(EventEnum.OnGuildMemberListUpdate);
    }

    /// <summary>
    /// Full guild sync; a null sync_guild_data clears local guild state.
    /// </summary>
    private void OnResGetGuildData(Msg m, BaseConnector connector)
    {
        MsgResponseGetGuildData res = m as MsgResponseGetGuildData;
        PraseGuildData(res.sync_guild_data);
    }
    /// <summary>
    /// Only a successful create installs the returned guild data.
    /// </summary>
    private void OnResCreateGuild(Msg m, BaseConnector connector)
    {
        MsgResponseCreateGuild res = m as MsgResponseCreateGuild;
        uint result = res.result;
        if (result == (int)GuildOpResult.OpSuccess)
        {
            PraseGuildData(res.sync_guild_data);
        }
    }
    private void OnResGetGuildList(Msg m, BaseConnector connector)
    {
        MsgResponseGetGuildList res = m as MsgResponseGetGuildList;
        guildListInfos = GetListBriefData(res.guilds);
        EventManager.Send(EventEnum.OnUpdateGuildList);
    }
    private void OnResApplyJoinGuild(Msg m, BaseConnector connector)
    {
        MsgResponseApplyJoinGuild res = m as MsgResponseApplyJoinGuild;
        int result = res.result;
    }
    /// <summary>
    /// Adds the accepted player locally without a resync. GuildNum rises by one, StudentNum also
    /// rises when the place is apprentice, and OnlineNum rises when last_logout_time is 0.
    /// </summary>
    private void OnResAcceptApplyJoinGuild(Msg m, BaseConnector connector)
    {
        MsgResponseAcceptApplyJoinGuild res = m as MsgResponseAcceptApplyJoinGuild;
        if (res.result != (int)GuildOpResult.OpSuccess)
            return;

        QuickTips.ShowMsg(LanguageManager.GetWord(1000467) + res.sync_member.name
                + LanguageManager.GetWord(1000969));
        GuildMemberData data = PraseGuildMemberData(res.sync_member);
        if (data.guild_place == GUILD_STUDENT)
            StudentNum++;

        GuildNum++;

        if (data.last_logout_time == 0)
            OnlineNum++;

        _selfGuildData.members.Add(data);
        EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
        EventManager.Send(EventEnum.OnGuildMemberListUpdate);
    }
    /// <summary>
    /// The apply list is fetched again whatever the result.
    /// </summary>
    private void OnResRefuseApplyJoinGuild(Msg m, BaseConnector connector)
    {
        MsgResponseRefuseApplyJoinGuild res = m as MsgResponseRefuseApplyJoinGuild;
        int result = res.result;
        ReqGuildApplyData();
    }
    /// <summary>
    /// A successful leave clears everything through PraseGuildData(null).
    /// </summary>
    private void OnResLeaveGuild(Msg m, BaseConnector connector)
    {
        MsgResponseLeaveGuild res = m as MsgResponseLeaveGuild;
        int result = res.result;
        if (result == (int)GuildOpResult.OpSuccess)
        {
            PraseGuildData(null);
        }
    }
    /// <summary>
    /// The flag is stored only on success. The tip below depends on res.value alone: value 1 shows
    /// the level-limit text with auto_accept_join_level, and any other value shows the other tip.
    /// </summary>
    private void OnResSetAutoAccept(Msg m, BaseConnector connector)
    {
        MsgResponseSetAutoAcceptJoin res = m as MsgResponseSetAutoAcceptJoin;
        int result = res.result;
        if (result == (int)GuildOpResult.OpSuccess)
        {
            selfGuildData.auto_accept_join = res.value;
        }

        //注:策划说后端是取反的
        //具体内容是：这里的含义，是是否自动接受加入，传0表示开启接受，传1表示拒绝
        if (res.value == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(6010, selfGuildData.auto_accept_join_level));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(6011));
        }

        EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
    }
    /// <summary>
    /// Finds the kicked member by widening the uint player_id to long for comparison with
    /// kick_player_id. The counters are decremented by the same rules accept uses to increment
    /// them. Nothing happens if the member is not loaded.
    /// </summary>
    private void OnResKickOutFromGuild(Msg m, BaseConnector connector)
    {
        MsgResponseKickOutOfGuild msg = m as MsgResponseKickOutOfGuild;
        int result = msg.result;
        if (result == (int)GuildOpResult.OpSuccess)
        {
            List<GuildMemberData> members = _selfGuildData.members;
            GuildMemberData data = members.Find(player => ((long)(ulong)player.player_id) == msg.kick_player_id);
            if (null == data)
                return;
            _selfGuildData.members.Remove(data);
            if (data.guild_place == GUILD_STUDENT)
                StudentNum--;

            GuildNum--;
            if (data.last_logout_time == 0)
                OnlineNum--;
            EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
            EventManager.Send(EventEnum.OnGuildMemberListUpdate);
        }
    }
    /// <summary>
    /// The new bill board is stored without checking a result field.
    /// </summary>
    private void OnResChangeBillBoard(Msg m, BaseConnector connector)
    {
        MsgResponseChangeBillBoard res = m as MsgResponseChangeBillBoard;
        string content = res.bill_board;
        _selfGuildData.bill_board = content;
        EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
    }
    /// <summary>
    /// Updates the place in the loaded record and recounts places; a member not yet loaded is
    /// ignored.
    /// </summary>
    private void OnResAssignGuildPlace(Msg m, BaseConnector connector)
    {
        MsgResponseAssignGuildPlace res = m as MsgResponseAssignGuildPlace;
        int result = res.result;
        if (result == (int)GuildOpResult.OpSuccess)
        {
            GuildMemberData data = GetMemberDataById(res.player_id);
            if (null == data)
                return;
            data.guild_place = res.place;
            UpdatePlacesNum();
            EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
            EventManager.Send(EventEnum.OnGuildMemberListUpdate);
        }
    }
    private void OnResGuildContribute(Msg m, BaseConnector connector)
    {

    }
    /// <summary>
    /// A successful dissolve clears local data the same way leaving does.
    /// </summary>
    private void OnResDissloveGuild(Msg m, BaseConnector connector)
    {

        MsgResponseDissolveGuild res = m as MsgResponseDissolveGuild;
        int result = res.result;
        if (result == (int)GuildOpResult.OpSuccess)
        {
            PraseGuildData(null);
        }
    }
    /// <summary>
    /// A successful upgrade re-parses guild data without requesting members again.
    /// </summary>
    private void OnUpgradeGuild(Msg m, BaseConnector connector)
    {
        MsgResponseUpgradeGuild res = m as MsgResponseUpgradeGuild;
        if (res.result == (int)GuildOpResult.OpSuccess)
        {
            PraseGuildData(res.sync_guild_data, false);
        }
    }
    /// <summary>
    /// Zeroes the own bonus on success. When a later sync brings no own record,
    /// UpdateSelfMemberData copies this value onto the member-list entry.
    /// </summary>
    private void OnReciveGuildBonus(Msg m, BaseConnector connector)
    {
        MsgResponseReceiveGuildBonus res = m as MsgResponseReceiveGuildBonus;
        int result = res.result;
        if (result == (int)GuildOpResult.OpSuccess)
        {
            selfGuildMemeberData.guildMemberData.guild_bonus = 0;
            EventManager.Send(EventEnum.OnGuildBonusUpdate);
        }
    }
    /// <summary>
    /// DataUpdate clears local guild data through PraseGuildData(null). ApplyUpdate refetches
    /// applicants and raises the new-applicant flag only for a member with ReceiveMember
    /// permission, with isApplyOpen false and auto_accept_join not equal to 1. UpdateSpeackBan
    /// flips the local player's own ban state.
    /// </summary>
    private void OnResTipGuildInfo(Msg m, BaseConnector connector)
    {
        MsgResponseGuildTip res = m as MsgResponseGuildTip;
        if (res.type == (int)GuildTipType.DataUpdate)
        {
            PraseGuildData(null);
        }
        if (res.type == (int)GuildTipType.ApplyUpdate)
        {
            ReqGuildApplyData();
            if (selfGuildMemeberData == null)
                return;
            if (selfGuildMemeberData.permissionCfg.ReceiveMember != 1)
                return;
            if (isApplyOpen)
                return;
            if (selfGuildData.auto_accept_join == 1)
                return;
            hasNewApplyers = true;
        }
        // Toggles the state rather than reading one from the tip: banned becomes unbanned and
        // unbanned becomes banned, each with its own tip.
        if ((int)GuildTipType.UpdateSpeackBan == res.type)
        {
            if (IsBanTalk())
            {
                guildBanSpeackList.Remove(RoleModel.PlayerId);
                QuickTips.ShowMsg(LanguageManager.GetWord(1000970));
            }
            else
            {
                guildBanSpeackList.Add(RoleModel.PlayerId);
                QuickTips.ShowMsg(LanguageManager.GetWord(1000362));
            }
        }
    }
    private void OnResSendAllMessage(Msg m, BaseConnector connector)
    {
        MsgResponseSendGuildMail res = m as MsgResponseSendGuildMail;
        if ((int)GuildOpResult.OpSuccess == res.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000971));
        }
    }
    /// <summary>
    /// Clears the list in place, so anything holding a reference sees it empty.
    /// </summary>
    private void OnResClearApplyers(Msg m, BaseConnector connector)
    {
        MsgResponseClearApplyer res = m as MsgResponseClearApplyer;
        if (res.result == (int)GuildOpResult.OpSuccess)
        {
            if (null != guildApplyDataList)
            {
                guildApplyDataList.Clear();
                EventManager.Send(EventEnum.OnGuildApplyListUpdate);
            }
        }
    }
    /// <summary>
    /// Both players' places are updated from the reply. The master name is then read from the
    /// loaded record of other_player_id, which has to be present.
    /// </summary>
    private void OnResChangeMaster(Msg m, BaseConnector connector)
    {
        MsgResponseChangeMaster res = m as MsgResponseChangeMaster;
        if(res.result == (int)GuildOpResult.OpSuccess)
        {
            ChangeMemberPlace(res.player_id, res.place);
            ChangeMemberPlace(res.other_player_id, res.other_place);
            selfGuildData.master_name = GetMemberDataById(res.other_player_id).name;
            UpdatePlacesNum();
            EventManager.Send(EventEnum.OnSelfGuildDataUpdate);
        }
    }
    private void OnResInviteJoinGuild(Msg m, BaseConnector connector)
    {
        MsgResponseInviteJoinGuid res = m as MsgResponseInviteJoinGuid;
        if (res.result == (int)GuildOpResult.OpSuccess)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9027));
        }
    }
    /// <summary>
    /// Ignored when already in a guild. In a battle scene the invite is queued as a notice carrying
    /// the message, which ShowInviteAsert shows later; otherwise a confirm dialog appears at once.
    /// Accepting sends a join application naming the guild and the inviter.
    /// </summary>
    private void OnNoticeInviteJoinGuild(Msg m, BaseConnector connector)
    {
        MsgNoticeInviteJoinGuid msg = m as MsgNoticeInviteJoinGuid;
        if (msg.result == (int)GuildOpResult.OpSuccess)
        {
            if (IsInGuildByGuildId())
                return;
            if (SceneControl.IsInBattleScene)
            {
                WndNotice.AddNotice(LanguageManager.GetWord(1000972),
                    LanguageManager.GetWord(9026, msg.invite_player_name, msg.guild_name), msg, ShowInviteAsert);
                return;
            }
            Action callback = () =>
            {
                ReqApplyJoinGuild(new List<string> { msg.guild_name }, msg.invite_player_id);
            };

            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000972),
                LanguageManager.GetWord(9026, msg.invite_player_name, msg.guild_name),
                callback
                );
        }
    }
    /// <summary>
    /// Flips the ban state of the given player in the local list and shows the matching tip.
    /// </summary>
    private void OnResGuildBanChat(Msg m, BaseConnector connector)
    {
        MsgResponseGuildBanChat msg = m as MsgResponseGuildBanChat;
        if ((int)GuildOpResult.OpSuccess == msg.result)
        {
            if(guildBanSpeackList.Contains(msg.player_id))
            {
                guildBanSpeackList.Remove(msg.player_id);
                QuickTips.ShowMsg(LanguageManager.GetWord(1000973));
            }                
            else
            {
                guildBanSpeackList.Add(msg.player_id);
                QuickTips.ShowMsg(LanguageManager.GetWord(1000974));
            }
        }
    }

    /// <summary>
    /// Registered as the field callback for guid_id. When guild data is held but guid_id has
    /// dropped to 0, local guild state is cleared.
    /// </summary>
    private void OnGuildValueChange()
    {
        //sync_player里面的数据宫会ID发生变化时  需要重新请求帮会数据
        if (selfGuildData != null && RoleControl.SelfData.SyncData.player.guid_id==0)
        {
            PraseGuildData(null);
        }
    }

    private void OnResBuyGuildContribution(Msg m, BaseConnector connector)
    {
        MsgResponseBuyGuildContribution msg = m as MsgResponseBuyGuildContribution;
        if ((int)GuildOpResult.OpSuccess == msg.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000975));
        }
    }
    /// <summary>
    /// Reads the queued invite message back from the notice data and asks for confirmation with the
    /// notice text.
    /// </summary>
    private void ShowInviteAsert(object data)
    {
        NoticeInfo info = data as NoticeInfo;
        var msg = info.data as MsgNoticeInviteJoinGuid;

        Action callback = () =>
        {
            ReqApplyJoinGuild(new List<string> { msg.guild_name }, msg.invite_player_id);
        };

        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000972), info.des, callback);

    }
    /// <summary>
    /// A result of 0 shows tip 901; other results show nothing.
    /// </summary>
    private void OnMsgResponseEnterGuildScene(Msg msg, BaseConnector connector)
    {
        var responseEnterGuildScene = msg as MsgResponseEnterGuildScene;
        if (responseEnterGuildScene.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(901));
        }
    }
    /// <summary>
    /// Same handling as the guild scene reply: a result of 0 shows tip 901.
    /// </summary>
    private void OnMsgResponseEnterGuildInvadeCopy(Msg msg, BaseConnector connector)
    {
        var responseEnterGuildScene = msg as MsgResponseEnterGuildInvadeCopy;
        if (responseEnterGuildScene.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(901));
        }
    }
    /// <summary>
    /// Runs when the self player is created. It hooks changes to guid_id and starts listening to
    /// activity start, end, open and close events.
    /// </summary>
    private void OnPlayerCreate(object obj)
    {
        RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("guid_id", OnGuildValueChange);
        EventManager.Regist(EventEnum.OnGuildActivityStart, OnActivityStart);
        EventManager.Regist(EventEnum.OnGuildActivityEnd, OnActivityEnd);
        EventManager.Regist(EventEnum.OnActivitesOpen, ListenDailyActivityOpen);
        EventManager.Regist(EventEnum.OnActivitesClose, ListenDailyActivityClose);
    }

    /// <summary>
    /// Sends the init-over request after a 1.5 delay, using a one-shot timeout.
    /// </summary>
    private void OnFirstLoadScene(object obj)
    {
        BRIBETEC.Base.Utils.Timer.StartTimeOut(1.5f, i =>
        {
            ReqInitOver();
        });
    }

    #endregion

    #region ReqMsg

    /// <summary>
    /// Paged member request; its reply goes through OnResGetGuildMemList.
    /// </summary>
    public void ReqGuildMemberList(int pageSize, int pageIndex, int datatype = 1, int sortType = 0)
    {
        NetManager.SendMsg(new MsgRequestGetGuildMemList
        {
            data_type = datatype,
            page_index = pageIndex,
            page_num = pageSize,
            sort_type = sortType
        });
    }

    public void ReqGuildApplyData()
    {
        MsgRequestGuildApplyData msg = new MsgRequestGuildApplyData();
        NetManager.SendMsg(msg);
    }

    public void ReqGuildEventData()
    {
        MsgRequestGuildEventData msg = new MsgRequestGuildEventData();
        NetManager.SendMsg(msg);
    }
    public void ReqGuildRewardData()
    {
        MsgRequestGuildRewardData msg = new MsgRequestGuildRewardData();
        NetManager.SendMsg(msg);
    }
    public void ReqGetGuildData()
    {
        MsgRequestGetGuildData msg = new MsgRequestGetGuildData();
        NetManager.SendMsg(msg);
    }
    public void ReqCreateGuild(string name, string content, int type)
    {
        NetManager.SendMsg(new MsgRequestCreateGuild { name = name, bill_board = content ,createtype = type});
    }
    /// <summary>
    /// The defaults, id 0 and an empty name, are sent as they are.
    /// </summary>
    public void ReqGetGuildList(int id = 0, string name = "")
    {
        NetManager.SendMsg(new MsgRequestGetGuildList { guild_id = id, guildName = name ,});
    }
    public void ReqApplyJoinGuild(List<string> names, int playerid = 0)
    {
        NetManager.SendMsg(new MsgRequestApplyJoinGuild { guild_name_list = names, invite_player_id = playerid });
    }
    /// <summary>
    /// Removes the applicant locally and sends the apply-list event before the request goes out;
    /// the server reply then adds the member.
    /// </summary>
    public void ReqAcceptApplyJoinGuild(int playerId)
    {
        RemoveApplyData(playerId);
        NetManager.SendMsg(new MsgRequestAcceptApplyJoinGuild { player_id = playerId });
    }

    /// <summary>
    /// Removes the applicant locally first; the refuse reply then fetches the apply list again.
    /// </summary>
    public void ReqRefuseApplyJoinGuild(int playerId)
    {
        RemoveApplyData(playerId);
        NetManager.SendMsg(new MsgRequestRefuseApplyJoinGuild { player_id = playerId });
    }

    public void ReqLeaveGuild()
    {
        MsgRequestLeaveGuild msg = new MsgRequestLeaveGuild();
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 自动接受申请
    /// </summary>
    /// <param name="value">接受申请：值为１　　不接受申请：值为０</param>
    /// <param name="level">等级限制</param>
    public void ReqSetAutoAccept(int value, int level)
    {
        NetManager.SendMsg(new MsgRquestSetAutoAcceptJoin { value = value, level_limit = level });
    }

    public void ReqKickOutFromGuild(uint playerId, string reason)
    {
        NetManager.SendMsg(new MsgRequestKickOutOfGuild { player_id = playerId, reason = reason });
    }
    public void ReqChangeBillBoard(string content)
    {
        NetManager.SendMsg(new MsgRequestChangeBillBoard { bill_board = content });
    }
    public void ReqAssignGuildPlace(uint playerId, int place)
    {
        NetManager.SendMsg(new MsgRequestAssignGuildPlace { place = place, player_id = playerId });
    }
    public void ReqGuildContribute(int type, int num)
    {
        NetManager.SendMsg(new MsgRequestGuildContribute { ctbtype = type, num = num });
    }
    public void ReqDissolveGuild()
    {
        MsgRequestDissolveGuild msg = new MsgRequestDissolveGuild();
        NetManager.SendMsg(msg);
    }
    public void ReqUpgrade()
    {
        MsgRequestUpgradeGuild msg = new MsgRequestUpgradeGuild();
        NetManager.SendMsg(msg);
    }
    public void ReqReceiveGuildBonus()
    {
        MsgRequestReceiveGuildBonus msg = new MsgRequestReceiveGuildBonus();
        NetManager.SendMsg(msg);
    }
    public void ReqSendGuildMail(string text)
    {
        NetManager.SendMsg(new MsgRequestSendGuildMail { mail_content = text });
    }
    public void ReqClearApplyList()
    {
        MsgRequestClearApplyer msg = new MsgRequestClearApplyer();
        NetManager.SendMsg(msg);
    }
    public void ReqChangeMaster(uint playerId)
    {
        NetManager.SendMsg(new MsgRequestChangeMaster { player_id = playerId });
    }
    public void ReqInviteJoinGuid(int playerId)
    {
        NetManager.SendMsg(new MsgRequestInviteJoinGuid { invited_player_id = playerId });
    }
    public void ReqGuildBanChat(uint playerId, int banType)
    {
        NetManager.SendMsg(new MsgRequestGuildBanChat { player_id = playerId, type = banType });
    }
    public void ReqBuyGuildContribution(int type)
    {
        NetManager.SendMsg(new MsgRequestBuyGuildContribution { type = type});
    }
    public void ReqInitOver()
    {
        MsgRequestInitOver msg = new MsgRequestInitOver();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Sends is_start set to 1.
    /// </summary>
    public void ReqGuildChuangong()
    {
        MsgRequestGuildChuanGong msg = new MsgRequestGuildChuanGong { is_start = 1 };
        NetManager.SendMsg(msg);
    }

    private void ListenStartChuangong(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnGuildChuangongStart, msg);
    }

    private void ListenChuangongExpUpdate(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnGuildChuangongExpUpdate, msg);
    }

    /// <summary>
    /// On failure, the only action is stopping the animation through GuildControl.
    /// </summary>
    private void ListenChuangongFail(Msg msg, BaseConnector connector)
    {
        ControlManager.Get<GuildControl>().StopChuangongAnimation();
    }

    public void ReqGuildDailyTask()
    {
        MsgRequestDailyTask msg = new MsgRequestDailyTask();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Passes the task index and list to the task helper before notifying views.
    /// </summary>
    private void ListenGuildDailyTask(Msg msg, BaseConnector connector)
    {
        var response = msg as MsgResponseDailyTask;
        TaskHelper.UpdateGuildTask(response.daily_task_index, response.daily_task_list);
        EventManager.Send(EventEnum.OnGuildTaskUpdate, msg);
    }

    // 领取每日委托 take_index：任务的ID
    public void ReqTakeGuildTask(int id)
    {
        NetManager.SendMsg(new MsgRequestTakeTask { take_index = id });
    }

    /// <summary>
    /// Sends the task-take event, then announces a new auto task of type GuildTask.
    /// </summary>
    private void ListenGuildTaskTake(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnGuildTaskTake, msg);

        //帮会任务
        EventManager.Send(EventEnum.OnGetNewAutoTask, (int)AutoType.GuildTask);
    }


    public void ReqGuildSalaryTask()
    {
        MsgRequestGuildSalary msg = new MsgRequestGuildSalary();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Updates the salary task list before computing the reward bonus, then notifies the task,
    /// welfare and red-point views.
    /// </summary>
    private void ListenGuildSalaryTask(Msg msg, BaseConnector connector)
    {
        MsgResponseGuildSalary responseMsg = msg as MsgResponseGuildSalary;
        SalaryHelper.UpdateGuildSalaryTask(responseMsg.salary_task_list);
        SalaryHelper.UpdateGuildSalaryTaskRewardPlus();
        EventManager.Send(EventEnum.OnGuildTaskSalaryTask);
        EventManager.Send(EventEnum.OnGuildWelfareRedpoint);
        EventManager.Send(EventEnum.OnGuildRedpointUpdate);
    }
    
    /// <summary>
    /// Copies exp, member count, extra exp and wood count from the broadcast into the bonfire
    /// helper, then notifies.
    /// </summary>
    private void ListenGuildBonfire(Msg msg, BaseConnector connector)
    {
        MsgGuildBonfire responseMsg = msg as MsgGuildBonfire;
        BonfireHelper.Exp = (long)responseMsg.add_exp;
        BonfireHelper.MemberNum = responseMsg.player_num;
        BonfireHelper.ExtraExp = (long)responseMsg.extra_exp;
        BonfireHelper.guildCount = responseMsg.wood_cnt;
        EventManager.Send(EventEnum.OnGuildBonfireInfoUpdate);
    }

    public void MsgRequestGetFireWood()
    {
        NetManager.SendMsg(new MsgRequestGetFireWood());
    }
    /// <summary>
    /// Updates the guild and own wood counts in the bonfire helper.
    /// </summary>
    private void MsgResponseGetFireWood(Msg msg, BaseConnector connector)
    {
        MsgResponseGetFireWood responseMsg = msg as MsgResponseGetFireWood;
        BonfireHelper.guildCount = responseMsg.guild_cnt;
        BonfireHelper.selfCount = responseMsg.player_cnt;
        EventManager.Send(EventEnum.OnGuildBonfireLvUpdate);
    }

    public void MsgRequestAddFireWood()
    {
        NetManager.SendMsg(new MsgRequestAddFireWood());
    }
    
    #endregion

    #region GuildWarehouse
    public void ReqGuildStorageInfo()
    {
        NetManager.SendMsg(new MsgRequestGuildStore());
    }

    private void ListenGuildStorageInfo(Msg msg, BaseConnector connector)
    {
        var res = msg as MsgResponseGuildStore;
        StorageHelper.UpdateItemList(res.store_cell_list);
        StorageHelper.UpdateLogList(res.store_log_list);
        EventManager.Send(EventEnum.OnGuildStorageInfoUpdate);
    }

    /// <summary>
    /// All ids go out in one request, and the reply triggers a full storage refetch.
    /// </summary>
    public void ReqDestroyGuildStorageItem(List<int> idList)
    {
        var req = new MsgRequestClearGuildStore();
        req.cell_id_list.AddRange(idList);
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Any reply, whatever its content, leads to a full storage refetch; the same holds for
    /// contribute and exchange.
    /// </summary>
    private void ListenDestroyGuildStorageItem(Msg msg, BaseConnector connector)
    {
        ReqGuildStorageInfo();
    }
    
    public void ReqGuildStorageContribute(int id)
    {
        NetManager.SendMsg(new MsgRequestStoreContribute { cell_id = id });
    }

    private void ListenGuildStorageContribute(Msg msg, BaseConnector connector)
    {
        ReqGuildStorageInfo();
    }

    public void ReqGuildStorageExchage(int id, int num = 1)
    {
        NetManager.SendMsg(new MsgRequestStoreExchange { cell_id = id, num = num });
    }

    private void ListenGuildStorageExchange(Msg msg, BaseConnector connector)
    {
        ReqGuildStorageInfo();
    }

    /// <summary>
    /// Holds the latest callback per cell id; a new request for the same cell replaces the earlier
    /// callback.
    /// </summary>
    private readonly Dictionary<int, Action<int>> _getItemEquipInfoCallback = new Dictionary<int, Action<int>>();
    /// <summary>
    /// Cell ids waiting for the timer to send them; being a set, it holds each id once.
    /// </summary>
    private readonly HashSet<int> _reqGetItemEquipInfoSet = new HashSet<int>();
    /// <summary>
    /// Stores or replaces the callback, queues the cell once, and starts the timer if it is idle.
    /// The requests then go out one per tick.
    /// </summary>
    public void ReqStorageItemEquip(int cellId, Action<int> callback = null)
    {
        if (_getItemEquipInfoCallback.ContainsKey(cellId))
        {
            _getItemEquipInfoCallback[cellId] = callback;
        }
        else
        {
            _getItemEquipInfoCallback.Add(cellId, callback);            
        }
        
        if (!_reqGetItemEquipInfoSet.Contains(cellId))
        {
            _reqGetItemEquipInfoSet.Add(cellId);
        }
        
        if (!(_reqTimer.IsRunning))
        {
            _reqTimer.Start();
        }  
    }

    /// <summary>
    /// The reply reaches the storage helper before any callback runs, so the callback sees the
    /// updated data.
    /// </summary>
    private void ListenStorageItemEquip(Msg msg, BaseConnector connector)
    {
        var res = msg as MsgResponseStoreEquip;
        StorageHelper.UpdateItemEquipInfo(res);
        // The callback entry is removed after it runs, so a later reply for the same cell without
        // a new request triggers nothing. A null callback stored by ReqStorageItemEquip is
        // skipped.
        if (_getItemEquipInfoCallback.ContainsKey(res.cell_id))
        {
            Action<int> equipCallback = _getItemEquipInfoCallback[res.cell_id];
            if (equipCallback != null)
                equipCallback(res.cell_id);
            _getItemEquipInfoCallback.Remove(res.cell_id);
        }
    }

    /// <summary>
    /// Converts the flag to 1 or 0 for the request.
    /// </summary>
    public void ReqAutoClear(bool isAuoClear)
    {
        NetManager.SendMsg(new MsgRequestSetAutoClear
        {
            is_auto_clear = isAuoClear ? 1 : 0
        });
    }
    /// <summary>
    /// Stores the returned flag directly into guild data and notifies views.
    /// </summary>
    private void ListenAutoClear(Msg msg, BaseConnector connector)
    {
        MsgResponseSetAutoClear res = msg as MsgResponseSetAutoClear;
        _selfGuildData.is_auto_clear = res.is_auto_clear;
        EventManager.Send(EventEnum.OnGuildAutoClearUpdate);
    }
    #endregion
}
