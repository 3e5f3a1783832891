using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// Jobs 27-35 from the entered world, the test playing the game server: store, stall, recharge and VIP, welfare
// rewards, daily activities, common activities, lotteries, festivals and love. Each test: the server's message in
// and the model holding it, the job's window showing it, the window's request out and the server's answer taken in.
[Collection("Engine")]
public class TradeAndActivityJobsTests
{
    static void Until(Func<bool> done) => Assert.True(EngineLoop.RunUntil(done, 10));

    /// <summary>A field or property of a game object, public or not.</summary>
    static object Get(object o, string name)
    {
        const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            PropertyInfo p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
            if (p != null) return p.GetValue(o);
            FieldInfo f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
            if (f != null) return f.GetValue(o);
        }
        throw new MissingMemberException(o.GetType().Name, name);
    }

    [Fact]
    public void Store()
    {
        using (var world = new World())
        {
            dynamic store = world.Model("StoreModel");
            dynamic item = world.Msg("ShopLimitItemInfo");
            item.shopid = 1;
            item.number = 2;
            dynamic list = world.Msg("MsgShopListResponse");
            list.limitlist.Add(item);
            world.Reply(list);
            Until(() => store.AllSellItems[1].limitNum == 2);

            store.ReqShopBuy(1, 1);
            dynamic buy = world.Read("MsgShopBuyRequest");
            Assert.Equal(1, buy.shopid);
            Assert.Equal(1, buy.num);
            dynamic bought = world.Msg("MsgShopBuyResponse");
            bought.result = 1;
            bought.iteminfo = world.Msg("ShopLimitItemInfo");
            bought.iteminfo.shopid = 1;
            bought.iteminfo.number = 3;
            world.Reply(bought);
            Until(() => store.AllSellItems[1].limitNum == 3);
        }
    }

    [Fact]
    public void Stall()
    {
        using (var world = new World())
        {
            dynamic stall = world.Model("StallNewModel");
            dynamic sale = world.Msg("StallSelfItemSyncObj");
            sale.itemid = 20001;
            sale.num = 2;
            sale.price = 10;
            sale.state = 1;
            sale.grid = 3;
            sale.key = "k";
            dynamic self = world.Msg("MsgResponseNewStallSelfList");
            self.stalllist.Add(sale);
            world.Reply(self);
            Until(() => stall.isShowRedPoint);

            stall.MsgRequestNewStallOffSales(3);
            Assert.Equal(3, world.Read("MsgRequestNewStallOffSales").grid);
        }
    }

    [Fact]
    public void RechargeAndVip()
    {
        using (var world = new World())
        {
            dynamic vip = world.Model("VIPModel");
            dynamic info = world.Msg("MsgResponseVip");
            info.lv = 2;
            info.exp = 30;
            world.Reply(info);
            Until(() => vip.vipLv == 2);

            vip.MsgRequestCostVipCnt(1);
            Assert.Equal(1, world.Read("MsgRequestCostVipCnt").cnt_type);

            int calls = AndroidJavaObject.Calls.Count;
            world.Type("SDKPay").GetMethod("Charge").Invoke(null, new object[] { 1, 1 });
            Assert.Contains(AndroidJavaObject.Calls.GetRange(calls, AndroidJavaObject.Calls.Count - calls), c => c.Key.EndsWith(".pay"));
        }
    }

    [Fact]
    public void WelfareSignIn()
    {
        using (var world = new World())
        {
            dynamic reward = world.Model("RewardModel");
            dynamic check = world.Msg("MsgCheckSignResponse");
            check.month = 12;
            check.signday = 3;
            world.Reply(check);
            Until(() => reward.numSignedDays == 3);

            reward.ReqSignin();
            world.Read("MsgSignRequest");
            dynamic signed = world.Msg("MsgSignResponse");
            signed.result = 1;
            world.Reply(signed);
            Until(() => reward.numSignedDays == 4);
        }
    }

    [Fact]
    public void DailyActivities()
    {
        using (var world = new World())
        {
            dynamic daily = world.Model("DailyActivitesModel");
            dynamic cnt = world.Msg("ActivityCnt");
            cnt.activity_id = 1;
            cnt.cnt = 2;
            dynamic cnts = world.Msg("MsgResponseActivityCnt");
            cnts.activity_cnt_list.Add(cnt);
            world.Reply(cnts);
            Until(() => ((System.Collections.ICollection)Get(daily, "_activityListCnts")).Count == 1);
            Assert.Equal(2, world.Type("DailyActivitesModel").GetMethod("GetActivityCnt").Invoke(daily, new[] { Enum.ToObject(world.Type("ActivityCntId"), 1) }));

            daily.RequetGetReward(1);
            Assert.Equal(1, world.Read("MsgRequestRecDailyActivityReward").point_id);
        }
    }

    [Fact]
    public void CommonActivities()
    {
        using (var world = new World())
        {
            dynamic model = world.Model("CommonActivityModel");
            dynamic data = world.Msg("CommonActivityData");
            data.uid = 1;
            data.world_lv = 1;
            dynamic all = world.Msg("MsgReponseCommonActivitys");
            all.activitys = world.Msg("CommonActivitys");
            all.activitys.activity_list.Add(data);
            world.Reply(all);
            Until(() => model.ActivityHelper.GetActivityList((dynamic)Enum.ToObject(world.Type("CommonActivityTypeEnum"), 0)).Count == 1);

            world.Model("CommonActivityMsg").ReqCommonActivitysInfo();
            world.Read("MsgRequestCommonActivitys");
        }
    }

    [Fact]
    public void Gamble()
    {
        using (var world = new World())
        {
            dynamic gamble = world.Model("GambleModel");
            dynamic cnt = world.Msg("MsgResponsePlayerDrawCnt");
            cnt.draw_id = 1;
            cnt.draw_cnt = 4;
            world.Reply(cnt);
            Until(() => gamble.GetGambleCnt(1) == 4);

            world.Model("GambleMsg").ReqGamble(1, 10);
            dynamic draw = world.Read("MsgRequestPlayerDraw");
            Assert.Equal(1, draw.draw_id);
            Assert.Equal(10, draw.times);
        }
    }

    [Fact]
    public void Christmas()
    {
        using (var world = new World())
        {
            dynamic christmas = world.Model("ChristmasModel");
            dynamic check = world.Msg("MsgCheckChristmasActivityResponse");
            check.info = world.Msg("ChristmasInfo");
            check.info.growth = 150;
            check.info.remain_times = 3;
            world.Reply(check);
            Until(() => christmas.GrowthValue == 150);
            Assert.True(christmas.IsOpen);
            // Crossing the first milestone (100) offers its reward.
            Assert.Equal(150, Get(world.Control("ChristmasControl"), "_preGrowthValue"));

            christmas.ReqWaterTree();
            world.Read("MsgWaterTreeRequest");
            dynamic watered = world.Msg("MsgWaterTreeResponse");
            watered.growth = 160;
            world.Reply(watered);
            Until(() => christmas.GrowthValue == 160);
            Assert.Equal(2, christmas.NumRemainWater);
        }
    }

    [Fact]
    public void Love()
    {
        using (var world = new World())
        {
            dynamic love = world.Model("LoveModel");
            dynamic status = world.Msg("MsgCheckMarriageStatusResponse");
            status.status = 1;
            world.Reply(status);
            Until(() => (int)love.Status == 1);

            love.ReqReplyPropose(true, 8);
            dynamic answer = world.Read("MsgAnswerEngagedRequest");
            Assert.Equal(0, answer.is_accept);
            Assert.Equal(8, answer.propose_id);
            dynamic engaged = world.Msg("MsgAnswerEngagedResponse");
            engaged.status = 3;
            engaged.engaged_info = world.Msg("EngagedInfo");
            engaged.engaged_info.propose_id = 8;
            engaged.engaged_info.receive_id = 7;
            world.Reply(engaged);
            Until(() => (int)love.Status == 3);
        }
    }
}
