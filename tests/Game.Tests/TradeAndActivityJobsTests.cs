using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The jobs from the entered world, the test playing the game server: request-buy, stall and market, daily recharge and the
// SDK recharge, three-reward, daily activities, common activities, lottery, Christmas and proposal. Each test: the
// server's message in and the model holding it, the job's window showing it, the window's request out and the
// server's answer taken in.
[Collection("Engine")]
public class TradeAndActivityJobsTests
{
    static void Until(Func<bool> done) => Assert.True(World.Until(done));

    /// <summary>The stack put into grid 0 of the self player's bag as the server syncs it, once the bag counts it.</summary>
    static void FillBag(World world, int itemid, int num)
    {
        GearAndGrowthJobsTests.BagGrid(world, 0, itemid, num);
        Until(() => (int)world.Type("BagModel").GetMethod("NumOwn").Invoke(null, new object[] { itemid, true, 0, true }) == num);
    }

    [Fact]
    public void RequestBuyListedSellsTheOwnedItemFromTheTipWindowAndTheSoldRequestLeavesTheList()
    {
        using (var world = new World())
        {
            FillBag(world, 20005, 2);
            // The trading window as the main city's button opens it; its request-buy tab asks for the kinds wanted in its
            // first sub type (101); the server has one kind (10101), which shows.
            Transform trade = world.Open("WndTransaction");
            UIInput.Click(trade.FindChild("buttons/btn2").gameObject);
            Assert.Equal(101, world.Read("MsgRequestStallWantedTypeList").type);
            dynamic kind = world.Msg("StallWantedTypeData");
            kind.subtype = 10101;
            kind.num = 2;
            dynamic kinds = world.Msg("MsgResponseStallWantedTypeList");
            kinds.type = 101;
            kinds.type_list.Add(kind);
            world.Reply(kinds);
            Transform panel = trade.FindChild("requestBuyView/requestBuyListPanel/rightPanel");
            Transform kindGrid = panel.FindChild("subTypePanel/scrollGrid");
            Until(() => kindGrid.Cast<Transform>().Any(c => c.gameObject.activeSelf));

            // The kind, clicked, asks for its requests; the server's two (2 gems wanted for 30, 1 of another item for
            // 8) show with their totals.
            UIInput.Click(kindGrid.Cast<Transform>().First(c => c.gameObject.activeSelf).gameObject);
            Assert.Equal(10101, world.Read("MsgRequestStallWantedList").subtype);
            dynamic requestBuy = world.Model("RequestBuyModel");
            dynamic list = world.Msg("MsgResponseStallWantedList");
            foreach (var (itemid, num, price, key) in new[] { (20005, 2, 30, "w"), (20006, 1, 8, "x") })
            {
                dynamic wanted = world.Msg("StallWantedItem");
                wanted.itemid = itemid;
                wanted.num = num;
                wanted.price = price;
                wanted.key = key;
                list.wantedlist.Add(wanted);
            }
            list.page = 1;
            list.all_page = 1;
            world.Reply(list);
            Until(() => requestBuy.GetRequestBuySyncList().Count == 2);
            Transform rows = panel.FindChild("contentPanel/scroll/scrollGrid");
            Until(() => rows.Cast<Transform>().Count(c => c.gameObject.activeSelf) == 2);
            Transform[] shown = rows.Cast<Transform>().Where(c => c.gameObject.activeSelf).ToArray();
            Assert.Equal(new[] { "30", "8" }, shown.Select(c => c.FindChild("moneyIcon2/price").GetComponent<Text>().text));

            // The gems' request, picked, and the sell button open the tip window for it: item, total price and key.
            UIInput.Click(shown[0].gameObject);
            UIInput.Click(panel.FindChild("contentPanel/buyBtn").gameObject);
            Transform wnd = world.Shown("WndRequestBuyTip");
            Assert.Equal("Gem", wnd.FindChild("contentPanel/name").GetComponent<Text>().text);
            Assert.Equal("30", wnd.FindChild("contentPanel/money/txt/money").GetComponent<Text>().text);

            // Sell: the request goes out by its key and the window closes; the server's new list no longer holds it.
            UIInput.Click(wnd.FindChild("contentPanel/sureBtn").gameObject);
            Assert.Equal("w", world.Read("MsgRequestSellStallWantedItem").key);
            Assert.False(world.Game.Visible(world.View("WndRequestBuyTip")));
            dynamic refreshed = world.Msg("MsgResponseStallWantedList");
            refreshed.page = 1;
            refreshed.all_page = 1;
            world.Reply(refreshed);
            Until(() => requestBuy.GetRequestBuySyncList().Count == 0);
        }
    }

    [Fact]
    public void StoreOpensOnTheServersLimitedOffersAndItsBuySendsTheOfferAndTheAnswerTakesItOff()
    {
        using (var world = new World())
        {
            FillBag(world, 20005, 1);
            // The store as the main city's icon opens it asks for the limited offers; offer 1 runs for an hour, offer 4
            // for two and a half.
            Transform wnd = world.Open("WndStore");
            world.Read("MsgRequestMysteryShopList");
            dynamic offers = world.Msg("MsgResponseMysteryShopList");
            foreach (int shop in new[] { 1, 4 })
            {
                dynamic offer = world.Msg("MysteryShopItem");
                offer.shop_id = shop;
                offer.end_time = (uint)((int)world.Type("Util").GetMethod("GetServerTime").Invoke(null, null) + 1800 * (shop + 1));
                offers.shop_list.Add(offer);
            }
            world.Reply(offers);
            dynamic store = world.Model("StoreModel");
            Until(() => store.GetMysteryShopList().Count == 2);
            Transform grid = wnd.FindChild("limitPanel/scrollView/scrollGrid");
            Until(() => grid.Cast<Transform>().Count(c => c.gameObject.activeSelf) == 2);
            Transform row = grid.GetChild(0);
            Assert.Contains("Gem", row.FindChild("name").GetComponent<Text>().text);
            Assert.Equal(new[] { "1", "2" }, grid.Cast<Transform>().Where(c => c.gameObject.activeSelf).Select(c => c.FindChild("curText").GetComponent<Text>().text));

            // Buy: one of the offer, paid with the owned item; the server's new list no longer holds it.
            UIInput.Click(row.FindChild("buyBtn").gameObject);
            dynamic buy = world.Read("MsgShopBuyRequest");
            Assert.Equal(1, buy.shopid);
            Assert.Equal(1, buy.num);
            dynamic bought = world.Msg("MsgShopBuyResponse");
            bought.result = 1;
            world.Reply(bought);
            world.Reply(world.Msg("MsgResponseMysteryShopList"));
            Until(() => store.GetMysteryShopList().Count == 0 && !row.gameObject.activeSelf);
        }
    }

