using System;
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The jobs of the entered world: staying connected and reconnecting, rename, the scene and moving, role info, the
// bag, currency exchange, tasks, skills, transfer and titles. Each runs from the whole start and the entered world
// (World), the test playing the game server.
[Collection("Engine")]
public class AccountAndRoleJobsTests
{
    /// <summary>Runs frames at the frame rate until the condition holds or the wall-clock seconds pass (the game's
    /// network timers run on real time).</summary>
    static bool RunUntilReal(Func<bool> done, float seconds)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            if (clock.Elapsed.TotalSeconds > seconds) return false;
            EngineLoop.RunFrame();
            System.Threading.Thread.Sleep((int)(EngineLoop.FrameTime * 1000));
        }
        return true;
    }

    /// <summary>The next message of that class the game sent within the wall-clock seconds (World.Read gives each message
    /// 10 s; the first ping comes 10 s of the wall clock after connecting).</summary>
    static object ReadReal(World world, string name, float seconds)
    {
        var clock = Stopwatch.StartNew();
        while (RunUntilReal(() => world.Client.Available >= 12, seconds - (float)clock.Elapsed.TotalSeconds))
        {
            object msg = Server.ReadMsg(world.Game, world.Client);
            if (msg != null && msg.GetType().Name == name) return msg;
        }
        throw new Xunit.Sdk.XunitException("the game did not send " + name);
    }


    /// <summary>A 32-bit fixed-size protobuf field holding a float.</summary>
    static byte[] Fixed(int number, float value)
    {
        var field = new System.IO.MemoryStream();
        Server.WriteVarint(field, (ulong)(number << 3 | 5));
        field.Write(BitConverter.GetBytes(value), 0, 4);
        return field.ToArray();
    }

    /// <summary>A length-delimited protobuf field holding the given fields.</summary>
    static byte[] Nested(int number, params byte[][] fields) => Server.Field(number, Server.Cat(fields));

    /// <summary>A synced map's change (<see cref="Server.MapDelta"/>) in the field of that number.</summary>
    static byte[] MapChange(int number, params (int key, object value)[] entries) => Server.Field(number, Server.MapDelta(entries));

    /// <summary>The server's change of the role's own player (synced object 1, sent again with the changed fields, which
    /// the game reads into the object it holds and announces field by field).</summary>
    static void UpdateSelf(World world, params byte[][] fields) => world.SyncSelf(Server.Cat(fields));

    [Fact]
    public void PongsKeepTheConnectionAndSetTheServerTime()
    {
        using (var world = new World())
        {
            // The game pings every 10 s; the server's pong carries its clock.
            ReadReal(world, "MsgPingPackage", 20);
            dynamic pong = world.Msg("MsgPongPackage");
            int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            pong.utcsec = now;
            pong.utcmsec = 250;
            world.Reply(pong);
            // Past 15 s since connecting, the game keeps the connection it has while pongs come.
            RunUntilReal(() => false, 6);
            Assert.True((ulong)world.Static("ServerTime", "seconds") >= (ulong)now * 1000 + 250);
            Assert.False(world.Client.Client.Poll(0, System.Net.Sockets.SelectMode.SelectRead) && world.Client.Available == 0);
        }
    }

    [Fact]
    public void ADroppedConnectionReconnectsAndLogsInAgain()
    {
        using (var world = new World())
        {
            // The server drops the connection: the game connects again to the same server and asks to log in again.
            world.Client.Close();
            world.AcceptAgain();
            dynamic relogin = world.Read("MsgRelogin");
            Assert.Equal(World.PlayerId, relogin.playerid);
            Assert.Equal(0, relogin.state);

            dynamic answer = world.Msg("MsgReloginResp");
            answer.logined_server_fore_id = 5u;
            world.Reply(answer);
            Assert.True(EngineLoop.RunUntil(() => world.Model("LoginModel").loginedServerForeId == 5u, 10));
        }
    }

    [Fact]
    public void SellingABagItemFromItsTipSendsItsStack()
    {
        using (var world = new World())
        {
            // The server's bag: 5 of a sellable item (20006) in grid 0, 2 potions (20001) in grid 1.
            GearAndGrowthJobsTests.BagGrid(world, 0, 20006, 5);
            GearAndGrowthJobsTests.BagGrid(world, 1, 20001, 2);
            dynamic bag = world.Model("BagModel");
            Assert.True(EngineLoop.RunUntil(() => bag.Pack.NumOf(20001) == 2, 10));

            // The bag window, opened from its main city icon, shows both; the first tapped opens its tip, whose sell
            // entry asks to confirm; confirmed, the stack is sold.
            UIInput.Click(GearAndGrowthJobsTests.Icon(world, "WndBag"));
            Transform cells = world.Shown("WndBag").FindChild("BagView/scroll/hh");
            Assert.Equal("5", cells.FindChild("0/text").GetComponent<Text>().text);
            Assert.Equal("2", cells.FindChild("1/text").GetComponent<Text>().text);
            UIInput.Click(cells.FindChild("0").gameObject);
            var sellWord = world.Word(1000236);
            Transform sellEntry = null;
            foreach (Transform menu in world.Shown("WndItemTip").FindChild("tip0/info/menusY"))
                if (menu.gameObject.activeSelf && menu.FindChild("Text").GetComponent<Text>().text == sellWord)
                    sellEntry = menu;
            Assert.NotNull(sellEntry);
            UIInput.Click(sellEntry.gameObject);
            UIInput.Click(world.Shown("WndAlert").FindChild("btns/btn2").gameObject);
            dynamic sell = world.Read("MsgSellItem");
            Assert.Equal(0, sell.index);
            Assert.Equal(20006, sell.itemid);
            Assert.Equal(5, sell.num);

            // The server's answer, and the grid emptied in the bag window.
            world.Reply(world.Msg("MsgSellItem"));
            GearAndGrowthJobsTests.Sync(world, "syncselfset.bagdata.baggrids", Server.MapRemoval(0));
            Assert.True(EngineLoop.RunUntil(() => !cells.FindChild("0/text").GetComponent<Text>().enabled, 10));
            Assert.Equal(0, bag.Pack.NumOf(20006));
        }
    }

    [Fact]
    public void QuickExchangeSendsTheAmountEnteredAndTheServersMoneyShows()
    {
        using (var world = new World())
        {
            // The server's yuan bao (player 6, yuan_bao 12).
            UpdateSelf(world, Nested(6, Server.Field(12, 500)));
            MethodInfo numOwn = world.Type("BagModel").GetMethod("NumOwn");
            Assert.True(EngineLoop.RunUntil(() => (int)numOwn.Invoke(null, new object[] { 1, true, 0, true }) == 500, 10));

            // The quick exchange of yuan bao (1) for the currency 19, as the wing stone window opens it.
            world.View("WndQuickMoneyExchange").Show(19, new System.Collections.Generic.List<int> { 1 });
            Transform wnd = world.Shown("WndQuickMoneyExchange");
            Assert.Equal("500", wnd.FindChild("txts/ownNumTxt").GetComponent<Text>().text);
            InputField input = wnd.FindChild("input").GetComponent<InputField>();
            input.text = "50";
            input.onEndEdit.Invoke("50");
            Assert.Equal("50", wnd.FindChild("txts/targetNumTxt").GetComponent<Text>().text);
            UIInput.Click(wnd.FindChild("buyBtn").gameObject);
            dynamic req = world.Read("MsgRequestMoneyExchange");
            Assert.Equal(1, req.src_money_type);
            Assert.Equal(19, req.desc_money_type);
            Assert.Equal(50, req.num);

            world.Reply(world.Msg("MsgResponseMoneyExchange"));
            UpdateSelf(world, Nested(6, Server.Field(12, 450)));
            Assert.True(EngineLoop.RunUntil(() => (int)numOwn.Invoke(null, new object[] { 1, true, 0, true }) == 450, 10));

            // Short of silver, the bag opens the money change window on the silver exchange: its two offers (shop rows 2
            // and 3) show their prices; the second, confirmed, asks the server to buy it; the server's answer and the
            // yuan bao left show in the window.
            world.View("WndMoneyChange").Show((dynamic)Enum.ToObject(world.Type("MoneyChangeTabIndex"), 1), (dynamic)Enum.ToObject(world.Type("MoneyChangeType"), 1));
            Transform change = world.Shown("WndMoneyChange");
            Assert.Equal("450", change.FindChild("changePanel/txts/moneyTxt").GetComponent<Text>().text);
            var offers = new System.Collections.Generic.SortedDictionary<string, GameObject>();
            foreach (Transform item in change.FindChild("changePanel/grid"))
                if (item.gameObject.activeSelf)
                    offers.Add(item.FindChild("txts/money").GetComponent<Text>().text, item.gameObject);
            Assert.Equal(new[] { "10", "20" }, offers.Keys);
            UIInput.Click(offers["20"]);
            UIInput.Click(world.Shown("WndCommonConfirm").FindChild("btnOk").gameObject);
            dynamic buy = world.Read("MsgShopBuyRequest");
            Assert.Equal(3, buy.shopid);
            Assert.Equal(1, buy.num);
            dynamic bought = world.Msg("MsgShopBuyResponse");
            bought.result = 1;
            world.Reply(bought);
            UpdateSelf(world, Nested(6, Server.Field(12, 430)));
            Assert.True(EngineLoop.RunUntil(() => change.FindChild("changePanel/txts/moneyTxt").GetComponent<Text>().text == "430", 10));
        }
    }

    [Fact]
    public void AGivenTitleIsMarkedUnreadAndWearingItAsksTheServer()
    {
        using (var world = new World())
        {
            dynamic notice = world.Msg("MsgResponseGiveTitleNotice");
            notice.title_id = 1;
            world.Reply(notice);
            Assert.True(EngineLoop.RunUntil(() => world.Model("TitleModel").CheckNotReadStateBy(1), 10));

            // The role's titles as the server syncs them (player 6, title data 51, its list 2: titles 1 and 3, each finished,
            // with its end time 2).
            UpdateSelf(world, Nested(6, Nested(51, MapChange(2, (1, Server.Cat(Server.Field(1, 1), Server.Field(2, 1893585600), Server.Field(4, 1))),
                (3, Server.Cat(Server.Field(1, 3), Server.Field(2, 1930392000), Server.Field(4, 1)))))));
            Assert.True(EngineLoop.RunUntil(() => world.Model("TitleModel")._titleInfoDic[3].isFinish, 10));

            // The role window (from the main city's role head; the role's fashion in use as the server syncs it) opens the
            // title list from its title: both titles got are listed, the first picked with its end date; the other tapped
            // shows its own, and wearing it asks the server.
            UpdateSelf(world, Nested(6, Nested(85, Server.Field(1, 1), MapChange(2, (1, Server.Field(1, 1))))));
            UIInput.Click(world.Game.Go(world.View("WndRoleAndPetInfo")).transform.FindChild("roleInfo/headIconBg0").gameObject);
            UIInput.Click(world.Shown("WndRole").FindChild("left/Title/choseTitleBtn").gameObject);
            Transform popup = world.Shown("WndTitlePopup");
            var items = new System.Collections.Generic.List<Transform>();
            foreach (Transform item in popup.FindChild("titleTypeView/scroll/grid"))
                if (item.gameObject.activeSelf) items.Add(item);
            Assert.Equal(2, items.Count);
            Text end = popup.FindChild("titleInfoView/time").GetComponent<Text>();
            Assert.EndsWith("2030-01-02", end.text);
            Assert.True(items[0].FindChild("hightLight").gameObject.activeSelf);
            UIInput.Click(items[1].gameObject);
            Assert.EndsWith("2031-03-04", end.text);
            UIInput.Click(popup.FindChild("useBtn").gameObject);
            Assert.Equal(3, world.Read("MsgRequestUseTitle").title_id);
            UIInput.Click(popup.FindChild("CommonPopupWnd2/CommonCloseBtn").gameObject);

            // The role window's title button opens the title window on the first title got; wearing it asks the server.
            Transform wnd = world.Open("WndTitle");
            UIInput.Click(wnd.FindChild("preview/btnWear").gameObject);
            Assert.Equal(1, world.Read("MsgRequestUseTitle").title_id);

            // The server's answer: the title in use (title data's using id 1); opened again, the window offers to take
            // it off.
            UpdateSelf(world, Nested(6, Nested(51, Server.Field(1, 1))));
            Assert.True(EngineLoop.RunUntil(() => world.Model("TitleModel").UsingTitle != null, 10));
            World.SetVisible(world.View("WndTitle"), false);
            wnd = world.Open("WndTitle");
            Assert.True(wnd.FindChild("preview/btnUnwear").gameObject.activeSelf);
            Assert.False(wnd.FindChild("preview/btnWear").gameObject.activeSelf);
        }
    }

    [Fact]
    public void LightingATransferNodeAsksTheServerAndItsAnswerLightsIt()
    {
        using (var world = new World())
        {
            // The transfer view's first luck eye opens the tip on tier four, round one, node one; lighting it asks the
            // server for that node.
            world.View("WndTransferTip").Show((dynamic)Enum.ToObject(world.Type("TransferTipType"), 0), 1, 1);
            Transform wnd = world.Shown("WndTransferTip");
            UIInput.Click(wnd.FindChild("tip0/info/btnLight").gameObject);
            Assert.Equal(1u, world.Read("MsgRequestTransferLight").light_id);

            // The server's answer: the node lit in the role's transfer data (player 6, career transfer 99, light ids 4),
            // then the success that closes the tip.
            UpdateSelf(world, Nested(6, Nested(99, Server.Field(4, 1))));
            Assert.True(EngineLoop.RunUntil(() => world.Model("TransferModel").IsLighted(1), 10));
            Assert.True(world.Game.Visible(world.View("WndTransferTip")));
            world.Reply(world.Msg("MsgResponseTransferLight"));
            Assert.True(EngineLoop.RunUntil(() => !world.Game.Visible(world.View("WndTransferTip")), 10));
        }
    }

    [Fact]
    public void TheTransferTabsOneClickTransferAsksTheServerAndItsAnswerShows()
    {
        using (var world = new World())
        {
            // The role's transfer as the server syncs it (player 6, career transfer 99: tier 1, stage 1).
            UpdateSelf(world, Nested(6, Nested(99, Server.Field(1, 1), Server.Field(2, 1))));
            Assert.True(EngineLoop.RunUntil(() => world.Model("TransferModel").TransferLevel == 1, 10));

            // The main city's role head opens the role window (the role's fashion in use, as the server syncs it); its
            // transfer tab's one-click transfer, confirmed, asks the server.
            UpdateSelf(world, Nested(6, Nested(85, Server.Field(1, 1), MapChange(2, (1, Server.Field(1, 1))))));
            UIInput.Click(world.Game.Go(world.View("WndRoleAndPetInfo")).transform.FindChild("roleInfo/headIconBg0").gameObject);
            Transform role = world.Shown("WndRole");
            UIInput.Click(role.FindChild("tabBtns/tab5").gameObject);
            Assert.True(role.FindChild("goTransfer").gameObject.activeInHierarchy);
            UIInput.Click(role.FindChild("goTransfer/GoBtns/btnBuy").gameObject);
            UIInput.Click(world.Shown("WndCommonConfirm").FindChild("btnOk").gameObject);
            world.Read("MsgRequestSpendTransfer");

            // The server's answer: the success, whose effect the tab shows, and the tier done (state 3), which the tab
            // shows as transferred in place of its buttons.
            world.Reply(world.Msg("MsgResponseTransferSuccess"));
            UpdateSelf(world, Nested(6, Nested(99, Server.Field(3, 3))));
            Assert.True(EngineLoop.RunUntil(() => role.FindChild("goTransfer/right/imgTransfered").gameObject.activeSelf, 10));
            Assert.False(role.FindChild("goTransfer/GoBtns").gameObject.activeSelf);
            Assert.True(role.FindChild("goTransfer/GoEffect").gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheServersAutoCastListReplacesTheSkillFlags()
    {
        using (var world = new World())
        {
            // The server's bag holding, in grid 0, the item that opens skill 1.
            GearAndGrowthJobsTests.BagGrid(world, 0, 20001, 1);
            Assert.True(EngineLoop.RunUntil(() => world.Model("BagModel").Pack.NumOf(20001) == 1, 10));

            // The main city's skill button opens the skill window, which asks for the auto-cast list.
            Transform wnd = world.Open("WndSkillLearn");
            world.Read("MsgReqAiAutoCastSkillList");
            dynamic answer = world.Msg("MsgRespAiAutoCastSkillList");
            foreach (int tag in new[] { 4, 5 })
            {
                answer.skill_tag_list.Add(tag);
                answer.flag.Add(tag - 4);
            }
            world.Reply(answer);
            dynamic flags = world.Model("SkillLearnModel").subSkillAutoSkillFlagDic;
            Assert.True(EngineLoop.RunUntil(() => flags.ContainsKey(4) && flags.ContainsKey(5) && flags[5] == 1, 10));

            // The camp skill tab shows the role's first skill locked; its use button, the item held, asks the server to
            // open it.
            Transform info = wnd.FindChild("campSkill/campSkillInfo");
            Assert.True(info.FindChild("skillLockView").gameObject.activeInHierarchy);
            UIInput.Click(info.FindChild("skillLockView/hasItemView/useSkillBtn").gameObject);
            Assert.Equal(1, world.Read("MsgRequestOpenSkill").skill_id);

            // The server's answer and the skill among the role's fight skills (player: sync set 8, skill data 3, its skills
            // 1, each fight flag 4), with skill 2 (the normal row's second slot, the skill bar's second) at level 3: the
            // tab shows its upgrade in place of the lock, the row both skills unlocked at their levels, and the main
            // city's skill bar, the window closed, both unlocked.
            dynamic opened = world.Msg("MsgResponseOpenSkill");
            opened.skill_id = 1;
            opened.result = 1;
            world.Reply(opened);
            UpdateSelf(world, Nested(8, Nested(3, MapChange(1, (1, Server.Cat(Server.Field(1, 1), Server.Field(2, 1), Server.Field(4, 1))),
                (2, Server.Cat(Server.Field(1, 2), Server.Field(2, 3), Server.Field(4, 1)))))));
            Assert.True(EngineLoop.RunUntil(() => !info.FindChild("skillLockView").gameObject.activeSelf
                && info.FindChild("skillUpgradeView").gameObject.activeSelf, 10));
            Transform row = wnd.FindChild("campSkill/campSkills/scrollView/grid/SkillNormal");
            Assert.True(EngineLoop.RunUntil(() => row.FindChild("level1").GetComponent<Text>().text == "3", 10));
            Assert.Equal("1", row.FindChild("level0").GetComponent<Text>().text);
            Assert.False(row.FindChild("lock0").gameObject.activeSelf || row.FindChild("lock1").gameObject.activeSelf);
            UIInput.Click(wnd.FindChild("CommonCloseBtn").gameObject);
            Transform bar = world.Shown("WndSceneSkill").FindChild("container");
            Assert.Equal(0f, bar.FindChild("skill0/locked").GetComponent<Image>().color.a);
            Assert.Equal(0f, bar.FindChild("skill1/locked").GetComponent<Image>().color.a);
        }
    }

    [Fact]
    public void AGivenUpTaskIsAcceptedAgainAndFinishedThroughItsStep()
    {
        using (var world = new World())
        {
            // The role's tasks as the server syncs them (player: sync self 8, task data 4, its tasks 1): task 1001 among
            // them, or taken from them (a deleted entry: not added, the key).
            void Accepted() => UpdateSelf(world, Nested(8, Nested(4, MapChange(1, (1001, Server.Field(1, 1001))))));
            void Gone() => UpdateSelf(world, Nested(8, Nested(4, Server.Field(1, Server.MapRemoval(1001)))));

            // The server's accepted tasks 1001 and 1005, which the task list holds and the main city's task panel shows.
            dynamic tasks = world.Model("TaskModel");
            UpdateSelf(world, Nested(8, Nested(4, MapChange(1, (1001, Server.Field(1, 1001)), (1005, Server.Field(1, 1005))))));
            Assert.True(EngineLoop.RunUntil(() => tasks.taskItemInfoList.tasks.ContainsKey(1001)
                && tasks.taskItemInfoList.tasks.ContainsKey(1005), 10));
            Transform panel = world.Shown("WndTaskTeam").FindChild("TaskPanel");
            bool Shows(int id) => System.Linq.Enumerable.Any(panel.GetComponentsInChildren<Transform>(),
                t => t.name == "taskView" + id && t.gameObject.activeInHierarchy);
            Assert.True(EngineLoop.RunUntil(() => Shows(1001) && Shows(1005), 10));

            // The task window, as the game's open-window operation opens it, lists both under their tab; its give-up
            // button, confirmed, asks the server to give up the first.
            Transform wnd = world.Open("WndTask");
            int Listed() => System.Linq.Enumerable.Count(wnd.FindChild("left").GetComponentsInChildren<Text>(), t => t.name == "titleText"
                && t.gameObject.activeInHierarchy && t.gameObject.GetComponent(world.Type("UIEventListener")) != null);
            Assert.Equal(2, Listed());
            Assert.False(wnd.FindChild("right/blankView").gameObject.activeSelf);
            UIInput.Click(wnd.FindChild("right/giveupBtn").gameObject);
            UIInput.Click(world.Shown("WndCommonConfirm").FindChild("btnOk").gameObject);
            Assert.Equal(1001, world.Read("MsgRequestGiveUpTask").task_id);

            // The server's answer puts it back among the tasks that can be accepted, and its sync takes it from the
            // role's tasks (a deleted entry: not added, the key) and from the window, which lists the other.
            dynamic answer = world.Msg("MsgResponseGiveUpTask");
            answer.task_id = 1001;
            answer.result = 1;
            world.Reply(answer);
            Gone();
            Assert.True(EngineLoop.RunUntil(() => !tasks.taskItemInfoList.tasks.ContainsKey(1001)
                && tasks.taskItemInfoList.CanAcceptTaskList.ContainsKey(0) && tasks.taskItemInfoList.CanAcceptTaskList[0][0].taskId == 1001, 10));
            Assert.True(EngineLoop.RunUntil(() => Listed() == 1, 10));

            // Accepting it (as the NPC talk window's task button does) asks the server; its sync puts it among the
            // role's tasks again, in place of the tasks that can be accepted.
            tasks.RequestAcceptsTask(1001);
            Assert.Equal(1001, world.Read("MsgRequestAcceptTask").task_id);
            Accepted();
            Assert.True(EngineLoop.RunUntil(() => tasks.taskItemInfoList.tasks.ContainsKey(1001), 10));
            foreach (dynamic canAccept in tasks.taskItemInfoList.CanAcceptTaskList[0])
                Assert.NotEqual(1001, (int)canAccept.taskId);

            // With the task window closed, its step, tapped in the task panel, walks to its NPC (1705, which the server
            // shows) and opens the spot-the-fault window; its one part clicked asks the server to finish the task.
            UIInput.Click(wnd.FindChild("CommonCloseBtn").gameObject);
            world.AddObject(6u, "SceneNpc", Server.Cat(Server.FullSync(world.Type("game_common.net_msg.SceneNpc"), 2), Server.Field(1, 1705)));
            Assert.True(EngineLoop.RunUntil(() => world.Control("RoleControl").GetNpcByTemplateId(1705) != null, 10));
            Transform item = null;
            Assert.True(EngineLoop.RunUntil(() => (item = System.Linq.Enumerable.FirstOrDefault(panel.GetComponentsInChildren<Transform>(),
                t => t.name == "taskView1001" && t.gameObject.activeInHierarchy)) != null && Shows(1005), 10));
            UIInput.Click(item.gameObject);
            Transform fault = world.Shown("WndFindFault");
            UIInput.Click(fault.FindChild("right/parts").GetChild(0).gameObject);
            Assert.Equal(1001, world.Read("MsgRequestFinishTask").task_id);

            // The server's answer shows the finish window; its sync takes the task from the role's tasks and the panel,
            // which still shows the other.
            dynamic finished = world.Msg("MsgResponseFinishTask");
            finished.task_id = 1001;
            world.Reply(finished);
            world.Shown("WndTaskFinish");
            Gone();
            Assert.True(EngineLoop.RunUntil(() => !tasks.taskItemInfoList.tasks.ContainsKey(1001) && !Shows(1001) && Shows(1005), 10));

            // The NPC tapped opens its talk window, whose catch-ghost button asks the server for a round; the server's
            // answer makes catching ghosts the task list's operation.
            world.Control("RoleControl").GetNpcByTemplateId(1705).OnClick();
            Transform talk = world.Shown("WndNpcTalk");
            UIInput.Click(Array.Find(talk.GetComponentsInChildren<Text>(), t => t.text == "c").transform.parent.gameObject);
            world.Read("MsgRequestCGhostAccept");
            world.Reply(world.Msg("MsgResponseCGhostAccept"));
            Assert.True(EngineLoop.RunUntil(() => tasks.taskItemInfoList.curOperationTaskType == (int)world.Static("TaskConst", "CATCH_GHOST"), 10));

            // Another player's world-channel call for help with his team task 1003 shows in the small chat; a tap on
            // its apply link asks the server for the task's help info with the line's values, and the server's answer
            // (his team 77) asks to join that team.
            dynamic help = world.Msg("FuncChatData");
            help.msgtype = 1;
            help.msgid = "h1";
            help.ishelp = 1;
            help.paramint.Add(1003);
            dynamic push = world.Msg("MsgPushChatResponse");
            push.type = 2;
            push.playerid = 8;
            push.name = "other";
            push.funcdata = help;
            world.Reply(push);
            Text line = null;
            Assert.True(EngineLoop.RunUntil(() => (line = Array.Find(world.Shown("WndSmallChat").GetComponentsInChildren<Text>(),
                t => t.GetType().Name == "ExtendText" && t.text.EndsWith("a</color>"))) != null, 10));
            EngineLoop.RunFrame();
            int at = line.text.LastIndexOf("</color>") - 1;
            Vector3 centre = Vector3.zero;
            for (int k = 0; k < 4; k++) centre += line.cachedTextGenerator.verts[at * 4 + k].position / 4;
            Camera ui = ((dynamic)world.Static("Main", "Instance")).UICamera;
            UIInput.Click(line.gameObject, RectTransformUtility.WorldToScreenPoint(ui, line.rectTransform.TransformPoint(centre)));
            dynamic asked = world.Read("MsgFuncChatGetTaskInfoRequest");
            Assert.Equal(1, asked.msgtype);
            Assert.Equal(8, asked.playerid);
            Assert.Equal("h1", asked.uid);
            Assert.Equal(2, asked.chatchannel);
            dynamic info = world.Msg("MsgFuncChatGetTaskInfoResponse");
            info.msgtype = 1;
            info.uid = "h1";
            info.chatchannel = 2;
            info.teamid = 77;
            world.Reply(info);
            Assert.Equal(77, world.Read("MsgQuickApplyTeamRequest").teamid);

            // His call for help with his collect task 1004 (an item of big type 1, the potion 20001), with two potions in
            // the bag (grids 0 and 1): the server's answer to the same request (both links
            // ask it) opens the item pick on the potions, the first picked; a tap on the second cell picks it, and the
            // pick's button asks to hand it over for him with the window's values (his line, the big type, the grid); the
            // server's answer shows its tip.
            GearAndGrowthJobsTests.BagGrid(world, 0, 20001, 1);
            GearAndGrowthJobsTests.BagGrid(world, 1, 20001, 1);
            Assert.True(EngineLoop.RunUntil(() => world.Model("BagModel").Pack.NumOf(20001) == 2, 10));
            help.msgid = "h2";
            help.paramint[0] = 1004;
            world.Reply(push);
            Assert.True(EngineLoop.RunUntil(() => world.Model("ChatModel").allFunctionChatInfoDic.ContainsKey("h2"), 10));
            info.uid = "h2";
            world.Reply(info);
            Transform pick = world.Shown("WndSelectItemView");
            Transform second = pick.FindChild("Right/GridList/Grids/1");
            UIInput.Click(second.gameObject);
            Assert.True(second.FindChild("selectBorder").gameObject.activeSelf && pick.FindChild("Left").gameObject.activeSelf);
            UIInput.Click(pick.FindChild("Right/Button_Fun").gameObject);
            dynamic handed = world.Read("MsgRequestHelpOtherFinishTask");
            Assert.Equal(8, handed.helpid);
            Assert.Equal("h2", handed.uid);
            Assert.Equal(1, handed.itemid);
            Assert.Equal(new[] { 1 }, ((System.Collections.Generic.List<int>)handed.indexlist).ToArray());
            Assert.Equal(1004, handed.taskid);
            world.Reply(world.Msg("MsgResponseHelpOtherFinishTask"));
            Transform tips = world.Shown("QuickTips");
            Assert.True(EngineLoop.RunUntil(() => Array.Exists(tips.GetComponentsInChildren<Text>(), t => t.text == "d"), 10));
        }
    }

    [Fact]
    public void TheTaskWindowsCanAcceptTabOpensWhenNoDailyTaskIsListed()
    {
        using (var world = new World())
        {
            // The server's accepted task 1001, which the task window lists on its first tab.
            UpdateSelf(world, Nested(8, Nested(4, MapChange(1, (1001, Server.Field(1, 1001))))));
            dynamic tasks = world.Model("TaskModel");
            Assert.True(EngineLoop.RunUntil(() => tasks.taskItemInfoList.tasks.ContainsKey(1001), 10));
            Transform wnd = world.Open("WndTask");
            int Listed() => System.Linq.Enumerable.Count(wnd.FindChild("left").GetComponentsInChildren<Text>(), t => t.name == "titleText"
                && t.gameObject.activeInHierarchy && t.gameObject.GetComponent(world.Type("UIEventListener")) != null);
            Assert.Equal(1, Listed());

            // A role of level 60 with no daily task may take one, but the config lists no daily task to draw: the
            // can-accept tab still opens and lists none.
            GearAndGrowthJobsTests.Sync(world, "player.level", 60);
            Assert.True(EngineLoop.RunUntil(() => world.Model("RoleModel").SelfScenePlayer.player.level == 60, 10));
            UIInput.Click(wnd.FindChild("CommonTabBtns/btn2").gameObject);
            Assert.True(EngineLoop.RunUntil(() => Listed() == 0, 10));

            // A task the server adds then (1005) leaves that tab listing none.
            UpdateSelf(world, Nested(8, Nested(4, MapChange(1, (1005, Server.Field(1, 1005))))));
            Assert.True(EngineLoop.RunUntil(() => tasks.taskItemInfoList.tasks.ContainsKey(1005), 10));
            Assert.Equal(0, Listed());
        }
    }

    [Fact]
    public void AnotherPlayersFormerNamesShowInTheirWindow()
    {
        using (var world = new World())
        {
            // The server's fight value of the role (player 6, combat 9) and its level, 60.
            UpdateSelf(world, Nested(6, Server.Field(9, 1234)));
            GearAndGrowthJobsTests.Sync(world, "player.level", 60);
            Assert.True(EngineLoop.RunUntil(() => world.Model("RoleModel").SelfScenePlayer.player.level == 60, 10));
            Assert.Equal(1234, world.Model("RoleModel").SelfScenePlayer.player.combat);

            // The main city's role head opens the role window, which shows it (the role's fashion in use, 1, as the
            // server syncs it: player 6, fashion data 85, its list 2).
            UpdateSelf(world, Nested(6, Nested(85, Server.Field(1, 1), MapChange(2, (1, Server.Field(1, 1))))));
            UIInput.Click(world.Game.Go(world.View("WndRoleAndPetInfo")).transform.FindChild("roleInfo/headIconBg0").gameObject);
            Transform role = world.Shown("WndRole");
            Assert.Equal("1234", role.FindChild("right/attribute/FightValue/fightValueText").GetComponent<Text>().text);
            Assert.Equal("Lv.60", role.FindChild("left/Role/levelText").GetComponent<Text>().text);
            Text exp = role.FindChild("right/attribute/exp/bg/expText").GetComponent<Text>();
            Assert.Equal("0/0", exp.text);
            // The server's experience (player experience) shows in the open window.
            GearAndGrowthJobsTests.Sync(world, "player.experience", 5);
            Assert.True(EngineLoop.RunUntil(() => exp.text == "5/0", 10));

            // The role menu asks for another player's former names; the answer opens their window, newest first.
            world.Model("RoleModel").MsgOtherPlayerNameRequest(8);
            Assert.Equal(8, world.Read("MsgOtherPlayerNameRequest").playerid);
            dynamic answer = world.Msg("MsgOtherPlayerNameResponse");
            foreach (var (name, time) in new[] { ("old", 1), ("newer", 2) })
            {
                dynamic used = world.Msg("UseName");
                used.name = name;
                used.ctime = time;
                answer.names.Add(used);
            }
            world.Reply(answer);
            Transform wnd = world.Shown("WndOnceNames");
            Transform grid = wnd.FindChild("tip0/info/scrollContent/content");
            var shown = new System.Collections.Generic.List<string>();
            foreach (Text text in grid.GetComponentsInChildren<Text>())
                if (text.gameObject.activeInHierarchy) shown.Add(text.text);
            Assert.Equal(new[] { "newer", "old" }, shown);
        }
    }

    [Fact]
    public void HoldingAMoveKeyWalksTheRoleAndSendsTheMoveRequest()
    {
        using (var world = new World())
        {
            // The server's move speed for the role (player: move info 10, speed 2).
            UpdateSelf(world, Nested(10, Fixed(1, 2f)));
            dynamic self = world.Static("RoleControl", "MainRole");
            Assert.True(EngineLoop.RunUntil(() => self.RoleBaseData.SyncData.moveinfo.move_speed == 2f, 10));

            // With tap-to-walk on (the setting window's check box), a tap on the ground ahead walks the role there: the
            // main camera's ray hits the stage's ground ahead, the way there ends on the map's walkable cell (z 0.5), and
            // the move requests carry the role's way.
            world.Type("SettingModel").GetProperty("IsClickRun").SetValue(null, true);
            Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height * 0.75f, 0);
            Input.SetMouseButton(0, true);
            EngineLoop.RunFrame();
            Input.SetMouseButton(0, false);
            dynamic tap = world.Read("MsgPlayerMove");
            Assert.True(tap.roads[0].z > 0 && tap.roads[0].z <= 0.5f);
            Assert.True(EngineLoop.RunUntil(() => self.GetPos().z == 0.5f, 10));
            Input.SetKey(KeyCode.W, true);
            try
            {
                dynamic move = world.Read("MsgPlayerMove");
                Assert.Equal(World.PlayerId, move.playerid);
                Assert.Equal(99, move.mapid);
                Assert.True(move.roads[0].z > 0);
            }
            finally
            {
                Input.SetKey(KeyCode.W, false);
            }

            // The main city's map name opens its small map (map 99's row gives it one); the small map's switch opens the
            // big map for a role of level 3 and up (player 6, level 7).
            UpdateSelf(world, Nested(6, Server.Field(7, 3)));
            Assert.True(EngineLoop.RunUntil(() => (int)((dynamic)world.Static("RoleControl", "MainRole")).RoleBaseData._level == 3, 10));
            UIInput.Click(world.Shown("WndSmallMapIcon").FindChild("container/txtMapName").gameObject);
            UIInput.Click(world.Shown("WndSmallMap").FindChild("imgMap/btnChange").gameObject);
            Transform big = world.Shown("WndBigMap");
            Assert.False(world.Game.Visible(world.View("WndSmallMap")));

            // The big map's scene icons (its rows 0 and 1): the first, whose scene is not open yet, asks nothing; the
            // second asks the server to pass the role to its map (144) and closes the big map.
            UIInput.Click(big.FindChild("imgScene0").gameObject);
            UIInput.Click(big.FindChild("imgScene1").gameObject);
            Assert.Equal(144, world.Read("MsgRequestPassPlayer").map_id);
            Assert.False(world.Game.Visible(world.View("WndBigMap")));
        }
    }

    [Fact]
    public void DyingAsksToReviveAndTheServerRevivesTheRole()
    {
        using (var world = new World())
        {
            // The server's state of the role: dead (player: fight info 11, entity state 2 = 2). The main city revives
            // in place without asking (its map row's revival type 2).
            UpdateSelf(world, Nested(11, Server.Field(2, 2)));
            dynamic role = world.Static("RoleControl", "MainRole");
            Assert.True(EngineLoop.RunUntil(() => (bool)role.RoleBaseData.IsDead, 10));
            world.Read("MsgDoRevival");
            UpdateSelf(world, Nested(11, Server.Field(2, 0)));
            Assert.True(EngineLoop.RunUntil(() => !(bool)role.RoleBaseData.IsDead, 10));
        }
    }

    [Fact]
    public void RenameSendsTheNameEnteredAndTheServersNameReachesTheRole()
    {
        using (var world = new World())
        {
            // The rename window as the role window opens it (no rename item: paid in yuan bao, at the price shown).
            world.View("WndRename").Show(null);
            Transform wnd = world.Shown("WndRename");
            wnd.FindChild("InputField").GetComponent<InputField>().text = "b";
            UIInput.Click(wnd.FindChild("btnOK").gameObject);
            dynamic req = world.Read("MsgRenameRequest");
            Assert.Equal("b", req.rename);
            Assert.Equal(1, req.type);
            Assert.False(world.Game.Visible(world.View("WndRename")));

            // The server's answer and the role's new name (player 6, player_name 2).
            dynamic answer = world.Msg("MsgRenameResponse");
            answer.result = 1;
            answer.rename = "b";
            world.Reply(answer);
            UpdateSelf(world, Nested(6, Server.Field(2, new[] { (byte)'b' })));
            Assert.True(EngineLoop.RunUntil(() => world.Model("RoleModel").SelfScenePlayer.player.player_name == "b", 10));
        }
    }
}
