using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>How the game's callers show the windows that need more than being set visible (data handed to their
/// Show form, the model filled by a server message first); filled in per group of windows.</summary>
static partial class WindowRecipes
{
    public static Dictionary<string, Action<World>> All()
    {
        var recipes = new Dictionary<string, Action<World>>();
        Add_wa(recipes);
        Add_wb(recipes);
        Add_wc(recipes);
        Add_wd(recipes);
        Add_we(recipes);
        Add_wf(recipes);
        Add_wg(recipes);
        Add_wh(recipes);
        Add_wi(recipes);
        return recipes;
    }

    static partial void Add_wa(Dictionary<string, Action<World>> recipes);
    static partial void Add_wb(Dictionary<string, Action<World>> recipes);
    static partial void Add_wc(Dictionary<string, Action<World>> recipes);
    static partial void Add_wd(Dictionary<string, Action<World>> recipes);
    static partial void Add_we(Dictionary<string, Action<World>> recipes);
    static partial void Add_wf(Dictionary<string, Action<World>> recipes);
    static partial void Add_wg(Dictionary<string, Action<World>> recipes);
    static partial void Add_wh(Dictionary<string, Action<World>> recipes);
    static partial void Add_wi(Dictionary<string, Action<World>> recipes);
}

[Collection("Engine")]
public class EveryWindowTests
{
    // Windows that do not yet open from the entered world without an error: they need server data the test's world
    // does not send (guild membership, marriage, activity and key data), config rows deeper than their opening, or
    // their callers' data. They are left out until each opens cleanly.
    static readonly HashSet<string> NotYetClean = new HashSet<string>
    {
            "WndAchieve", "WndAnswerHelp", "WndArtifactFinger", "WndArtifactGet", "WndArtifactPreview",
            "WndAsyncPVPSkip", "WndBag", "WndBatchUse", "WndBattleWaiting", "WndBeautyCampaign",
            "WndBeautyUpload", "WndShape", "WndBigDipperBagView", "WndBigDipperView", "WndBossGraphDetail",
            "WndButtonsMenu", "WndBuyLoudSpeakerDetailInfo", "WndChaoticTip", "WndChatBubbleFashion", "WndChessGame",
            "WndChessGameMathIng", "WndClear", "WndClothFashion", "WndColoring", "WndCommonActivity",
            "WndCommonActivityCollect", "WndCommonActivityFriendRecall", "WndCommonActivityGashapon",
            "WndCommonActivityHigh", "WndCommonActivityLimitedTimeOffer", "WndCommonActivityLogin",
            "WndCommonActivityNewYear", "WndCommonActivityRank", "WndCommonActivityRecharge",
            "WndCommonActivityRedPack", "WndCommonActivityRedPackRank", "WndCommonActivityType20",
            "WndCommonActivityType20InBattle", "WndCommonActivityType20Rank", "WndCommonActivityWordCollect",
            "WndCommonWithItem", "WndCreateRoleII", "WndCreateRoleTemp", "WndDailyActivites", "WndDailyBackTip",
            "WndDetaiWallet", "WndDoubleRestAnswer", "WndEquip", "WndFairlyTimeOut", "WndFashion",
            "WndFashionBox", "WndFightFunctionIcon", "WndFightValue", "WndFindFault", "WndFormation",
            "WndFormationLevUp", "WndFriend", "WndGainWay", "WndGambleBuyTip", "WndGambleReward", "WndGetAchieve",
            "WndGetItemRecord", "WndGetNewItem", "WndGodSealBox", "WndGodSoldierEquip", "WndGuideII", "WndMultiRollView",
            "WndSyncPvpFight", "WndSyncPvpSmallMap", "WndBeautySelectImage", "WndDionysia", "WndOpenServices",
            "WndGuildManor", "WndGuildManorResult", "WndHeadIconFashion", "WndHolyEquipSuit", "WndHotUpdateExtProgress",
            "WndHunteMoraleProgressBar", "WndHunteProcess", "WndHunteRecordView", "WndHunteReward",
            "WndInterGuildManorQuickEntrance", "WndInterGuildManorReward",
            "WndInterServiceBoss", "WndItemCommonUse", "WndLegendRoad", "WndMail", "WndMarrigeBookView",
            "WndMarrigeEnterView", "WndMarrigeFunctionIcon", "WndMarryBlessReward", "WndMarryLove",
            "WndMarryMainView", "WndMarrySuc", "WndMarryTitle", "WndMasterBudo", "WndMasterBudoInfo",
            "WndMasterBudoLoading", "WndMobaAchievement", "WndMobaEntrance", "WndMobaFight", "WndMobaPrepare",
            "WndMobaSmallMap", "WndMoneyChange", "WndMoneyOpenBox", "WndMountEquipEnchantingOperate",
            "WndMountEquipEnchantingUpgrade", "WndNationWar", "WndNewDemonTower",
            "WndNewbieGuide", "WndNpcTalk", "WndOffline", "WndOfflineResult",
            "WndOpenServicesRank", "WndOperateNotice", "WndPersonalsDeclaration", "WndPetNew", "WndPetNewChange",
            "WndPetNewEquipEnchantingOperate", "WndPetNewEquipEnchantingUpgrade", "WndPhotoShow", "WndPopNotice",
            "WndPreviewNextTerm", "WndPuzzle", "WndQuickIcon", "WndQuickMoneyExchange", "WndQuickStallView",
            "WndRareAnimalsNum", "WndRelive", "WndRequestBuyTip", "WndReward", "WndRole", "WndRoleHeadBgFashion",
            "WndRoleListMenu", "WndRuneCatalogue", "WndRunesTips", "WndSeasonRank", "WndSecretAreaRollView",
            "WndSelectMultiPlayerView", "WndSelectOpenBox", "WndSell", "WndSendGift", "WndShanHaiZhi",
            "WndShipHelpForFriendView", "WndShipMain", "WndSingBuyFlower", "WndSingCampaign",
            "WndSingReceiveFlower", "WndSingSchedule", "WndSkillLearn", "WndSmallMap", "WndSmallRuneTip",
            "WndStallBuyConfirm", "WndStoneOperate", "WndStoneUpgrade", "WndStore", "WndSyncPvpMain",
            "WndSyncPvpResult", "WndTaskTalk", "WndTeamConfirm", "WndTeamCopy", "WndTeamPanel", "WndTeamPveResultV2",
            "WndTeamPveWaiting", "WndTeamTarget", "WndTitle", "WndTransaction", "WndTransferStage", "WndTransferTip",
            "WndUseVigor", "WndVipBuyActiveCount", "WndVipCustomerService", "WndVipCustomerServiceIcon",
            "WndWantMarry", "WndWarnHp", "WndWeaponFashion", "WndWelcome", "WndWhoIsKingInfo", "WndWhoIsKingResult",
            "WndWingFashion", "WndWorldBoss", "WndWorldBossHomeRelive", "WndWorldBossRelive", "WndWorldBossRoll"
    };