    /// <summary>A listing of the player's own stall as the server sends it.</summary>
    static dynamic Listing(World world, int state)
    {
        dynamic sale = world.Msg("StallSelfItemSyncObj");
        sale.itemid = 20005;
        sale.num = 2;
        sale.price = 10;
        sale.state = state;
        sale.grid = 3;
        sale.key = "k";
        return sale;
    }

    [Fact]
    public void OwnStallListingShowsInTheQuickStallWindowWhoseResaleSendsItAgainAndTheMarketsListingIsBought()
    {
        using (var world = new World())
        {
            // The own stall list: a listing that has expired (state 1) lights the trading red dot.
            dynamic stall = world.Model("StallNewModel");
            dynamic self = world.Msg("MsgResponseNewStallSelfList");
            dynamic expired = Listing(world, 1);
            self.stalllist.Add(expired);
            world.Reply(self);
            Until(() => stall.isShowRedPoint);

            // The listing's window, as the stall's own cell opens it: the item and its price.
            world.Type("WndQuickStallView").GetMethod("Show").Invoke(null, new object[] { expired });
            Transform wnd = world.Shown("WndQuickStallView");
            Assert.Equal("Gem", wnd.FindChild("txts/name").GetComponent<Text>().text);
            Assert.Equal("10", wnd.FindChild("txts/moneyTxt0").GetComponent<Text>().text);

            // Put on sale again: the listing goes out as it is and the window closes.
            UIInput.Click(wnd.FindChild("reSaleBtn").gameObject);
            dynamic resale = world.Read("MsgRequestNewStallOnSales");
            Assert.Equal(1, resale.salelist.Count);
            Assert.Equal(20005, resale.salelist[0].itemid);
            Assert.Equal(3, resale.salelist[0].stallgrid);
            Assert.Equal(10, resale.salelist[0].price);
            Assert.False(world.Game.Visible(world.View("WndQuickStallView")));

            // The server's new list has it on sale (state 2): the red dot goes out.
            dynamic onSale = world.Msg("MsgResponseNewStallSelfList");
            onSale.stalllist.Add(Listing(world, 2));
            world.Reply(onSale);
            Until(() => !stall.isShowRedPoint);

            // The trading window as the main city's button opens it: the market asks for the kinds on sale in its
            // first sub type (101); the server has one kind (10101), which shows.
            Transform trade = world.Open("WndTransaction");
            Assert.Equal(101, world.Read("MsgRequestNewStallTypeList").type);
            // The market's type tree shows its first type's button, named first in display order.
            Transform types = trade.FindChild("stallNewView/stallNewBuyView/leftPanel/typeScroll/grid");
            Assert.Contains(types.Cast<Transform>(), c => c.gameObject.activeSelf && c.name == "0");
            dynamic kind = world.Msg("StallTypeData");
            kind.subtype = 10101;
            kind.num = 1;
            dynamic kinds = world.Msg("MsgResponseNewStallTypeList");
            kinds.type = 101;
            kinds.type_list.Add(kind);
            world.Reply(kinds);
            Transform itemType = trade.FindChild("stallNewView/stallNewBuyView/rightPanel/itemType");
            Transform kindGrid = itemType.FindChild("itemTypeScroll/grid");
            Until(() => kindGrid.Cast<Transform>().Any(c => c.gameObject.activeSelf));

            // The kind, clicked, asks for its listings; the server's two listings show with their items and prices.
            UIInput.Click(kindGrid.Cast<Transform>().First(c => c.gameObject.activeSelf).gameObject);
            dynamic ask = world.Read("MsgRequestNewStallList");
            Assert.Equal(10101, ask.subtype);
            Assert.Equal(1, ask.page);
            dynamic offers = world.Msg("MsgResponseNewStallList");
            offers.subtype = 10101;
            offers.page = 1;
            offers.all_page = 1;
            foreach (var (key, num, price) in new[] { ("s", 2, 10), ("t", 1, 4) })
            {
                dynamic offer = world.Msg("StallItemSyncObj");
                offer.itemid = 20005;
                offer.num = num;
                offer.price = price;
                offer.key = key;
                offers.stalllist.Add(offer);
            }
            world.Reply(offers);
            Transform cells = itemType.FindChild("itemView/itemScroll/grid");
            Until(() => cells.Cast<Transform>().Count(c => c.gameObject.activeSelf) == 2);
            Transform[] shown = cells.Cast<Transform>().Where(c => c.gameObject.activeSelf).ToArray();
            Assert.Equal(new[] { "Gem", "Gem" }, shown.Select(c => c.FindChild("infoGo/name").GetComponent<Text>().text));
            Assert.Equal(new[] { "10", "4" }, shown.Select(c => c.FindChild("infoGo/price").GetComponent<Text>().text));
            Transform cell = shown[0];

            // Buy the first listing, both of its count at 10 (20 silver), with none owned: the exchange window
            // opens for the shortfall in place of the buy.
            UIInput.Click(cell.gameObject);
            GameObject buyBtn = itemType.FindChild("itemView/buyBtn").gameObject;
            UIInput.Click(buyBtn);
            world.Shown("WndChangeMoney");
            World.SetVisible(world.View("WndChangeMoney"), false);

            // With the money (silver, Player field 14 in ScenePlayer field 6), the buy names its key, price and count;
            // the answer takes it off the list.
            world.SyncSelfUpdate(Server.Field(6, Server.Field(14, 20)));
            Until(() => world.Model("BagModel").OwnMoney(3) == 20);
            UIInput.Click(buyBtn);
            dynamic buy = world.Read("MsgRequestNewBuyStallItem");
            Assert.Equal("s", buy.itemkey);
            Assert.Equal(10, buy.buyprice);
            Assert.Equal(10101, buy.subtype);
            Assert.Equal(2, buy.num);
            dynamic bought = world.Msg("MsgResponseNewBuyStallItem");
            bought.result = 1;
            bought.key = "s";
            world.Reply(bought);
            Until(() => cells.Cast<Transform>().Count(c => c.gameObject.activeSelf) == 1);
            Assert.Equal("4", cells.Cast<Transform>().First(c => c.gameObject.activeSelf).FindChild("infoGo/price").GetComponent<Text>().text);
        }
    }

