//排行模块
using UnityEngine;
using System.Collections.Generic;
using System;
using game_common.net_msg;
using ProtoBuf.Net;
using System.Linq;

/// <summary>
/// Holds the server's rank lists per rank id, rank configs grouped by primary type, and the local
/// player's own row per rank, which is rebuilt from local models each time a list arrives. Home
/// property, competitor and tower responses are cached here to feed those self rows.
/// </summary>
public class RankModel : ModelBase
{
    /// <summary>
    /// Maps rank id to the rows of the last response, leaving out rows with value 0; InitConfigDic
    /// pre-creates an empty list per config ID.
    /// </summary>
    public Dictionary<int, List<RankData>> rankDataDic = new Dictionary<int, List<RankData>>();

    /// <summary>
    /// Maps config ID to its ConfigRank; InitConfigDic overwrites entries by ID without clearing
    /// first.
    /// </summary>
    public Dictionary<int, ConfigRank> rankConfigDic = new Dictionary<int, ConfigRank>();

    /// <summary>
    /// Maps PrimaryType to all of its configs, in the order GetConfigs returned them.
    /// </summary>
    public Dictionary<int, List<ConfigRank>> configRankDic = new Dictionary<int, List<ConfigRank>>();

    /// <summary>
    /// Maps rank id to the local player's own row, which is rebuilt with each response for that
    /// rank.
    /// </summary>
    public Dictionary<int, RankData> selfRankDic = new Dictionary<int, RankData>();

    /// <summary>
    /// Holds one config per PrimaryType (the first one met for that type), sorted by Order.
    /// </summary>
    public List<ConfigRank> rankPrimaryOrderList = new List<ConfigRank>();

    public MsgResponseMobaPlayerInfo selfMobaData;
    private VIPModel _vipModel;

    // 排行榜称号
    private Dictionary<int, Dictionary<int, int>> _rankLinkToTitleDic = new Dictionary<int, Dictionary<int, int>>();
    /// <summary>
    /// Const config 1701, whose ConstList rows map a rank type and a position to a title id.
    /// </summary>
    private ConfigConstconfig _rankLinkToTitleCfg;

    /// <summary>
    /// Set from MsgGetPropertyResponse; a master id of 0 leaves the HouseMax or MateYardMax self
    /// row at its defaults.
    /// </summary>
    private int houseMaster;
    private int yardMaster;
    private int homeProperty;
    private int yardProperty;
    private string mateName;

    /// <summary>
    /// Set from find-competitor responses when result is 0 and null otherwise; supplies vote_num
    /// for the guild meeting elect rows.
    /// </summary>
    public game_common.net_msg.CompetitorInfo selfInfo;
    public game_common.net_msg.BeautyCompetitorInfo beautyInfo;

    /// <summary>
    /// Read by GetSelfRankValue for ZhanGongFengshen, XiaGuKill and XiaGuUseTime, and used as
    /// sparam for the XiaGu rows.
    /// </summary>
    private int towerNum;
    private int maxTowerNum;
    private int maxUseTime;

