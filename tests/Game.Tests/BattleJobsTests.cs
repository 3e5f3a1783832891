using System;
using UnityEngine;
using Xunit;

/// <summary>The battle and ranking jobs from the entered world (one world for all of them), the test playing the
/// game server.</summary>
public class BattleJobsTests : IClassFixture<BattleJobsTests.EnteredWorld>
{
    public sealed class EnteredWorld : IDisposable
    {
        internal readonly World World = new World();
        public void Dispose() => World.Dispose();
    }

    readonly World _world;

    public BattleJobsTests(EnteredWorld fixture) => _world = fixture.World;

    [Fact]
    public void RankListArrivesForItsRequest()
    {
        dynamic rank = _world.Model("RankModel");
        rank.ReqRankListInfo(World.PlayerId, 4);
        dynamic request = _world.Read("MsgRankingListInfoRequest");
        Assert.Equal(4, request.rankid);

        dynamic answer = _world.Msg("MsgRankingListInfoResponse");
        answer.rankid = 4;
        dynamic entry = _world.Msg("RankingListInfo");
        entry.playerid = 8u;
        entry.position = 1;
        entry.name = "a";
        entry.value = 100.0;
        answer.playerlistinfo.Add(entry);
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => rank.rankDataDic.ContainsKey(4) && rank.rankDataDic[4].Count == 1, 10));
        Assert.Equal("a", rank.rankDataDic[4][0].data.name);
    }

    [Fact]
    public void ArenaInfoArrivesForItsRequest()
    {
        dynamic arena = _world.Model("AsyncPVPModel");
        arena.RequestMsgReqArenaInfo();
        _world.Read("MsgReqArenaInfo");

        dynamic answer = _world.Msg("MsgArenaInfoResponse");
        answer.day_challenge_times = 2;
        answer.rank = 5;
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => arena._bestRank == 5, 10));
        Assert.Equal(2, arena._dayChallengeTimes);
    }

    [Fact]
    public void MobaStateArrivesAndExitIsSent()
    {
        dynamic moba = _world.Model("MobaModel");
        dynamic state = _world.Msg("MsgResponsePlayerMobaState");
        state.moba_state = 1;
        state.moba_play_id = 3;
        _world.Reply(state);
        Assert.True(EngineLoop.RunUntil(() => moba.MobaPlayID == 3, 10));
        Assert.Equal("Idle", moba.Status.ToString());

        moba.ReqExit1V1();
        _world.Read("MsgRequestGiveUpMobaFight");
    }

    [Fact]
    public void TrialHardChoiceIsSentAndItsAnswerAsksForTheWaitMap()
    {
        // The own player's synced trial data: field 8 (syncselfset), its field 11 (sync_trialdata): failcount 2,
        // refresh_count 3.
        dynamic update = _world.Msg("MsgUpdateNetObj");
        dynamic updater = _world.Msg("NetObjUpdater");
        updater.uid = 1u;
        updater.stream = new byte[] { 8 << 3 | 2, 6, 11 << 3 | 2, 4, 4 << 3, 2, 6 << 3, 3 };
        update.updaters.Add(updater);
        _world.Reply(update);
        dynamic trialData = ((dynamic)_world.Static("RoleControl", "MainRole")).RoleBaseData.SyncData.syncselfset.sync_trialdata;
        Assert.True(EngineLoop.RunUntil(() => trialData.refresh_count == 3, 10));

        dynamic trial = _world.Model("TrialModel");
        trial.MsgRequestTrialChooseHard((dynamic)Enum.Parse(_world.Type("HardType"), "Hard"));
        dynamic request = _world.Read("MsgRequestTrialChooseHard");
        Assert.Equal(2, request.hardtype);

        dynamic answer = _world.Msg("MsgResponseTrialChooseHard");
        answer.result = 1;
        _world.Reply(answer);
        _world.Read("MsgRequestTrialEnterWaitMap");
    }

    [Fact]
    public void TowerDemonInfoArrivesForItsRequest()
    {
        dynamic tower = _world.Model("TowerDemonModel");
        tower.MsgTowerDemonIfoRequest();
        _world.Read("MsgTowerDemonInfoRequest");

        dynamic answer = _world.Msg("MsgTowerDemonInfoResponse");
        answer.max_tower_num = 6;
        answer.day_tower_num = 2;
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => tower.curRadioNum == 2, 10));
    }

    [Fact]
    public void PersonalBossInfoArrivesForItsRequest()
    {
        dynamic boss = _world.Model("WorldBossModel");
        _world.Model("WorldBossMsg").ReqPersonBossInfo();
        _world.Read("MsgReqPersonBossInfo");

        dynamic answer = _world.Msg("MsgPersonBossInfo");
        answer.times = 3;
        _world.Reply(answer);
        // The server counts the attempts used.
        Assert.True(EngineLoop.RunUntil(() => boss.BossInfoHelper.LeftPersonRewardTimes == boss.BossInfoHelper.MaxPersonalBossRewardTimes - 3, 10));
    }

    [Fact]
    public void QuizStateArrivesForItsRequest()
    {
        dynamic answer = _world.Control("AnswerControl");
        _world.Type("AnswerControl").GetMethod("ReqInit").Invoke(null, null);
        _world.Read("MsgCheckAnswerResquest");

        dynamic state = _world.Msg("MsgCheckAnswerResponse");
        state.state = 2;
        state.index = 0;
        state.question_id = 5;
        state.right_num = 1;
        _world.Reply(state);
        Assert.True(EngineLoop.RunUntil(() => answer.state == 2, 10));
        Assert.Equal(5, answer.curquestionid);
        Assert.Equal(1, answer.numright);
    }

    [Fact]
    public void KingBattleInfoArrivesForItsRequest()
    {
        dynamic king = _world.Model("WhoIsKingModel");
        _world.Model("WhoIsKingMsg").ReqKingBattleInfo();
        _world.Read("MsgReqKingBattleInfo");

        dynamic answer = _world.Msg("MsgRespKingBattleInfo");
        answer.point = 30;
        answer.rank = 2;
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => king.BattleInfoVo.Point == 30, 10));
        Assert.Equal(2, king.BattleInfoVo.Rank);
    }

    [Fact]
    public void SingleChallengeInfoArrivesForItsRequest()
    {
        dynamic challenge = _world.Model("SingleChallengeModel");
        challenge.MsgReqSingleChallengeInfo();
        _world.Read("MsgReqSingleChallengeInfo");

        dynamic answer = _world.Msg("MsgSingleChallengeInfo");
        answer.type = 1;
        answer.times = 2;
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => challenge.currentChallengeInfo != null, 10));
        Assert.Equal(2, challenge.currentChallengeInfo.times);
    }

    [Fact]
    public void NationWarScoreRankArrivesForItsRequest()
    {
        dynamic war = _world.Model("NationWarModel");
        _world.Model("NationWarMsg").ReqNationWarScoreRank();
        _world.Read("MsgRequestNationWarScoreRank");

        dynamic answer = _world.Msg("MsgResponseNationWarScoreRank");
        dynamic entry = _world.Msg("NationWarScoreRank");
        entry.player_id = 8u;
        entry.score = 40;
        answer.score_rank.Add(entry);
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => war.RankHelper.ScoreRankList.Count == 1, 10));
    }
}