    /// <summary>The pages of the market listing requests the game sent within a second of its time, in order; the other
    /// messages (pings) are passed over.</summary>
    static int[] StallListPagesAsked(World world)
    {
        EngineLoop.Run(1);
        System.Threading.Thread.Sleep(300);
        var pages = new System.Collections.Generic.List<int>();
        while (world.Client.Available >= 12)
        {
            dynamic msg = Server.ReadMsg(world.Game, world.Client);
            if (msg != null && msg.GetType().Name == "MsgRequestNewStallList")
                pages.Add((int)msg.page);
        }
        return pages.ToArray();
    }

    /// <summary>The server's page of two listings of kind 10101, keyed by page and place ("2a", "2b"), of three pages.</summary>
    static dynamic StallPage(World world, int page)
    {
        dynamic offers = world.Msg("MsgResponseNewStallList");
        offers.subtype = 10101;
        offers.page = page;
        offers.all_page = 3;
        foreach (string place in new[] { "a", "b" })
        {
            dynamic offer = world.Msg("StallItemSyncObj");
            offer.itemid = 20005;
            offer.num = 1;
            offer.price = page;
            offer.key = page + place;
            offers.stalllist.Add(offer);
        }
        return offers;
    }

    [Fact]
    public void MarketListingsBoundAtTheListsEndAskEachNextPageOnceAndThePreviousPageButtonShowsThatPageAlone()
    {
        using (var world = new World())
        {
            // The market's kind 10101, as the trading window shows it and the player clicks it: page 1 of 3 is asked.
            Transform trade = world.Open("WndTransaction");
            world.Read("MsgRequestNewStallTypeList");
            dynamic kind = world.Msg("StallTypeData");
            kind.subtype = 10101;
            kind.num = 6;
            dynamic kinds = world.Msg("MsgResponseNewStallTypeList");
            kinds.type = 101;
            kinds.type_list.Add(kind);
            world.Reply(kinds);
            Transform itemType = trade.FindChild("stallNewView/stallNewBuyView/rightPanel/itemType");
            Transform kindGrid = itemType.FindChild("itemTypeScroll/grid");
            Until(() => kindGrid.Cast<Transform>().Any(c => c.gameObject.activeSelf));
            UIInput.Click(kindGrid.Cast<Transform>().First(c => c.gameObject.activeSelf).gameObject);
            Assert.Equal(1, world.Read("MsgRequestNewStallList").page);
            Text page = itemType.FindChild("itemView/page").GetComponent<Text>();

            // Each page as the server answers it: the rows bound at the list's end ask for the next page once, and no
            // more while it is on its way; after the last page nothing more is asked.
            foreach (var (answered, next) in new[] { (1, new[] { 2 }), (2, new[] { 3 }), (3, new int[0]) })
            {
                world.Reply(StallPage(world, answered));
                Until(() => page.text == answered + "/3");
                Assert.Equal(next, StallListPagesAsked(world));
            }

            // The previous-page button on the last page asks for page 2, whose listings the list then shows alone from
            // its top; its rows at the list's end ask for page 3 once more.
            UIInput.Click(itemType.FindChild("itemView/dowmBtn").gameObject);
            Assert.Equal(new[] { 2 }, StallListPagesAsked(world));
            world.Reply(StallPage(world, 2));
            Until(() => page.text == "2/3");
            Transform cells = itemType.FindChild("itemView/itemScroll/grid");
            Assert.Equal(new[] { "2", "2" }, cells.Cast<Transform>().Where(c => c.gameObject.activeSelf).Select(c => c.FindChild("infoGo/price").GetComponent<Text>().text));
            Assert.Equal(new[] { 3 }, StallListPagesAsked(world));
        }
    }

    /// <summary>The server's VIP data: level 1 until the given time, with that many uses of buy-times row 2 bought.</summary>
    static dynamic Vip(World world, int endTime, int bought)
    {
        dynamic vip = world.Msg("MsgResponseVip");
        vip.lv = 1;
        vip.end_time = endTime;
        dynamic used = world.Msg("VipCostCnt");
        used.cnt_type = 2;
        used.cnt = bought;
        vip.cnt_list.Add(used);
        return vip;
    }

    [Fact]
    public void DailyRechargeWindowShowsTheReachedStageWhoseRewardIsTakenAndARechargeReachesTheSdkUnpaid()
    {
        using (var world = new World())
        {
            // The window asks for the day's recharge; stage 1 is reached (1 of 1) and not yet taken.
            Transform wnd = world.Open("WndEverydayRecharge");
            world.Read("MsgRequestDailyTotalPay");

            // Nothing reached yet: the recharge button opens the recharge tab, which lists the platform's products (1
            // at 6, 2 at 0). The one tapped goes to the SDK, which answers nothing: no payment reaches the game.
            UIInput.Click(wnd.FindChild("content/rechargeBtn").gameObject);
            Transform change = world.Shown("WndMoneyChange");
            Transform[] products = change.FindChild("changePanel/grid").Cast<Transform>().Where(c => c.gameObject.activeSelf).ToArray();
            Assert.Equal(new[] { "$ 6", "$ 0" }, products.Select(c => c.FindChild("txts/money").GetComponent<Text>().text));
            int calls = AndroidJavaObject.Calls.Count;
            UIInput.Click(products[0].gameObject);
            var pay = AndroidJavaObject.Calls.Skip(calls).Single(c => c.Key.EndsWith(".pay"));
            Assert.Equal("6", pay.Value[2]);
            Assert.Equal("1", pay.Value[5]);
            EngineLoop.Run(1);
            dynamic payModel = world.Model("PayModel");
            Assert.Equal(0, payModel.numFillTotal);
            World.SetVisible(world.View("WndMoneyChange"), false);

            dynamic stage = world.Msg("WeekDayTotalPay");
            stage.reward_id = 1;
            stage.complte_cnt = 1;
            dynamic daily = world.Msg("MsgResponseDailyTotalPay");
            daily.reward_list.Add(stage);
            world.Reply(daily);
            dynamic model = world.Model("EverydayRechargeModel");
            Until(() => model.GetDailyRewardState(1) == 1);
            GameObject get = wnd.FindChild("content/getBtn").gameObject;
            Assert.True(get.activeSelf);
            Assert.False(wnd.FindChild("content/rechargeBtn").gameObject.activeSelf);

            // Take it: the request names the stage, and the answer marks it taken.
            UIInput.Click(get);
            Assert.Equal(1, world.Read("MsgRequestTakeDailyTotalPay").reward_id);
            dynamic taken = world.Msg("MsgResponseTakeDailyTotalPay");
            taken.reward_id = 1;
            world.Reply(taken);
            Until(() => model.GetDailyRewardState(1) == 2);

            // The server's pay totals after a recharge it was told of: the window's progress shows the day's total.
            Text progress = wnd.FindChild("content/progressText").GetComponent<Text>();
            string before = progress.text;
            dynamic totals = world.Msg("MsgResponsePayAct");
            totals.pay_total = 6;
            totals.today_pay = 6;
            world.Reply(totals);
            Until(() => payModel.numFillTotal == 6);
            Assert.NotEqual(before, progress.text);
            Assert.Contains("360", progress.text);

            // The server's VIP data: level 1 for an hour, no extra use of buy-times row 2 bought yet.
            dynamic vip = world.Model("VIPModel");
            int now = (int)world.Type("Util").GetMethod("GetServerTime").Invoke(null, null);
            world.Reply(Vip(world, now + 3600, 0));
            Until(() => vip.vipLv == 1 && vip.isVip);
            // The buy-times window as the activities' buy buttons open it: level 1 allows one more use.
            object row = world.Type("ConfigManager").GetMethod("GetConfig", new[] { typeof(string), typeof(int) }).Invoke(null, new object[] { "ConfigVipbuytimes", 2 });
            world.View("WndVipBuyActiveCount").Show((dynamic)row);
            Transform buyTimes = world.Shown("WndVipBuyActiveCount");
            Text count = buyTimes.FindChild("grid/first/txtBuyCount").GetComponent<Text>();
            Assert.Equal("1/1", count.text);
            UIInput.Click(buyTimes.FindChild("buyBtn").gameObject);
            Assert.Equal(2, world.Read("MsgRequestCostVipCnt").cnt_type);
            // The server's VIP data now counts the use bought, and its answer refreshes the window.
            world.Reply(Vip(world, now + 3600, 1));
            dynamic cost = world.Msg("MsgResponseCostVipCnt");
            cost.cnt_type = 2;
            cost.cnt = 1;
            world.Reply(cost);
            Until(() => count.text == "0/1");
        }
    }

