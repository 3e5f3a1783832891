/*
 * Keeps the latest season ranking list and the local player's own entry. OnMsgGetSeasonRankList
 * sends a request for one rank id. MsgRouter passes the reply to OnMsgSeasonRankList, which
 * rebuilds the list with positions taken from reply order and finds or builds the player's entry.
 * It then raises SeasonRankListUpdate for the views. IsCrossActivity and GetCrossActType decide
 * from config whether an activity runs locally or across servers. CheckSeasonRankRedpoint raises
 * the red point event for "WndSeasonRank" from other models' state.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class SeasonRankModel : ModelBase
{
    /// <summary>
    /// Null until the first reply or Test call; after a reply it is always set, with position -1
    /// when the player is not in the list.
    /// </summary>
    public SeasonRankData SelfRankData;

	private List<SeasonRankData> _rankList = new List<SeasonRankData>();

	/// <summary>
	/// Returns the live list itself, which each reply clears and refills in place, so a caller
	/// holding it sees the new contents.
	/// </summary>
	public List<SeasonRankData> RankList
	{
		get
		{
			return _rankList;
		}
	}

    public override void Init()
    {	
		base.Init();
		InitEvent();
        InitMsgListener();
    }

	private void InitEvent()
	{

	}

    private void InitMsgListener()
    {
        MsgRouter.instance.AddMsgListener<MsgSeasonRankList>(OnMsgSeasonRankList);
    }

    #region client_callServer
	//获取排行信息
	public void OnMsgGetSeasonRankList(int rankId)
	{
		MsgGetSeasonRankList msg = new MsgGetSeasonRankList();
		msg.rank_id = rankId;
		NetManager.SendMsg(msg);
	}

	//检查赛季竞技红点
	public void CheckSeasonRankRedpoint()
	{
		//  跨服竞技场
		AsyncPVPModel asyncModel = ModelManager.Get<AsyncPVPModel>();
		//联盟之战
		GuildManorModel guildManorModel = ModelManager.Get<GuildManorModel>();

		EventEnum eventType;
		// The red point is raised when any of three checks holds: an arena reward is pending,
		// arena challenges are left, or a temple reward can be collected. Otherwise it is removed.
		if (asyncModel.HasReward(asyncModel) || asyncModel.GetLeftChallenageTimes() > 0 || guildManorModel.TempleHelper.IsRewardGettable())
		{
			eventType = EventEnum.RkRedUpdate;
		}
		else
		{
			eventType = EventEnum.RkRedRemove;
		}

		EventManager.Send(eventType, "WndSeasonRank");
	}
    #endregion

    #region 测试接口
	/// <summary>
	/// Builds 50 local entries with positions 1 to 50 from the player's own data, then raises the
	/// same update event as a real reply. An existing SelfRankData is kept. Every entry uses the
	/// column layout of activity 39 whatever rankId is; entry 3 gets the guild name
	/// "server_3_guildname2".
	/// </summary>
	public void Test(int rankId)
	{
        if(SelfRankData == null)
        {
            SelfRankData = new SeasonRankData();
            SelfRankData.InitSelfData(rankId);
        }
		_rankList.Clear();
        for (int i = 0; i < 50; i++)
        {
			SeasonRankData data = new SeasonRankData();            
			data.InitSelfData(rankId);
			data.position = i + 1;
			data.msgData.guild_name = string.Format("server_{0}_guildname{1}", i + 1, i);
			data.UpdateText(39);
			_rankList.Add(data);
        }
        EventManager.Send(EventEnum.SeasonRankListUpdate, null);
	}
    #endregion

    #region receiveServerMsg
    private void OnMsgSeasonRankList(Msg m, BaseConnector connector)
    {
        MsgSeasonRankList msg = (MsgSeasonRankList)m;
		_rankList.Clear();
        // Cleared first, so only a match in this reply or the fallback below can set it.
        SelfRankData = null;
        for (int i = 0; i < msg.rank.Count; i++)
        {
            SeasonRankData data = new SeasonRankData();
            // Position comes from order in the reply, so the first entry is rank 1.
            data.position = i + 1;
            data.playerId = msg.rank[i].playerid;
            data.msgData = msg.rank[i];
            data.UpdateText(msg.rank_id);
			_rankList.Add(data);
            if(data.playerId == RoleControl.SelfPlayerData.player_id)
            {
                // The player's own row is the same object as the list entry, not a copy.
                SelfRankData = data;
            }
        }

        // The player is not in the list, so an entry is built from msg.self with position -1. Item
        // views show this as unranked.
        if(SelfRankData == null)
        {
            SelfRankData = new SeasonRankData();
            SelfRankData.position = -1;
            SelfRankData.playerId = msg.self.playerid;
            SelfRankData.msgData = msg.self;
            SelfRankData.UpdateText(msg.rank_id);
        }
        EventManager.Send(EventEnum.SeasonRankListUpdate, null);
    }
    #endregion

    #region publicFunctions
	/// <summary>
    /// 本服1 跨服2
    /// </summary>
    /// <param name="actId"></param>
    /// <returns></returns>
    public int GetCrossActType(int actId)
    {
        if(IsCrossActivity(actId))
        {
            return 2;
        }

        return 1;
    }

    /// <summary>
    /// 是否是跨服活动
    /// </summary>
    /// <param name="actId"></param>
    /// <returns></returns>
    public bool IsCrossActivity(int actId)
    {
        ConfigSeasonrank cfg = ConfigManager.GetConfig<ConfigSeasonrank>(actId);

        if (cfg == null)
        {
            return false;
        }

        // Cross-server once the server has been open at least LocalSeason days: with LocalSeason
        // 30, day 29 is local and day 30 is cross. A missing config counts as local.
        return GlobalDefine.SeverOpen_day > cfg.LocalSeason - 1;
    }

    #endregion
}

public class SeasonRankData
{
    public int RankId;
	public int position;
	public uint playerId;
    public SeasonPlayerRankData msgData;

    public List<string> listText = new List<string>();

    /// <summary>
    /// Fills three columns per activity id, and every other id leaves the list empty.
    /// SeasonRankItem then hides all three text columns.
    /// </summary>
    public void UpdateText(int actId)
    {
        listText.Clear();
        switch (actId)
        {
			//守卫圣殿
			case 39:
				listText.Add(msgData.name);
				List<string> guildNameList = InterGuildManorModel.GetParsedGuildName(msgData.guild_name);
				// Uses the third part of the parsed guild name when there are more than two parts;
				// otherwise it uses the first.
				listText.Add(guildNameList.Count > 2 ? guildNameList[2] : guildNameList[0]);				
				listText.Add(msgData.value.ToString());
				break;
            //跨服竞技场
            case 62:
                listText.Add(msgData.name);
                listText.Add(msgData.combat.ToString());
                listText.Add(msgData.value.ToString());
                break;		
        }
    }

    /// <summary>
    /// Builds a placeholder entry from the local player's own data, with position -1 and a score of
    /// 0, then fills the display columns.
    /// </summary>
    public void InitSelfData(int actId)
    {
        position = -1;
        playerId = RoleControl.SelfPlayerData.player_id;
        msgData = new SeasonPlayerRankData();
        msgData.playerid = RoleControl.SelfPlayerData.player_id;
        msgData.name = RoleControl.SelfPlayerData.player_name;
        msgData.guild_name = ModelManager.Get<InterGuildManorModel>().GetInterGuildName();
        msgData.model_id = RoleControl.SelfPlayerData.model_id;
		msgData.sex = RoleControl.SelfPlayerData.sex;
        msgData.vip = ModelManager.Get<VIPModel>().vipLv;
		msgData.career = RoleControl.SelfPlayerData.career;
		msgData.transfer_level = ModelManager.Get<TransferModel>().CurTransferLv;
		msgData.combat = RoleControl.SelfPlayerData.combat;
        switch (actId)
        {
			//守卫圣殿
			case 39:
				msgData.value = 0;
				break;
			//跨服竞技场
			case 62:
				msgData.value = 0;
				break;
        }

        UpdateText(actId);
    }
}
