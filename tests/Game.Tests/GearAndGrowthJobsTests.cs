using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs from the entered world: equipment, refine, gems, holy gear, pets, mount gear, partners and
/// formation, wings and fashion, runes, growth systems. The test plays the game server.</summary>
public class GearAndGrowthJobsTests
{
    [Fact]
    public void ItemRefineWindowListsTheRefineryItemsAndOneKeyGetEmptiesTheDoneGridThatOneKeyRefineRefills()
    {
        using (var world = new World())
        {
            // The two refinery items' names: ItemName of their ConfigItemconsume rows, where the item lookup finds them (rows
            // whose name entering the world has not read yet; it reads 20001's).
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
                "local t = ConfigManager.GetConfigs('ConfigItemconsume') t[20002].ItemName = 'Ore' t[20003].ItemName = 'Jade'");
            // An item's grid 0 in a state, with the time left (seconds).
            dynamic Item(int id, int state, int time)
            {
                dynamic item = world.Msg("MsgRefineryList");
                item.item_id = id;
                dynamic grid = world.Msg("RefineryGrid");
                grid.state = state;
                grid.time = time;
                item.grid_list.Add(grid);
                return item;
            }
            // The window's request read and answered: item 20002 refining in grid 0 (an hour left), 20003 done in grid 0.
            void Answer()
            {
                world.Read("MsgCheckRefineryResquest");
                dynamic check = world.Msg("MsgCheckRefineryResponse");
                check.refine_info.Add(Item(20002, 2, 3600));
                check.refine_info.Add(Item(20003, 3, 0));
                world.Reply(check);
            }

            // The entered world asked at self-creation; the window, opened from its main city icon, asks again and lists
            // one row per item, its known grid and one locked slot after it.
            world.Read("MsgCheckRefineryResquest");
            UIInput.Click(Icon(world, "WndItemRefine"));
            Transform wnd = world.Shown("WndItemRefine");
            Answer();
            Transform list = wnd.FindChild("scroll/grid");
            Func<Transform[]> rows = () => list.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToArray();
            Func<string, Transform[]> cells = name => Assert.Single(rows(), r => r.FindChild("CommonItemCell/text").GetComponent<Text>().text == name)
                .FindChild("itemlist").Cast<Transform>().Where(t => t.gameObject.activeSelf).ToArray();
            Assert.True(EngineLoop.RunUntil(() => rows().Length == 2, 10));
            Transform[] refining = cells("Ore"), done = cells("Jade");
            Assert.True(refining[0].FindChild("time").gameObject.activeSelf);
            Assert.NotEmpty(refining[0].FindChild("time").GetComponent<Text>().text);
            Assert.True(done[0].FindChild("done").gameObject.activeSelf);
            Assert.True(refining[1].FindChild("lock").gameObject.activeSelf && done[1].FindChild("lock").gameObject.activeSelf);

            // One-key get asks for every done grid; the answer empties 20003's (state 0) and keeps 20002's refining: it is
            // told, and the done cell now shows empty.
            UIInput.Click(wnd.FindChild("btnOnekeyGet").gameObject);
            world.Read("MsgExtractAllRequest");
            dynamic answer = world.Msg("MsgExtractAllResponse");
            answer.result = 1;
            answer.changegrid.Add(Item(20002, 2, 3500));
            answer.changegrid.Add(Item(20003, 0, 0));
            world.Reply(answer);
            Assert.True(EngineLoop.RunUntil(() => cells("Jade")[0].FindChild("empty").gameObject.activeSelf, 10));
            Assert.False(cells("Jade")[0].FindChild("done").gameObject.activeSelf);
            Tip(world, 1001270);

            // The spirit power the player's data brings (275) shows in the window; with the emptied grid free, one-key
            // refine asks to refine, and its answer (both items refining, 20003's grid anew) is told and shows that grid's time.
            Sync(world, "player.nimbus", 275);
            Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("keng/value").GetComponent<Text>().text == "275", 10));
            UIInput.Click(wnd.FindChild("btnOnekeyRefine").gameObject);
            world.Read("MsgRefineryAllRequest");
            dynamic refined = world.Msg("MsgRefineryAllResponse");
            refined.result = 1;
            refined.changegrid.Add(Item(20002, 2, 3400));
            refined.changegrid.Add(Item(20003, 2, 1800));
            world.Reply(refined);
            Tip(world, 1001265);
            Assert.True(EngineLoop.RunUntil(() => cells("Jade")[0].FindChild("time").gameObject.activeSelf, 10));
            Assert.NotEmpty(cells("Jade")[0].FindChild("time").GetComponent<Text>().text);

            // Closed and opened again, the window asks again; the same two items are listed once.
            UIInput.Click(wnd.FindChild("CommonCloseBtn").gameObject);
            Assert.True(EngineLoop.RunUntil(() => !wnd.gameObject.activeInHierarchy, 10));
            UIInput.Click(Icon(world, "WndItemRefine"));
            world.Shown("WndItemRefine");
            Answer();
            Assert.True(EngineLoop.RunUntil(() => cells("Jade")[0].FindChild("done").gameObject.activeSelf, 10));
            Assert.Equal(2, rows().Length);
        }
    }

    [Fact]
    public void PetEquipGridsArriveAndAttachGhostSendsTheGrid()
    {
        using (var world = new World())
        {
            // Pet equip grids 0 and 2, grid 2 strengthened to +4.
            dynamic list = world.Msg("MsgRespPetEquipGridList");
            foreach (int part in new[] { 0, 2 })
            {
                dynamic grid = world.Msg("PetEquipGridData");
                grid.equip_grid = part;
                grid.strength_lv = part * 2;
                list.gridlist.Add(grid);
            }
            world.Reply(list);
            dynamic model = world.Model("PetEquipModel");
            Assert.True(EngineLoop.RunUntil(() => model.GetPetEquipGridData().Count == 2, 10));
            Assert.Equal(4, model.GetPetEquipGridInfo(2).strength_lv);

            // Pet equips worn in grid 0 (80001, part 1) and grid 2 (80003, part 3) and a gem (20001) in the bag.
            Wear(world, "pet_equip_bag", (0, 80001), (2, 80003));
            BagGrid(world, 1, 20001, 1);
            dynamic pack = world.Model("BagModel").Pack;
            Assert.True(EngineLoop.RunUntil(() => pack.NumOf(20001) == 1 && world.Model("BagModel").PetEquip.GetItem(2) != null, 10));

            // The pet as the player's sync brings it (fight 500, shown); the pet window opens from its main city icon and
            // shows it with its equips, part 3 at +4; its show toggle asks to hide the pet, and the server's answer sets
            // the toggle's tick.
            Sync(world, "player.pet_sync_data.fight", 500);
            Sync(world, "player.pet_sync_data.is_show", 1);
            dynamic pet = world.Model("PetNewLogicMain").petInfo;
            Assert.True(EngineLoop.RunUntil(() => pet.fightPoint == 500 && pet.isShow, 10));
            UIInput.Click(Icon(world, "WndPetNew"));
            Transform petPanel = world.Shown("WndPetNew").FindChild("petPanel");
            Transform display = petPanel.FindChild("petDisplay");
            Assert.Equal("500", display.FindChild("quality/data").GetComponent<Text>().text);
            Assert.True(display.FindChild("equipCellParent/CommonItemCell0").gameObject.activeSelf);
            Assert.Equal("+4", display.FindChild("equipCellParent/CommonItemCell2/strengLv").GetComponent<Text>().text);
            Assert.False(display.FindChild("isHide/sure").gameObject.activeSelf);
            UIInput.Click(display.FindChild("isHide").gameObject);
            Assert.Equal(0, world.Read("MsgRequestHandleShow").is_show);
            Sync(world, "player.pet_sync_data.is_show", 0);
            Assert.True(EngineLoop.RunUntil(() => display.FindChild("isHide/sure").gameObject.activeSelf, 10));

            // Its equip button opens the pet equipment window, whose enchant tab inlays the gem in part 3's first hole.
            UIInput.Click(petPanel.FindChild("levelUp/btnBag").gameObject);
            UIInput.Click(world.Shown("WndPetNewEquip").FindChild("toggles/btn2").gameObject);
            InlayInFirstHole(world, "WndPetNewEquip", "Pet", 1, 3, 2, 4, () => model.GetPetEquipGridInfo(2));
        }
    }

    [Fact]
    public void MountEquipGridsArriveAndTheGemWindowSendsTheInlay()
    {
        using (var world = new World())
        {
            // The four mount equip grids, grid 3 strengthened to +5.
            dynamic list = world.Msg("MsgRespMountEquipGridList");
            for (int part = 0; part < 4; part++)
            {
                dynamic grid = world.Msg("MountEquipGridData");
                grid.equip_grid = part;
                grid.strength_lv = part == 3 ? 5 : 0;
                list.gridlist.Add(grid);
            }
            world.Reply(list);
            dynamic model = world.Model("MountEquipModel");
            Assert.True(EngineLoop.RunUntil(() => model.GetMountEquipGridData().Count == 4, 10));
            Assert.Equal(5, model.GetMountEquipGridInfo(3).strength_lv);

            // Mount equips worn in grid 0 (70002, part 1) and grid 3 (70001, part 4) and a gem (20001) in the bag: the mount
            // equipment window, as an item's use opens it on its enchant tab, inlays the gem in part 4's first hole.
            Wear(world, "mount_equip_bag", (0, 70002), (3, 70001));
            BagGrid(world, 1, 20001, 1);
            dynamic pack = world.Model("BagModel").Pack;
            Assert.True(EngineLoop.RunUntil(() => pack.NumOf(20001) == 1, 10));
            WindowRecipes.ShowThroughUi(world, "WndMountEquip", 2);
            InlayInFirstHole(world, "WndMountEquip", "Mount", 1, 4, 3, 5, () => model.GetMountEquipGridInfo(3));

            // Grid 3's equip taken off while its part is picked: the enchant tab picks the part left, part 1.
            Sync(world, "syncselfset.mount_equip_bag.baggrids", Server.MapRemoval(3));
            Transform parts = world.Shown("WndMountEquip").FindChild("enchantingView/leftPanel/scroll/scrollGrid");
            Assert.True(EngineLoop.RunUntil(() => parts.FindChild("item1/selectImg").gameObject.activeSelf, 10));
        }
    }

    [Fact]
    public void PartnerEquipRecastAnswerReachesTheControlAndFormationIdTheTeam()
    {
        using (var world = new World())
        {
            // The recast request and its answer, which the partner model now hears.
            world.Model("PartnerModel").ReqRecast(1, 2, 0);
            dynamic request = world.Read("MsgRequestComposeAttendantEquip");
            Assert.Equal(1, request.attendant_id);
            Assert.Equal(2, request.pos);
            dynamic answer = world.Msg("MsgResponseComposeAttendantEquip");
            answer.result = 1;
            answer.equip_uid = 9;
            world.Reply(answer);
            dynamic control = world.Control("PartnerEquipControl");
            Assert.True(EngineLoop.RunUntil(() => control.RecastUID == 9, 10));

            // Formations 1 (level 1) and 2 (level 2), opened, as the player's sync brings them; the formation window, as the
            // team window's formation button switches to it (the main city's team tab, with no team, opens the team window),
            // lists both at their levels and selects the first; formation 2 picked, its use button sets it for the team.
            for (int id = 1; id <= 2; id++)
            {
                dynamic held = world.Msg("FormaitonStruct");
                held.formation_id = id;
                held.level = id;
                held.isopen = 1;
                Sync(world, "player.formation_data.formationlist", Entry(world, id, held));
            }
            dynamic formations = ((dynamic)world.Static("RoleControl", "SelfData")).SyncData.player.formation_data.formationlist;
            Assert.True(EngineLoop.RunUntil(() => formations.GetValue(2) != null, 10));
            Transform taskTeam = world.Shown("WndTaskTeam");
            UIInput.Click(taskTeam.FindChild("toggleGroup/team").gameObject);
            UIInput.Click(taskTeam.FindChild("TeamMainUIMembersView/noTeamView").gameObject);
            UIInput.Click(world.Shown("WndTeamPanel").FindChild("noTeamView/formationBtn").gameObject);
            Transform wnd = world.Shown("WndFormation");
            Assert.True(world.View("WndFormation").typeSelectItem.isOpen);
            Transform rows = wnd.FindChild("typeScroll/grid");
            Transform second = rows.GetChild(rows.childCount - 1);
            Assert.StartsWith("1", rows.GetChild(rows.childCount - 2).FindChild("infoGo/level").GetComponent<Text>().text);
            Assert.StartsWith("2", second.FindChild("infoGo/level").GetComponent<Text>().text);
            Transform inUse = second.FindChild("isBattle");
            Assert.False(inUse.gameObject.activeSelf);
            UIInput.Click(second.gameObject);
            UIInput.Click(wnd.FindChild("useBtn").gameObject);
            Assert.Equal(2, world.Read("MsgRequestSetFormation").formation_id);
            // The synced formation in use and the answer: the formation's row marks it in use.
            Sync(world, "player.formation_data.using_formation_id", 2);
            dynamic formation = world.Msg("MsgFormationIdResponse");
            formation.formation_id = 2;
            world.Reply(formation);
            dynamic team = world.Model("TeamModel");
            Assert.True(EngineLoop.RunUntil(() => team.formationId == 2 && inUse.gameObject.activeSelf, 10));
        }
    }

    [Fact]
    public void RunesArriveInTheSyncAndDecomposeSendsThem()
    {
        using (var world = new World())
        {
            // Runes uid 3 (rune 12, quality 1, level 1) and uid 4 (rune 13, quality 2, level 2) and the rune score.
            foreach (var (uid, id) in new[] { (3, 12), (4, 13) })
            {
                dynamic rune = world.Msg("RuneStruct");
                rune.rune_id = id;
                rune.level = uid - 2;
                Sync(world, "player.rune_data.runedatalist", Entry(world, uid, rune));
            }
            Sync(world, "player.rune_data.rune_score", 50);
            dynamic model = world.Model("RuneModel");
            Assert.True(EngineLoop.RunUntil(() => model.runeScore == 50, 10));
            Assert.Equal(13, model.getRuneItemInfoDic[4].runeInfo.rune_id);

            // At level 40, where the runes open (the level read before the tab is clicked, else the tab refuses), the rune
            // window opens from its main city icon; its rune tab's decompose toggle lists both runes at their levels.
            Sync(world, "player.level", 40);
            dynamic role = world.Static("RoleControl", "MainRole");
            Assert.True(EngineLoop.RunUntil(() => role.RoleBaseData._level == 40, 10));
            UIInput.Click(Icon(world, "WndShanHaiZhi"));
            Transform runes = world.Shown("WndShanHaiZhi").FindChild("runePanel");
            UIInput.Click(runes.parent.FindChild("CommonTabBtns/btn2").gameObject);
            UIInput.Click(runes.FindChild("right/TopToggleList/Toggle1").gameObject);
            Transform resolve = runes.FindChild("right/resolvePanel");
            Assert.True(resolve.gameObject.activeInHierarchy);
            Assert.False(resolve.FindChild("lblno").gameObject.activeSelf);
            Transform rows = resolve.FindChild("scrollSkillBag/grid");
            var names = new System.Collections.Generic.List<string>();
            foreach (Transform row in rows)
                if (row.gameObject.activeSelf) names.Add(row.FindChild("txtName").GetComponent<Text>().text);
            names.Sort();
            Assert.Equal(new[] { "Lv.1", "Lv.2" }, names);
            // Back to the inlay toggle from the decompose list (opened from the hint panel): the hint panel shows again.
            UIInput.Click(runes.FindChild("right/TopToggleList/Toggle0").gameObject);
            Assert.False(resolve.gameObject.activeSelf);
            Assert.True(runes.FindChild("right/tipPanel").gameObject.activeSelf);
            UIInput.Click(runes.FindChild("right/TopToggleList/Toggle1").gameObject);
            Assert.True(resolve.gameObject.activeInHierarchy);

            // The batch decompose window (as the rune bag opens it) selects the lowest qualities (1 and 2); its button
            // sends those runes.
            Transform wnd = world.Open("WndRunesResolved");
            Assert.True(wnd.FindChild("grid/item2/itemcontent/Sel").gameObject.activeSelf);
            UIInput.Click(wnd.FindChild("btnresolved").gameObject);
            Assert.Equal(new System.Collections.Generic.List<int> { 3, 4 }, world.Read("MsgRequestDecomposeRune").decompose_list);
            // The server takes the runes away; the decompose list tells there is none.
            Sync(world, "player.rune_data.runedatalist", Server.MapRemoval(3));
            Sync(world, "player.rune_data.runedatalist", Server.MapRemoval(4));
            Assert.True(EngineLoop.RunUntil(() => model.getRuneItemInfoDic.Count == 0 && resolve.FindChild("lblno").gameObject.activeSelf, 10));
        }
    }

    [Fact]
    public void MagicWeaponAndArtifactInfoArriveAndAreAskedFor()
    {
        using (var world = new World())
        {
            // Asked for once the own player exists, and again when the shape window opens from its main city icon.
            world.Read("MsgReqTrumpInfo");
            UIInput.Click(Icon(world, "WndShape"));
            world.Shown("WndShape");
            world.Read("MsgReqTrumpInfo");
            dynamic info = world.Msg("MsgRespTrumpInfo");
            info.lv = 3;
            info.exp = 10;
            info.trump_id = 2;
            world.Reply(info);
            dynamic model = world.Model("MagicWeaponModel");
            Assert.True(EngineLoop.RunUntil(() => model.GetLevel() == 3, 10));
            Assert.Equal(10, model.GetExp());
            Assert.Equal(2, model.GetMagicWeaponId());

            // The artifact tab of the shape window asks for the artifact; its tier, fight value and two properties at level
            // 0 arrive and show, each in its row; the upgrade button raises the first, and the answer's fight value shows.
            UIInput.Click(world.Shown("WndShape").FindChild("toggles/Toggle2").gameObject);
            world.Read("MsgGodWeaponRequestInfo");
            dynamic artifact = world.Msg("MsgGodWeaponInfoResponse");
            artifact.lv = 1;
            artifact.score = 300;
            for (int type = 1; type <= 2; type++)
            {
                dynamic prop = world.Msg("PropertyData");
                prop.type = type;
                artifact.props.Add(prop);
            }
            world.Reply(artifact);
            dynamic artifactModel = world.Model("ArtifactModel");
            Assert.True(EngineLoop.RunUntil(() => artifactModel.CurArtifactSection == 1, 10));
            Transform right = world.Shown("WndShape").FindChild("artifactPanel/rightPanel");
            Text power = right.FindChild("fightPanel/power").GetComponent<Text>();
            Assert.True(EngineLoop.RunUntil(() => power.text == "300", 10));
            foreach (string row in new[] { "attItem1", "attItem2" })
                Assert.Equal("0/0", right.FindChild("baseAttrPanel/" + row + "/attValue").GetComponent<Text>().text);
            Assert.Equal("", right.FindChild("baseAttrPanel/attItem3/attValue").GetComponent<Text>().text);
            UIInput.Click(right.FindChild("operPanel/upGradeBtn").gameObject);
            Assert.Equal(1, world.Read("MsgGodWeaponPropUpRequest").type);
            dynamic raised = world.Msg("MsgGodWeaponPropUpResponse");
            raised.type = 1;
            raised.lv = 1;
            raised.score = 350;
            world.Reply(raised);
            Assert.True(EngineLoop.RunUntil(() => power.text == "350" && artifactModel.CurFightValue == 350, 10));

            // The matrix (formation 1 at level 1) as the player's sync brings it shows its level on the shape window's
            // matrix tab; its upgrade button asks to raise it, and the synced level 2 shows.
            Sync(world, "player.matrix.matrix_id", 1);
            Sync(world, "player.matrix.level", 1);
            dynamic matrix = world.Model("MatrixModel");
            Assert.True(EngineLoop.RunUntil(() => matrix.MaxtrixId == 1 && matrix.MatrixLevel == 1, 10));
            UIInput.Click(world.Shown("WndShape").FindChild("toggles/Toggle3").gameObject);
            Transform upgrade = world.Shown("WndShape").FindChild("matrixPanel/rightPanel/upgradePanel");
            Text matrixLevel = upgrade.FindChild("levels/subLevel").GetComponent<Text>();
            Assert.True(EngineLoop.RunUntil(() => matrixLevel.text == "1", 10));
            UIInput.Click(upgrade.FindChild("onceBtn").gameObject);
            world.Read("MsgRequestMatrixUpLevel");
            Sync(world, "player.matrix.level", 2);
            Assert.True(EngineLoop.RunUntil(() => matrixLevel.text == "2", 10));

            // The role's realm (state 1) and fashion in use (1) as the player's sync brings them; the role window, opened
            // from the main city's role head, shows the realm's fight value on its realm tab; its upgrade button asks to
            // improve it, and the answer and the synced next state show that one's.
            UIInput.Click(world.Shown("WndShape").FindChild("closeBtn").gameObject);
            Sync(world, "player.fashion_data", Server.Cat(Server.Field(1, 1), Server.Field(2, Entry(world, 1, Server.Field(1, 1)))));
            Sync(world, "player.state_id", 1);
            dynamic state = world.Model("AbilityStateModel");
            Assert.True(EngineLoop.RunUntil(() => state.AbilityStateId == 1, 10));
            UIInput.Click(world.Game.Go(world.View("WndRoleAndPetInfo")).transform.FindChild("roleInfo/headIconBg0").gameObject);
            Transform role = world.Shown("WndRole");
            UIInput.Click(role.FindChild("tabBtns/tab2").gameObject);
            Text statePower = role.FindChild("abilityState/leftPanel/power").GetComponent<Text>();
            Assert.True(EngineLoop.RunUntil(() => statePower.text == "10", 10));
            UIInput.Click(role.FindChild("abilityState/rightPanel/upgradePanel/upgradeBtn").gameObject);
            world.Read("MsgRequestImproveState");
            dynamic improved = world.Msg("MsgResponseImproveState");
            improved.state_id = 2;
            world.Reply(improved);
            Sync(world, "player.state_id", 2);
            Assert.True(EngineLoop.RunUntil(() => statePower.text == "20", 10));

            // The veins tab before the role has veins (meridian 0, no row): a silver change logs no error.
            UIInput.Click(role.FindChild("tabBtns/tab3").gameObject);
            int errors = 0;
            Application.LogCallback onError = (condition, stack, type) => { if (type == LogType.Error) errors++; };
            Application.logMessageReceived += onError;
            Sync(world, "player.silver", 20);
            dynamic self = world.Static("RoleControl", "SelfData");
            Assert.True(EngineLoop.RunUntil(() => self.SyncData.player.silver == 20, 10));
            Application.logMessageReceived -= onError;
            Assert.Equal(0, errors);

            // The role's veins (meridian 1) as the player's sync brings them show their cost on the veins tab; its upgrade
            // button asks to open the next one, and the answer and the synced meridian 2 show that one's cost.
            Sync(world, "player.meridian_id", 1);
            dynamic veins = world.Model("VeinsModel");
            Assert.True(EngineLoop.RunUntil(() => veins.VeinsId == 1, 10));
            Text veinsCost = role.FindChild("veinsPanel/rightPanel/upgradePanel/needText").GetComponent<Text>();
            Assert.True(EngineLoop.RunUntil(() => veinsCost.text == "0", 10));
            UIInput.Click(role.FindChild("veinsPanel/rightPanel/upgradePanel/upgradeBtn").gameObject);
            world.Read("MsgActivateNextMeridianRequest");
            dynamic meridian = world.Msg("MsgActivateNextMeridianResponse");
            meridian.result = 1u;
            meridian.meridian_id = 2u;
            world.Reply(meridian);
            Sync(world, "player.meridian_id", 2);
            Assert.True(EngineLoop.RunUntil(() => veinsCost.text == "5", 10));
        }
    }

    [Fact]
    public void WingScoreAndWingFashionArriveInTheSyncAndTheFashionWindowPutsTheWingOn()
    {
        using (var world = new World())
        {
            Sync(world, "player.wing_data.wing_score", 120);
            dynamic model = world.Model("WingModel");
            Assert.True(EngineLoop.RunUntil(() => model.WingScore == 120, 10));

            // The shape window opens from its main city icon on the wing tab.
            UIInput.Click(Icon(world, "WndShape"));
            Assert.True(world.Shown("WndShape").FindChild("wingPanel").gameObject.activeSelf);

            // Wings 1 (in use) and 2 unlocked: the wing tab's appearance button opens the wing window, which lists both; wing 2
            // picked, its switch button asks to use it.
            Sync(world, "player.wing_data.wing_data.wing_id", 1);
            Sync(world, "player.wing_data.wing_data.unlockwings", Server.MapDelta((1, 1), (2, 2)));
            Assert.True(EngineLoop.RunUntil(() => model.IsWingActive(2) && model.WingDetailInfo.wing_id == 1, 10));
            UIInput.Click(world.Shown("WndShape").FindChild("wingPanel/leftPanel/waiGuanYuLanBtn").gameObject);
            Transform finger = world.Shown("WndWingFinger").FindChild("contentPanel");
            Transform wings = finger.FindChild("scrollView/scrollGrid");
            Assert.True(EngineLoop.RunUntil(() => wings.childCount == 2 && wings.GetChild(1).gameObject.activeSelf, 10));
            UIInput.Click(wings.GetChild(1).gameObject);
            Assert.True(wings.GetChild(1).FindChild("select").gameObject.activeSelf);
            UIInput.Click(finger.FindChild("switchBtn").gameObject);
            Assert.Equal(2, world.Read("MsgRequestUsingWing").wing_id);
            World.SetVisible(world.View("WndWingFinger"), false);

            // The role at level 150, where the wing fashions open; its fashion in use (1) and wing fashion 1 owned with its one
            // colour (1) unlocked, as the server syncs the fashion data.
            Sync(world, "player.level", 150);
            Sync(world, "player.fashion_data.using_fashion_id", 1);
            Sync(world, "player.fashion_data.fashionlist", Entry(world, 1, Server.Field(1, 1)));
            Sync(world, "player.fashion_data.wingfashions", Entry(world, 1, Server.Cat(Server.Field(1, 1), Server.Field(2, Entry(world, 1, 1)))));
            dynamic fashion = world.Model("FashionModel");
            Assert.True(EngineLoop.RunUntil(() => fashion.CheckWingColorHasUnlock(1), 10));

            // The shape window closed, the main city's role head opens the role window, whose fashion button opens the fashion
            // window; its wing tab (once it has opened on its clothes tab) shows the wing owned with every colour, nothing to pay.
            World.SetVisible(world.View("WndShape"), false);
            UIInput.Click(world.Game.Go(world.View("WndRoleAndPetInfo")).transform.FindChild("roleInfo/headIconBg0").gameObject);
            UIInput.Click(world.Shown("WndRole").FindChild("left/btnOpenFashion").gameObject);
            Transform tabs = world.Shown("WndFashion").FindChild("tabBtns");
            world.Shown("WndClothFashion");
            UIInput.Click(tabs.FindChild("btn3").gameObject);
            Transform wing = world.Shown("WndWingFashion").FindChild("wing");
            Assert.False(wing.FindChild("attripanel/cost").gameObject.activeSelf);
            Transform rows = wing.FindChild("right/scrollView/grid");
            Transform worn = rows.GetChild(rows.childCount - 1).FindChild("container/imgHadEquip");
            Assert.False(worn.gameObject.activeSelf);

            // Its put-on button asks for the wing in its colour; the synced answer marks the wing worn in its row.
            UIInput.Click(wing.FindChild("switchClothBtn").gameObject);
            dynamic request = world.Read("MsgRequestUseWingFashion");
            Assert.Equal(1, request.wing_fashion_id);
            Assert.Equal(1, request.color_id);
            Sync(world, "player.fashion_data.using_wing_fashion_id", 1);
            Assert.True(EngineLoop.RunUntil(() => fashion.curUsingWingFashionId == 1 && worn.gameObject.activeSelf, 10));
        }
    }

    [Fact]
    public void EquipInTheBagAndDisassembleSendsItsIdAndGrid()
    {
        using (var world = new World())
        {
            // An equip (config row 30001) in grid 2 of the bag.
            BagGrid(world, 2, 30001, 1);
            dynamic pack = world.Model("BagModel").Pack;
            Assert.True(EngineLoop.RunUntil(() => pack.GetItem(2) != null, 10));
            dynamic equip = pack.GetItem(2);
            Assert.Equal("ItemEquipInfo", ((object)equip).GetType().Name);

            // The item tip's disassemble entry opens the window with the equip's id and grid; it lists what the equip
            // gives back.
            WindowRecipes.ShowThroughUi(world, "WndDisassemEquip", (int)equip.templateId, (int)equip.slot);
            Transform wnd = world.Shown("WndDisassemEquip");
            Transform rewards = wnd.FindChild("scroll/scrollGrid");
            Assert.True(EngineLoop.RunUntil(() => rewards.childCount == 1 && rewards.GetChild(0).gameObject.activeSelf, 10));

            // Its confirm button sends the equip's id and grid; the answer is told.
            UIInput.Click(wnd.FindChild("sureBtn").gameObject);
            dynamic request = world.Read("MsgRequestDisassEquip");
            Assert.Equal(30001u, request.item_id);
            Assert.Equal(2u, request.bag_grid);
            dynamic answer = world.Msg("MsgResponseDisassEquip");
            answer.result = 1;
            world.Reply(answer);
            Tip(world, 1000742);

            // Worn on parts 2 and 3 (slots 1 and 2), every slot at strengthen level 0: the equip window opens from its main
            // city icon on the strengthen tab, which shows the slots' levels; part 3's cell (display cell 2, after the
            // template) selected, its button asks to strengthen that slot.
            Wear(world, 1, 2);
            UIInput.Click(Icon(world, "WndEquip"));
            Transform strengPanel = world.Shown("WndEquip").FindChild("ViewForge/strengPanel");
            Assert.True(EngineLoop.RunUntil(() => StrengLevels(strengPanel).Contains("+0"), 10));
            UIInput.Click(strengPanel.FindChild("leftPanel/equipCellParent").GetChild(3).gameObject);
            UIInput.Click(strengPanel.FindChild("rightPanel/needPanel/strengBtn").gameObject);
            Assert.Equal(2u, world.Read("MsgRequestStrengthEquipHole").equip_grid);
            // The slot as it stands after the strengthening.
            dynamic strengthened = world.Msg("EquipGridData");
            strengthened.grid_index = 2u;
            strengthened.strength_level = 1u;
            Sync(world, "syncselfset.equip_sync_data.equipgriddata", Entry(world, 2, strengthened));
            Assert.True(EngineLoop.RunUntil(() => StrengLevels(strengPanel).Contains("+1"), 10));
        }
    }

    [Fact]
    public void UndressingAWornEquipFromItsTipSendsItsSlotAndTheAnswerIsTold()
    {
        using (var world = new World())
        {
            // Worn on part 2 (slot 1): the bag window, opened from its main city icon, shows it in display cell 4; its tip's
            // undress entry asks to take off slot 1 of the equip bag, and the server's answer is told.
            Wear(world, 1);
            Assert.True(EngineLoop.RunUntil(() => world.Model("BagModel").Equip.GetItem(1) != null, 10));
            UIInput.Click(Icon(world, "WndBag"));
            Transform cells = world.Shown("WndBag").FindChild("EquipView/cells");
            Assert.True(EngineLoop.RunUntil(() => cells.childCount > 4, 10));
            UIInput.Click(cells.GetChild(4).gameObject);
            var undressWord = world.Word(1000234);
            Transform undress = null;
            Assert.True(EngineLoop.RunUntil(() =>
            {
                foreach (Transform menu in world.Shown("WndItemTip").FindChild("tip0/info/menusY"))
                    if (menu.gameObject.activeSelf && menu.FindChild("Text").GetComponent<Text>().text == undressWord)
                        undress = menu;
                return undress != null;
            }, 10));
            UIInput.Click(undress.gameObject);
            dynamic request = world.Read("MsgRequestUnDress");
            Assert.Equal(3, request.src_item_pos.bag_type);
            Assert.Equal(1, request.src_item_pos.bag_index);
            dynamic answer = world.Msg("MsgResponseUnDress");
            answer.result = 1;
            world.Reply(answer);
            var told = world.Word(1000729) + world.Word(1000170);
            Transform tips = world.Shown("QuickTips");
            Assert.True(EngineLoop.RunUntil(() => Array.Exists(tips.GetComponentsInChildren<Text>(), t => t.text == told), 10), told);
        }
    }

    /// <summary>Equip 30001 worn in the given slots, and every slot's grid (EquipPartEnum.Count), as the server syncs them.</summary>
    static void Wear(World world, params int[] slots)
    {
        Sync(world, "syncselfset.equipbagdata.initsize", 18);
        foreach (int slot in slots)
        {
            dynamic worn = world.Msg("BagGrid");
            worn.index = slot;
            worn.itemid = 30001;
            worn.num = 1;
            Sync(world, "syncselfset.equipbagdata.baggrids", Entry(world, slot, worn));
        }
        for (int slot = 0; slot < 18; slot++)
        {
            dynamic grid = world.Msg("EquipGridData");
            grid.grid_index = (uint)slot;
            Sync(world, "syncselfset.equip_sync_data.equipgriddata", Entry(world, slot, grid));
        }
    }

    static System.Collections.Generic.List<string> StrengLevels(Transform panel)
        => new System.Collections.Generic.List<Text>(panel.FindChild("leftPanel/equipCellParent").GetComponentsInChildren<Text>()).ConvertAll(t => t.text);

    [Fact]
    public void StoneInTheBagAndInlaySendsItsGrid()
    {
        using (var world = new World())
        {
            // Two stones (config row 40001) in grid 1 of the bag.
            BagGrid(world, 1, 40001, 2);
            dynamic bagModel = world.Model("BagModel");
            dynamic pack = bagModel.Pack;
            Assert.True(EngineLoop.RunUntil(() => pack.NumOf(40001) == 2, 10));

            // Worn on parts 2 and 3 (slots 1 and 2): the equip window's gem tab lists the parts, its first two rows in view
            // (part 1 bare, part 2 worn); part 2's row selected, its empty hole 0 opens the gem window, which lists the stone;
            // picking it inlays one stone from grid 1.
            Wear(world, 1, 2);
            UIInput.Click(Icon(world, "WndEquip"));
            Transform equipWnd = world.Shown("WndEquip");
            UIInput.Click(equipWnd.FindChild("toggles/tab1").gameObject);
            Transform parts = equipWnd.FindChild("ViewStone/stoneInlayPanel/leftPanel/scroll/scrollGrid");
            Assert.True(EngineLoop.RunUntil(() => parts.FindChild("item2/dressonFlag")?.gameObject.activeSelf == true, 10));
            Assert.False(parts.FindChild("item1/dressonFlag").gameObject.activeSelf);
            UIInput.Click(parts.FindChild("item2").gameObject);
            Transform hole = equipWnd.FindChild("ViewStone/stoneInlayPanel/rightPanel/items/item1");
            Assert.True(EngineLoop.RunUntil(() => hole.FindChild("add").gameObject.activeSelf, 10));
            UIInput.Click(hole.FindChild("add").gameObject);
            Transform grid = world.Shown("WndStoneOperate").FindChild("scroll/scrollGrid");
            Assert.True(EngineLoop.RunUntil(() => grid.childCount == 1 && grid.GetChild(0).gameObject.activeSelf, 10));
            Assert.Contains("2", Array.ConvertAll(grid.GetChild(0).GetComponentsInChildren<Text>(), t => t.text));
            UIInput.Click(grid.GetChild(0).gameObject);
            dynamic request = world.Read("MsgRequestInlayStone");
            Assert.Equal(1, request.equip_grid);
            Assert.Equal(0, request.hole_index);
            Assert.Equal(1, request.cost_item_pos.Count);
            Assert.Equal(1, request.cost_item_pos[0].bag_index);
            Assert.Equal(1, request.cost_item_pos[0].item_num);
            dynamic answer = world.Msg("MsgResponseInlayStone");
            answer.result = 1;
            world.Reply(answer);
            Tip(world, 1000733);
            // The slot as it stands after the inlay: the hole holds the stone, so it offers no add button.
            Sync(world, "syncselfset.equip_sync_data.equipgriddata", Entry(world, 1, Stone(world, 40001)));
            Assert.True(EngineLoop.RunUntil(() => !hole.FindChild("add").gameObject.activeSelf && !hole.FindChild("lockImg").gameObject.activeSelf, 10));

            // The inlaid stone opens the upgrade window (its next level 40002; the bag's other stone is enough, nothing to
            // buy); its button asks to upgrade the hole with that stone and closes the window; the answer is told and the
            // synced slot holds stone 40002.
            UIInput.Click(hole.FindChild("iconCell").gameObject);
            Transform upgrade = world.Shown("WndStoneUpgrade");
            Assert.False(upgrade.FindChild("btnOK").gameObject.activeSelf);
            UIInput.Click(upgrade.FindChild("btnOK2").gameObject);
            dynamic upgradeRequest = world.Read("MsgRequestUpgradeStone");
            Assert.Equal(1, upgradeRequest.equip_grid);
            Assert.Equal(0, upgradeRequest.hole_index);
            Assert.Equal(1, upgradeRequest.cost_item_list[0].bag_index);
            Assert.False(world.Game.Visible(world.View("WndStoneUpgrade")));
            dynamic upgraded = world.Msg("MsgResponseUpgradeStone");
            upgraded.result = 1;
            world.Reply(upgraded);
            Tip(world, 1000735);
            Sync(world, "syncselfset.equip_sync_data.equipgriddata", Entry(world, 1, Stone(world, 40002)));
            Assert.True(EngineLoop.RunUntil(() => bagModel.Equip.GetGridStones(1)[0].item_id == 40002, 10));
        }
    }

    /// <summary>An equip slot's stones field (3) holding that stone in hole 0.</summary>
    static byte[] Stone(World world, int itemid)
    {
        dynamic stone = world.Msg("StoneInfo");
        stone.item_id = itemid;
        return Server.Field(3, Entry(world, 0, stone));
    }

    [Fact]
    public void GodMarkBoxLevelArrivesInTheSyncAndHolySuitChangeIsSent()
    {
        using (var world = new World())
        {
            dynamic model = world.Model("GodMarkModel");
            Sync(world, "player.shenyin_data.box_lv", 3);
            Assert.True(EngineLoop.RunUntil(() => model.GetShenYinSynamicData().box_lv == 3, 10));

            // A full set of ten holy equips (60001) worn: the bag window, opened from its main city icon, shows them on its
            // holy tab, whose suit button opens the suit window; it shows suit 1, whose appearance button asks for it; the
            // synced answer marks it in use.
            Sync(world, "syncselfset.holy_equip_bag.initsize", 10);
            for (int part = 0; part < 10; part++)
            {
                dynamic holy = world.Msg("BagGrid");
                holy.index = part;
                holy.itemid = 60001;
                holy.num = 1;
                Sync(world, "syncselfset.holy_equip_bag.baggrids", Entry(world, part, holy));
            }
            dynamic bag = world.Model("BagModel");
            Assert.True(EngineLoop.RunUntil(() => bag.HolyEquip.GetItem(9) != null, 10));
            UIInput.Click(Icon(world, "WndBag"));
            Transform bagWnd = world.Shown("WndBag");
            UIInput.Click(bagWnd.FindChild("toggles/Toggle4").gameObject);
            Transform holyView = bagWnd.FindChild("HolyView");
            Assert.True(holyView.gameObject.activeInHierarchy);
            Assert.True(holyView.FindChild("leftPanel/item/item10/real").gameObject.activeSelf);
            UIInput.Click(holyView.FindChild("leftPanel/suitBtn").gameObject);
            Transform active = world.Shown("WndHolyEquipSuit").FindChild("leftPanel/activeBox");
            UIInput.Click(active.gameObject);
            Assert.Equal(1, world.Read("MsgRequestChangeHolySuit").holy_id);
            Sync(world, "holy_id", 1);
            Assert.True(EngineLoop.RunUntil(() => active.FindChild("select").gameObject.activeSelf, 10));
        }
    }

    [Fact]
    public void AnotherPlayersReviewShowsTheGridsOfItsEightCellsAndPassesOverTheGridsPastThem()
    {
        using (var world = new World())
        {
            // Player 8's name tapped in a chat line: the game asks for the player's card, whose review entry opens the review
            // window, which asks for the player's view.
            dynamic data = world.New("RoleListMenuInfo");
            data.playerId = 8u;
            world.Type("WndRoleListMenu").GetMethod("ShowMenu", new[] { world.Type("DisplayMenuType"), world.Type("RoleListMenuInfo"), world.Type("RoleListMenuItem") })
                .Invoke(null, new object[] { Enum.ToObject(world.Type("DisplayMenuType"), 1), data, Enum.ToObject(world.Type("RoleListMenuItem"), 0) });
            Assert.Equal(8, world.Read("MsgOtherPlayerDataRequest").playerid);
            dynamic card = world.Msg("MsgOtherPlayerDataResponse");
            card.data = world.Msg("MsgGameCommonPlayerBase");
            card.data.player_id = 8u;
            world.Reply(card);
            var review = world.Word(1001031);
            UIInput.Click(world.Shown("WndRoleListMenu").FindChild("grid").Cast<Transform>()
                .First(b => b.gameObject.activeSelf && b.FindChild("Text").GetComponent<Text>().text == review).gameObject);
            Transform wnd = world.Shown("WndPlayerReview");
            Assert.Equal(8u, world.Read("MsgPlayerViewRequest").player_id);

            // The answer (its view record: player 1, grid map 3 as a full sync, body 4) holds equip 30001 in three grids,
            // strengthened: grid 8 (+3, past the eight cells) first, then grids 0 (+1) and 7 (+2), which their cells show.
            byte[] Grid(int slot, int level)
            {
                dynamic item = world.Msg("BagGrid");
                item.index = slot;
                item.itemid = 30001;
                item.num = 1;
                dynamic grid = world.Msg("EquipGridData");
                grid.grid_index = (uint)slot;
                grid.strength_level = (uint)level;
                Func<object, byte[]> bytes = m => ((MemoryStream)world.Type("ProtoBuf.Net.MsgSerializer").GetMethod("Serialize").Invoke(null, new[] { m })).ToArray();
                return Server.Cat(Server.Field(1, slot), Server.Field(2, Server.Cat(Server.Field(1, bytes(item)), Server.Field(2, bytes(grid)))));
            }
            byte[] map = Server.Cat(Server.Field(1, 1), Server.Field(2, 3), Grid(8, 3), Grid(0, 1), Grid(7, 2));
            byte[] body = Server.Field(1, Server.Cat(Server.Field(1, 8), Server.Field(3, map), Server.Field(4, new byte[0])));
            Server.Send(world.Client, (uint)world.Msg("MsgPlayerViewResponse").MsgId, body);
            Transform cells = wnd.FindChild("equipCellParent");
            Assert.True(EngineLoop.RunUntil(() => cells.GetChild(1).FindChild("strengLv").GetComponent<Text>().text == "+1", 10));
            Assert.Equal("+2", cells.GetChild(8).FindChild("strengLv").GetComponent<Text>().text);
        }
    }

    [Fact]
    public void TheSoulSkillListOfElevenSkillsScrollsAndKeepsOneIconASlotWhenTheRoleIsMadeAnewAfterAReconnect()
    {
        using (var world = new World())
        {
            // Eleven soul skills in the role's sync set (nei gong data, its map): the skill window's soul tab lists eleven,
            // and as they overflow its page of ten slots, its list scrolls, so the eleventh can be reached.
            Sync(world, "syncselfset.nei_gong_sync_data.neigongmap", Server.MapDelta(Enumerable.Range(1, 11).Select(id => (id, SoulSkill(id, 1))).ToArray()));
            Assert.True(EngineLoop.RunUntil(() => ((dynamic)world.Static("RoleControl", "SelfData")).SyncData.syncselfset.nei_gong_sync_data.neigongmap.count == 11, 10));
            Transform grid = world.Open("WndSkillLearn").FindChild("soulRule/soulSkills/scroll/grid");
            Func<int> icons = () => grid.Cast<Transform>().Count(t => t.gameObject.activeSelf);
            Assert.Equal(11, icons());
            Assert.True(grid.parent.GetComponent<ScrollRect>().enabled);

            // The connection dropped, the game logs in again and the server sends the role anew (no soul skills yet): the
            // list keeps its eleven slots, adding none.
            Relogin(world, () => world.SyncSelfInFull());
            Assert.Equal(11, icons());
        }
    }

    [Fact]
    public void ASoulSkillLearnedPastTheTenSlotsGetsAnIconOfItsOwnWhenItTrains()
    {
        using (var world = new World())
        {
            SoulSkillRows(world, 11);

            // Ten soul skills in the role's sync set: the skill window's soul tab fills its ten slots.
            Sync(world, "syncselfset.nei_gong_sync_data.neigongmap", Server.MapDelta(Enumerable.Range(1, 10).Select(id => (id, SoulSkill(id, 1))).ToArray()));
            dynamic skills = ((dynamic)world.Static("RoleControl", "SelfData")).SyncData.syncselfset.nei_gong_sync_data.neigongmap;
            Assert.True(EngineLoop.RunUntil(() => skills.count == 10, 10));
            Transform grid = world.Open("WndSkillLearn").FindChild("soulRule/soulSkills/scroll/grid");
            Func<Transform[]> icons = () => grid.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToArray();
            Assert.Equal(10, icons().Length);

            // An eleventh skill learned, then trained to level 2 with the tenth: the list gets an eleventh icon, which shows it.
            Sync(world, "syncselfset.nei_gong_sync_data.neigongmap", Server.MapDelta((11, SoulSkill(11, 1))));
            Sync(world, "syncselfset.nei_gong_sync_data.neigongmap", Server.MapDelta((10, SoulSkill(10, 2)), (11, SoulSkill(11, 2))));
            Assert.True(EngineLoop.RunUntil(() => icons().Length == 11 && icons().Any(t => t.FindChild("name0").GetComponent<Text>().text == "Soul11"
                && t.FindChild("lv").GetComponent<Text>().text == "2"), 10));
        }
    }

    [Fact]
    public void TheSoulSkillListOpenedBeforeTheRoleHadSoulSkillsShowsThemOnceTheRoleIsMadeAnew()
    {
        using (var world = new World())
        {
            SoulSkillRows(world, 2);

            // The connection dropped, the game logs in again and the server sends the role anew, its sync set holding no
            // soul skill map yet: the skill window's soul tab opens with its ten empty slots.
            Relogin(world, () => world.SyncSelfInFull(world.Type("game_common.net_msg.NeiGongSyncData").GetField("neigongmap")));
            Transform grid = world.Open("WndSkillLearn").FindChild("soulRule/soulSkills/scroll/grid");
            Func<string[]> icons = () => grid.Cast<Transform>().Where(t => t.gameObject.activeSelf)
                .Select(t => t.FindChild("name0").GetComponent<Text>().text + "/" + t.FindChild("lv").GetComponent<Text>().text).ToArray();
            Assert.Equal(10, icons().Length);

            // Again, and the role now comes with its map: two skills learned, then trained to level 2, show in the list.
            Relogin(world, () => world.SyncSelfInFull());
            foreach (int level in new[] { 1, 2 })
                Sync(world, "syncselfset.nei_gong_sync_data.neigongmap", Server.MapDelta((1, SoulSkill(1, level)), (2, SoulSkill(2, level))));
            Assert.True(EngineLoop.RunUntil(() => icons().Contains("Soul1/2") && icons().Contains("Soul2/2"), 10));
        }
    }

    /// <summary>The connection dropped, the game logs in again and the server sends the role anew (send); runs until the
    /// game has made it.</summary>
    static void Relogin(World world, Action send)
    {
        world.Client.Close();
        world.AcceptAgain();
        world.Read("MsgRelogin");
        world.Reply(world.Msg("MsgReloginResp"));
        RoleMadeAnew(world, send);
    }

    /// <summary>The server sends the role anew (send); runs until the game has made it.</summary>
    internal static void RoleMadeAnew(World world, Action send)
    {
        object before = ((dynamic)world.Static("RoleControl", "MainRole")).RoleBaseData.SyncData;
        send();
        Assert.True(EngineLoop.RunUntil(() => (object)((dynamic)world.Static("RoleControl", "MainRole")).RoleBaseData.SyncData != before, 10));
    }

    /// <summary>The server sends the player across to another server, where the game logs in with its ticket.</summary>
    internal static void CrossServerLogin(World world)
    {
        dynamic cross = world.Msg("MsgNotifyClientCrossServer");
        cross.playerid = World.PlayerId;
        cross.crosssign = "s";
        cross.gateip = "127.0.0.1";
        cross.gateport = (uint)((System.Net.IPEndPoint)world.Client.Client.LocalEndPoint).Port;
        cross.tosceneuid = 2u;
        world.Reply(cross);
        world.AcceptAgain();
        world.Read("MsgCrossLogin");
        world.Reply(world.Msg("MsgCrossLoginResult"));
    }

    /// <summary>A soul skill map entry: the skill's id and level.</summary>
    static object SoulSkill(int id, int level) => Server.Cat(Server.Field(1, id), Server.Field(2, level));

    /// <summary>Soul skills 1 to count, each with rows for levels 1 and 2 (id * 1000 + level) and a named description row
    /// ("Soul" and its id), and the skill level cap rows of the player's level (0) and the next, which the selected
    /// skill's panel reads.</summary>
    static void SoulSkillRows(World world, int count)
    {
        ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
            "local c = ConfigManager.GetConfigs('ConfigNeigongconfig') local d = ConfigManager.GetConfigs('ConfigNeigongdecs') "
            + "local l = ConfigManager.GetConfigs('ConfigNeigongconditon') l[0] = { ID = 0 } l[1] = { ID = 1 } "
            + "for id = 1, " + count + " do d[id] = { ID = id, Name = 'Soul' .. id } for lv = 1, 2 do c[id * 1000 + lv] = { ID = id * 1000 + lv, NeiGongId = id, Level = lv } end end "
            + "package.loaded['Config.ConfigNeigongconfig'] = c package.loaded['Config.ConfigNeigongdecs'] = d package.loaded['Config.ConfigNeigongconditon'] = l");
    }

    [Fact]
    public void TheSoulSkillIconsOfAClosedSkillWindowLetGoOfTheirEventsWhenTheSceneChangeDisposesIt()
    {
        using (var world = new World())
        {
            // The skill window's soul tab holds its ten icons, each listening for the upgrade and level events.
            Transform wnd = world.Open("WndSkillLearn");
            Func<int> icons = () => wnd.FindChild("soulRule/soulSkills/scroll/grid").Cast<Transform>().Count(t => t.gameObject.activeSelf);
            Assert.Equal(10, icons());
            Assert.Equal(10, Handlers(world, "OnNeedUpgradeSoulSkill", "SoulRuleIcon"));
            // Its skill tab holds a row for each of the four skill groups, each listening for the config mode switch, and
            // the rows' three icons each listen for bag updates; its six passive skill slots listen for skill level changes.
            Assert.Equal(4, Handlers(world, "onChangeSkillConfigOperate", "CampSkillItemView"));
            Assert.Equal(12, Handlers(world, "bagUpdate", "CampSkillIconView"));
            Assert.Equal(6, Handlers(world, "onSkillLevelInfoChange", "PassiveSkillIcon"));

            // Closed, the window is disposed as the player leaves the city for another map and comes back; opened again,
            // only its new icons listen.
            UIInput.Click(wnd.FindChild("CommonCloseBtn").gameObject);
            world.EnterMap(144);
            world.EnterMap(99);
            wnd = world.Open("WndSkillLearn");
            Assert.Equal(10, icons());
            Assert.Equal(10, Handlers(world, "OnNeedUpgradeSoulSkill", "SoulRuleIcon"));
            Assert.Equal(10, Handlers(world, "OnChangeMyLevel", "SoulRuleIcon"));
            Assert.Equal(4, Handlers(world, "onChangeSkillConfigOperate", "CampSkillItemView"));
            Assert.Equal(12, Handlers(world, "bagUpdate", "CampSkillIconView"));
            Assert.Equal(12, Handlers(world, "OnUpdateSkillTypeResponse", "CampSkillIconView"));
            Assert.Equal(6, Handlers(world, "onSkillLevelInfoChange", "PassiveSkillIcon"));
        }
    }

    [Fact]
    public void TheSoulSkillListOfARoleMadeAnewWithoutSoulSkillsLetsGoOfItsIconsWhenTheSceneChangeDisposesIt()
    {
        int faults = 0;
        using (var world = new World((condition, stack, type) => { if (type == LogType.Error && condition.Contains("SoulSkillListView")) faults++; }))
        {
            // The skill window's soul tab is open with its ten icons when the connection drops, the game logs in again and
            // the server sends the role anew, its sync set holding no soul skill map yet: the list hears it without a fault.
            Transform wnd = world.Open("WndSkillLearn");
            Relogin(world, () => world.SyncSelfInFull(world.Type("game_common.net_msg.NeiGongSyncData").GetField("neigongmap")));
            Assert.Equal(0, faults);

            // Closed, the window is disposed as the player leaves the city for another map: its icons let go of their events.
            UIInput.Click(wnd.FindChild("CommonCloseBtn").gameObject);
            world.EnterMap(144);
            Assert.Equal(0, faults);
            Assert.Equal(0, Handlers(world, "OnNeedUpgradeSoulSkill", "SoulRuleIcon"));
        }
    }

    [Fact]
    public void TheRecordsWindowOpenAcrossACrossServerLoginLetsGoOfItsFoodCellsBagListeners()
    {
        using (var world = new World())
        {
            // The records window, opened from its main city icon, holds its detail panel's two food cells, each listening
            // for bag updates.
            UIInput.Click(Icon(world, "WndShanHaiZhi"));
            world.Shown("WndShanHaiZhi");
            Assert.Equal(2, Handlers(world, "bagUpdate", "RecordFoodCell"));

            // The server sends the player across to another server, where the game logs in with its ticket: the data of
            // the role is cleared and the open records window disposed, its food cells with it.
            CrossServerLogin(world);
            Assert.True(EngineLoop.RunUntil(() => !world.Game.Visible(world.View("WndShanHaiZhi")), 10));
            Assert.Equal(0, Handlers(world, "bagUpdate", "RecordFoodCell"));

            // The server sends the role anew and moves it to the city; the window opened again, only its two new cells
            // listen.
            RoleMadeAnew(world, () => world.SyncSelfInFull());
            world.EnterMap(99);
            UIInput.Click(Icon(world, "WndShanHaiZhi"));
            world.Shown("WndShanHaiZhi");
            Assert.Equal(2, Handlers(world, "bagUpdate", "RecordFoodCell"));
        }
    }

    [Fact]
    public void TheOwnTeamsMatchButtonShowsTheConfiguredValueWhileTheTeamIsNotMatching()
    {
        using (var world = new World())
        {
            // The match button's caption row and the constant it shows (3).
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
                "ConfigManager.GetConfigs('ConfigLanguage')[4004].Descript = 'Match {0}' ConfigManager.GetConfigs('ConfigConstconfig')[3002] = { ID = 3002, ConstValue = 3 }");
            // The main city's team tab, with no team, opens the team window; the server's team then arrives, led by the
            // player, with a mate, not matching: the window's own team view shows it, its match button the value.
            Transform taskTeam = world.Shown("WndTaskTeam");
            UIInput.Click(taskTeam.FindChild("toggleGroup/team").gameObject);
            UIInput.Click(taskTeam.FindChild("TeamMainUIMembersView/noTeamView").gameObject);
            Transform panel = world.Shown("WndTeamPanel");
            dynamic info = world.Msg("MsgTeamInfoResponse");
            info.team = world.Msg("TeamInfo");
            info.team.teamid = 4;
            info.team.leaderid = (int)World.PlayerId;
            foreach (var (id, index) in new[] { (World.PlayerId, 0), (77u, 1) })
            {
                dynamic player = world.Msg("TeamPlayer");
                player.playerid = id;
                player.index = index;
                info.team.playerlist.Add(player);
            }
            world.Reply(info);
            dynamic model = world.Model("TeamModel");
            Transform myTeam = panel.FindChild("teamView/teamAndApplyView/myTeamView");
            Assert.True(EngineLoop.RunUntil(() => model.teamId == 4 && myTeam.gameObject.activeInHierarchy, 10));
            Assert.Equal("Match 3", myTeam.FindChild("matchBtn/Text").GetComponent<Text>().text);
        }
    }

    /// <summary>How many handlers of objects of that class the game's event manager holds for the event.</summary>
    internal static int Handlers(World world, string evt, string owner)
    {
        var map = (System.Collections.IDictionary)world.Type("EventManager").GetField("_map", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        object id = (int)Enum.Parse(world.Type("EventEnum"), evt);
        return map.Contains(id) ? ((System.Collections.IEnumerable)map[id]).Cast<Delegate>().Count(d => d.Target?.GetType().Name == owner) : 0;
    }

    /// <summary>The main city's function icon of that window (built from its ConfigMainui row).</summary>
    internal static GameObject Icon(World world, string module)
    {
        Transform icons = world.Shown("WndFunctionIcon");
        Transform icon = null;
        Assert.True(EngineLoop.RunUntil(() => (icon = icons.FindChild("WndFunction1Icon/grid/" + module)) != null, 10), module);
        return icon.gameObject;
    }

    /// <summary>Runs frames until the quick tips show the text of that language row. The tips start at least 0.15 s of real
    /// time apart, so each frame waits a few real milliseconds: a tip queued behind another shows within the frames' time.</summary>
    internal static void Tip(World world, int word)
    {
        var text = world.Word(word);
        Transform tips = world.Shown("QuickTips");
        Func<bool> shown = () => Array.Exists(tips.GetComponentsInChildren<Text>(), t => t.text == text);
        Assert.True(EngineLoop.RunUntil(() => { System.Threading.Thread.Sleep(5); return shown(); }, 10), text);
    }

    /// <summary>Equips worn in a pet or mount equip bag (its ScenePlayer sync set field) of four grids, each in the grid
    /// (slot) of its index.</summary>
    static void Wear(World world, string bag, params (int slot, int itemid)[] worn)
    {
        Sync(world, "syncselfset." + bag + ".initsize", 4);
        foreach (var (slot, itemid) in worn)
        {
            dynamic grid = world.Msg("BagGrid");
            grid.index = slot;
            grid.itemid = itemid;
            grid.num = 1;
            Sync(world, "syncselfset." + bag + ".baggrids", Entry(world, slot, grid));
        }
    }

    /// <summary>The enchant tab of a pet or mount equipment window (its messages named by kind, Pet or Mount) lists the
    /// worn parts, the part picked at its strengthen level; the part picked, its empty hole 0 opens the gem window, which
    /// lists the gem (20001); picking it asks to inlay it in the part's grid there. The grid as it stands after the
    /// inlay (gridInfo reads it from the model): the hole now holds the gem and offers no add button.</summary>
    static void InlayInFirstHole(World world, string window, string kind, int otherPart, int part, int grid, int level, Func<dynamic> gridInfo)
    {
        Transform enchanting = world.Shown(window).FindChild("enchantingView");
        Transform parts = enchanting.FindChild("leftPanel/scroll/scrollGrid");
        Assert.True(EngineLoop.RunUntil(() => parts.FindChild("item" + otherPart) != null && parts.FindChild("item" + part) != null, 10));
        Assert.Equal("+" + level, parts.FindChild("item" + part + "/strengLv").GetComponent<Text>().text);
        UIInput.Click(parts.FindChild("item" + part).gameObject);
        Transform hole = enchanting.FindChild("rightPanel/item0/add");
        Assert.True(EngineLoop.RunUntil(() => hole.gameObject.activeInHierarchy, 10));
        UIInput.Click(hole.gameObject);
        Transform gems = world.Shown(window + "EnchantingOperate").FindChild("scroll/scrollGrid");
        Assert.True(EngineLoop.RunUntil(() => gems.childCount == 1 && gems.GetChild(0).gameObject.activeSelf, 10));
        UIInput.Click(gems.GetChild(0).gameObject);
        dynamic request = world.Read("MsgRequest" + kind + "EquipAttachGhost");
        Assert.Equal((uint)grid, request.equip_grid);
        Assert.Equal(0, request.grid_index);

        dynamic update = world.Msg("MsgRespUpdate" + kind + "EquipGrid");
        update.grid_data = world.Msg(kind + "EquipGridData");
        update.grid_data.equip_grid = grid;
        update.grid_data.strength_lv = level;
        dynamic ghost = world.Msg(kind + "EquipGridGhost");
        ghost.item_id = 20001;
        ghost.lv = 1;
        update.grid_data.ghostlist.Add(ghost);
        world.Reply(update);
        Assert.True(EngineLoop.RunUntil(() => gridInfo().ghostlist[0].lv == 1, 10));
        Assert.True(EngineLoop.RunUntil(() => !hole.gameObject.activeSelf, 10));
    }

    /// <summary>The bag's size and one grid, as the server syncs them into the own player's bag.</summary>
    internal static void BagGrid(World world, int index, int itemid, int num)
    {
        Sync(world, "syncselfset.bagdata.initsize", 10);
        dynamic grid = world.Msg("BagGrid");
        grid.index = index;
        grid.itemid = itemid;
        grid.num = num;
        Sync(world, "syncselfset.bagdata.baggrids", Entry(world, index, grid));
    }

    /// <summary>A sync map's delta of one entry added (<see cref="Server.MapDelta"/>): its value a number, bytes, or a
    /// message's bytes.</summary>
    internal static byte[] Entry(World world, int key, object value)
        => Server.MapDelta((key, value is int || value is byte[] ? value
            : ((MemoryStream)world.Type("ProtoBuf.Net.MsgSerializer").GetMethod("Serialize").Invoke(null, new[] { value })).ToArray()));

    /// <summary>A change to the own player's synced object, as the server sends it: the object added again under its
    /// uid with the one field at that path (names of the ScenePlayer's fields, dot-separated) set to the value (a number, or
    /// a message's bytes).</summary>
    internal static void Sync(World world, string path, object value)
        => world.SyncSelf(Field(world.Type("game_common.net_msg.ScenePlayer"), path.Split('.'), 0, value));

    static byte[] Field(Type type, string[] names, int at, object value)
    {
        FieldInfo field = type.GetField(names[at]);
        object member = Array.Find(field.GetCustomAttributes(false), a => a.GetType().Name == "ProtoMemberAttribute");
        int tag = (int)member.GetType().GetProperty("Tag").GetValue(member);
        return Server.Field(tag, at == names.Length - 1 ? value : Field(field.FieldType, names, at + 1, value));
    }
}