    [Fact]
    public void ThreeRewardWindowListsTheTokenUsersAndPickingOneAsksThatPlayer()
    {
        using (var world = new World())
        {
            // The window as the bounty leader's path opens it asks who has used tokens.
            WindowRecipes.ShowThroughUi(world, "WndThreeReward");
            Transform wnd = world.Shown("WndThreeReward");
            world.Read("MsgRequestGetUseOfferToken");

            // Players 8 and 9 have used tokens: the model holds them and the window lists both.
            dynamic users = world.Msg("MsgResponseGetUseOfferToken");
            foreach (var (id, name) in new[] { (8u, "b"), (9u, "c") })
            {
                dynamic user = world.Msg("PlayerUseOfferTokenInfo");
                user.player_id = id;
                user.player_name = name;
                user.use_cnt = 1;
                users.use_token_info_list.Add(user);
            }
            world.Reply(users);
            dynamic model = world.Model("ThreeRewardModel");
            Until(() => model.use_token_info_list != null && model.use_token_info_list.Count == 2);
            Transform[] options = wnd.FindChild("grid").Cast<Transform>().Where(c => c.gameObject.activeSelf).ToArray();
            Assert.Equal(new[] { "b", "c" }, options.Select(c => c.FindChild("text").GetComponent<Text>().text));
            Transform option = options[1];

            // Picking the second player asks them to use a token, from the own player, and closes the window.
            UIInput.Click(option.gameObject);
            dynamic select = world.Read("MsgRequestSelectPlayer");
            Assert.Equal(World.PlayerId, select.require_player_id);
            Assert.Equal(9u, select.be_require_player_id);
            Assert.False(world.Game.Visible(world.View("WndThreeReward")));

            // The welfare window as the main city's icon opens it, on its sign-in tab, asks for the month's sign-in;
            // the server's answer: month 1, day 1 signed and its first cumulative reward taken, so day 2 may be signed.
            Transform welfare = world.Open("WndReward");
            world.Read("MsgCheckSignRequest");
            dynamic sign = world.Msg("MsgCheckSignResponse");
            sign.month = 1;
            sign.signday = 1;
            sign.reward_index_list.Add(1);
            world.Reply(sign);
            dynamic rewards = world.Model("RewardModel");
            Until(() => rewards.GetSignStatus(2) == 1);
            Transform day1 = welfare.FindChild("ViewSignIn/scroll/grid/0"), day2 = welfare.FindChild("ViewSignIn/scroll/grid/1");
            Text signed = welfare.FindChild("ViewSignIn/Slider/Text").GetComponent<Text>();
            Assert.True(day1.FindChild("gotIcon").gameObject.activeSelf);
            Assert.False(day2.FindChild("gotIcon").gameObject.activeSelf);
            Assert.Equal("1", signed.text);
            Transform addup1 = welfare.FindChild("ViewSignIn/rewardLayout/item_1"), addup2 = welfare.FindChild("ViewSignIn/rewardLayout/item_2");
            Assert.True(addup1.FindChild("get").gameObject.activeSelf);
            Assert.Equal("2", addup2.FindChild("condition").GetComponent<Text>().text);

            // Signing day 2 sends the sign-in; the answer counts it signed, in the model and the window.
            UIInput.Click(day2.gameObject);
            world.Read("MsgSignRequest");
            dynamic signedIn = world.Msg("MsgSignResponse");
            signedIn.result = 1;
            world.Reply(signedIn);
            Until(() => rewards.GetSignStatus(2) == 2 && signed.text == "2");
            Assert.True(day2.FindChild("gotIcon").gameObject.activeSelf);

            // Two days signed: the second cumulative reward, tapped, is asked for.
            UIInput.Click(addup2.FindChild("icon").gameObject);
            Assert.Equal(2, world.Read("MsgRequestSignReward").reward_index);
        }
    }