    /// <summary>
    /// Listeners and the title map are set up here; the config groupings are built later, on
    /// selfPlayerCreated.
    /// </summary>
    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, InitConfigDic);
        MsgRouter.instance.AddMsgListener<MsgRankingListInfoResponse>(OnRankingListInfoResponse);
        MsgRouter.instance.AddMsgListener<MsgGetPropertyResponse>(OnHomePropertyReturn);
        MsgRouter.instance.AddMsgListener<MsgFindCompetitorResponse>(OnMsgFind);
        MsgRouter.instance.AddMsgListener<MsgBeautyFindCompetitorResponse>(OnMsgBeautyFind);
        MsgRouter.instance.AddMsgListener<MsgTowerDemonInfoResponse>(OnDemonTowerInfo);
        _vipModel = ModelManager.Get<VIPModel>();
        _rankLinkToTitleCfg = ConfigManager.GetConfig<ConfigConstconfig>(1701);
        // Each parsed row is read as [rankType, position, titleId] and needs at least three ints.
        // A repeat of the same type and position overwrites the earlier title, e.g. rows 3,0,100
        // then 3,0,200 leave 200.
        List<List<int>> rankLinkToTitleList = StringUtil.FormatStr2Int2D(_rankLinkToTitleCfg.ConstList);
        for (int i = 0; i < rankLinkToTitleList.Count; i++)
        {
            List<int> rankTypeLv = rankLinkToTitleList[i];
            int rankType = rankTypeLv[0];
            int rankPosition = rankTypeLv[1];
            int titleId = rankTypeLv[2];
            if (!_rankLinkToTitleDic.ContainsKey(rankType))
            {
                _rankLinkToTitleDic.Add(rankType, new Dictionary<int, int>());
            }
            if (!_rankLinkToTitleDic[rankType].ContainsKey(rankPosition))
            {
                _rankLinkToTitleDic[rankType].Add(rankPosition, titleId);
            }
            else
            {
                _rankLinkToTitleDic[rankType][rankPosition] = titleId;
            }
        }
    }

    /// <summary>
    /// Resets the home property values, mate name and selfInfo so a newly chosen role does not show
    /// the previous role's data.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        houseMaster = 0;
        yardMaster = 0;
        homeProperty = 0;
        yardProperty = 0;
        mateName = string.Empty;
        selfInfo = null;
    }

    /// <summary>
    /// Runs on selfPlayerCreated. It also resets every configured rank's row list to empty,
    /// dropping any rows already received.
    /// </summary>
    private void InitConfigDic(object obj)
    {
        // Both collections are cleared first so a repeated selfPlayerCreated event does not
        // duplicate groups.
        configRankDic.Clear();
        rankPrimaryOrderList.Clear();

        var configs = ConfigManager.GetConfigs<ConfigRank>();
        foreach (ConfigBase config in configs)
        {
            ConfigRank c = config as ConfigRank;
            rankConfigDic[c.ID] = c;
            if (!configRankDic.ContainsKey(c.PrimaryType))//根据类别分类
            {
                configRankDic[c.PrimaryType] = new List<ConfigRank>();
                // Only the first config of a new PrimaryType enters this list, so that config
                // stands for its group in the ordering below.
                rankPrimaryOrderList.Add(c);
            }
            configRankDic[c.PrimaryType].Add(c);
            rankDataDic[c.ID] = new List<RankData>();
        }
        // Lower Order comes first; List.Sort is not stable, so configs with equal Order values may
        // come in any order.
        rankPrimaryOrderList.Sort((a1, a2) => (a1.Order.CompareTo(a2.Order)));
    }
    /// <summary>
    /// 请求排行榜
    /// </summary>
    public void ReqRankListInfo(uint playerId, int rankType)
    {
        // The reply is handled by OnRankingListInfoResponse, which stores the rows and sends
        // OnRankInfoUpdate.
        MsgRankingListInfoRequest msg = new MsgRankingListInfoRequest()
        {

            playerid = playerId,
            rankid = rankType
        };
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 请求家园和庭院属性大小
    /// </summary>
    public void ReqHomeProperty()
    {
        MsgGetPropertyRequest request = new MsgGetPropertyRequest();
        NetManager.SendMsg(request);
    }

    public void ReqDemonInfo()
    {
        MsgTowerDemonInfoRequest request = new MsgTowerDemonInfoRequest();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// Responses are ignored while WndSingList is visible, so the last stored selfInfo is kept.
    /// </summary>
    private void OnMsgFind(Msg m, BaseConnector connector)
    {
        if (ViewManager.Get<WndSingList>().IsVisible)
        {
            return;
        }
        MsgFindCompetitorResponse msg = m as MsgFindCompetitorResponse;
        if (msg.result == 0)
        {
            selfInfo = msg.competitor_info;
            return;
        }
        selfInfo = null;
    }

    private void OnDemonTowerInfo(Msg m, BaseConnector connector)
    {
        MsgTowerDemonInfoResponse msg = m as MsgTowerDemonInfoResponse;
        towerNum = msg.max_tower_num;
        maxTowerNum = msg.max_tower_num;
        maxUseTime = 0;
    }

    /// <summary>
    /// Follows the same pattern for beauty competitors; responses are ignored while WndBeautyList
    /// is visible.
    /// </summary>
    private void OnMsgBeautyFind(Msg m, BaseConnector connector)
    {
        if (ViewManager.Get<WndBeautyList>().IsVisible)
        {
            return;
        }
        MsgBeautyFindCompetitorResponse msg = m as MsgBeautyFindCompetitorResponse;
        if (msg.result == 0)
        {
            beautyInfo = msg.competitor_info;
            return;
        }
        beautyInfo = null;
    }

    /// <summary>
    /// The cached values feed the HouseMax and MateYardMax self rows. No event is sent, so they
    /// only show after the next rank response.
    /// </summary>
    private void OnHomePropertyReturn(Msg m, BaseConnector connector)
    {
        MsgGetPropertyResponse msg = m as MsgGetPropertyResponse;
        houseMaster = msg.house_master_id;
        yardMaster = msg.yard_master_id;
        homeProperty = msg.house_property;
        yardProperty = msg.yard_property;
        mateName = msg.mate_name;
    }

    /// <summary>
    /// Rows are stored before the self row is built, because GetSelfPosition and the Demon and
    /// GuildScore values read this list.
    /// </summary>
    private void OnRankingListInfoResponse(Msg m, BaseConnector connector)
    {
        MsgRankingListInfoResponse msg = m as MsgRankingListInfoResponse;
        // A rank id that is not in the configs still gets a list here.
        if (!rankDataDic.ContainsKey(msg.rankid))
            rankDataDic.Add(msg.rankid, new List<RankData>());

        rankDataDic[msg.rankid].Clear();

        foreach (var info in msg.playerlistinfo)
        {
            // Rows with value 0 are dropped. Each kept row gets the title mapped to its rank and
            // position, or 0 if none, e.g. a map of 3→{0:100} gives the position-0 row of rank 3
            // title 100.
            if (info.value != 0)
            {
                int titleId = 0;
                if (_rankLinkToTitleDic.ContainsKey(msg.rankid) && _rankLinkToTitleDic[msg.rankid].ContainsKey(info.position))
                {
                    titleId = _rankLinkToTitleDic[msg.rankid][info.position];
                }
                RankData data = new RankData();
                data.type = msg.rankid;
                data.Prase(info, false, titleId);
                rankDataDic[msg.rankid].Add(data);
            }
        }

        if (!selfRankDic.ContainsKey(msg.rankid))
            selfRankDic.Add(msg.rankid, new RankData());

        selfRankDic[msg.rankid].type = msg.rankid;
        // The self row is always given title 0.
        selfRankDic[msg.rankid].Prase(GetSelfRankingListInfo(msg.rankid), true, 0);
        // Sent once per handled response, with a null payload.
        EventManager.Send(EventEnum.OnRankInfoUpdate, null);
    }

    public void ReqRankPatDataRequest(int rankId)
    {
    }

    /// <summary>
    /// Builds the local player's row: id, position from the stored list (-1 if absent), name, VIP,
    /// transfer level and sex, then the rank-specific value, sparam and names. The per-type
    /// branches below may override the name or fill other fields.
    /// </summary>
    public RankingListInfo GetSelfRankingListInfo(int rankType)
    {
        RankingListInfo info = new RankingListInfo();
        info.playerid = RoleModel.PlayerId;
        info.position = GetSelfPosition(rankType);
        info.name = RoleControl.SelfData.SyncData.player.player_name;
        info.vip = _vipModel.vipLv;
        info.transfer_level = ModelManager.Get<TransferModel>().CurTransferLv;
        info.sex = RoleControl.SelfData.SyncData.player.sex;

        switch (rankType)
        {
            case (int)RankType.PetScore:
                PetNewLogicMain petNewLogicMain = ModelManager.Get<PetNewLogicMain>();
                ConfigPetconfig config = ConfigManager.GetConfig<ConfigPetconfig>(petNewLogicMain.petInfo.petId);
                info.sparam = config.Name;
                // Encodes section and star, e.g. section 3 with star 5 gives 3005.
                info.value = petNewLogicMain.petInfo.section * 1000 + petNewLogicMain.petInfo.star;
                break;
            case (int)RankType.MountScore:
                int mountId = LuaManager.Instance.GetCurMountId();
                ConfigMount configMount = ConfigManager.GetConfig<ConfigMount>(mountId);
                info.sparam = configMount.Name;
                info.value = LuaManager.Instance.GetMountStarId();
                break;
            case (int)RankType.ZhanGongFengshen:
                info.value = GetSelfRankValue(rankType);
                info.sparam = RoleControl.SelfData.SyncData.player.level.ToString();
                break;
            case (int)RankType.XiaGuUseTime:
                info.value = GetSelfRankValue(rankType);
                info.sparam = towerNum.ToString();
                break;
            case (int)RankType.XiaGuKill:
                info.value = GetSelfRankValue(rankType);
                info.sparam = maxUseTime.ToString();
                break;
            case (int)RankType.GuildActivationValue:
                GuildModel modelG = ModelManager.Get<GuildModel>();
                // Guild ranks use the guild name and master name, which stay empty when the player
                // has no guild.
                info.name = modelG.IsInGuildByData() ? modelG.selfGuildData.guild_name : "";
                info.master_name = modelG.IsInGuildByData() ? modelG.selfGuildData.master_name : "";
                info.value = GetSelfRankValue(rankType);
                break;
            case (int)RankType.GuildScore:
                GuildModel modelG1 = ModelManager.Get<GuildModel>();
                info.name = modelG1.IsInGuildByData() ? modelG1.selfGuildData.guild_name : "";
                info.master_name = modelG1.IsInGuildByData() ? modelG1.selfGuildData.master_name : "";
                info.value = GetSelfRankValue(rankType);
                break;
            case (int)RankType.GuildMeetingElect:
                GuildModel modelerG = ModelManager.Get<GuildModel>();
                info.sparam = modelerG.IsInGuildByData() ? modelerG.selfGuildData.master_name : "";
                // Uses vote_num from the stored competitor info, or 0 when none is stored,
                // including after a non-zero result.
                info.value = selfInfo == null ? 0 : selfInfo.vote_num;
                break;
            case (int)RankType.GuildMeetingCelebrationElect:
                GuildModel modelerG2 = ModelManager.Get<GuildModel>();
                info.sparam = modelerG2.IsInGuildByData() ? modelerG2.selfGuildData.master_name : "";
                info.value = beautyInfo == null ? 0 : beautyInfo.vote_num;
                break;
            case (int)RankType.IronSmithSoulTower:
                var model = ModelManager.Get<IronSmithSoulTowerModel>();
                var highestFloor = model.TheHighestUnLockTowerFloor;
                var rankValue = model.GetAllStarByFloor(highestFloor);
                // Floor times 1000 plus stars, e.g. floor 12 with 27 stars gives 12027.
                info.value = highestFloor * 1000 + rankValue;
                info.career = ModelManager.Get<RoleModel>().SelfScenePlayer.career;
                break;
            case (int)RankType.MateYardMax:
                // With yardMaster 0 the row keeps the player's name and gets no value. Otherwise
                // the yard master's name goes in name and the other partner's name in sparam.
                if (yardMaster != 0)
                {
                    if (yardMaster == RoleModel.PlayerId)
                    {
                        info.name = RoleControl.SelfData.SyncData.player.player_name;
                        info.sparam = mateName;
                    }
                    else
                    {
                        info.name = mateName;
                        info.sparam = RoleControl.SelfData.SyncData.player.player_name;
                    }
                    info.value = GetSelfRankValue(rankType);
                }
                break;
            case (int)RankType.HouseMax:
                // Works the same as the yard case, but the second partner goes in mate_name.
                if (houseMaster != 0)
                {
                    if (houseMaster == RoleModel.PlayerId)
                    {
                        info.name = RoleControl.SelfData.SyncData.player.player_name;
                        info.mate_name = mateName;
                    }
                    else
                    {
                        info.name = mateName;
                        info.mate_name = RoleControl.SelfData.SyncData.player.player_name;
                    }
                    info.value = GetSelfRankValue(rankType);
                }
                break;
            case (int)RankType.LoveValue:
                LoveModel loveModel = ModelManager.Get<LoveModel>();
                if (loveModel.Status == LoveStatus.Married)
                {
                    var player = RoleControl.SelfData.SyncData;
                    // Married rows put the sex-0 partner in name and the other in mate_name.
                    // Unmarried rows get empty names, and GetLoveValue returns 0 for them.
                    if (player.sex == 0)
                    {
                        info.name = player.name;
                        info.mate_name = loveModel.LoverName;
                    }
                    else
                    {
                        info.name = loveModel.LoverName;
                        info.mate_name = player.name;
                    }
                }
                else
                {
                    info.mate_name = "";
                    info.name = "";
                }
                info.value = GetSelfRankValue(rankType);
                break;
            // BeautyCouple sets no value; mate_name is filled only when the player is coupled.
            case (int)RankType.BeautyCouple:
                info.model_id = RoleControl.SelfData.SyncData.player.model_id;
                LoveModel loveModel2 = ModelManager.Get<LoveModel>();
                if (loveModel2.Status == LoveStatus.Coupled)
                {
                    info.mate_name = loveModel2.LoverName;
                }
                break;
            default:
                // A Lua handler may fill the row. Any return other than 1 falls back to the scene
                // player's name, career and value.
                int ret = Util.CheckLuaFunc("RankModel.GetSelfRankingListInfo", rankType.ToString(), info);
                if (ret != 1)
                {
                    info.name = ModelManager.Get<RoleModel>().SelfScenePlayer.name;
                    info.career = ModelManager.Get<RoleModel>().SelfScenePlayer.career;
                    info.value = GetSelfRankValue(rankType);
                }
                break;
        }
        return info;
    }

    /// <summary>
    /// Returns 0 when there is no scene player; most types read the player's sync data or another
    /// model directly.
    /// </summary>
    private int GetSelfRankValue(int rankType)
    {
        var combatProp = ModelManager.Get<RoleModel>().SelfScenePlayer;
        if (combatProp == null)
            return 0;
        switch (rankType)
        {
            case (int)RankType.ZhanLi:
                return combatProp.player.combat;
            case (int)RankType.Kill:
                return combatProp.player.sfnumber;

            case (int)RankType.BeenKill:
                return combatProp.player.rfnumber;

            case (int)RankType.Demon:
                int selfValue = 0;
                // Needs the Demon list to exist in rankDataDic. The player's value is taken from
                // that list, and the player's entries with position -1 are removed from it.
                List<RankData> list = rankDataDic[(int)RankType.Demon];
                for (int i = 0; i < list.Count; i++)
                {
                    if (RoleModel.PlayerId == list[i].playerId)
                    {
                        selfValue = (int)list[i].data.value;
                        if (-1 == list[i].position)
                        {
                            list.RemoveAt(i);
                        }
                    }
                }
                return selfValue;
            case (int)RankType.XinDe:
                return combatProp.player.answer_value;
            case (int)RankType.GuildActivationValue:
                return GetGuildTotalActivation();
            case (int)RankType.GuildScore:
                int val = 0;
                if (ModelManager.Get<GuildModel>().IsInGuildByGuildId())
                {
                    // The row is matched by comparing each row's playerId with the player's guild
                    // id.
                    var guildList = rankDataDic[(int)RankType.GuildScore];
                    var guildId = ModelManager.Get<RoleModel>().SelfScenePlayer.player.guid_id;
                    var guildRank = guildList.FirstOrDefault(v => v.playerId == guildId);
                    if (guildRank != null)
                    {
                        val = (int)guildRank.data.value;
                    }
                }
                return val;
            case (int)RankType.PK:
                return combatProp.player.pvpdata.allscore;
            case (int)RankType.SoulRule:
                var baseExp = GetSoulRuleTotalExp();
                if (baseExp <= 0)
                {
                    return 0;
                }
                // Uses integer division, e.g. total exp 1000 gives 1000/20+50 = 100, and 39 gives
                // 51; zero or negative exp gives 0.
                return baseExp / 20 + 50;
            case (int)RankType.MobaAchievement:
                return GetMobaAchieveMent();
            case (int)RankType.LoveValue:
                return GetLoveValue();
            case (int)RankType.HouseMax:
                return homeProperty;
            case (int)RankType.MateYardMax:
                return yardProperty;
            case (int)RankType.FightValue:
                return GetComplexFightId();
            case (int)RankType.LadderScore:
                return combatProp.player.pvpdata.weeklyscore;

            case (int)RankType.BeautyVote:
                return combatProp.player.week_world_celebrate_times;

            case (int)RankType.ZhanGongFengshen:
                return towerNum;
            case (int)RankType.XiaGuKill:
                return maxTowerNum;
            case (int)RankType.XiaGuUseTime:
                return maxUseTime;
            case (int)RankType.JingJie:
                return combatProp.player.level;
            case (int)RankType.Wing:
                var data = ModelManager.Get<WingModel>().WingDetailInfo;
                if (data == null)
                {
                    return 0;
                }
                return data.level;
            case (int)RankType.Artifact:
                return ModelManager.Get<ArtifactModel>().CurFightValue;
            case (int)RankType.DayPay:
                return ModelManager.Get<PayModel>().numFillToday;
            case (int)RankType.DrawActivity:
                // With no red-pack activity running, or a failed cast, the value is 0.
                var vo = ModelManager.Get<CommonActivityModel>().ActivityHelper.GetActivityList(CommonActivityTypeEnum.CommonActivity).FirstOrDefault(v => v.Info.Type == (int)CommonActivityEnum.RedPackMaster) as CommonActivityRedpackRankVo;
                if (vo == null)
                {
                    return 0;
                }
                return (int)vo.SendNum;
            case (int)RankType.ShiHun:
                return (int)EquipUtil.GetStoneSuitTotalLevel();
            case (int)RankType.MagicWeapon://神兵
                return ModelManager.Get<MagicWeaponModel>().GetLevel();
            case (int)RankType.MatrixMemory://矩阵记忆
                return ModelManager.Get<MatrixModel>().MatrixLevel;
            case (int)RankType.Achieve://成就
                return ModelManager.Get<AchieveModel>().totalGotAchieve;
            case (int)RankType.Rest://离线修炼效率
                var rate = ConfigManager.GetConfig<ConfigConstconfig>(1702).ConstValue;
                // The hourly exp ratio is scaled by const 1702 and truncated to int.
                return (int)(ModelManager.Get<RestModel>().CacheExpRatioPerHour * rate);
            case (int)RankType.NewServiceLvUp:
                // Uses the first common activity of this type; a missing activity, or one that is
                // not a CommonActivityRankVo, gives 0.
                var lvUpVo = ModelManager.Get<CommonActivityModel>().ActivityHelper.GetActivityList(CommonActivityTypeEnum.CommonActivity).
                    FirstOrDefault(v => v.Info.Type == (int)CommonActivityEnum.NewServiceLvUp) as CommonActivityRankVo;
                if (lvUpVo != null)
                {
                    return (int)lvUpVo.RankValue;
                }
                return 0;
            case (int)RankType.NewServiceEquipUp:
                var equipVo = ModelManager.Get<CommonActivityModel>().ActivityHelper.GetActivityList(CommonActivityTypeEnum.CommonActivity).
                    FirstOrDefault(v => v.Info.Type == (int)CommonActivityEnum.NewServiceEquipUp) as CommonActivityRankVo;
                if (equipVo != null)
                {
                    return (int)equipVo.RankValue;
                }
                return 0;
            default:
                // The Lua result packs a handled flag in its last digit, e.g. ret 12341 ends in 1
                // so 1234 is returned; any other last digit gives 0.
                var ret = Util.CheckLuaFunc("RankData.GetSelfRankValue", rankType.ToString(), combatProp);
                if (ret % 10 == 1)
                {
                    return ret / 10;
                }
                return 0;
        }
    }

    /// <summary>
    /// Reads the same combat value as ZhanLi, but from RoleControl sync data instead of the scene
    /// player.
    /// </summary>
    private int GetComplexFightId()
    {
        int numC = RoleControl.SelfData.SyncData.player.combat;
        return numC;
    }

    private int GetMobaAchieveMent()
    {
        var achievementInfo = ModelManager.Get<MobaModel>().SelfMobaAchievementInfo;
        if (achievementInfo == null)
        {
            return 0;
        }
        return achievementInfo.total_score;
    }

    private int GetLoveValue()
    {
        var loveModel = ModelManager.Get<LoveModel>();
        if (loveModel.Status == LoveStatus.Married)
        {
            return loveModel.LoverIntimacy;
        }
        return 0;
    }

    /// <summary>
    /// 获取内功总经验值
    /// </summary>
    /// <returns></returns>
    public int GetSoulRuleTotalExp()
    {
        // Missing nei gong data or a missing map gives 0; otherwise each map entry's total exp is
        // summed.
        if (RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data == null
            || RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap == null)
        {
            return 0;
        }
        int totalNum = 0;
        var it = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap.GetMapIEnumerator();
        while (it.MoveNext())
        {
            totalNum += GetSoulSkillTotalExp(it.Current.Value);
        }
        return totalNum;
    }
    /// <summary>
    /// A level-0 skill counts only its current exp. Otherwise the NeedExp of each passed level is
    /// added, with config id = skill id × 1000 + level index; e.g. id 4 at level 2 adds configs
    /// 4000 and 4001 plus the current exp. Values that are not NeiGongSync count as 0.
    /// </summary>
    private int GetSoulSkillTotalExp(object skill)
    {
        if (skill == null)
        {
            return 0;
        }
        if (skill is NeiGongSync)
        {
            var l = skill as NeiGongSync;
            if (l.nei_gong_level == 0)
            {
                return l.nei_gong_exp;
            }
            int total = 0;
            for (var i = 0; i < l.nei_gong_level; i++)
            {
                total += (int)ConfigManager.GetConfig<ConfigNeigongconfig>(l.nei_gong_id * 1000 + i).NeedExp;
            }
            return total + l.nei_gong_exp;
        }
        return 0;
    }

    /// <summary>
    /// Sums each member's weekly_guild_act, or returns 0 outside a guild.
    /// </summary>
    private int GetGuildTotalActivation()
    {
        var guildModel = ModelManager.Get<GuildModel>();
        if(! guildModel.IsInGuildByData())
        {
            return 0;
        }
        int value = 0;
        for (var i = 0; i < guildModel.selfGuildData.members.Count; i++)
        {
            value += guildModel.selfGuildData.members[i].weekly_guild_act;
        }
        return value;
    }

    /// <summary>
    /// Returns the first matching row's position, or -1 if the rank has no list or no row matches.
    /// For rank 11, a row whose mate_id is the player also matches, so the partner's shared row
    /// counts as the player's.
    /// </summary>
    private int GetSelfPosition(int rankType)
    {
        if (!rankDataDic.ContainsKey(rankType))
            return -1;
        List<RankData> list = rankDataDic[rankType];
        for (int i = 0; i < list.Count; i++)
        {
            if (rankType == 11)
            {
                if (list[i].isSelf || list[i].data.mate_id == RoleModel.PlayerId)
                    return list[i].position;
            }
            else
            {
                if (list[i].isSelf)
                    return list[i].position;
            }
        }
        return -1;
    }
}
