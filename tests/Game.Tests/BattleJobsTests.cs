using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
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
    public void RankWindowAsksForTheDefaultListAndShowsItsEntriesAndTheSeasonRankWindowShowsTheSeasonsList()
    {
        // The window opens on list 19, the one the package's rank config holds.
        Transform wnd = _world.Open("WndRankList");
        dynamic request = _world.Read("MsgRankingListInfoRequest");
        Assert.Equal(19, request.rankid);

        // Two entries, the first at the top (position 0, shown with its medal) and one below the medals.
        dynamic answer = _world.Msg("MsgRankingListInfoResponse");
        answer.rankid = 19;
        foreach (var (id, position, name) in new[] { (8u, 0, "Ann"), (9u, 3, "Cid") })
        {
            dynamic entry = _world.Msg("RankingListInfo");
            entry.playerid = id;
            entry.position = position;
            entry.name = name;
            entry.value = 100.0;
            answer.playerlistinfo.Add(entry);
        }
        _world.Reply(answer);
        dynamic rank = _world.Model("RankModel");
        Assert.True(EngineLoop.RunUntil(() => rank.rankDataDic[19].Count == 2, 10));
        // The list's rows show the entries' names.
        Transform grid = wnd.FindChild("rankView/contentScroll/grid");
        Assert.True(EngineLoop.RunUntil(() => grid.GetComponentsInChildren<Text>().Count(t => t.text.Contains(">Ann<") || t.text.Contains(">Cid<")) == 2, 10));

        // An activity's go-to command opens the season rank window on its third tab, the season rank the config
        // shows after the arena and inheritance tabs; it asks for that rank's list, which the model holds.
        WindowRecipes.ToDo(_world, "OpenWnd:WndSeasonRank,3");
        Transform season = _world.Shown("WndSeasonRank");
        Assert.Equal(39, _world.Read("MsgGetSeasonRankList").rank_id);
        dynamic list = _world.Msg("MsgSeasonRankList");
        list.rank_id = 39;
        foreach (var (id, name) in new[] { (8u, "Bob"), (9u, "Dan") })
        {
            dynamic player = _world.Msg("SeasonPlayerRankData");
            player.playerid = id;
            player.name = name;
            player.value = 7;
            list.rank.Add(player);
        }
        list.self = _world.Msg("SeasonPlayerRankData");
        _world.Reply(list);
        dynamic seasonRank = _world.Model("SeasonRankModel");
        Assert.True(EngineLoop.RunUntil(() => seasonRank.RankList.Count == 2, 10));
        // Its change button turns from the rewards to the ranking, whose rows show the entries.
        Assert.NotNull(UIInput.Click(season.Find("GoMain/GoRight/btnChange").gameObject));
        Transform rows = season.Find("GoMain/GoRight/GoRankList/rankScroll/grid");
        Assert.True(EngineLoop.RunUntil(() => rows.GetComponentsInChildren<Text>().Count(t => t.text.Contains("Bob") || t.text.Contains("Dan")) == 2, 10));
        World.SetVisible(_world.View("WndSeasonRank"), false);
    }

    [Fact]
    public void ArenaPageChallengesTheServersOpponentAndItsRecordWindowShowsTheRecords()
    {
        // An activity's go-to command opens the season rank window on its first tab, the arena, which asks for the arena
        // info.
        WindowRecipes.ToDo(_world, "OpenWnd:WndSeasonRank,1");
        Transform page = _world.Shown("WndSeasonRank").Find("GoAsyncPVP");
        _world.Read("MsgReqArenaInfo");
        dynamic arena = _world.Model("AsyncPVPModel");
        dynamic info = _world.Msg("MsgArenaInfoResponse");
        info.day_challenge_times = 2;
        info.rank = 5;
        // Two best-rank awards: award 1 to claim (state 2), award 2 claimed (state 1).
        foreach (var (id, state) in new[] { (1, 2), (2, 1) })
        {
            dynamic award = _world.Msg("ArenaAward");
            award.config_id = id;
            award.state = state;
            info.awards.Add(award);
        }
        _world.Reply(info);
        Assert.True(EngineLoop.RunUntil(() => arena._bestRank == 5, 10));
        Assert.Equal(2, arena._dayChallengeTimes);

        // The server's two opponents rank above the player (a with a medal rank, b below the medals): the slots show
        // them in rank order, the player last, and the second one's fight button challenges b.
        dynamic enemies = _world.Msg("MsgArenaEnemy");
        foreach (var (id, name, place) in new[] { (8u, "a", 2), (9u, "b", 4) })
        {
            dynamic enemy = _world.Msg("ArenaBaseInfo");
            enemy.mirror_id = id;
            enemy.name = name;
            enemy.rank = place;
            enemies.enemys.Add(enemy);
        }
        enemies.self = _world.Msg("ArenaBaseInfo");
        enemies.self.mirror_id = World.PlayerId;
        enemies.self.rank = 5;
        _world.Reply(enemies);
        Transform slot = page.Find("goRoles/item_1");
        Assert.True(EngineLoop.RunUntil(() => slot.Find("txtName").GetComponent<Text>().text == "b", 10));
        Assert.Equal("a", page.Find("goRoles/item_0/txtName").GetComponent<Text>().text);
        Assert.Equal("4", slot.Find("txtRankTitle/txtRank").GetComponent<Text>().text);
        Assert.True(page.Find("goRoles/item_2/imgMyselfBg").gameObject.activeSelf);
        UIInput.Click(slot.Find("btnFight").gameObject);
        Assert.Equal(9u, _world.Read("MsgReqChallengeArenaEnemy").mirror_id);

        // The page's fight-info button opens the record window, which asks for the records.
        UIInput.Click(page.Find("btnFightInfo").gameObject);
        Transform wnd = _world.Shown("WndAsyncPVPFightInfo");
        _world.Read("MsgReqArenaFightReport");
        // Two records: the player's challenge of b (mode 1) and a's challenge of the player (mode 2).
        dynamic answer = _world.Msg("MsgRespArenaFightReport");
        foreach (var (mode, name, result) in new[] { (1, "b", 1), (2, "a", 0) })
        {
            dynamic record = _world.Msg("ArenaFightRecord");
            record.fight_mode = mode;
            record.enemy_name = name;
            record.result = result;
            record.self_rank = 5;
            record.enemy_rank = 2;
            answer.reports.Add(record);
        }
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => arena._arenaFightRecord != null && arena._arenaFightRecord.Count == 2, 10));
        // The records' rows name the enemies.
        Transform content = wnd.FindChild("scrollRect/content");
        Assert.True(EngineLoop.RunUntil(() => content.GetComponentsInChildren<Text>().Count(t => t.text.Contains(">a<") || t.text.Contains(">b<")) == 2, 10));
        World.SetVisible(_world.View("WndAsyncPVPFightInfo"), false);

        // The page's reward button opens the award window, which lists both awards, the one to claim first with its
        // button and the claimed one with its mark; the button asks for award 1.
        UIInput.Click(page.Find("btnReward").gameObject);
        Transform awards = _world.Shown("WndAsyncPVPReward").Find("scrollRect/grid");
        Assert.True(EngineLoop.RunUntil(() => awards.childCount == 2, 10));
        Assert.True(awards.GetChild(0).Find("btnGet").gameObject.activeSelf);
        Assert.True(awards.GetChild(1).Find("imgGot").gameObject.activeSelf);
        UIInput.Click(awards.GetChild(0).Find("btnGet").gameObject);
        Assert.Equal(1, _world.Read("MsgReqArenaGetAward").config_id);
        World.SetVisible(_world.View("WndAsyncPVPReward"), false);
        World.SetVisible(_world.View("WndSeasonRank"), false);
    }

    [Fact]
    public void MobaStatesShowTheMatchAndPrepareWindowsWhoseButtonsCancelAndConfirm()
    {
        // The own team, the player its leader; then the matching state, whose handler shows the main window.
        dynamic team = _world.Msg("MsgBroadcastMobaFightTeamerList");
        dynamic self = _world.Msg("MobaTeamerData");
        self.playerid = (uint)_world.Static("RoleControl", "SelfPlayerID");
        self.isleader = 1;
        team.player_list.Add(self);
        _world.Reply(team);
        dynamic state = _world.Msg("MsgResponsePlayerMobaState");
        state.moba_state = 2;
        state.moba_play_id = 3;
        _world.Reply(state);
        Transform wnd = _world.Shown("WndMobaMain");
        dynamic moba = _world.Model("MobaModel");
        Assert.Equal(3, moba.MobaPlayID);

        UIInput.Click(wnd.FindChild("btnMatch").gameObject);
        _world.Read("MsgRequestMobaCancelMatch");
        state = _world.Msg("MsgResponsePlayerMobaState");
        state.moba_state = 1;
        _world.Reply(state);
        Assert.True(EngineLoop.RunUntil(() => !_world.Game.Visible(_world.View("WndMobaMain")), 10));

        // One-key matching with the arena room already open (Start): the game asks for the entry map (its row here a copy
        // of map 99's) and, there, to match.
        state = _world.Msg("MsgResponsePlayerMobaState");
        state.moba_state = 7;
        state.moba_play_id = 3;
        _world.Reply(state);
        _world.Shown("WndMobaMain");
        moba.ReqOneKeyStartMoba(3);
        _world.Read("MsgRequestEnterMobaMatchMap");
        ((dynamic)_world.Static("LuaManager", "Instance")).LuaEnv.DoString(
            "local t = ConfigManager.GetConfigs('ConfigMapconfig') local r = {} for k, v in pairs(t[99]) do r[k] = v end r.ID = 134 t[134] = r");
        _world.EnterMap((int)_world.Static("SceneConst", "Scene_Enter_Moba"));
        _world.Read("MsgRequestMobaStartMatch");
        _world.EnterMap(99);
        state.moba_state = 1;
        _world.Reply(state);
        Assert.True(EngineLoop.RunUntil(() => !_world.Game.Visible(_world.View("WndMobaMain")), 10));

        // Matched: the team to confirm (the player and a teammate), then the prepare state, whose handler shows the
        // prepare window with the team.
        dynamic ready = _world.Msg("MsgResponseMobaReadyToFightData");
        self.name = "Ann";
        ready.team_list.Add(self);
        dynamic mate = _world.Msg("MobaTeamerData");
        mate.playerid = 9u;
        mate.name = "Bob";
        ready.team_list.Add(mate);
        _world.Reply(ready);
        state = _world.Msg("MsgResponsePlayerMobaState");
        state.moba_state = 4;
        _world.Reply(state);
        Transform prepare = _world.Shown("WndMobaPrepare");
        Assert.Equal("Ann", moba.SelfData.name);
        Transform row = prepare.FindChild("viewteam/grid").GetChild(0);
        Assert.Equal("Ann", row.FindChild("txtname").GetComponent<Text>().text);
        Assert.Equal("Bob", prepare.FindChild("viewteam/grid").GetChild(1).FindChild("txtname").GetComponent<Text>().text);
        Assert.False(row.FindChild("selectborder").gameObject.activeSelf);

        // Its button confirms the fight; the server's answer marks the player confirmed.
        UIInput.Click(prepare.FindChild("btnOK").gameObject);
        _world.Read("MsgRequestMobaConfirmFight");
        dynamic confirmed = _world.Msg("MsgResponseMobaReadyToFightDataUpdate");
        self.comfirm_fight = 1;
        confirmed.player_data = self;
        _world.Reply(confirmed);
        Assert.True(EngineLoop.RunUntil(() => moba.SelfData.comfirm_fight == 1, 10));
        Assert.True(row.FindChild("selectborder").gameObject.activeSelf);
        state = _world.Msg("MsgResponsePlayerMobaState");
        state.moba_state = 1;
        _world.Reply(state);
        Assert.True(EngineLoop.RunUntil(() => !_world.Game.Visible(_world.View("WndMobaPrepare")), 10));

        // The pop-ups earlier jobs left open are closed, as the player closes them: while one is up, its background hides
        // the scene's windows. The server then moves the player to the battle's map: the scene's fight window shows,
        // whose view button asks for the players' battle info; the answer shows in the battle info window.
        foreach (object view in ((System.Collections.IDictionary)_world.Type("ViewManager").GetField("_map", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Values)
            if (_world.Type("WndBase").IsInstanceOfType(view) && _world.Game.Visible(view) && ((dynamic)view).wndType.ToString() == "NeedBg")
                World.SetVisible(view, false);
        _world.EnterMap((int)_world.Static("SceneConst", "Scene_Moba_5v5"));
        try
        {
            Transform fight = _world.Shown("WndMobaFight");
            UIInput.Click(fight.FindChild("Top/Info/Btn_ViewBattle").gameObject);
            _world.Read("MsgRequestMobaBattlePlayerSceneInfo");
            dynamic info = _world.Msg("MsgResponseMobaBattlePlayerSceneInfo");
            // The player on the blue side (camp 11) and an enemy on the red (camp 12): each side's count and first row.
            foreach (var (id, name, camp, kills) in new[] { ((int)World.PlayerId, "Ann", 11, 4), (9, "Bob", 12, 2) })
            {
                dynamic player = _world.Msg("MobaBattlePlayerSceneInfo");
                player.player_id = id;
                player.name = name;
                player.camp = camp;
                player.kill_num = kills;
                info.player_scene_info_list.Add(player);
            }
            _world.Reply(info);
            Transform realTime = _world.Shown("WndMobaRealTime");
            Assert.Equal("4", realTime.FindChild("num1").GetComponent<Text>().text);
            Assert.Equal("2", realTime.FindChild("num2").GetComponent<Text>().text);
            Assert.Equal("Ann", realTime.FindChild("team1").GetChild(1).FindChild("txtName").GetComponent<Text>().text);
            Assert.Equal("Bob", realTime.FindChild("team2").GetChild(1).FindChild("txtName").GetComponent<Text>().text);
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void PvpTeamLobbyLeaderStillReadiesAfterATeammateLeaves()
    {
        // The team: the player leading, two teammates; the wait state opens the lobby.
        dynamic list = _world.Msg("MsgResponsePVPTeamList");
        foreach (var (id, index) in new[] { ((int)World.PlayerId, 0), (9, 1), (10, 2) })
        {
            dynamic member = _world.Msg("PvPTeamerData");
            member.playerid = id;
            member.index = index;
            member.isleader = id == (int)World.PlayerId ? 1 : 0;
            list.playerlist.Add(member);
        }
        _world.Reply(list);
        dynamic state = _world.Msg("MsgResponsePVPTeamState");
        state.state = 1;
        _world.Reply(state);
        Transform wnd = _world.Shown("WndSyncPvpMain");

        // A teammate leaves (a Del list naming his slot): the player still leads, and the button asks to ready.
        dynamic left = _world.Msg("MsgResponsePVPTeamList");
        left.type = 2;
        left.playerlist.Add(list.playerlist[1]);
        _world.Reply(left);
        dynamic pvp = _world.Model("SyncPvpModel");
        Assert.True(EngineLoop.RunUntil(() => pvp.playerDic.Count == 2, 10));
        UIInput.Click(wnd.FindChild("Content/Button/Btn").gameObject);
        _world.Read("MsgRequestPVPReady");
        UIInput.Click(wnd.FindChild("Btn_Close").gameObject);
        _world.Read("MsgRequestPVPLeaveTeam");
        _world.Reply(_world.Msg("MsgResponsePVPConfirmCancel"));
        Assert.True(EngineLoop.RunUntil(() => !_world.Game.Visible(_world.View("WndSyncPvpMain")), 10));
    }

    [Fact]
    public void PvpFightWindowShowsTheScoresThatArrivedBeforeTheBattleMapLoaded()
    {
        // The battle's first fight info arrives before its map has loaded: the blue side 7, the red 4, the player (blue)
        // with 2 kills, 3 monsters and 1 death, and an enemy.
        dynamic info = _world.Msg("MsgResponsePVPFightInfo");
        info.bluescore = 7;
        info.redscore = 4;
        foreach (var (id, team) in new[] { (World.PlayerId, 3), (9u, 4) })
        {
            dynamic player = _world.Msg("PvPTeamerScoreData");
            player.playerid = id;
            player.team = team;
            player.killpeople = 2;
            player.killmon = 3;
            player.deadcount = 1;
            info.playerlist.Add(player);
        }
        _world.Reply(info);
        dynamic pvp = _world.Model("SyncPvpModel");
        Assert.True(EngineLoop.RunUntil(() => pvp.myFightInfo != null, 10));

        // The pop-ups earlier jobs left open are closed, as the player closes them (their background hides the scene's
        // windows). The battle's map (its row here a copy of map 99's, a battle map) loads: its fight window shows
        // those scores.
        foreach (object view in ((System.Collections.IDictionary)_world.Type("ViewManager").GetField("_map", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Values)
            if (_world.Type("WndBase").IsInstanceOfType(view) && _world.Game.Visible(view) && ((dynamic)view).wndType.ToString() == "NeedBg")
                World.SetVisible(view, false);
        int map = (int)_world.Static("SceneConst", "Scene_SyncPvp");
        ((dynamic)_world.Static("LuaManager", "Instance")).LuaEnv.DoString(
            "local t = ConfigManager.GetConfigs('ConfigMapconfig') local r = {} for k, v in pairs(t[99]) do r[k] = v end r.ID = " + map + " r.Type = 1 t[" + map + "] = r");
        _world.EnterMap(map);
        try
        {
            Transform top = _world.Shown("WndSyncPvpFight").Find("Top/Info");
            Assert.Equal("7", top.Find("BlueTeam").GetComponent<Text>().text);
            Assert.Equal("4", top.Find("RedTeam").GetComponent<Text>().text);
            Assert.Equal("2", top.Find("Kill_Player").GetComponent<Text>().text);
            Assert.Equal("3", top.Find("Kill_Mon").GetComponent<Text>().text);
            Assert.Equal("1", top.Find("Dead").GetComponent<Text>().text);
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void TeamCopyResultMergesTheSameRewardOnceWhenTheResultComesAgain()
    {
        // The copy is won: the result shows the window; the rewards then name item 20001 twice (3 and 2), shown as one
        // cell of 5 (the grid's first child is the cell template).
        dynamic result = _world.Msg("TeamPveResultResponse");
        result.result = 1;
        _world.Reply(result);
        Transform grid = _world.Shown("WndTeamPveResultV2").Find("Mid/Win/Panel/rewards/grid");
        dynamic reward = _world.Msg("TeamPvePlayerAwardResponse");
        foreach (double num in new[] { 3.0, 2.0 })
        {
            dynamic item = _world.Msg("PveAwardItemData");
            item.itemid = 20001;
            item.num = num;
            reward.itemlist.Add(item);
        }
        _world.Reply(reward);
        Assert.True(EngineLoop.RunUntil(() => grid.childCount == 2, 10));
        Text count = grid.GetChild(1).Find("text").GetComponent<Text>();
        Assert.Equal("5", count.text);

        // The result comes again while the window is up: the cell still shows 5, and the model keeps the rewards as
        // received.
        dynamic pve = _world.Model("TeamPveWaitingModel");
        object first = pve.resultData;
        _world.Reply(result);
        Assert.True(EngineLoop.RunUntil(() => !ReferenceEquals(pve.resultData, first), 10));
        Assert.Equal("5", count.text);
        Assert.Equal(3.0, (double)pve.rewardData.itemlist[0].num);
        World.SetVisible(_world.View("WndTeamPveResultV2"), false);
    }

    [Fact]
    public void TrialWindowShowsTheSyncedTrialAndItsHardButtonChoosesHard()
    {
        // The own player's synced trial data: field 8 (syncselfset), its field 11 (sync_trialdata): failcount 2,
        // refresh_count 3.
        _world.SyncSelfUpdate(Server.Field(8, Server.Field(11, Server.Cat(Server.Field(4, 2), Server.Field(6, 3)))));
        dynamic trialData = ((dynamic)_world.Static("RoleControl", "MainRole")).RoleBaseData.SyncData.syncselfset.sync_trialdata;
        Assert.True(EngineLoop.RunUntil(() => trialData.refresh_count == 3, 10));

        Transform wnd = _world.Open("WndTrial");
        Assert.Equal("3", wnd.FindChild("txt_times").GetComponent<Text>().text);
        UIInput.Click(wnd.FindChild("btn_hard").gameObject);
        dynamic request = _world.Read("MsgRequestTrialChooseHard");
        Assert.Equal(2, request.hardtype);

        // Chosen: the window closes and the game asks for the waiting map.
        dynamic answer = _world.Msg("MsgResponseTrialChooseHard");
        answer.result = 1;
        _world.Reply(answer);
        _world.Read("MsgRequestTrialEnterWaitMap");
        Assert.False(_world.Game.Visible(_world.View("WndTrial")));
    }

    [Fact]
    public void TowerWindowFightsTheNextFloorAndTheWaitRoomsEnterMovesThePlayerToItsMap()
    {
        // The tower window asks for the tower; the server's best floor is today's, so there is nothing to sweep and the
        // sweep button hides.
        Transform newTower = _world.Open("WndNewDemonTower");
        Assert.True(newTower.FindChild("clearFightBtn").gameObject.activeSelf);
        _world.Read("MsgTowerDemonInfoRequest");
        dynamic answer = _world.Msg("MsgTowerDemonInfoResponse");
        answer.max_tower_num = 2;
        answer.day_tower_num = 2;
        _world.Reply(answer);
        dynamic tower = _world.Model("TowerDemonModel");
        Assert.True(EngineLoop.RunUntil(() => tower.curRadioNum == 2, 10));
        Assert.True(EngineLoop.RunUntil(() => !newTower.FindChild("clearFightBtn").gameObject.activeSelf, 10));
        // The chapter's floors (after the row template): the next, floor 3, is the selected one.
        Transform chapter = newTower.FindChild("scrowView/grid").GetChild(1);
        Assert.True(chapter.FindChild("headerItem3/imgSelectBg").gameObject.activeSelf);
        Assert.False(chapter.FindChild("headerItem2/imgSelectBg").gameObject.activeSelf);

        // Its fight button asks to fight the next floor; won, the win window shows the two rewards' cells, and its continue
        // button asks for the one after.
        UIInput.Click(newTower.FindChild("fightBtn").gameObject);
        Assert.Equal(3, _world.Read("MsgTowerDemonFight").tower_num);
        dynamic won = _world.Msg("MsgTowerDemonFightResult");
        won.tower_num = 3;
        foreach (int num in new[] { 2, 3 })
        {
            dynamic item = _world.Msg("RewardItem");
            item.itemid = 20001;
            item.num = num;
            won.items.Add(item);
        }
        _world.Reply(won);
        Transform win = _world.Shown("WndFightSuc");
        Transform drops = win.FindChild("dropItemGrid");
        Assert.Equal(new[] { "2", "3" }, new[] { 1, 2 }.Select(i => drops.GetChild(i).FindChild("text").GetComponent<Text>().text));
        UIInput.Click(win.FindChild("continueFightBtn").gameObject);
        Assert.Equal(4, _world.Read("MsgTowerDemonFight").tower_num);
        Assert.False(_world.Game.Visible(_world.View("WndFightSuc")));
        World.SetVisible(_world.View("WndNewDemonTower"), false);

        Transform wnd = _world.Open("WndDemonTower");
        _world.Read("MsgGetDemonTowerInfoRequest");
        Assert.Equal(_world.Word(702), wnd.FindChild("Intro").GetComponent<Text>().text);
        UIInput.Click(wnd.FindChild("button2").gameObject);
        _world.Read("MsgEnterDemonTowerWaitRequest");
        Assert.False(_world.Game.Visible(_world.View("WndDemonTower")));

        // The server's answer moves the player to the tower's waiting map, where the game asks for the tower's info.
        _world.EnterMap((int)_world.Static("SceneConst", "Scene_Demon_Tower_Ready"));
        try
        {
            _world.Read("MsgGetDemonTowerInfoRequest");
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void BossWindowsAskForTheBossInfoAndShowTheRewardTimes()
    {
        // The pet equipment enchanting window, short of its material, shows the world boss window at its first tab;
        // its personal tab asks for the personal boss info.
        object worldBoss = _world.View("WndWorldBoss");
        ((Action<int, int>)Delegate.CreateDelegate(typeof(Action<int, int>), worldBoss, worldBoss.GetType().GetMethod("Show", new[] { typeof(int), typeof(int) })))(0, 0);
        Transform wnd = _world.Shown("WndWorldBoss");
        UIInput.Click(wnd.FindChild("btnList/btn2").gameObject);
        _world.Read("MsgReqPersonBossInfo");

        dynamic answer = _world.Msg("MsgPersonBossInfo");
        answer.times = 3;
        _world.Reply(answer);
        dynamic boss = _world.Model("WorldBossModel");
        // The server counts the attempts used.
        Assert.True(EngineLoop.RunUntil(() => boss.BossInfoHelper.LeftPersonRewardTimes == boss.BossInfoHelper.MaxPersonalBossRewardTimes - 3, 10));
        Assert.Equal(boss.BossInfoHelper.LeftPersonRewardTimes + "/" + boss.BossInfoHelper.MaxPersonalBossRewardTimes,
            wnd.GetComponentsInChildren<Text>(true).First(t => t.name == "chanceInfo").text);
        // The two personal bosses are listed; the second tapped becomes the target.
        Transform personal = wnd.FindChild("bossInfoPanel/bossListPanel/ScrollView/grid");
        Assert.True(EngineLoop.RunUntil(() => personal.FindChild("item_201") != null && personal.FindChild("item_202") != null, 10));
        UIInput.Click(personal.FindChild("item_202").gameObject);
        Assert.Equal(202u, boss.TargetBossId);
        World.SetVisible(worldBoss, false);

        // The constellation bag's get-way button shows the cross-server boss window, whose boss tab asks for the bosses;
        // the times bought add to the chances left.
        WindowRecipes.ShowThroughUi(_world, "WndInterServiceBoss");
        wnd = _world.Shown("WndInterServiceBoss");
        _world.Read("MsgReqInterServiceBossInfo");
        dynamic info = _world.Msg("MsgInterServiceBossInfo");
        info.buy_times = 2;
        foreach (int id in new[] { 1, 2 })
        {
            dynamic alive = _world.Msg("InterServiceBossBaseInfo");
            alive.id = id;
            info.boss.Add(alive);
        }
        _world.Reply(info);
        dynamic interBoss = _world.Model("InterServiceBossModel");
        Assert.True(EngineLoop.RunUntil(() => interBoss.BossInfoHelper.RewardBuyTimes == 2, 10));
        int max = interBoss.BossInfoHelper.MaxRewardTimes;
        Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("bossInfoPanel/bossInfo/bottomPanel/chanceInfo").GetComponent<Text>().text == (max + 2) + "/" + max, 10));
        // The floor's two bosses are listed; the second tapped becomes the target.
        Transform bosses = wnd.FindChild("bossInfoPanel/bossListPanel/ScrollView/grid");
        Assert.True(EngineLoop.RunUntil(() => bosses.FindChild("item_1") != null && bosses.FindChild("item_2") != null, 10));
        Assert.Equal("Lv.0", bosses.FindChild("item_2/bossLevel").GetComponent<Text>().text);
        Assert.Equal(1, interBoss.TargetBossId);
        UIInput.Click(bosses.FindChild("item_2").gameObject);
        Assert.Equal(2, interBoss.TargetBossId);
        World.SetVisible(_world.View("WndInterServiceBoss"), false);
    }

    [Fact]
    public void QuizWindowShowsTheQuestionTheServerNamesAndSubmitsTheChosenOption()
    {
        Transform wnd = _world.Open("WndAnswer");
        _world.Read("MsgCheckAnswerResquest");
        // In progress, at the first question: puzzle 5.
        dynamic state = _world.Msg("MsgCheckAnswerResponse");
        state.state = 2;
        state.index = 0;
        state.question_id = 5;
        _world.Reply(state);
        dynamic quiz = _world.Control("AnswerControl");
        Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("title").GetComponent<Text>().text == "q", 10));
        Assert.Equal(5, quiz.curquestionid);
        Assert.Equal("1/20", wnd.FindChild("progress").GetComponent<Text>().text);

        // The puzzle's two options in a shuffled order; the first (a) is its answer. Picked, it ends the question: every
        // option shows as selected.
        Transform grid = wnd.FindChild("grid");
        Assert.Equal(2, grid.childCount);
        Transform[] options = { grid.GetChild(0), grid.GetChild(1) };
        Assert.Equal(new[] { "a", "b" }, options.Select(o => o.FindChild("text").GetComponent<Text>().text).OrderBy(t => t));
        UIInput.Click(options.First(o => o.FindChild("text").GetComponent<Text>().text == "a").gameObject);
        dynamic submit = _world.Read("MsgAnswerResquest");
        Assert.Equal(0, submit.index);
        Assert.Equal(5, submit.question_id);
        Assert.Equal(0, submit.option_id);
        Assert.All(options, o => Assert.True(o.FindChild("bgselect").gameObject.activeSelf));

        // Right; the next question is puzzle 5 again, which the window shows a second later.
        dynamic result = _world.Msg("MsgAnswerResponse");
        result.result = 1;
        result.question_id = 5;
        _world.Reply(result);
        Assert.True(EngineLoop.RunUntil(() => quiz.curquestionindex == 1, 10));
        Assert.Equal(1, quiz.numright);
        Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("progress").GetComponent<Text>().text == "2/20", 10));
    }

    [Fact]
    public void InceptionRankWindowAsksForTheRanksAndShowsTheOwnEntry()
    {
        Transform wnd = _world.Open("WndInceptionRank");
        _world.Read("MsgRequestInceptionRank");

        dynamic answer = _world.Msg("MsgResponseInceptionRank");
        foreach (string name in new[] { "Ann", "Bob" })
        {
            dynamic row = _world.Msg("InceptionRankData");
            row.rank = (uint)answer.ranks.Count + 1;
            row.name = name;
            answer.ranks.Add(row);
        }
        dynamic mark = _world.Msg("InceptionRankData");
        mark.rank = 4u;
        mark.floor = 9u;
        mark.player_id = World.PlayerId;
        answer.mark = mark;
        _world.Reply(answer);
        Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("content/selfInfo/rank").GetComponent<Text>().text == "4", 10));
        Assert.Equal("9", wnd.FindChild("content/selfInfo/floor").GetComponent<Text>().text);
        // The list's rows show the ranked players.
        Text[] rows = wnd.FindChild("content/scroll/scrollGrid").GetComponentsInChildren<Text>();
        Assert.Contains(rows, t => t.text == "Ann");
        Assert.Contains(rows, t => t.text == "Bob");
    }

    [Fact]
    public void SingleChallengeWindowShowsTheChallengeAndItsButtonAsksToFightTheSelectedLevel()
    {
        Transform wnd = _world.Open("WndSingleChallenge");
        _world.Read("MsgReqSingleChallengeInfo");
        dynamic answer = _world.Msg("MsgSingleChallengeInfo");
        answer.type = 1;
        answer.times = 2;
        _world.Reply(answer);
        dynamic challenge = _world.Model("SingleChallengeModel");
        Assert.True(EngineLoop.RunUntil(() => challenge.currentChallengeInfo != null, 10));
        Assert.Equal("2", wnd.FindChild("count").GetComponent<Text>().text);
        Assert.Equal("c", wnd.FindChild("name").GetComponent<Text>().text);

        // The two levels are listed after the item template, the first selected; the second tapped, the button asks to
        // fight it.
        Transform levels = wnd.FindChild("scroll/grid");
        Assert.Equal(3, levels.childCount);
        Assert.Equal(_world.Word(1001986) + 2, levels.GetChild(2).FindChild("name").GetComponent<Text>().text);
        Assert.True(levels.GetChild(1).FindChild("selectGo").gameObject.activeSelf);
        UIInput.Click(levels.GetChild(2).gameObject);
        Assert.False(levels.GetChild(1).FindChild("selectGo").gameObject.activeSelf);
        UIInput.Click(wnd.FindChild("sureBtn").gameObject);
        dynamic fight = _world.Read("MsgSingleChallengeFight");
        Assert.Equal(2, fight.level);

        // Won: the win window shows the rewards' two cells; a tap on it asks to leave the challenge's copy.
        dynamic result = _world.Msg("MsgSingleChallengeResult");
        result.type = 1;
        foreach (int num in new[] { 2, 3 })
        {
            dynamic reward = _world.Msg("SingleChallengeReward");
            reward.item_id = 20001;
            reward.num = num;
            result.rewards.Add(reward);
        }
        _world.Reply(result);
        Transform win = _world.Shown("WndChallengeSuccess");
        Transform drops = win.FindChild("dropItemGrid");
        Assert.Equal(3, drops.childCount);
        Assert.Equal(new[] { "2", "3" }, new[] { 1, 2 }.Select(i => drops.GetChild(i).FindChild("text").GetComponent<Text>().text));
        UIInput.Click(win.FindChild("mask").gameObject);
        _world.Read("MsgRequestLeaveDungeon");
        Assert.False(_world.Game.Visible(_world.View("WndChallengeSuccess")));
    }

    [Fact]
    public void NationWarRankWindowShowsTheOwnEntryAndTheMapsCityAsksToEnter()
    {
        Transform wnd = _world.Open("WndNationWarRank");
        _world.Read("MsgRequestNationWarScoreRank");

        dynamic answer = _world.Msg("MsgResponseNationWarScoreRank");
        dynamic entry = _world.Msg("NationWarScoreRank");
        entry.player_id = (uint)_world.Static("RoleControl", "SelfPlayerID");
        entry.score = 40;
        answer.score_rank.Add(entry);
        dynamic other = _world.Msg("NationWarScoreRank");
        other.player_id = 8u;
        other.player_name = "Bob";
        other.score = 30;
        answer.score_rank.Add(other);
        _world.Reply(answer);
        dynamic war = _world.Model("NationWarModel");
        Assert.True(EngineLoop.RunUntil(() => war.RankHelper.ScoreRankList.Count == 2, 10));
        Assert.Equal("40", wnd.FindChild("selfInfo/point").GetComponent<Text>().text);
        Transform rows = wnd.FindChild("ScrollView/grid");
        Assert.True(EngineLoop.RunUntil(() => rows.GetComponentsInChildren<Text>().Any(t => t.text == "Bob"), 10));

        // The season tab asks for the nation war's season ranking (70), whose rows show the server's entries.
        UIInput.Click(wnd.FindChild("btn2").gameObject);
        Assert.Equal(70, _world.Read("MsgGetSeasonRankList").rank_id);
        dynamic season = _world.Msg("MsgSeasonRankList");
        season.rank_id = 70;
        foreach (string name in new[] { "Cy", "Dee" })
        {
            dynamic player = _world.Msg("SeasonPlayerRankData");
            player.playerid = 9u + (uint)season.rank.Count;
            player.name = name;
            season.rank.Add(player);
        }
        season.self = _world.Msg("SeasonPlayerRankData");
        _world.Reply(season);
        Assert.True(EngineLoop.RunUntil(() => rows.GetComponentsInChildren<Text>().Any(t => t.text == "Dee"), 10));
        Assert.Contains(rows.GetComponentsInChildren<Text>(), t => t.text == "Cy");
        World.SetVisible(_world.View("WndNationWarRank"), false);

        // The cross-server window's nation war page (InterNationWarHookPanel) shows the war's map, which asks for the
        // cities; the server's city shows its owner, and the city's enter button asks to enter it.
        WindowRecipes.ShowThroughUi(_world, "WndNationWar");
        Transform map = _world.Shown("WndNationWar");
        _world.Read("MsgRequestNationWarShow");
        dynamic cities = _world.Msg("MsgResponseNationWarShow");
        dynamic city = _world.Msg("NationWarCityState");
        city.city_id = 1;
        city.org_fore_id = 1;
        city.own_fore_id = 1;
        cities.city_list.Add(city);
        _world.Reply(cities);
        // The city is the player's own server's: the model and the map name it so.
        Assert.True(EngineLoop.RunUntil(() => war.CityHelper.CityList[0].OwnServiceId == 1, 10));
        string owner = war.CityHelper.CityList[0].OwnServiceName;
        Assert.True(EngineLoop.RunUntil(() => owner != "" && map.FindChild("cityPanel/city1/serverName").GetComponent<Text>().text == owner, 10));
        UIInput.Click(map.FindChild("cityPanel/city1/icon").gameObject);
        Assert.True(EngineLoop.RunUntil(() => map.FindChild("detailsPanel").gameObject.activeSelf, 10));
        UIInput.Click(map.FindChild("detailsPanel/btnEnter").gameObject);
        Assert.Equal(1, _world.Read("MsgRequestEnterNationWarCity").city_id);
        World.SetVisible(_world.View("WndNationWar"), false);

        // The server sends the player across to the war's server: the game holds the ticket, leaves its server and logs
        // in at the named gate (here the test's own) with it.
        dynamic cross = _world.Msg("MsgNotifyClientCrossServer");
        cross.playerid = World.PlayerId;
        cross.crosssign = "s";
        cross.gateip = "127.0.0.1";
        cross.gateport = (uint)((System.Net.IPEndPoint)_world.Client.Client.LocalEndPoint).Port;
        cross.tosceneuid = 2u;
        _world.Reply(cross);
        dynamic crossing = _world.Model("CrossServerModel");
        Assert.True(EngineLoop.RunUntil(() => crossing.crossSign == "s", 10));
        _world.AcceptAgain();
        dynamic login = _world.Read("MsgCrossLogin");
        Assert.Equal("s", login.crosssign);
        Assert.Equal(2u, login.tosceneuid);
        dynamic result = _world.Msg("MsgCrossLoginResult");
        result.logined_server_fore_id = 3u;
        _world.Reply(result);
        Assert.True(EngineLoop.RunUntil(() => !crossing.shouldCrossLogin, 10));
        // Logged in there, the game has dropped its own player; the server sends it again, the game makes the role anew
        // from it and the server moves it to the city's war map, where the war's battle window shows the score ranking.
        Assert.Equal(3u, _world.Model("LoginModel").loginedServerForeId);
        object before = ((dynamic)_world.Static("RoleControl", "MainRole")).RoleBaseData.SyncData;
        _world.SyncSelfInFull();
        Assert.True(EngineLoop.RunUntil(() =>
        {
            object data = ((dynamic)_world.Static("RoleControl", "MainRole")).RoleBaseData.SyncData;
            return data != before && data == _world.Model("RoleModel").GetScenePlayer(World.PlayerId);
        }, 10));
        _world.EnterMap(war.CityHelper.CityList[0].Info.SceneID);
        try
        {
            Transform battle = _world.Shown("WndNationWarBattle");
            Assert.Contains(battle.FindChild("ScrollView/grid").GetComponentsInChildren<Text>(), t => t.text == "40");
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void MasterBudoMatchMapShowsTheContestWhoseInfoWindowClaimsTheWonReward()
    {
        // The server moves the player to the contest's match map (144): the scene change shows the contest window,
        // which asks for the contest state.
        _world.EnterMap(144);
        try
        {
            Transform wnd = _world.Shown("WndMasterBudo");
            _world.Read("MsgRequestContestState");
            dynamic state = _world.Msg("MsgResponseContestState");
            state.win_cnt = 1;
            state.left_change = 2;
            _world.Reply(state);
            dynamic budo = _world.Model("MasterBudoModel");
            Assert.True(EngineLoop.RunUntil(() => budo.BattleInfoHelper.PersonalWinTimes == 1, 10));

            // Its button opens the info window, whose first reward (one win) is now to be claimed.
            UIInput.Click(wnd.FindChild("button").gameObject);
            Transform info = _world.Shown("WndMasterBudoInfo");
            Transform reward = info.FindChild("playerPanel/reward1");
            Assert.True(EngineLoop.RunUntil(() => reward.FindChild("redpoint") != null && reward.FindChild("redpoint").gameObject.activeSelf, 10));
            UIInput.Click(reward.gameObject);
            dynamic claim = _world.Read("MsgRequestContestReward");
            Assert.Equal(1, claim.index);

            dynamic took = _world.Msg("MsgResponseContestReward");
            took.index = 1;
            _world.Reply(took);
            Assert.True(EngineLoop.RunUntil(() => budo.BattleInfoHelper.IsRewardTook(1), 10));
            Assert.True(EngineLoop.RunUntil(() => !reward.FindChild("redpoint").gameObject.activeSelf, 10));
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void WhoIsKingMatchMapShowsTheArenaWhoseInfoWindowAsksForTheRanksAndShowsThem()
    {
        // The server moves the player to the arena's match map (the map the config names): the scene change shows the
        // arena window, which asks for the player's battle info.
        _world.EnterMap((int)_world.Static("SceneConst", "Scene_WhoIsKing_Match"));
        try
        {
            Transform wnd = _world.Shown("WndWhoIsKing");
            _world.Read("MsgReqKingBattleInfo");
            dynamic info = _world.Msg("MsgRespKingBattleInfo");
            info.point = 30;
            info.rank = 2;
            info.times = 3;
            _world.Reply(info);
            dynamic king = _world.Model("WhoIsKingModel");
            Assert.True(EngineLoop.RunUntil(() => king.BattleInfoVo.Point == 30, 10));
            Assert.Equal("0/3", wnd.FindChild("base/info3").GetComponent<Text>().text);

            // Its info button opens the info window, whose rank tab asks for the ranks; the own row shows the points.
            UIInput.Click(wnd.FindChild("base/btnInfo").gameObject);
            Transform infoWnd = _world.Shown("WndWhoIsKingInfo");
            UIInput.Click(infoWnd.FindChild("btn2").gameObject);
            _world.Read("MsgReqKingBattleRank");
            Assert.Equal("30", infoWnd.FindChild("rankPanel/selfInfo/point").GetComponent<Text>().text);
            dynamic ranks = _world.Msg("MsgKingBattleRank");
            dynamic entry = _world.Msg("KingBattleBaseRank");
            entry.id = 8u;
            entry.rank = 4;
            entry.name = "Ann";
            entry.value = 50;
            ranks.ranks.Add(entry);
            _world.Reply(ranks);
            Transform grid = infoWnd.FindChild("rankPanel/ScrollView/grid");
            Assert.True(EngineLoop.RunUntil(() => grid.GetComponentsInChildren<Text>().Any(t => t.text == "Ann"), 10));
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void HuntMapShowsTheMoraleBarAndTheDefenceProgressAndAWonHuntAsksForTheScoreList()
    {
        // The server moves the player to the hunt's hall (map 139): the city's windows there show the camp's morale
        // (under the windows earlier tests left open).
        _world.EnterMap(139);
        try
        {
            object barWnd = _world.View("WndHunteMoraleProgressBar");
            Assert.True(EngineLoop.RunUntil(() => _world.Game.Visible(barWnd) && _world.Game.Go(barWnd) != null, 10));
            Transform bar = _world.Game.Go(barWnd).transform;
            dynamic scene = _world.Msg("MsgSyncHuntWarSceneInfo");
            scene.blue_morale = 250;
            scene.win_camp = 11;
            _world.Reply(scene);
            dynamic hunt = _world.Model("HunteModel");
            Assert.True(EngineLoop.RunUntil(() => hunt.sceneInfo != null && hunt.sceneInfo.blue_morale == 250, 10));
            // Half of the full morale (500), the player's camp being blue.
            Assert.Equal(0.5f, bar.FindChild("Slider").GetComponent<Slider>().value);

            // A camp has won: the game asks for the players' score list.
            _world.Read("MsgRequestGetHuntWarCampPlayerScoreTopList");
            _world.Reply(_world.Msg("MsgResponseGetHuntWarCampPlayerScoreTopList"));
            Assert.True(EngineLoop.RunUntil(() => hunt.playerScoreTopList != null, 10));

            // The server puts the own player on defence (its field 27): the progress window shows with its leave button;
            // back to normal, it hides.
            HuntState(_world, 1);
            Transform process = _world.Shown("WndHunteProcess");
            GameObject leave = process.FindChild("button2").gameObject;
            Assert.True(leave.activeSelf);
            HuntState(_world, 0);
            Assert.True(EngineLoop.RunUntil(() => !_world.Game.Visible(_world.View("WndHunteProcess")), 10));

            // The server's yes to an attack on the holy fire shows the window for the attack (30 s here, the test's own
            // row), without the leave button; put on defence while it shows, the window turns to defence and shows it.
            ((dynamic)_world.Static("LuaManager", "Instance")).LuaEnv.DoString("ConfigManager.GetConfigs('ConfigConstconfig')[19322].ConstValue = 30");
            _world.Reply(_world.Msg("MsgResponseAttackPatronSaint"));
            Assert.True(EngineLoop.RunUntil(() => _world.Game.Visible(_world.View("WndHunteProcess")) && !leave.activeSelf, 10));
            HuntState(_world, 1);
            Assert.True(EngineLoop.RunUntil(() => leave.activeSelf, 10));
            HuntState(_world, 0);
            Assert.True(EngineLoop.RunUntil(() => !_world.Game.Visible(_world.View("WndHunteProcess")), 10));
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void AsgardFloorMapShowsTheDungeonWindowWhoseButtonClaimsTheFloorReward()
    {
        // The server moves the player to the dungeon's first floor (the map its config names): the scene's load shows the
        // dungeon window.
        _world.EnterMap(146);
        try
        {
            Transform wnd = _world.Shown("WndAsgardView");
            dynamic asgard = _world.Model("AsgardModel");
            Assert.Equal(1, asgard.CurrentFloor);
            UIInput.Click(wnd.FindChild("MonsterPanel/btnNext").gameObject);
            dynamic take = _world.Read("MsgRequestTakeRewardAsgard");
            Assert.Equal(1, take.floor);

            // The floor's two rewards: the model holds them and the reward popup shows their cells.
            dynamic reward = _world.Msg("MsgResponseTakeRewardAsgard");
            reward.floor = 1;
            foreach (int num in new[] { 2, 3 })
            {
                dynamic item = _world.Msg("DungeonItemInfo");
                item.itemid = 20001;
                item.num = num;
                reward.items.Add(item);
            }
            _world.Reply(reward);
            Assert.True(EngineLoop.RunUntil(() => asgard.RewardList.Count == 2, 10));
            Transform cells = _world.Shown("WndDungeonRewardPopup").FindChild("rewardScroll/grid");
            Assert.True(EngineLoop.RunUntil(() => cells.childCount == 2, 10));
            Assert.Equal(new[] { "2", "3" }, new[] { 0, 1 }.Select(i => cells.GetChild(i).FindChild("text").GetComponent<Text>().text));
        }
        finally
        {
            _world.EnterMap(99);
        }
    }

    [Fact]
    public void LostSkyRuinCopyPageOpensTheRuinWindowWhichAsksForTheRuinsAndHoldsTheClaimedRewards()
    {
        // LostSkyRuinModel shows the copy window at the ruin's page (23), whose config opens the ruin window; it asks
        // for the ruins.
        object copy = _world.View("WndCopy");
        ((Action<int>)Delegate.CreateDelegate(typeof(Action<int>), copy, copy.GetType().GetMethod("Show", new[] { typeof(int) })))(23);
        Transform wnd = _world.Shown("WndLostSkyRuin");
        _world.Read("MsgRequestLostRuin");
        // Ruins 5 (one star) and 6 (none); the first star reward (at one star) claimed.
        dynamic answer = _world.Msg("MsgResponseLostRuin");
        answer.reward_id.Add(1);
        foreach (var (id, star) in new[] { (5, 1), (6, 0) })
        {
            dynamic data = _world.Msg("LostRuinData");
            data.id = id;
            data.star = star;
            answer.datas.Add(data);
        }
        _world.Reply(answer);
        dynamic ruin = _world.Model("LostSkyRuinModel");
        Assert.True(EngineLoop.RunUntil(() => ruin.CheckRewardHasGot(1), 10));
        Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("Levels/level1/stars/1").gameObject.activeSelf, 10));
        Assert.False(wnd.FindChild("Levels/level2/stars/1").gameObject.activeSelf);
        // The star rewards (at one and two stars): the first shows as received, the second the stars still missing.
        Transform stars = wnd.FindChild("starRewardScroll/grid");
        Assert.True(EngineLoop.RunUntil(() => stars.FindChild("1") != null, 10));
        Assert.True(stars.FindChild("0/receive").gameObject.activeSelf);
        Assert.Equal("1/2", stars.FindChild("1/star/text").GetComponent<Text>().text);
        Assert.False(stars.FindChild("1/receive").gameObject.activeSelf);

        // The ruin with the fewest stars is selected; the challenge button asks to enter it.
        UIInput.Click(wnd.FindChild("btnGo").gameObject);
        Assert.Equal(6, _world.Read("MsgRequestEnterLostRuin").id);
    }

    [Fact]
    public void BigDipperWindowsAddButtonBuysABattleSlotWhichTheSyncedCountShows()
    {
        // The constellation window lists the two constellations and selects the first; the second tapped is selected. Its
        // add button opens the purchase popup, whose confirm asks for one more battle slot.
        Transform wnd = _world.Open("WndBigDipperView");
        Transform dippers = wnd.FindChild("equipview/btnScroll/grid");
        Assert.True(EngineLoop.RunUntil(() => dippers.childCount == 2, 10));
        dynamic dipper = _world.Model("BigDipperModel");
        Assert.Equal(1, dipper.CurSelectBigDipper.Info.ID);
        UIInput.Click(dippers.GetChild(1).gameObject);
        Assert.Equal(2, dipper.CurSelectBigDipper.Info.ID);
        Assert.True(dippers.GetChild(1).FindChild("hightLight").gameObject.activeSelf);
        Assert.False(dippers.GetChild(0).FindChild("hightLight").gameObject.activeSelf);
        UIInput.Click(wnd.FindChild("equipview/btnAdd").gameObject);
        Transform popup = _world.Shown("WndBigDipperExtendPopup");
        UIInput.Click(popup.FindChild("btnSure").gameObject);
        _world.Read("MsgRequestAddFightNum");

        // The server raises the own player's slot count (player 6, star equip 97, fight_num 3): the model holds it (the
        // first count it takes in silence) and the window shows it when opened again.
        _world.SyncSelfUpdate(Server.Field(6, Server.Field(97, Server.Field(3, 1))));
        Assert.True(EngineLoop.RunUntil(() => dipper.BattleNum == 1, 10));
        World.SetVisible(_world.View("WndBigDipperView"), false);
        wnd = _world.Open("WndBigDipperView");
        Assert.Contains("0/1", wnd.FindChild("equipview/btnHelp/text").GetComponent<Text>().text);
    }

    /// <summary>The server sets the own player's hunt state (its field 27).</summary>
    internal static void HuntState(World w, int state)
    {
        w.SyncSelfUpdate(Server.Field(27, state));
    }
}