    [Fact]
    public void DailyActivityCountsAreHeldAndShownInTheCalendarWhoseChestRequestsTheRewardAndShowsItTaken()
    {
        using (var world = new World())
        {
            // The day's activity counts: activity 1 done twice.
            dynamic daily = world.Model("DailyActivitesModel");
            bool counted = false;
            world.Type("EventManager").GetMethod("Regist", new[] { typeof(int), typeof(Action<object>) })
                .Invoke(null, new object[] { (int)Enum.Parse(world.Type("EventEnum"), "OnActivityCntUpdate"), (Action<object>)(_ => counted = true) });
            dynamic cnt = world.Msg("ActivityCnt");
            cnt.activity_id = 1;
            cnt.cnt = 2;
            dynamic cnts = world.Msg("MsgResponseActivityCnt");
            cnts.activity_cnt_list.Add(cnt);
            world.Reply(cnts);
            Until(() => counted);
            Assert.Equal(2, world.Type("DailyActivitesModel").GetMethod("GetActivityCnt").Invoke(daily, new[] { Enum.ToObject(world.Type("ActivityCntId"), 1) }));

            // The own player's update: two team copies done today (Player field 26 in ScenePlayer field 6).
            world.SyncSelfUpdate(Server.Field(6, Server.Field(26, 2)));
            Until(() => (int)world.Model("RoleModel").SelfScenePlayer.player.teampve_count == 2);

            // The calendar as the main city's icon opens it lists the team copy (activity 3) with its count.
            Transform wnd = world.Open("WndDailyActivites");
            Assert.Equal("2/3", wnd.FindChild("scrollView/inviteGrid/item_3/texts/lblType").GetComponent<Text>().text);

            // The reward chest of point 1, clicked, asks for its reward.
            Transform chest = wnd.FindChild("ConReward/rewardLayout/reward1");
            GameObject got = chest.GetComponentsInChildren<Transform>(true).First(t => t.name == "get").gameObject;
            Assert.False(got.activeSelf);
            UIInput.Click(chest.gameObject);
            Assert.Equal(1, world.Read("MsgRequestRecDailyActivityReward").point_id);

            // The server grants it in the own player's update: the taken chests' flags (activity map key 66 in
            // SyncSelfSet field 10, ScenePlayer field 8) with the bits of points 1 and 2 set; both chests show taken, the
            // third not.
            world.SyncSelfUpdate(Server.Field(8, Server.Field(10, Server.MapDelta((66, 6)))));
            GameObject Got(int point) => wnd.FindChild("ConReward/rewardLayout/reward" + point).GetComponentsInChildren<Transform>(true).First(t => t.name == "get").gameObject;
            Until(() => got.activeSelf && Got(2).activeSelf);
            Assert.False(Got(3).activeSelf);
        }
    }

    [Fact]
    public void CommonActivitiesWindowListsTheRunningActivitiesAndItsRequestRefreshesThem()
    {
        using (var world = new World())
        {
            // Activity 1 runs: the model holds it.
            dynamic model = world.Model("CommonActivityModel");
            world.Reply(WindowRecipes.CommonActivityList(world, 1));
            Until(() => model.ActivityHelper.GetShowingCommonActivityVos((dynamic)Enum.ToObject(world.Type("CommonActivityTypeEnum"), 1)).Count == 1);

            // The window shows its button and the activity's own window; on showing it asks for the activities.
            Transform wnd = world.Open("WndCommonActivity");
            world.Shown("WndCommonActivityDouble");
            Transform buttons = wnd.FindChild("btnLayout/grid");
            Assert.Equal("a", buttons.FindChild("btn0/Text").GetComponent<Text>().text);
            world.Read("MsgRequestCommonActivitys");

            // The answer has a second activity: the window lists it too.
            world.Reply(WindowRecipes.CommonActivityList(world, 1, 2));
            Until(() => buttons.FindChild("btn1") != null && buttons.FindChild("btn1").gameObject.activeSelf);
            Assert.Equal("b", buttons.FindChild("btn1/Text").GetComponent<Text>().text);
        }
    }

    [Fact]
    public void WordCollectWindowShowsTheRowsOfTheActivityItsButtonPicks()
    {
        using (var world = new World())
        {
            // Two word-collect activities run: 7 with one exchange, 27 with two.
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString("local c = ConfigManager.GetConfigs('ConfigCommonactivity') c[27] = { ID = 27, Name = 'w', Tips = '', wndname = 'WndCommonActivityWordCollect', Type = 7 } "
                + "local t = ConfigManager.GetConfigs('ConfigCommonactivityexchange') for id, act in pairs({ [1] = 7, [2] = 27, [3] = 27 }) do "
                + "t[id] = { ID = id, ActivityID = act, lvstart = 0, lvend = 1, Exchangeid = id, NeedItemList = '{{20005,1}}', ExchangeList = '{{20006,1,0}}' } end package.loaded['Config.ConfigCommonactivityexchange'] = t");
            dynamic model = world.Model("CommonActivityModel");
            world.Reply(WindowRecipes.CommonActivityList(world, 7, 27));
            Until(() => model.ActivityHelper.GetShowingCommonActivityVos((dynamic)Enum.ToObject(world.Type("CommonActivityTypeEnum"), 1)).Count == 2);

            // The window opens on 7's one row; the second button shows 27's two.
            Transform wnd = world.Open("WndCommonActivity");
            Transform rows = world.Shown("WndCommonActivityWordCollect").FindChild("ScrollView/grid");
            Until(() => rows.Cast<Transform>().Count(r => r.gameObject.activeSelf) == 1);
            UIInput.Click(wnd.FindChild("btnLayout/grid/btn1").gameObject);
            Until(() => rows.Cast<Transform>().Count(r => r.gameObject.activeSelf) == 2);
        }
    }

    [Fact]
    public void RedPackRankListAnsweredAfterTheActivityEndedIsHeldWithTheSelfEntry()
    {
        using (var world = new World())
        {
            // The red-pack rank activity (9) runs: its window, opened from the activities window, asks for its rank list.
            dynamic model = world.Model("CommonActivityModel");
            world.Reply(WindowRecipes.CommonActivityList(world, 9));
            Until(() => model.ActivityHelper.GetShowingCommonActivityVos((dynamic)Enum.ToObject(world.Type("CommonActivityTypeEnum"), 1)).Count == 1);
            world.Open("WndCommonActivity");
            world.Shown("WndCommonActivityRedPackRank");
            Assert.Equal(29, world.Read("MsgRankingListInfoRequest").rankid);

            // The activity ends before the list comes; the list of two is held with the player's own entry beside it.
            world.Reply(WindowRecipes.CommonActivityList(world, 1));
            Until(() => model.ActivityHelper.GetShowingCommonActivityVos((dynamic)Enum.ToObject(world.Type("CommonActivityTypeEnum"), 1)).Count == 1
                && model.ActivityHelper.GetActivityList((dynamic)Enum.ToObject(world.Type("CommonActivityTypeEnum"), 1))[0].Id == 1);
            dynamic answer = world.Msg("MsgRankingListInfoResponse");
            answer.rankid = 29;
            foreach (var (id, position) in new[] { (8u, 0), (9u, 1) })
            {
                dynamic entry = world.Msg("RankingListInfo");
                entry.playerid = id;
                entry.position = position;
                entry.value = 5.0;
                answer.playerlistinfo.Add(entry);
            }
            world.Reply(answer);
            dynamic rank = world.Model("RankModel");
            Until(() => rank.rankDataDic.ContainsKey(29) && rank.rankDataDic[29].Count == 2);
            Until(() => rank.selfRankDic.ContainsKey(29) && rank.selfRankDic[29].playerId == World.PlayerId);
        }
    }