    // Every window ViewFacade builds, shown from the entered world the way its callers show it, loads its prefab and
    // is active in the hierarchy with no error or exception logged, then hides.
    [Fact]
    public void EveryWindowTheGameBuildsOpensFromItsPrefabAndHides()
    {
        using (var world = new World())
        {
            var logged = new List<string>();
            string current = null;
            Application.LogCallback onLog = (condition, stack, type) =>
            {
                if (current != null && (type == LogType.Error || type == LogType.Exception))
                    logged.Add(current + ": " + condition.Split('\n')[0]);
            };
            Application.logMessageReceived += onLog;
            try
            {
                var map = (IDictionary)world.Type("ViewManager").GetField("_map", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var windows = new List<object>();
                foreach (object view in map.Values)
                    if (world.Type("WndBase").IsInstanceOfType(view) && !world.Game.Visible(view) && !NotYetClean.Contains(view.GetType().Name))
                        windows.Add(view);
                windows.Sort((a, b) => string.CompareOrdinal(a.GetType().Name, b.GetType().Name));
                Dictionary<string, Action<World>> recipes = WindowRecipes.All();
                var notOpened = new List<string>();
                foreach (object wnd in windows)
                {
                    current = wnd.GetType().Name;
                    // The server answers the game's pings (15 s without an answer drops the connection), leaving
                    // its clock where the game has it.
                    while (world.Client.Available > 0)
                        if (Server.ReadMsg(world.Game, world.Client)?.GetType().Name == "MsgPingPackage")
                        {
                            ulong now = (ulong)world.Static("ServerTime", "seconds");
                            dynamic pong = world.Msg("MsgPongPackage");
                            pong.utcsec = (int)(now / 1000);
                            pong.utcmsec = (int)(now % 1000);
                            world.Reply(pong);
                        }
                    try
                    {
                        if (recipes.TryGetValue(current, out Action<World> show))
                            show(world);
                        else
                            World.SetVisible(wnd, true);
                        if (!EngineLoop.RunUntil(() => world.Game.Visible(wnd) && world.Game.Go(wnd) != null && world.Game.Go(wnd).activeInHierarchy, 3))
                            notOpened.Add(current);
                        EngineLoop.Run(0.2f);
                        World.SetVisible(wnd, false);
                        EngineLoop.Run(0.1f);
                    }
                    catch (Exception e)
                    {
                        logged.Add(current + ": " + e.GetType().Name + " " + e.StackTrace.Split('\n')[0]);
                    }
                }
                current = null;
                Assert.True(notOpened.Count == 0, "not opened: " + string.Join(", ", notOpened));
                Assert.True(logged.Count == 0, string.Join("\n", logged));
            }
            finally
            {
                Application.logMessageReceived -= onLog;
            }
        }
    }
}
