/*
 * Tracks the client side of the guild competition. It registers for four guild-battle activity
 * types and six server messages, and it turns activity open and close callbacks into guild
 * activity start and end events. It also keeps the sides, score-list and merged weekly data that
 * the rank views read through GetRankVsData and GetRankHistoryData. While the player is in the
 * guild battle or hunt scene, a one-second repeating timer sweeps the static fight-over-time
 * table, removes expired entries and announces each removal. ReceiveGuildBattlePlayerCd adds or
 * refreshes entries in that table from synced player data. The file also holds WndGuildBoss, a
 * window whose one-second timer reads GuildBossModel's start, destroy and star-stage values to
 * show the current star stage and its countdown.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

/// <summary>
/// Acts as the handler for the four guild-battle activity types and owns every cache below. Init
/// must run before any of the callbacks or message handlers can fire, since it is where they are
/// all wired.
/// </summary>
public class GuildBattleModel : ModelBase, IGameAcivityHandler
{
    /// <summary>
    /// Scene scoreboard, created on the first scene-info broadcast and then updated in place by
    /// each later broadcast.
    /// </summary>
    public GuildBattleRecordInfo Info;

    /// <summary>
    /// Last sides-list reply, replaced whole on each response; GetRankVsData returns null while it
    /// is unset.
    /// </summary>
    public MsgResponseGuildCptSidesData VsData;

    /// <summary>
    /// Score-list reply whose cur and last lists are sorted on arrival, before SetWeekData reads
    /// them.
    /// </summary>
    public MsgResponseGuildCptScoreTopListData HistoryData;

    /// <summary>
    /// Merged weekly list built by SetWeekData; the same object is reused and its list cleared on
    /// each rebuild, so any reference held elsewhere sees the new contents.
    /// </summary>
    public GuildCptTopListDataList WeekData;

    /// <summary>
    /// Close time of the prepare activity; set when prepare is enabled, rewritten each time
    /// battleState is read during prepare, and reset to 0 when any other registered activity is
    /// enabled.
    /// </summary>
    public int startTime;



    /// <summary>
    /// Activity callbacks only arrive for the four types registered here, and the scene-loaded hook
    /// is what starts and stops the cooldown sweep.
    /// </summary>
    public override void Init()
    {
        GameActivityManager.Register((int)ActivityType.Guild_Battle_Round_One, this);
        GameActivityManager.Register((int)ActivityType.Guild_Battle_Round_Two, this);
        GameActivityManager.Register((int)ActivityType.Guild_Battle_Init, this);
        GameActivityManager.Register((int)ActivityType.Guild_Battle_Prepare, this);

        MsgRouter.instance.AddMsgListener<MsgResponseEnterGuildCptPublicScene>(MsgResponseEnterGuildCptPublicScene);
        MsgRouter.instance.AddMsgListener<MsgResponseFightGuildCptEnemy>(MsgResponseFightGuildCptEnemy);
        MsgRouter.instance.AddMsgListener<MsgBroadcastGuildCptSceneInfo>(MsgBroadcastGuildCptSceneInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildCptSidesData>(MsgResponseGuildCptSidesData);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildCptScoreTopListData>(MsgResponseGuildCptScoreTopListData);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeGuildCptAward>(MsgResponseTakeGuildCptAward);

        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneChange);
        EventManager.Regist(EventEnum.ReceiveGuildBattlePlayerCd, ReceiveGuildBattlePlayerCd);
        EventManager.Regist(EventEnum.firstLoadedScene, FirstEnter);

    }

    void FirstEnter(object obj)
    {
        // On the first scene load, if prepare or either round is open, the start event goes out
        // only when the guild join time is at least 1. Otherwise the end event is sent whether or
        // not the player is in a guild. The Init activity is not part of this check.
        if (GameActivityManager.IsOpen((int)ActivityType.Guild_Battle_Prepare)
            || GameActivityManager.IsOpen((int)ActivityType.Guild_Battle_Round_One)
            || GameActivityManager.IsOpen((int)ActivityType.Guild_Battle_Round_Two))
        {
            if (GuildModel.GetSelfJoinGuildTime() >= 1)
                EventManager.Send(EventEnum.OnGuildActivityStart, GuildActivityType.GuildBattle);
        }
        else
        {
            EventManager.Send(EventEnum.OnGuildActivityEnd, GuildActivityType.GuildBattle);
        }
    }

    /// <summary>
    /// Checked in priority order Init, Prepare, Round One, Round Two, so if two are enabled at once
    /// the earlier one wins. Reading this during Prepare also writes startTime as a side effect.
    /// </summary>
    public GuildBattleState battleState
    {
        get
        {
            GameActivityManager gameActivityManager = ModelManager.Get<GameActivityManager>();
            if (gameActivityManager.IsEnabled((int)ActivityType.Guild_Battle_Init))
                return GuildBattleState.Init;
            else if (gameActivityManager.IsEnabled((int)ActivityType.Guild_Battle_Prepare))
            {
                ActivityInfo info = gameActivityManager.GetActivityInfo((int)ActivityType.Guild_Battle_Prepare);
                startTime = info.close_time;
                return GuildBattleState.Prepare;
            }
            else if (gameActivityManager.IsEnabled((int)ActivityType.Guild_Battle_Round_One))
                return GuildBattleState.Fighting1;
            else if (gameActivityManager.IsEnabled((int)ActivityType.Guild_Battle_Round_Two))
                return GuildBattleState.Fighting2;
            else
                return GuildBattleState.NotOpen;
        }
    }
    /// <summary>
    /// Resets startTime to 0 for any enabled activity. Only Prepare then sets it to the close time
    /// and may announce the start; enabling either round sends no start event here.
    /// </summary>
    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        startTime = 0;
        if (cfgActivity.ActivityId == (int)ActivityType.Guild_Battle_Prepare)
        {
            startTime = actyinfo.close_time;
            if (GuildModel.GetSelfJoinGuildTime() >= 1)
                EventManager.Send(EventEnum.OnGuildActivityStart, GuildActivityType.GuildBattle);
        }
    }

    /// <summary>
    /// Only the close of round two announces the end of the battle; closing prepare or round one
    /// sends nothing.
    /// </summary>
    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
        if (cfgActivity.ActivityId == (int)ActivityType.Guild_Battle_Round_Two)
            EventManager.Send(EventEnum.OnGuildActivityEnd, GuildActivityType.GuildBattle);
    }

    //玩家是不是CD中
    int timerId = -1;

    /// <summary>
    /// Scratch list reused by CheckCd so that removals happen after enumeration, because removing
    /// from the dictionary while enumerating it would throw.
    /// </summary>
    List<uint> removeList = new List<uint>();

    /// <summary>
    /// Maps a player id to the server second at which that player's fight cooldown ends. It is
    /// static, so every instance shares it. ReceiveGuildBattlePlayerCd fills it; CheckCd and
    /// leaving the battle scenes empty it.
    /// </summary>
    public static Dictionary<uint, int> dicPlayerFightOverTime = new Dictionary<uint, int>();
    /// <summary>
    /// Always cancels the old timer first so repeated scene loads never stack sweeps. Entering the
    /// guild battle or hunt scene starts a new sweep; any other scene clears the table. Moving
    /// directly between the two battle scenes keeps the entries.
    /// </summary>
    private void OnSceneChange(object obj)
    {
        CancelCircleCheck();
        if (SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
        {
            CircleCheck();
        }
        else
        {
            dicPlayerFightOverTime.Clear();
        }
    }

    void CircleCheck()
    {
        // Repeats every second for int.MaxValue counts, so in practice it runs until
        // CancelCircleCheck unregisters it by the stored id.
        timerId = TimerManager.Regist(1.0f, CheckCd, int.MaxValue);
    }
    void CancelCircleCheck()
    {
        if (timerId != -1)
        {
            TimerManager.UnRegist(timerId);
            // Set back to -1 so a second cancel does nothing.
            timerId = -1;
        }
    }
    /// <summary>
    /// Works in two passes: it collects ids whose end time the server clock has passed, then
    /// removes each one and sends GuildBattlePlayerCdChange with that id so listeners can update
    /// that player's display.
    /// </summary>
    void CheckCd(int id)
    {
        removeList.Clear();

        var it = dicPlayerFightOverTime.GetEnumerator();
        while (it.MoveNext())
        {
            if (Util.HasPass(ServerTime.seconds, it.Current.Value))
            {
                removeList.Add(it.Current.Key);
            }
        }
        if (removeList.Count > 0)
        {
            var removeIter = removeList.GetEnumerator();
            while (removeIter.MoveNext())
            {
                dicPlayerFightOverTime.Remove(removeIter.Current);
                EventManager.Send(EventEnum.GuildBattlePlayerCdChange, removeIter.Current);
                //ReceiveGuildBattlePlayerCd退战变色处理
            }
        }
    }

    bool CheckIsOver(int serverTime,int utc)
    {
        if (serverTime >= utc)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Ignores payloads that are not a RolePlayer. A nonzero fight_over_time is extended by the
    /// ENTER_FIGHT_TIME constant when that config exists. For example, an over time of 1000 with a
    /// constant of 5 gives 1005, and the player stays in the table until Util.HasPass reports the
    /// server clock past 1005. An over time of 0 is not extended. The change event is sent whether
    /// the player was stored or removed.
    /// </summary>
    void ReceiveGuildBattlePlayerCd(object obj)//收到玩家战斗cd的消息
    {
        RolePlayer player = obj as RolePlayer;

        if (player == null)
        {
            return;
        }

        uint playerId = player._id;

        //ss : seconds
        int fightState = player.RoleBaseData.SyncData.fight_info.fight_over_time;
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>((int)ConstEn.ENTER_FIGHT_TIME);
        if (fightState != 0 && config != null)//战斗最后一秒也不算战斗中
            fightState += (int)config.ConstValue;
        if (!Util.HasPass(ServerTime.seconds, fightState))
        {//计算本地的结束时间
            //征战中
            if (!dicPlayerFightOverTime.ContainsKey(playerId))//如果没有这个玩家
            {
                // New players are added; for known players the end time is overwritten with the
                // newly computed value, even if it is earlier.
                dicPlayerFightOverTime.Add(playerId, fightState);
            }
            else
            {
                dicPlayerFightOverTime[playerId] = fightState;
            }
        }
        else
        {
            if (dicPlayerFightOverTime.ContainsKey(playerId))
            {
                dicPlayerFightOverTime.Remove(playerId);
            }
        }
        EventManager.Send(EventEnum.GuildBattlePlayerCdChange, playerId);
    }


    /// <summary>
    /// Players not loaded in the role control, which are out of view, are allowed. Visible players
    /// are allowed only when they are in the same camp as the main role.
    /// </summary>
    public bool CheckCanTeam(uint playerId)
    {

        RolePlayerBase player = ControlManager.Get<RoleControl>().GetRole<RolePlayerBase>(playerId);
        if (player == null)
        {//没有视野的玩家
            return true; ;
        }

        if (!player.IsSameCamp(RoleControl.MainRole))
        {
            return false; ;
        }

        return true;
    }

    public static bool CheckIsInFightCd(uint uid)
    {
        return false;
    }

    //检测玩家是否朋友  
    public static Color GetColorByState(RolePlayerBase player)
    {
        if (player is RoleSelf)
        {
            return GlobalDefine.YELLOW_COLOR;
        }
        RoleBaseData roleBase = player.RoleBaseData;
        if (!player.IsSameCamp(RoleControl.MainRole))
        {
            if (CheckIsInFightCd(roleBase._id) || player is RolePlayerBody)
                return GlobalDefine.Guild_Battle_CD_Color;
            return GlobalDefine.Guild_Battle_Enemy_Color;

        }
        return GlobalDefine.Other_player_COLOR;
    }

    /// <summary>
    /// Same order of checks as GetColorByState, but without the RolePlayerBody case and with
    /// UI-specific colors for enemies and same-camp players.
    /// </summary>
    public static Color GetColorByStateOnUI(RolePlayerBase player)
    {
        if (player is RoleSelf)
        {
            return GlobalDefine.YELLOW_COLOR;
        }
        RoleBaseData roleBase = player.RoleBaseData;
        if (!player.IsSameCamp(RoleControl.MainRole))
        {
            if (!CheckIsInFightCd(roleBase._id))
                return GlobalDefine.Guild_Battle_Enemy_Color_UI;
            return GlobalDefine.Guild_Battle_CD_Color;

        }
        return GlobalDefine.Guild_Battle_Other_Player;
    }


    /// <summary>
    /// Type 0 picks the list for the main view, type 1 the secondary one, and any other type
    /// returns null. Both compare the weekday of each list's occor_time with Sunday mapped to 7, so
    /// Monday is 1 and Sunday is the largest value.
    /// </summary>
    public GuildCptSidesDataList GetRankVsData(int type)
    {
        if (VsData != null)
        {
            if (type == 0)
            {
                // When the last list is empty, type 0 falls back to cur, or returns null if cur is
                // empty too.
                if (VsData.last_guild_cpt_sides_list.datas.Count == 0)
                {
                    if (VsData.cur_guild_cpt_sides_list.datas.Count == 0)
                        return null;
                    return VsData.cur_guild_cpt_sides_list;
                }
                System.DateTime lastTime = Util.ConvertDatetime(VsData.last_guild_cpt_sides_list.occor_time);
                System.DateTime curTime = Util.ConvertDatetime(VsData.cur_guild_cpt_sides_list.occor_time);

                //检查上周活动开没开
                int lastday = (int)lastTime.DayOfWeek;
                if (lastday == 0) lastday = 7;

                int curday = (int)curTime.DayOfWeek;
                if (curday == 0) curday = 7;

                // For example, last on Saturday (6) and cur on Tuesday (2) gives 6 > 2, so cur is
                // returned. Last on Tuesday and cur on Saturday returns last, and equal weekdays
                // also return last.
                if (lastday > curday)
                    return VsData.cur_guild_cpt_sides_list;
                return VsData.last_guild_cpt_sides_list;

            }
            else if (type == 1)
            {
                // Taken together with the next check, an empty last list always gives null for
                // type 1, whether or not cur has data.
                if (VsData.last_guild_cpt_sides_list.datas.Count == 0 && VsData.cur_guild_cpt_sides_list.datas.Count != 0)
                    return null;
                if (VsData.cur_guild_cpt_sides_list.datas.Count == 0 && VsData.last_guild_cpt_sides_list.datas.Count == 0)
                    return null;
                System.DateTime lastTime = Util.ConvertDatetime(VsData.last_guild_cpt_sides_list.occor_time);
                System.DateTime curTime = Util.ConvertDatetime(VsData.cur_guild_cpt_sides_list.occor_time);

                //检查上周活动开没开
                int lastday = (int)lastTime.DayOfWeek;
                if (lastday == 0) lastday = 7;

                int curday = (int)curTime.DayOfWeek;
                if (curday == 0) curday = 7;

                // The reverse of type 0: where type 0 picks cur by weekday this returns null, and
                // where type 0 picks last this returns cur.
                if (lastday > curday)
                    return null;
                return VsData.cur_guild_cpt_sides_list;
            }
        }
        return null;
    }

    /// <summary>
    /// Types 0 and 1 split the score lists as GetRankVsData does, but also gate on today's weekday.
    /// Type 2 returns the merged WeekData. Any other type, or no HistoryData yet, gives null.
    /// </summary>
    public GuildCptTopListDataList GetRankHistoryData(int type)
    {
        if (HistoryData != null)
        {
            if (type == 0)
            {
                if (HistoryData.last_guild_cpt_score_list.datas.Count == 0)
                {
                    if (HistoryData.cur_guild_cpt_score_list.datas.Count == 0)
                        return null;
                    return HistoryData.cur_guild_cpt_score_list;
                }
                System.DateTime lastTime = Util.ConvertDatetime(HistoryData.last_guild_cpt_score_list.occor_time);
                System.DateTime curTime = Util.ConvertDatetime(HistoryData.cur_guild_cpt_score_list.occor_time);

                //检查上周活动开没开
                int lastday = (int)lastTime.DayOfWeek;
                if (lastday == 0) lastday = 7;

                int curday = (int)curTime.DayOfWeek;
                if (curday == 0) curday = 7;

                // Uses the device's local clock rather than ServerTime, so the cutoff follows the
                // local day of the week.
                System.DateTime tempTime = System.DateTime.Now;
                int nowday = (int)tempTime.DayOfWeek;
                if (nowday == 0) nowday = 7;

                // Nothing is shown while today's weekday, with Sunday as 7, is earlier than
                // last's. For example, last on Wednesday (3) and today Monday (1) gives null. Past
                // that gate, whichever list has the earlier full timestamp is returned, and last
                // wins a tie.
                if (nowday < lastday)
                    return null;
                if (lastTime > curTime)
                    return HistoryData.cur_guild_cpt_score_list;
                return HistoryData.last_guild_cpt_score_list;

            }
            else if (type == 1)
            {
                // Type 1 needs both lists to be non-empty, passes the same weekday gate as type 0,
                // and requires last to be no later than cur; only then does it return cur.
                if (HistoryData.last_guild_cpt_score_list.datas.Count == 0)
                    return null;
                if (HistoryData.cur_guild_cpt_score_list.datas.Count == 0)
                    return null;
                System.DateTime lastTime = Util.ConvertDatetime(HistoryData.last_guild_cpt_score_list.occor_time);
                System.DateTime curTime = Util.ConvertDatetime(HistoryData.cur_guild_cpt_score_list.occor_time);

                //检查上周活动开没开
                int lastday = (int)lastTime.DayOfWeek;
                if (lastday == 0) lastday = 7;

                int curday = (int)curTime.DayOfWeek;
                if (curday == 0) curday = 7;

                int tempday = (int)System.DateTime.Now.DayOfWeek;
                if (tempday == 0) tempday = 7;
                if (tempday < lastday)
                    return null;

                if (lastTime > curTime)
                    return null;

                return HistoryData.cur_guild_cpt_score_list;
            }
            else if (type == 2)
            {
                return WeekData;
            }
        }
        return null;
    }

    public void TryToEnterGuildCptPublicScene()
    {
        ModelManager.Get<GuildBattleModel>().MsgRequestEnterGuildCptPublicScene();
    }
    /// <summary>
    /// Fire-and-forget request; this model keeps no state from the reply.
    /// </summary>
    public void MsgRequestEnterGuildCptPublicScene()//请求进入公会联赛公共场景
    {
        MsgRequestEnterGuildCptPublicScene request = new MsgRequestEnterGuildCptPublicScene();
        NetManager.SendMsg(request);
    }
    void MsgResponseEnterGuildCptPublicScene(ProtoBuf.Net.Msg msg, BaseConnector connector)//请求进入公会联赛公共场景返回
    {
    }


    /// <summary>
    /// Sends the chosen target's player id to ask the server for a fight in the competition scene.
    /// </summary>
    public void MsgRequestFightGuildCptEnemy(int playerId)
    {
        MsgRequestFightGuildCptEnemy request = new MsgRequestFightGuildCptEnemy();
        request.player_id = playerId;
        NetManager.SendMsg(request);
    }
    void MsgResponseFightGuildCptEnemy(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
    }

    /// <summary>
    /// Creates Info on the first broadcast, then merges each message through UpdateData and raises
    /// OnGuildBattleInfoUpdate with no payload.
    /// </summary>
    public void MsgBroadcastGuildCptSceneInfo(ProtoBuf.Net.Msg msg, BaseConnector connector)//联赛场景信息广播
    {
        MsgBroadcastGuildCptSceneInfo response = msg as MsgBroadcastGuildCptSceneInfo;
        if (Info == null)
        {
            Info = new GuildBattleRecordInfo();
        }
        Info.UpdateData(response);
        EventManager.Send(EventEnum.OnGuildBattleInfoUpdate, null);
    }

    /// <summary>
    /// Builds a local broadcast with 20 blue and 13 red score entries and sends it through the same
    /// Info update and event as a real broadcast.
    /// </summary>
    public void TestData()
    {
        MsgBroadcastGuildCptSceneInfo response = new MsgBroadcastGuildCptSceneInfo();
        response.cpt_state = 4;
        response.remain_time = (int)(System.DateTime.Now.Ticks + 3000000) / 1000;
        response.blue_guild_name = LanguageManager.GetWord(1001069);
        response.blue_score = 1512010;
        response.blue_score_seq = new List<GuildCptPersonScoreInfo>();
        for (int i = 0; i < 20; i++)
        {
            GuildCptPersonScoreInfo data = new GuildCptPersonScoreInfo();
            data.player_id = (uint)(RoleModel.PlayerId + i);
            data.player_name = LanguageManager.GetWord(1001070) + i;
            data.score = i * 30 + i * i;
            response.blue_score_seq.Add(data);
        }

        response.red_guild_name = LanguageManager.GetWord(1001071);
        response.red_score = 2951112;
        response.red_score_seq = new List<GuildCptPersonScoreInfo>();
        for (int i = 0; i < 13; i++)
        {
            GuildCptPersonScoreInfo data = new GuildCptPersonScoreInfo();
            data.player_id = (uint)(i + 100);
            data.player_name = LanguageManager.GetWord(1001070) + (i+10);
            data.score = i * 40 + i * i * i;
            response.red_score_seq.Add(data);
        }

        if (Info == null)
        {
            Info = new GuildBattleRecordInfo();
        }
        Info.UpdateData(response);
        EventManager.Send(EventEnum.OnGuildBattleInfoUpdate, null);
    }
    public void MsgRequestGuildCptSidesData()//请求公会联赛敌对视图数据
    {
        MsgRequestGuildCptSidesData request = new MsgRequestGuildCptSidesData();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// Fills VsData with two lists of 15 entries each, but unlike the real reply handler it raises
    /// no OnGuildBattleRankVsData event.
    /// </summary>
    public void TestMsgResponseGuildCptSidesData()
    {
        MsgResponseGuildCptSidesData response = new MsgResponseGuildCptSidesData();
        GuildCptSidesDataList list = new GuildCptSidesDataList();
        list.occor_time = (int)(System.DateTime.Now.TimeOfDay.Ticks * 0.001f);
        List<GuildCptSidesData> datas = new List<GuildCptSidesData>();
        list.datas = datas;
        response.cur_guild_cpt_sides_list = list;

        for (int i = 0, max = 15; i < max; i++)
        {
            GuildCptSidesData data = new GuildCptSidesData();
            data.blue_guild_id = i;
            data.blue_guild_name = LanguageManager.GetWord(1000399) + i;
            data.red_guild_id = 100 + i;
            data.red_guild_name = LanguageManager.GetWord(1000399) + (100 + i);
            data.win_guild_name = LanguageManager.GetWord(1000399) + (i % 2 == 0 ? i : (100 + i));
            datas.Add(data);
        }

        list = new GuildCptSidesDataList();
        list.occor_time = (int)(System.DateTime.Now.TimeOfDay.Ticks * 0.001f);
        datas = new List<GuildCptSidesData>();
        list.datas = datas;
        response.last_guild_cpt_sides_list = list;
        for (int i = 0, max = 15; i < max; i++)
        {
            GuildCptSidesData data = new GuildCptSidesData();
            data.blue_guild_id = i + 10;
            data.blue_guild_name = LanguageManager.GetWord(1000399) + (i + 10);
            data.red_guild_id = 1000 + i;
            data.red_guild_name = LanguageManager.GetWord(1000399) + (1000 + i);
            data.win_guild_name = "";

            datas.Add(data);
        }

        VsData = response;
    }

    /// <summary>
    /// Replaces VsData with the reply as-is, then notifies the rank view with no payload.
    /// </summary>
    void MsgResponseGuildCptSidesData(ProtoBuf.Net.Msg msg, BaseConnector connector)//请求公会联赛敌对视图数据
    {
        MsgResponseGuildCptSidesData response = msg as MsgResponseGuildCptSidesData;
        VsData = response;
        EventManager.Send(EventEnum.OnGuildBattleRankVsData, null);
    }

    public void MsgRequestGuildCptScoreTopListData()//请求公会联赛公会积分排行数据
    {
        MsgRequestGuildCptScoreTopListData request = new MsgRequestGuildCptScoreTopListData();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// Both lists are sorted here, before SetWeekData runs, because it copies from them in their
    /// current order.
    /// </summary>
    void MsgResponseGuildCptScoreTopListData(ProtoBuf.Net.Msg msg, BaseConnector connector)//请求公会联赛公会积分排行数据返回
    {
        MsgResponseGuildCptScoreTopListData response = msg as MsgResponseGuildCptScoreTopListData;

        HistoryData = response;
        HistoryData.cur_guild_cpt_score_list.datas.Sort(sort);
        HistoryData.last_guild_cpt_score_list.datas.Sort(sort);
        SetWeekData();
        EventManager.Send(EventEnum.OnGuildBattleRankHistoryData, null);
    }

    //本周数据为上周和上上周的组合
    void SetWeekData()
    {
        if (WeekData == null)
        {
            WeekData = new GuildCptTopListDataList();
            WeekData.datas = new List<GuildCptTopListData>();
        }
        else
        {
            WeekData.datas.Clear();
        }
        GuildCptTopListDataList cur = GetRankHistoryData(0);
        GuildCptTopListDataList last = GetRankHistoryData(1);
        if (cur != null)
        {
            List<GuildCptTopListData> lstCur = cur.datas;
            for (int i = 0, len = lstCur.Count; i < len; ++i)
            {
                // A fresh object is made so that adding scores below does not change the entries
                // held in HistoryData.
                GuildCptTopListData data = new GuildCptTopListData();
                data.guild_name = lstCur[i].guild_name;
                data.level = lstCur[i].level;
                data.rank_id = lstCur[i].rank_id;
                data.score = lstCur[i].score;
                WeekData.datas.Add(data);
            }
        }
        if (last != null)
        {
            List<GuildCptTopListData> lstData = WeekData.datas;
            List<GuildCptTopListData> lstLast = last.datas;
            for (int i = 0, len = lstLast.Count; i < len; ++i)
            {
                bool isHave = false;
                for (int j = 0, jLen = lstData.Count; j < jLen; ++j)
                {
                    if (lstData[j].guild_name.GetHashCode() == lstLast[i].guild_name.GetHashCode())
                    {
                        lstData[j].level = lstLast[i].level;
                        lstData[j].score += lstLast[i].score;
                        isHave = true;
                        break;
                    }
                }
                if (!isHave)
                {
                    lstData.Add(lstLast[i]);
                }
            }
        }
        WeekData.datas.Sort(sort);
    }


    /// <summary>
    /// Fills HistoryData with 18 cur and 25 last entries of random scores, without sorting them,
    /// rebuilding WeekData or raising an event.
    /// </summary>
    public void TestMsgResponseGuildCptScoreTopListData()
    {
        MsgResponseGuildCptScoreTopListData response = new MsgResponseGuildCptScoreTopListData();
        GuildCptTopListDataList list = new GuildCptTopListDataList();
        list.occor_time = (int)(System.DateTime.Now.TimeOfDay.Ticks * 0.001f);
        List<GuildCptTopListData> datas = new List<GuildCptTopListData>();
        list.datas = datas;
        response.cur_guild_cpt_score_list = list;

        for (int i = 0, max = 18; i < max; i++)
        {
            GuildCptTopListData data = new GuildCptTopListData();
            data.guild_name = LanguageManager.GetWord(1000399) + i;
            data.level = i;
            data.rank_id = i;
            data.score = UnityEngine.Random.Range(1000, 100000);
            datas.Add(data);
        }

        list = new GuildCptTopListDataList();
        list.occor_time = (int)(System.DateTime.Now.TimeOfDay.Ticks * 0.001f);
        datas = new List<GuildCptTopListData>();
        list.datas = datas;
        response.last_guild_cpt_score_list = list;
        for (int i = 0, max = 25; i < max; i++)
        {
            GuildCptTopListData data = new GuildCptTopListData();
            data.guild_name = LanguageManager.GetWord(1000399) + (i + 10);
            data.level = i;
            data.rank_id = i;
            data.score = UnityEngine.Random.Range(1000, 100000);

            datas.Add(data);
        }

        HistoryData = response;
    }

    /// <summary>
    /// Orders by score descending, then by level descending, then by the hash of guild_name. Ties
    /// on score and level therefore follow hash order rather than name text, and the result is 0
    /// only when the hashes are equal.
    /// </summary>
    private int sort(GuildCptTopListData a, GuildCptTopListData b)
    {
        if (a.score != b.score)
            return b.score.CompareTo(a.score);

        if (a.level != b.level)
            return b.level.CompareTo(a.level);

        return b.guild_name.GetHashCode().CompareTo(a.guild_name.GetHashCode());
    }




    /// <summary>
    /// Sends the award item uid and key so the server can grant a competition reward.
    /// </summary>
    public void MsgRequestTakeGuildCptAward(uint uid, int tempId)
    {
        MsgRequestTakeGuildCptAward request = new MsgRequestTakeGuildCptAward();
        request.iteruid = uid;
        request.inter_id = tempId;
        NetManager.SendMsg(request);
    }
    void MsgResponseTakeGuildCptAward(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
    }
}

/// <summary>
/// Shows the guild boss star stage and the time left in it. The timer starts on show and on each
/// boss state change, and OnHide calls Start with false.
/// </summary>
public class WndGuildBoss : WndBase
{
    GuildBossModel _guildBossModel;

    BRIBETEC.UI.IconHelper _imgStage;
    UnityEngine.UI.Text _txtStageInfo;
    BRIBETEC.Base.Utils.Timer _timer;

    /// <summary>
    /// Caches the boss model that the timer callback reads every tick.
    /// </summary>
    public override void Init()
    {
        base.Init();

        _guildBossModel = ModelManager.Get<GuildBossModel>();

    }

    protected override void InitUI()
    {
        base.InitUI();
        _imgStage = new BRIBETEC.UI.IconHelper(_go.Search<UnityEngine.UI.Image>("stage"), true);
        _txtStageInfo = _go.Search<UnityEngine.UI.Text>("time");
        _timer = new BRIBETEC.Base.Utils.Timer();
        // Runs every second. While the destroy time has not passed, the seconds since
        // BossStartTime are compared with the second value of BossStarStage rows 3 down to 0, and
        // the first threshold exceeded chooses the text and icon. The table therefore needs at
        // least four rows of three values. At or below row 0's first value nothing is updated.
        // After the destroy time the text stays fixed until BossInfoDamageTime passes, and then
        // the timer stops itself.
        _timer.Set(1.0f, (i) =>
        {
            int tmpServerTime = Util.GetServerTime();
            int tmpDestoryTime = _guildBossModel.BossDestoryTime - tmpServerTime;
            int tmpDamageTime = _guildBossModel.BossInfoDamageTime - tmpServerTime;
            if (tmpDestoryTime >= 0)
            {
                int tmpPassTime = tmpServerTime - _guildBossModel.BossStartTime;

                if (tmpPassTime > _guildBossModel.BossStarStage[3][1])
                {
                    _txtStageInfo.text = LanguageManager.GetWord(1001072);
                    _imgStage.SetIcon("ui/guild", "0xing", false);
                }
                else if (tmpPassTime > _guildBossModel.BossStarStage[2][1])
                {
                    _txtStageInfo.text = string.Format(
                        LanguageManager.GetWord(310002),
                            Util.FormatTime(_guildBossModel.BossStarStage[3][1] - tmpPassTime, TimeFormatType.Min_Sec, "{0}:{1}"));
                    _imgStage.SetIcon("ui/guild", "0xing", false);
                }
                else if (tmpPassTime > _guildBossModel.BossStarStage[1][1])
                {
                    _txtStageInfo.text = string.Format(
                        LanguageManager.GetWord(310001),
                        Util.FormatTime(_guildBossModel.BossStarStage[2][1] - tmpPassTime, TimeFormatType.Min_Sec, "{0}:{1}"),
                        _guildBossModel.BossStarStage[3][2]);

                    _imgStage.SetIcon("ui/guild", "1xing", false);
                }
                else if (tmpPassTime > _guildBossModel.BossStarStage[0][1])
                {
                    _txtStageInfo.text = string.Format(
                        LanguageManager.GetWord(310001),
                        Util.FormatTime(_guildBossModel.BossStarStage[1][1] - tmpPassTime, TimeFormatType.Min_Sec, "{0}:{1}"),
                        _guildBossModel.BossStarStage[2][2]);

                    _imgStage.SetIcon("ui/guild", "2xing", false);
                }
                else if (tmpPassTime > _guildBossModel.BossStarStage[0][0])
                {
                    _txtStageInfo.text = string.Format(
                        LanguageManager.GetWord(310001),
                        Util.FormatTime(_guildBossModel.BossStarStage[0][1] - tmpPassTime, TimeFormatType.Min_Sec, "{0}:{1}"),
                        _guildBossModel.BossStarStage[1][2]);

                    _imgStage.SetIcon("ui/guild", "3xing", false);
                }
            }
            else
            {
                if (tmpDamageTime >= 0)
                    _txtStageInfo.text = LanguageManager.GetWord(1001072);
                else
                    _timer.Stop();
            }
        }, true, 0.0f);
    }

    /// <summary>
    /// Shared by show and the state-change event so that both restart the same countdown.
    /// </summary>
    private void UpdateStageInfo()
    {
        _timer.Start(true);
    }


    private void ListenGuildBOssStateCHange(object obj)
    {
        UpdateStageInfo();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGuildBossStateChange, ListenGuildBOssStateCHange);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateStageInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _timer.Start(false);
    }

    /// <summary>
    /// Releases the timer and icon helper after the base window has been disposed.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _timer.Dispose();

        _imgStage.Dispose();
    }
}