    [Fact]
    public void ShipHelpForFriendWindowSendsThePickedItemAndFriend()
    {
        using (var world = new World())
        {
            // Two online friends, 8 and 9.
            dynamic friends = world.Msg("MsgFriendsResponse");
            foreach (uint id in new[] { 8u, 9u })
            {
                dynamic friend = world.Msg("FriendStruct");
                friend.playerid = id;
                friend.isonline = 1;
                friends.friends.Add(friend);
            }
            world.Reply(friends);
            Until(() => world.Model("FriendModel").friendItemInfoList.OnLineFiendInfoList.Count == 2);

            // The own boat loading for a minute with two items to help with (11 in grid 1, 12 in grid 2), asked for to
            // open: the window opens on its loading page.
            dynamic boat = WindowRecipes.Boat(world, 1, 2);
            boat.boatdata.endtime = (int)world.Type("Util").GetMethod("GetServerTime").Invoke(null, null) + 60;
            foreach (var (itemid, grid) in new[] { (11, 1), (12, 2) })
            {
                dynamic item = world.Msg("BoatItem");
                item.boatitemid = itemid;
                item.grid = grid;
                item.state = 1;
                boat.boatdata.itemlist.Add(item);
            }
            world.Reply(boat);
            Transform main = world.Shown("WndShipMain");
            Until(() => main.FindChild("page2").gameObject.activeSelf);

            // A long press on the help button opens the friend-help window.
            GameObject help = main.FindChild("page2/Right/btn_help").gameObject;
            ExecuteEvents.ExecuteHierarchy(help, new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left }, ExecuteEvents.pointerDownHandler);
            Transform wnd = world.Shown("WndShipHelpForFriendView");

            // The second friend and the second item, picked, and Help: the request names the item's grid and id and the
            // friend.
            Transform friendCells = wnd.FindChild("Left/GridList/Grids");
            Transform itemCells = wnd.FindChild("Right/GridList/Grids");
            Until(() => itemCells.Cast<Transform>().Count(c => c.gameObject.activeSelf) == 2);
            UIInput.Click(friendCells.GetChild(1).gameObject);
            UIInput.Click(itemCells.GetChild(1).gameObject);
            UIInput.Click(wnd.FindChild("Right/Button_Fun").gameObject);
            dynamic request = world.Read("MsgFuncChatRequest");
            int friendId = (int)(uint)world.Model("FriendModel").friendItemInfoList.OnLineFiendInfoList[1].friendStruct.playerid;
            Assert.Equal(new[] { 2, 12, friendId }, ((System.Collections.Generic.List<int>)request.paramint).ToArray());
            Assert.Equal(friendId, (int)request.receiveid);
        }
    }

    [Fact]
    public void StackConfirmBlockedFromShowingKeepsAPromptHiddenUntilAllowedAgain()
    {
        using (var world = new World())
        {
            // A screen blocks the stacked prompts, and a prompt comes (as the leave-while-fighting checks show one).
            object wnd = world.View("WndStackConfirm");
            ((Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), wnd, "SetCanShow"))(false);
            Func<object, int> show = info => (int)world.Type("WndStackConfirm").GetMethod("Show").Invoke(null, new[] { info });
            dynamic first = world.Type("StackConfirmInfo").GetMethod("Get").Invoke(null, null);
            first._content = "a";
            Assert.True(show((object)first) > 0);
            EngineLoop.Run(1);
            Assert.False(world.Game.Visible(wnd));

            // Allowed again, the next prompt shows.
            ((Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), wnd, "SetCanShow"))(true);
            dynamic second = world.Type("StackConfirmInfo").GetMethod("Get").Invoke(null, null);
            second._content = "b";
            show((object)second);
            Assert.Equal("b", world.Shown("WndStackConfirm").FindChild("txtContent").GetComponent<Text>().text);
        }
    }

    [Fact]
    public void GashaponActivityWindowDrawSendsTheRequestAndTheAnswerShowsTheReward()
    {
        using (var world = new World())
        {
            FillBag(world, 20005, 1);
            // The gashapon activity runs, with two score rewards (30 and 80): the activities window shows its own window.
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString("local t = ConfigManager.GetConfigs('ConfigCommonactivitycapsulereward') "
                + "t[1] = { ID = 1, ActivityID = 18, lvstart = 0, lvend = 1, Price = 30, ItemList = { { 20005, 1 } } } t[2] = { ID = 2, ActivityID = 18, lvstart = 0, lvend = 1, Price = 80, ItemList = { { 20006, 2 } } } package.loaded['Config.ConfigCommonactivitycapsulereward'] = t");
            dynamic model = world.Model("CommonActivityModel");
            world.Reply(WindowRecipes.CommonActivityList(world, 18));
            Until(() => model.ActivityHelper.GetShowingCommonActivityVos((dynamic)Enum.ToObject(world.Type("CommonActivityTypeEnum"), 1)).Count == 1);
            world.Open("WndCommonActivity");
            Transform wnd = world.Shown("WndCommonActivityGashapon");

            // The server's info (score, rewards taken): at 20 with none taken every row shows a grey button and no
            // claimed mark; at 90 with both taken every row shows the claimed mark and no button.
            Transform grid = wnd.FindChild("rightScrowView/grid");
            foreach (var (score, taken) in new[] { (20, new byte[] { 0x90 }), (90, new byte[] { 0x92, 1, 2 }) })
            {
                dynamic info = world.Msg("MsgResponseActivityInfo");
                info.activity_id = 18;
                info.info = new byte[] { 0x82, 0xa5, (byte)'s', (byte)'c', (byte)'o', (byte)'r', (byte)'e', (byte)score, 0xa7, (byte)'r', (byte)'e', (byte)'w', (byte)'a', (byte)'r', (byte)'d', (byte)'s' }.Concat(taken).ToArray();
                world.Reply(info);
                var rows = grid.Cast<Transform>().Where(r => r.gameObject.activeSelf);
                Until(() => rows.Count() == 2 && rows.All(r => r.FindChild("btnGet").gameObject.activeSelf == (score == 20)
                    && r.FindChild("imgGot").gameObject.activeSelf == (score == 90)));
            }

            // Skip the reels, one draw with the coin owned: the request names the activity and the single draw.
            UIInput.Click(wnd.FindChild("checkBox").gameObject);
            UIInput.Click(wnd.FindChild("btnToubi").gameObject);
            dynamic draw = world.Read("MsgRequestActivityGashaponDraw");
            Assert.Equal(18, draw.activity_id);
            Assert.Equal(0, draw.draw_type);

            // The answer's three columns and two rewards: the reward window opens and shows both.
            dynamic result = world.Msg("MsgResponseActivityGashaponDraw");
            result.activity_id = 18;
            result.items.AddRange(new[] { 20005, 20005, 20005 });
            foreach (int itemid in new[] { 20005, 20006 })
            {
                dynamic reward = world.Msg("ActivityItemInfo");
                reward.item_id = itemid;
                reward.num = 1;
                result.rewards.Add(reward);
            }
            world.Reply(result);
            Transform awards = world.Shown("WndDisplayAward").FindChild("rewardLayout");
            Until(() => awards.FindChild("item0")?.gameObject.activeSelf == true && awards.FindChild("item1")?.gameObject.activeSelf == true);
        }
    }

    [Fact]
    public void GambleGodSealBoxAndOpenServerWindowsShowTheServersDataAndTheirRequestsAnswersShowInThem()
    {
        using (var world = new World())
        {
            FillBag(world, 20005, 10);
            // The window on draw 1 asks for the day's draw count; the server's count is held and shown.
            world.View("WndGamble").Show(1);
            Transform wnd = world.Shown("WndGamble");
            Assert.Equal(1, world.Read("MsgRequestPlayerDrawCnt").draw_id);
            dynamic cnt = world.Msg("MsgResponsePlayerDrawCnt");
            cnt.draw_id = 1;
            cnt.draw_cnt = 4;
            world.Reply(cnt);
            dynamic gamble = world.Model("GambleModel");
            Until(() => gamble.GetGambleCnt(1) == 4);
            Assert.EndsWith("4/9", wnd.FindChild("gamblePanel/point").GetComponent<Text>().text);

            // Ten draws with the keys owned: the request names the draw and the times; the result's ten items show, one
            // by one, in the reward window.
            UIInput.Click(wnd.FindChild("gamblePanel/btnBuy10").gameObject);
            dynamic draw = world.Read("MsgRequestPlayerDraw");
            Assert.Equal(1, draw.draw_id);
            Assert.Equal(10, draw.times);
            dynamic result = world.Msg("MsgResponsePlayerDraw");
            result.point = 5;
            for (int i = 0; i < 10; i++)
            {
                dynamic drawn = world.Msg("item");
                drawn.item_id = i % 2 == 0 ? 20005 : 20006;
                drawn.num = 1 + i;
                result.items.Add(drawn);
            }
            world.Reply(result);
            Transform drawnLayout = world.Shown("WndGambleReward").FindChild("rewardLayout");
            Until(() => Enumerable.Range(0, 10).All(i => drawnLayout.FindChild("item" + i)?.gameObject.activeSelf == true));

            // The server's update of the own player's resources: one low box key (resource 36, Player field 80 in
            // ScenePlayer field 6). The god-seal box window (opened from the god mark module) shows it.
            world.SyncSelfUpdate(Server.Field(6, Server.Field(80, Server.Cat(Server.Field(1, 36), Server.Field(2, 1)))));
            Until(() => world.Model("BagModel").OwnMoney(36) == 1);
            Transform box = world.Open("WndGodSealBox");
            Assert.Equal("x1", box.FindChild("boxObj/box1/bottom/keyNum").GetComponent<Text>().text);

            // Open one low box, not doubled; the answer's box experience and its two items show in the reward window.
            UIInput.Click(box.FindChild("boxObj/box1/bottom/buttonOpenOne").gameObject);
            dynamic open = world.Read("MsgRequestOpenShenYinBox");
            Assert.Equal(1, open.box_type);
            Assert.Equal(1, open.open_num);
            Assert.Equal(0, open.is_double);
            dynamic opened = world.Msg("MsgResponseOpenShenYinBox");
            opened.box_exp = 7;
            foreach (int itemid in new[] { 20005, 20006 })
            {
                dynamic boxItem = world.Msg("DungeonItemInfo");
                boxItem.itemid = itemid;
                boxItem.num = 1;
                opened.items.Add(boxItem);
            }
            world.Reply(opened);
            Transform boxReward = world.Shown("WndGodSealBoxReward");
            Assert.Equal("7", boxReward.FindChild("exp").GetComponent<Text>().text);
            Until(() => boxReward.FindChild("rewardLayout/item0")?.gameObject.activeSelf == true && boxReward.FindChild("rewardLayout/item1")?.gameObject.activeSelf == true);

            // The own player's open-server activity map (Player field 93): stages 1 and 2, each with its reward's status.
            void OpenServerStages(int status1, int status2)
            {
                byte[] Stage(int id, int status) => Server.Cat(Server.Field(1, id), Server.Field(2, status));
                world.SyncSelfUpdate(Server.Field(6, Server.Field(93, Server.MapDelta((1, Stage(1, status1)), (2, Stage(2, status2))))));
            }
            // Both rewards may be taken (1): the open-server window, as the main city's icon opens it, lists both stages
            // and opens on the last, whose reward it offers.
            OpenServerStages(1, 1);
            Transform openServices = world.Open("WndOpenServices");
            Assert.True(openServices.FindChild("btnLayout/btn0").gameObject.activeSelf && openServices.FindChild("btnLayout/btn1").gameObject.activeSelf);
            Transform rewards = openServices.FindChild("ScrollView/grid");
            Until(() => rewards.Cast<Transform>().Any(c => c.gameObject.activeSelf && c.FindChild("btnGet").gameObject.activeSelf));
            Transform reward = rewards.Cast<Transform>().First(c => c.gameObject.activeSelf);
            UIInput.Click(reward.FindChild("btnGet").gameObject);
            Assert.Equal(2, world.Read("MsgRequestTakeOpenServerActivityReward").id);
            // The server's answer marks it taken (2): the window shows it taken.
            OpenServerStages(1, 2);
            Until(() => reward.FindChild("took").gameObject.activeSelf && !reward.FindChild("btnGet").gameObject.activeSelf);
            // The first stage's tab shows its own reward, still offered, which is taken in turn.
            UIInput.Click(openServices.FindChild("btnLayout/btn0").gameObject);
            Until(() => reward.FindChild("btnGet").gameObject.activeSelf);
            UIInput.Click(reward.FindChild("btnGet").gameObject);
            Assert.Equal(1, world.Read("MsgRequestTakeOpenServerActivityReward").id);
            OpenServerStages(2, 2);
            Until(() => reward.FindChild("took").gameObject.activeSelf && !reward.FindChild("btnGet").gameObject.activeSelf);
        }
    }

    [Fact]
    public void ChristmasTreeCrossingAMilestoneOffersTheTreeWindowWhoseWateringSendsTheRequestAndGrows()
    {
        using (var world = new World())
        {
            // The activity is open (0) with growth 350, 3 waterings left and the first milestone's reward taken.
            dynamic christmas = world.Model("ChristmasModel");
            dynamic check = world.Msg("MsgCheckChristmasActivityResponse");
            check.info = world.Msg("ChristmasInfo");
            check.info.growth = 350;
            check.info.remain_times = 3;
            check.info.awards.AddRange(new[] { 1, 0, 0 });
            world.Reply(check);
            Until(() => christmas.GrowthValue == 350);
            Assert.True(christmas.IsOpen);

            // Crossing the second milestone (300) offers its reward; its button opens the tree window.
            Transform prompt = world.Shown("WndNotEnoughCommonConfirm");
            UIInput.Click(prompt.FindChild("cancelBtn").gameObject);
            Transform wnd = world.Shown("WndChristmas");
            var slider = wnd.FindChild("Slider").GetComponent<Slider>();
            Assert.Equal(350f, slider.value);

            // The milestones' rewards in a row, the first greyed as taken; the second, tapped, asks for it.
            Transform[] cells = wnd.FindChild("Cells").Cast<Transform>().ToArray();
            string Gray(Transform cell) => cell.FindChild("CommonItemCell/icon").GetComponent<Image>().material.name;
            Assert.Equal(new[] { "100", "300", "600" }, cells.Select(c => c.FindChild("value").GetComponent<Text>().text.Substring(0, 3)));
            Assert.Equal("UIGray", Gray(cells[0]));
            Assert.NotEqual("UIGray", Gray(cells[1]));
            UIInput.Click(cells[1].FindChild("CommonItemCell").gameObject);
            Assert.Equal(1, world.Read("MsgChristmasAwardRequest").index);
            dynamic awarded = world.Msg("MsgChristmasAwardResponse");
            awarded.index = 1;
            world.Reply(awarded);
            Until(() => christmas.HasGot(1) && Gray(cells[1]) == "UIGray");

            UIInput.Click(wnd.FindChild("btnOK").gameObject);
            world.Read("MsgWaterTreeRequest");
            dynamic watered = world.Msg("MsgWaterTreeResponse");
            watered.growth = 360;
            world.Reply(watered);
            Until(() => christmas.GrowthValue == 360);
            Assert.Equal(2, christmas.NumRemainWater);
            Assert.Equal(360f, slider.value);
        }
    }

    [Fact]
    public void ProposalFromAFriendOpensTheProposedWindowWhoseAcceptSendsTheAnswerAndEngagesAndTheMarriageWindowShowsTheLover()
    {
        using (var world = new World())
        {
            dynamic love = world.Model("LoveModel");
            dynamic status = world.Msg("MsgCheckMarriageStatusResponse");
            status.status = 1;
            world.Reply(status);
            Until(() => (int)love.Status == 1);

            // Of friends 8 and 9, friend 9 proposes with ring 20005: the handler opens the proposed window with the vow.
            dynamic friends = world.Msg("MsgFriendsResponse");
            foreach (var (id, name) in new[] { (8u, "b"), (9u, "c") })
            {
                dynamic friend = world.Msg("FriendStruct");
                friend.playerid = id;
                friend.name = name;
                friends.friends.Add(friend);
            }
            world.Reply(friends);
            dynamic proposed = world.Msg("MsgReceiveEngagedResponse");
            proposed.propose_id = 9;
            proposed.propose_content = "vow";
            proposed.ring_id = 20005;
            world.Reply(proposed);
            Transform wnd = world.Shown("WndBeProposed");
            Assert.Equal("vow", wnd.FindChild("InputField").GetComponent<InputField>().text);

            // Accept: the answer (0 is accept on the wire) names the proposer, and the window closes.
            UIInput.Click(wnd.FindChild("buttonOK").gameObject);
            dynamic answer = world.Read("MsgAnswerEngagedRequest");
            Assert.Equal(0, answer.is_accept);
            Assert.Equal(9, answer.propose_id);
            Assert.False(world.Game.Visible(world.View("WndBeProposed")));
            dynamic engaged = world.Msg("MsgAnswerEngagedResponse");
            engaged.status = 3;
            engaged.engaged_info = world.Msg("EngagedInfo");
            engaged.engaged_info.propose_id = 9;
            engaged.engaged_info.receive_id = 7;
            world.Reply(engaged);
            Until(() => (int)love.Status == 3);
            Assert.Equal(9, love.ProposePlayerID);

            // The main city's marriage icon opens the marriage main window, which asks for the marriage's data; the
            // server's answer shows the lover by name beside the player.
            WindowRecipes.OpenThroughUi(world, "WndMarryMainView");
            Transform marry = world.Shown("WndMarryMainView");
            world.Read("MsgRequestMarryInfo");
            dynamic info = world.Msg("MsgResponseMarryInfo");
            info.marry_time = 1u;
            world.Reply(info);
            Until(() => world.Model("MarryMainModel").marryMainData != null);
            Until(() => marry.FindChild("GoMainView").GetComponentsInChildren<Text>().Any(t => t.text == "c"));
            World.SetVisible(world.View("WndMarryMainView"), false);

            // The lover proposes marriage: the answer window's second button refuses, sending answer 0 for the lover, and
            // closes it.
            dynamic marriage = world.Msg("MsgReceiveMarryResponse");
            marriage.propose_id = 9;
            world.Reply(marriage);
            Transform answerWnd = world.Shown("WndMarryLove");
            UIInput.Click(answerWnd.FindChild("secondBtn").gameObject);
            dynamic marryAnswer = world.Read("MsgAnswerMarryRequest");
            Assert.Equal(0, marryAnswer.is_accept);
            Assert.Equal(9, marryAnswer.propose_id);
            Assert.False(world.Game.Visible(world.View("WndMarryLove")));
        }
    }
}
