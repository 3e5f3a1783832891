/*
 * Keeps the client-side state of the marriage feature and sends its request messages: wishes, the
 * lover box, immortal star and break upgrades, appearance transformations, children and marriage
 * gifts. Init registers a handler for the selfPlayerCreated event, which sends the first three
 * requests, and message listeners whose handlers store each response in a public field and then
 * broadcast an EventManager event or open a window. Many boolean queries combine that stored state
 * with the player's synced record, bag counts and config tables to decide whether an action is
 * available, and IsMarryMainCanDo ORs seven of them. ImmortalData falls back to a locally built
 * default record while the synced break level is zero.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using System;
using game_common;
using System.Text;

public class MarryMainModel : ModelBase
{
    /// <summary>
    /// Default record that ImmortalData returns while the synced break_lv is 0. InitData builds it
    /// once, with star 1, break level 1 and the appearance taken from grade config row 1.
    /// </summary>
    private ImmortalRecord _initData;
    public ImmortalRecord ImmortalData
    {
        // Reads the self player's synced immortal record on every call, so it needs
        // SelfScenePlayer to exist. A break_lv of 0 counts as not set up and yields _initData
        // instead, whose break_lv is 1.
        get
        {
            if (ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.break_lv == 0)
            {
                return _initData;
            }
            return ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal;
        }
    }
    /// <summary>
    /// Last MsgResponseMarryInfo received, null until the first one arrives; IsNeedToBuyLoverBox
    /// and AnyRewardGetable read marry_time from it.
    /// </summary>
    public MsgResponseMarryInfo marryMainData;
    /// <summary>
    /// Last lover box response; while it is null, every lover box query returns false.
    /// </summary>
    public MsgResponseLoverBox marryBoxData;

	/// <summary>
	/// Items from the latest gather-fruit response; CheckGatherFruitRewards shows them after the
	/// delay registered in OnResponseGatherFruit.
	/// </summary>
	public List<FruitItem> listFruitRewards = new List<FruitItem>();

    /// <summary>
    /// IDs of marriage gifts already taken. A taken-gift list response replaces the whole list, a
    /// take response appends one ID, and AnyRewardGetable skips any ID held here.
    /// </summary>
    public List<int> GiftList = new List<int>();
    /// <summary>
    /// Mate's star and break levels, copied from MsgResponseImmortalInfo and 0 until it arrives;
    /// the child unlock checks require both the player's and the mate's levels to reach a
    /// threshold.
    /// </summary>
    public uint mateStarLvl;
    public uint mateBreakLvl;
    public static int MAX_STAR = 12;

	public override void Init()
    {
        // InitData runs before the event and message registrations, so _initData exists before any
        // handler that reads ImmortalData can run.
        base.Init();
        InitData();
        InitEvent();
        InitMsgListener();
    }

    private void InitData()
    {
        _initData = new ImmortalRecord
         {

             star = 1,
             break_lv = 1,
             exp = 0,
             score = 0,
             is_show = 1,
             immortal_id = ConfigManager.GetConfig<ConfigImmortalgrade>(1).NewAppearance,
             trans = new SyncMap()
         };

    }

    private void InitEvent()
    {
        // Once the self player exists, OnSelfInit asks the server for the initial marriage state.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);
    }

    private void InitMsgListener()
    {
        // Each listener binds one response type to its handler, and each handler recovers the
        // concrete type with an "as" cast.
        MsgRouter.instance.AddMsgListener<MsgResponseMarryInfo>(OnMsgResponseMarryInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseWish>(OnResponseWish);
        MsgRouter.instance.AddMsgListener<MsgResponseWaitForConfirm>(OnWaitForConfirm);
        MsgRouter.instance.AddMsgListener<MsgResponseAnswerWish>(OnAnswerWish);
        MsgRouter.instance.AddMsgListener<MsgResponseStopWish>(OnStopWish);
        MsgRouter.instance.AddMsgListener<MsgResponseLoverBuyWish>(OnResponseLoverBuyWish);
        MsgRouter.instance.AddMsgListener<MsgResponseGatherFruit>(OnResponseGatherFruit);
        MsgRouter.instance.AddMsgListener<MsgResponseLoverBox>(OnMsgResponseLoverBox);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyLoverBox>(OmMsgResponseBuyLoverBox);
        MsgRouter.instance.AddMsgListener<MsgResponseNoticeLoverBox>(OnMsgResponseNoticeLoverBox);
        MsgRouter.instance.AddMsgListener<MsgResponseGetTakenMarryGift>(OnMsgResponseGetTakenMarryGift);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeMarryGift>(OnMsgResponseTakeMarryGift);
        MsgRouter.instance.AddMsgListener<MsgResponseImmortalInfo>(OnMsgResponseImmortalInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseGiftImmortalItems>(OnResponseGiftImmortalItems);
    }
    /// <summary>
    /// The three responses fill marryMainData, marryBoxData and GiftList in turn.
    /// </summary>
    private void OnSelfInit(object obj)
    {
        MsgRequestMarryInfo();
        MsgRequestLoverBox();
        RequestGetTakenMarryGift();
    }
    /// <summary>
    /// Sends the request only when LoveModel reports the Married status; the response fills
    /// mateStarLvl and mateBreakLvl.
    /// </summary>
    public void OnMsgRequestImmortalInfo()
    {
        if (ModelManager.Get<LoveModel>().Status == LoveStatus.Married)
        {
            NetManager.SendMsg(new MsgRequestImmortalInfo()
            {
                other_id = (uint)ModelManager.Get<LoveModel>().LoverID
            });
        }

    }
    #region 经脉
    /// <summary>
    /// Passes the item and count through unchanged; CanChildLevelUp is the local check for whether
    /// enough items are owned.
    /// </summary>
    public void OnMsgRequestChildUpLevel(int itemId, int itemNum, int childId)
    {
        NetManager.SendMsg(new MsgRequestChildUpLevel()
        {
            child_id=childId,
            item_id=itemId,
            num=itemNum
        });
    }
    public void OnMsgRequestChildOpen(int childId, int type)
    {
        NetManager.SendMsg(new MsgRequestChildOpen()
        {
            child_id=childId,
            otype=type
        });
    }
    public void OnMsgRequestChangeChild(int childId)
    {
        NetManager.SendMsg(new MsgRequestChangeChild() { child_id = childId });
    }
    /// <summary>
    /// The message carries an int flag, so true becomes 1 and false becomes 0.
    /// </summary>
    public void OnMsgRequestHandleChildShow(bool isShow)
    {
        NetManager.SendMsg(new MsgRequestHandleChildShow()
        {
            is_show=isShow?1:0
        });
    }
    #endregion
    public void MsgRequestMarryInfo()
    {
        NetManager.SendMsg(new MsgRequestMarryInfo());
    }

    public void MsgRequestLoverBox()
    {
        NetManager.SendMsg(new MsgRequestLoverBox());
    }

    public void MsgRequestLoverReward(uint type)
    {
        NetManager.SendMsg(new MsgRequestLoverReward()
        {
            type = type
        });
    }
    /// <summary>
    /// Sends the buy request first, then parses the list from const config 390001. If its second
    /// value exceeds the owned count of item 1, the coin guide opens as well; for example, a parsed
    /// value of 200 against 150 owned opens it.
    /// </summary>
    public void MsgRequestBuyLoverBox()
    {
        NetManager.SendMsg(new MsgRequestBuyLoverBox());
        // Indexing costs[1] requires the parsed list to hold at least two entries.
        List<int> costs = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(390001).ConstList);
        int numOwn = BagModel.NumOwn(1);
        if (costs[1] > numOwn)
        {
            // 获取道具
            BuyUtil.GuildToGetCoin(1, false);
        }
    }

    public void MsgRequestNoticeLoverBox()
    {
        NetManager.SendMsg(new MsgRequestNoticeLoverBox());
    }
    public void MsgRequestImmortalUpStart(int id, int num)
    {
        NetManager.SendMsg(new MsgRequestImmortalUpStart()
        {
            item_id = id,
            num = num
        });
    }
    public void MsgRequestImmortalBreak(int type)
    {
        NetManager.SendMsg(new MsgRequestImmortalBreak()
        {
            handle_type = type
        });
    }
    /// <summary>
    /// Requests the opposite of the current show flag: it sends 1 when is_show is 0 and 0 for any
    /// other value. The local record is left unchanged until the synced data updates.
    /// </summary>
    public void MsgRequestImmortalShow()
    {
        var req = new MsgRequestImmortalShow();
        var isShow=0;
        if (ImmortalData.is_show==0)
        {
            isShow = 1;
        }
        req.is_show = isShow;
        NetManager.SendMsg(req);
    }

    public void MsgRequestChangeImmortal(int immortal, int type)
    {
        NetManager.SendMsg(new MsgRequestChangeImmortal()
        {
            immortal_id = immortal,
            from = type
        });
    }
    public void MsgRequestWish()
    {
        var req = new MsgRequestWish();
        NetManager.SendMsg(req);
    }

    public void MsgRequestBuyWish(int count)
    {
        // The count is cast to uint without a range check.
        NetManager.SendMsg(new MsgRequestBuyWish()
        {
            num=(uint)count
        });
    }
    public void MsgRequestLoverBuyWish()
    {
        var req = new MsgRequestLoverBuyWish();
        NetManager.SendMsg(req);
    }
    public void MsgRequestGatherFruit(int type)
    {
        NetManager.SendMsg(new MsgRequestGatherFruit()
        {
            gather_type = type
        });
    }
    public void MsgRequestImmortalTrans(int immortalId)
    {
        NetManager.SendMsg(new MsgRequestImmortalTrans()
        {
            immortal_id = immortalId
        });
    }
    public void MsgRequestConfirmWish(uint confirmType)
    {
        NetManager.SendMsg(new MsgRequestConfirmWish()
        {
            confirm_type = confirmType
        });
    }
    public void MsgRequestAnswerWish(int answerId)
    {
        // The answer ID is cast to uint and sent as question_id.
        NetManager.SendMsg(new MsgRequestAnswerWish()
        {
            question_id = (uint)answerId
        });
    }

    public void RequestGetTakenMarryGift()
    {
        var req = new MsgRequestGetTakenMarryGift();
        NetManager.SendMsg(req);
    }

    public void RequestTakeMarryGift(int giftId)
    {
        NetManager.SendMsg(new MsgRequestTakeMarryGift()
        {
            gift_id = giftId
        });
    }
    /// <summary>
    /// Stores the whole response object and notifies listeners, which then re-read marryMainData.
    /// </summary>
    private void OnMsgResponseMarryInfo(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseMarryInfo response = m as MsgResponseMarryInfo;
        marryMainData = response;
        EventManager.Send(EventEnum.OnMarryMainDataUpdate, null);
    }

    /// <summary>
    /// Passes the growth gain, both answers and the item list to the main view. Equal leader and
    /// teamer answers also raise tip 950023.
    /// </summary>
    private void OnResponseWish(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseWish response = m as MsgResponseWish;
        ViewManager.Get<WndMarryMainView>().ShowBlessAnswerReward((int)response.add_growth_value,(int)response.leader_answer,(int)response.teamer_answer,response.item_list);
        if (response.leader_answer==response.teamer_answer)
        {
            QuickTips.ShowErrorMsg(950023);
        }
    }

    /// <summary>
    /// Registers a callback that fills in the waiting-for-confirm panel, with a nonzero is_leader
    /// read as leader, then shows the window with the bless decoration. The lambda captures both
    /// response and view.
    /// </summary>
    private void OnWaitForConfirm(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseWaitForConfirm response = m as MsgResponseWaitForConfirm;
        WndMarryMainView view = ViewManager.Get<WndMarryMainView>();
        view.SetCallback(()=> 
        {
            view.ShowBlessWaitForConfirm(response.is_leader!=0,response.teamer_name);
        });
        view.Show(WndMarryMainView.Decoration.ShowTitileBlessBgImg);
    }
    /// <summary>
    /// Follows the same callback-then-show pattern as OnWaitForConfirm, passing the question list,
    /// and then raises tip 1010001.
    /// </summary>
    private void OnAnswerWish(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseAnswerWish response = m as MsgResponseAnswerWish;
        WndMarryMainView view = ViewManager.Get<WndMarryMainView>();
        view.SetCallback(() =>
        {
            view.ShowBlessAnswerWish(response.is_leader != 0,response.questions);
        });
        view.Show(WndMarryMainView.Decoration.ShowTitileBlessBgImg);
        QuickTips.ShowErrorMsg(1010001);
    }

    private void OnStopWish(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnStopWish, null);
        QuickTips.ShowErrorMsg(1010002);
    }
    /// <summary>
    /// Shows a simple tip; its callback reopens the main view with the bless decoration.
    /// </summary>
    private void OnResponseLoverBuyWish(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        UIManager.Instance.GetWndIntance<WndSimpleTips>().Show(LanguageManager.GetWord(530001), () =>
        {
            UIManager.Instance.GetWndIntance<WndMarryMainView>().Show(WndMarryMainView.Decoration.ShowTitileBlessBgImg);
        }, null);
    }
    /// <summary>
    /// Stores the reward items, then picks the delay: gather_type 1 reads const 96419, and every
    /// other value, 2 included, reads 96420. When the timer fires, CheckGatherFruitRewards shows
    /// whatever listFruitRewards holds at that moment.
    /// </summary>
    private void OnResponseGatherFruit(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseGatherFruit response = m as MsgResponseGatherFruit;
        listFruitRewards = response.item_list;
        float countDown = 0;
        switch (response.gather_type)
        {
            case 1:
                countDown = (float)ConfigManager.GetConfig<ConfigConstconfig>(96419).ConstValue;
                break;
            case 2:
                countDown = (float)ConfigManager.GetConfig<ConfigConstconfig>(96420).ConstValue;
                break;
            default:
                countDown = (float)ConfigManager.GetConfig<ConfigConstconfig>(96420).ConstValue;
                break;
        }
        TimerManager.Regist(countDown, (int obj) => {
            CheckGatherFruitRewards();
        }, 1);
    }

    /// <summary>
    /// Stores the box data and broadcasts OnMarryBoxDataUpdate, so the box queries below see the
    /// new ticks.
    /// </summary>
    private void OnMsgResponseLoverBox(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgResponseLoverBox response = m as MsgResponseLoverBox;
        marryBoxData = response;
        EventManager.Send(EventEnum.OnMarryBoxDataUpdate, null);
    }

    /// <summary>
    /// Two chained confirmations. The first formats its text with the lover's name, confirming it
    /// opens the second, and confirming that sends MsgRequestBuyLoverBox, which runs its own cost
    /// check.
    /// </summary>
    private void OmMsgResponseBuyLoverBox(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(530079), ModelManager.Get<LoveModel>().LoverName), delegate ()
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(530021), delegate ()
            {
                MsgRequestBuyLoverBox();
            });
        });
    }

    /// <summary>
    /// One confirmation that leads to the same buy request.
    /// </summary>
    private void OnMsgResponseNoticeLoverBox(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(530020), delegate ()
        {
            MsgRequestBuyLoverBox();
        });
    }

    /// <summary>
    /// The list is cleared before the cast, so a message of the wrong type leaves GiftList empty
    /// and sends no event.
    /// </summary>
    private void OnMsgResponseGetTakenMarryGift(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        GiftList.Clear();
        MsgResponseGetTakenMarryGift gifts = msg as MsgResponseGetTakenMarryGift;
        if (gifts == null)
        {
            return;
        }
        for (int i = 0; i < gifts.gift_id_list.Count; i++)
        {
            GiftList.Add(gifts.gift_id_list[i]);
        }
        EventManager.Send(EventEnum.OnGetMarryReward, null);
    }

    /// <summary>
    /// An ID already in GiftList returns early with no event; a new ID is appended and
    /// OnGetMarryReward fires.
    /// </summary>
    private void OnMsgResponseTakeMarryGift(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseTakeMarryGift gift = msg as MsgResponseTakeMarryGift;
        if (gift == null)
        {
            return;
        }
        if (GiftList.Contains(gift.gift_id))
        {
            return;
        }
        GiftList.Add(gift.gift_id);
        EventManager.Send(EventEnum.OnGetMarryReward, null);
    }

    /// <summary>
    /// Copies the mate's star and break level for the child unlock checks and announces the change.
    /// </summary>
    public void OnMsgResponseImmortalInfo(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseImmortalInfo response = msg as MsgResponseImmortalInfo;
        mateStarLvl = response.star;
        mateBreakLvl = response.break_lv;
        EventManager.Send(EventEnum.OnMarryMateImmortalStar, null);
    }

    public void RequestGiftImmortalItems(List<ImmortalItems> items)
    {
        NetManager.SendMsg(new MsgRequestGiftImmortalItems()
        {
            items = items
        });
    }

    /// <summary>
    /// Only result 0 fires OnSendItemResponse, with argument 1; any other result produces no event.
    /// </summary>
    public void OnResponseGiftImmortalItems(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseGiftImmortalItems response = msg as MsgResponseGiftImmortalItems;
        if (response.result == 0)
        {
            EventManager.Send(EventEnum.OnSendItemResponse, 1);
        }
    }
    //是否达成当前形象变换

    public ImmortalTrans GetImmortalTransDynamic(int immortalId)
    {
        ImmortalTrans data = null;
        if (ImmortalData.trans != null)
        {
            var trans = ImmortalData.trans.GetMapIEnumerator();
            while (trans.MoveNext())
            {
                ImmortalTrans childData = trans.Current.Value as ImmortalTrans;
                if (childData.immortal_id == immortalId)
                {
                    data = childData;
                    break;
                }
            }
        }
        return data;
    }
    //获取形象变化静态表
    public ConfigImmortaltransconfig GetImmortalTransData(int immortalId, int level = 0)
    {
        List<ConfigBase> configImmortaltransconfig = ConfigManager.GetConfigs<ConfigImmortaltransconfig>();
        ConfigImmortaltransconfig data = null;
        for (int i = 0; i < configImmortaltransconfig.Count; i++)
        {
            ConfigImmortaltransconfig childData = configImmortaltransconfig[i] as ConfigImmortaltransconfig;
            if (childData.ImmortalId == immortalId && childData.Lv == level)
            {
                data = childData;
                break;
            }
        }
        return data;
    }
    //获取高阶静态表数据
    public ConfigImmortalgrade GetImmortalMaxGrade(int immortalId)
    {
        List<ConfigBase> configImmortalgrade = ConfigManager.GetConfigs<ConfigImmortalgrade>();
        ConfigImmortalgrade data = null;
        int Temp = 0;
        for (int i = 0; i < configImmortalgrade.Count; i++)
        {
            ConfigImmortalgrade childData = configImmortalgrade[i] as ConfigImmortalgrade;
            if (childData.NewAppearance == immortalId && childData.ID > Temp)
            {
                Temp = childData.ID;
                data = childData;
            }
        }
        return data;
    }

    //获取低阶静态表数据
    public ConfigImmortalgrade GetImmortalMinGrade(int immortalId)
    {
        List<ConfigBase> configImmortalgrade = ConfigManager.GetConfigs<ConfigImmortalgrade>();
        ConfigImmortalgrade data = null;
        int Temp = 0;
        for (int i = 0; i < configImmortalgrade.Count; i++)
        {
            ConfigImmortalgrade childData = configImmortalgrade[i] as ConfigImmortalgrade;
            if (childData.NewAppearance == immortalId)
            {
                if (Temp == 0)
                {
                    data = childData;
                    Temp = childData.ID;
                }
                else if (childData.ID <= Temp)
                {
                    data = childData;
                    Temp = childData.ID;
                }
            }
        }
        return data;
    }
    /// <summary>
    /// False when unmarried; otherwise it returns true at the first appearance config ID that
    /// IsImmortalCanChange accepts, and false for an empty table.
    /// </summary>
    public bool IsImmortalHaveOneChange()
    {
        if (!ModelManager.Get<LoveModel>().isMarried)
        {
            return false;
        }
        bool canChange = false;
        List<ConfigBase> configImmortalReward = ConfigManager.GetConfigs<ConfigImmortalappearance>();
        for (int i = 0; i < configImmortalReward.Count; i++)
        {
            ConfigImmortalappearance childData = configImmortalReward[i] as ConfigImmortalappearance;
            canChange = IsImmortalCanChange(childData.ID);
            if (canChange)
            {
                break;
            }
        }
        return canChange;
    }
    /// <summary>
    /// Without a synced entry it checks the level-0 transformation row. With an entry at level n,
    /// row n supplies the required level and item ID, but the cost comes from row n+1 when that row
    /// exists. It also requires that the transformation is not at max. Each Costs[0] must hold an
    /// item ID and a count.
    /// </summary>
    public bool IsImmortalCanChange(int immortalId)
    {
        if (!ModelManager.Get<LoveModel>().isMarried)
        {
            return false;
        }
        bool canChange = false;
        ConfigImmortaltransconfig dataFrist = null;
        ConfigImmortaltransconfig dataSecond = null;
        ImmortalTrans nowData = GetImmortalTransDynamic(immortalId);
        if (nowData == null)
        {
            dataFrist = GetImmortalTransData(immortalId);
        }
        else
        {
            dataFrist = GetImmortalTransData(immortalId, nowData.lv);
            dataSecond = GetImmortalTransData(immortalId, nowData.lv + 1);
        }
        if (dataFrist != null)
        {
            int level = dataFrist.NeedLevel;
            int ownLevel = RoleControl.SelfData._level;
            // Example: the entry is at level 2, row 2 needs level 50 and costs 10 of an item, and
            // row 3 costs 20. The player then needs level 50 or higher and at least 20 of that
            // item.
            int ownNum = BagModel.NumOwn(dataFrist.Costs[0][0]);
            int cost = dataFrist.Costs[0][1];
            if (dataSecond != null)
            {
                cost = dataSecond.Costs[0][1];
            }
            if (ownLevel >= level && ownNum >= cost && !IsImmortalTransMax(immortalId))
            {
                canChange = true;
            }
        }
        return canChange;
    }

    /// <summary>
    /// True only when a synced entry exists and no config row exists for its next level. Without an
    /// entry the result is false, because the transformation has not started.
    /// </summary>
    public bool IsImmortalTransMax(int immortalId)
    {
        bool isMax = false;
        ImmortalTrans nowData = GetImmortalTransDynamic(immortalId);
        if (nowData != null)
        {
            ConfigImmortaltransconfig data = GetImmortalTransData(immortalId, nowData.lv + 1);
            if (data == null)
            {
                isMax = true;
            }
        }
        return isMax;
    }

    public void CheckGatherFruitRewards()
    {
        // An empty reward list shows no window.
        if (listFruitRewards.Count>0)
        {
            UIManager.Instance.GetWndIntance<WndMarryBlessReward>().Show(listFruitRewards);
        }
    }

    /// <summary>
    /// 增加属性
    /// </summary>
    public string GetWishTreeAttri(int id)
    {
        StringBuilder sb = new StringBuilder();
        List<List<int>> attrs = ConfigManager.GetConfig<ConfigWishtree>(id).AttrList;
        foreach (List<int> attr in attrs)
        {
            int attrId = attr[0];
            int attrValue = attr[1];
            string attrStrName = AttriUtil.GetAttriNameById(attrId);
            string attrStrValue = string.Format("{0}：{1}\n", attrStrName, attrValue);
            sb.Append(attrStrValue);
        }
        return sb.ToString();
    }

    /// <summary>
    /// 姻缘是否可以操作
    /// </summary>
    /// <returns></returns>
    public bool IsMarryMainCanDo()
    {
        if (RoleControl.SelfPlayerData==null)
        {
            return false;
        }
        bool immortalCanHandel = IsImmortalCanHandel();
        bool immortalCanBless = IsImmortalCanBless();
        bool immortalCanGetFruit = IsImmortalCanGetFruit();
        bool marryBoxCanGet = IsMarryBoxCanGet();
        bool immortalHaveOneChange = IsImmortalHaveOneChange();
        bool anyRewardGetable = AnyRewardGetable();
        bool needToBuyLoverBox = IsNeedToBuyLoverBox();
        if (immortalCanHandel||immortalCanBless||immortalCanGetFruit||marryBoxCanGet||immortalHaveOneChange||anyRewardGetable||needToBuyLoverBox)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// The break check runs only when no star upgrade is possible.
    /// </summary>
    public bool IsImmortalCanHandel()
    {
        if (ModelManager.Get<LoveModel>().isMarried)
        {
            bool canUpgrade=IsImmortalCanUpgrade();
            if (!canUpgrade)
            {
                canUpgrade = IsImmortalCanBreak();
            }
            return canUpgrade;
        }
        return false;
    }
    /// <summary>
    /// Remaining wishes are the default from const 96401, minus wish_num, plus add_wish_num. For
    /// example, 3 − 2 + 1 = 2 is above 0, so blessing is allowed when state is also above 1.
    /// </summary>
    public bool IsImmortalCanBless()
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }
        WishRecord wishRecord = RoleControl.SelfPlayerData.wish_data;
        if (wishRecord == null)
        {
            return false;
        }
        int defaultWish = (int)(ConfigManager.GetConfig<ConfigConstconfig>(96401).ConstValue);
        bool canBless = false;
        canBless = defaultWish - wishRecord.wish_num + wishRecord.add_wish_num>0 && wishRecord.state>1;
        return canBless;
    }
    /// <summary>
    /// Compares growth_value with the threshold from const 96409 and also requires state above 1.
    /// </summary>
    public bool IsImmortalCanGetFruit()
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }
        WishRecord wishRecord = RoleControl.SelfPlayerData.wish_data;
        if (wishRecord == null)
        {
            return false;
        }
        uint growthVal = (uint)(ConfigManager.GetConfig<ConfigConstconfig>(96409).ConstValue);
        bool canGetFruit = false;
        canGetFruit = wishRecord.growth_value>= growthVal && wishRecord.state>1;
        return canGetFruit;
    }
    public bool IsMarryBoxCanGet()
    {
        return IsMarryBoxCanGetOnce() || IsMarryBoxCanGetDaily();
    }
    /// <summary>
    /// leftTime is mine_over_tick, cast to int, minus the server time. The check passes when
    /// once_reward is 0 and the tick still lies in the future.
    /// </summary>
    public bool IsMarryBoxCanGetOnce()
    {
        if (marryBoxData == null)
        {
            return false;
        }
        int leftTime = (int)marryBoxData.mine_over_tick - Util.GetServerTime();
        if (marryBoxData.once_reward==0 && leftTime>0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same tick check as IsMarryBoxCanGetOnce, but tested against daily_reward.
    /// </summary>
    public bool IsMarryBoxCanGetDaily()
    {
        if (marryBoxData == null)
        {
            return false;
        }
        int leftTime = (int)marryBoxData.mine_over_tick - Util.GetServerTime();
        if (marryBoxData.daily_reward == 0 && leftTime > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Requires both data fields and a nonzero marry_time. It is true when lover_over_tick has
    /// passed and the PlayerPrefs value under "&lt;playerId&gt;_buyLoverBox" is below today's UTC
    /// value, computed as Year*1000 + DayOfYear; day 45 of year Y gives Y*1000+45. A stored value
    /// at or above today's value suppresses the prompt.
    /// </summary>
    public bool IsNeedToBuyLoverBox()
    {
        if (marryBoxData == null)
        {
            return false;
        }
        if (marryMainData==null)
        {
            return false;
        }
        if (marryMainData.marry_time==0)
        {
            return false;
        }
        int leftTime = (int)marryBoxData.lover_over_tick - Util.GetServerTime();
        String tiShiKey = string.Format("{0}_buyLoverBox", RoleControl.SelfPlayerID);
        int TiShiValue = PlayerPrefs.GetInt(tiShiKey,0);
        int todayValue = 0;
        DateTime time = System.DateTime.UtcNow;
        todayValue = time.Year * 1000 + System.DateTime.UtcNow.DayOfYear;
        if (leftTime<= 0 && TiShiValue< todayValue)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only the first item of the first row in const 96301 is checked, and owning one or more is
    /// enough; the star must also be below max.
    /// </summary>
    public bool IsImmortalCanUpgrade()
    {
        if (!ModelManager.Get<LoveModel>().isMarried)
        {
            return false;
        }
        bool canUpgrade = false;
        if (!IsImmortalMaxStar())
        {
            List<List<int>> itemList = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(96301).ConstList);
            if (itemList.Count > 0)
            {
                int cost = itemList[0][0];
                int ownCost = BagModel.NumOwn(cost);
                if (ownCost > 0)
                {
                    canUpgrade = true;
                }
            }
        }
        return canUpgrade;
    }
    /// <summary>
    /// Uses the grade row keyed by the current break_lv. Every consumable pair must be owned in at
    /// least the listed count, and any shortfall stops the loop with false. A missing or empty
    /// consumable list also gives false.
    /// </summary>
    public bool IsImmortalCanBreak()
    {
        if (!ModelManager.Get<LoveModel>().isMarried)
        {
            return false;
        }
        bool canBreak = false;
        if (!IsImmortalMaxBreak())
        {
            ConfigImmortalgrade nowData = ConfigManager.GetConfig<ConfigImmortalgrade>(ImmortalData.break_lv);
            if (nowData !=null && nowData.Consumables != null && nowData.Consumables.Count>0)
            {
                canBreak = true;
                for (int i = 0; i < nowData.Consumables.Count; i++)
                {
                    int breakId = nowData.Consumables[i][0];
                    int breakNum = nowData.Consumables[i][1];
                    int OwnNum = BagModel.NumOwn(breakId);
                    if (OwnNum < breakNum)
                    {
                        canBreak = false;
                        break;
                    }
                }
            }
        }
        return canBreak;
    }




    /// <summary>
    /// Max star is reached once star is at least the number of level config rows; with 12 rows,
    /// star 12 counts as max.
    /// </summary>
    public bool IsImmortalMaxStar()
    {
        List<ConfigBase> configImmortallevel = ConfigManager.GetConfigs<ConfigImmortallevel>();
        return ImmortalData.star >= configImmortallevel.Count;
    }
    /// <summary>
    /// Same rule against the number of grade config rows.
    /// </summary>
    public bool IsImmortalMaxBreak()
    {
        List<ConfigBase> configImmortalgrade = ConfigManager.GetConfigs<ConfigImmortalgrade>();
        return ImmortalData.break_lv >= configImmortalgrade.Count;
    }


    /// <summary>
    /// Days married are the elapsed seconds divided by 86400 and rounded up, so 90000 seconds count
    /// as 2 days. With no marryMainData the elapsed time is 0 days. The method returns true at the
    /// first reward row whose intimacy and day requirements are met and whose ID is not in
    /// GiftList.
    /// </summary>
    public bool AnyRewardGetable()
    {
        List<ConfigBase> configMarryreward = ConfigManager.GetConfigs<ConfigMarryreward>();
        int time = 0;
        if (marryMainData !=null)
        {
            time = Util.GetServerTime() - (int)marryMainData.marry_time;
        }
        double timeSpan = Math.Ceiling((double)time / 86400);
        int intimacy = ModelManager.Get<LoveModel>().LoverIntimacy;
        for (int i = 0; i < configMarryreward.Count; i++)
        {
            ConfigMarryreward childData = configMarryreward[i] as ConfigMarryreward;
            if (childData != null)
            {
                bool isCan = intimacy >= childData.Intimacy && timeSpan >= childData.MarryDays;
                if (isCan && !GiftList.Contains(childData.ID))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first advance row matching both ChildId and Section, or null.
    /// </summary>
    public ConfigImmortalchildadvance GetChildAdvanceBaseData(int childId, int section = 0)
    {
        ConfigImmortalchildadvance data = null;
        List<ConfigBase> listConfigImmortalchildadvance = ConfigManager.GetConfigs<ConfigImmortalchildadvance>();
        for (int i = 0; i < listConfigImmortalchildadvance.Count; i++)
        {
            ConfigImmortalchildadvance childData = listConfigImmortalchildadvance[i] as ConfigImmortalchildadvance;
            if (childData.ChildId == childId && childData.Section == section)
            {
                data = childData;
                break;
            }
        }
        return data;
    }
    /// <summary>
    /// 是否满级
    /// </summary>
    public bool IsChildFullLevel(ImmortalChildTrans childTrans)
    {
        return childTrans.lv > 0 && GetChildAdvanceBaseData(childTrans.child_id, childTrans.lv).NeedExp == 0;
    }
    /// <summary>
    /// child_id 0 means no child. Otherwise the item ID and the exp per item come from the first
    /// row of const 2101, and the check is current exp plus owned items times exp per item against
    /// NeedExp. For example, 30 + 4 × 50 = 230 meets a NeedExp of 200.
    /// </summary>
    public bool CanChildLevelUp(ImmortalChildTrans childTrans)
    {
        if (childTrans.child_id == 0)
        {
            return false;
        }
        ConfigImmortalchildadvance baseData = GetChildAdvanceBaseData(childTrans.child_id, childTrans.lv);
        if (childTrans.lv > 0 && baseData.NeedExp == 0)
        {
            return false;
        }
        List<List<int>> listTempList = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(2101).ConstList);
        int ownItemNum = BagModel.NumOwn(listTempList[0][0]);
        int addExp = listTempList[0][1];
        return childTrans.exp + ownItemNum * addExp >= baseData.NeedExp;
    }
    /// <summary>
    /// Gated by the player level from const 2102 and by a non-empty child map; returns true at the
    /// first child that can level up.
    /// </summary>
    public bool HasChildCanLevelUp()
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < (int)ConfigManager.GetConfig<ConfigConstconfig>(2102).ConstValue)
        {
            return false;
        }
        if (ImmortalChildData == null || ImmortalChildData.trans == null || ImmortalChildData.trans.count == 0)
        {
            return false;
        }
        var map = ImmortalChildData.trans.GetMapIEnumerator();
        while (map.MoveNext())
        {
            ImmortalChildTrans tran = map.Current.Value as ImmortalChildTrans;
            if (CanChildLevelUp(tran))
            {
                return true;
            }
        }
        
        return false;
    }


    /// <summary>
    /// Null when either the self data or its synced player is missing.
    /// </summary>
    public ImmortalChildRecord ImmortalChildData
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player != null)
            {
                return RoleControl.SelfData.SyncData.player.child_data;
            }
            return null;
        }
    }
    /// <summary>
    /// Returns the first synced child entry with the given ID, or null.
    /// </summary>
    public ImmortalChildTrans GetChildTrans(int childId)
    {
        ImmortalChildTrans data = null;
        if (ImmortalChildData != null)
        {
            var trans = ImmortalChildData.trans.GetMapIEnumerator();
            while (trans.MoveNext())
            {
                ImmortalChildTrans childData = trans.Current.Value as ImmortalChildTrans;
                if (childData.child_id == childId)
                {
                    data = childData;
                    break;
                }
            }
        }
        return data;
    }

    /// <summary>
    /// Null when the child is not activated; otherwise it returns the skill list of the advance row
    /// for the child's current level.
    /// </summary>
    public List<int> GetChildOpenSkillList(int childID)
    {
        List<int> childData = null;
        ImmortalChildTrans myData = GetChildTrans(childID);
        if (myData != null)
        {
            childData = GetChildAdvanceBaseData(childID,myData.lv).SkillList;
        }
        return childData;
    }

    /// <summary>
    /// Returns an empty dictionary when no advance row matches.
    /// </summary>
    public Dictionary<int, int> GetTransChildAttriAddToPlayerList(int childId, int level)
    {
        Dictionary<int, int> attrList = new Dictionary<int, int>();
        ConfigImmortalchildadvance baseData = GetChildAdvanceBaseData(childId, level);
        if (baseData != null)
        {
            List<List<int>> stringAttrList = baseData.PlayerAttrList;
            attrList = ChangeListListIntToDict(stringAttrList);
        }
        return attrList;
    }
    /// <summary>
    /// Same conversion as the overload, but from a row the caller already holds; a null row gives
    /// an empty dictionary.
    /// </summary>
    public Dictionary<int,int> GetTransChildAttriAddToPlayerList(ConfigImmortalchildadvance conf)
    {
        Dictionary<int, int> attrList = new Dictionary<int, int>();
        if (conf != null)
        {
            List<List<int>> stringAttrList = conf.PlayerAttrList;
            attrList = ChangeListListIntToDict(stringAttrList);
        }
        return attrList;
    }


    /// <summary>
    /// Sums the values of repeated attribute IDs: [[5,10],[5,20],[6,3]] gives {5:30, 6:3}. Each
    /// inner list needs at least two entries.
    /// </summary>
    public Dictionary<int, int> ChangeListListIntToDict(List<List<int>> listlistString)
    {
        Dictionary<int, int> attrList = new Dictionary<int, int>();
        foreach (List<int> item in listlistString)
        {
            int attrId = item[0];
            int attrValue = item[1];
            if (!attrList.ContainsKey(attrId))
            {
                attrList.Add(attrId, attrValue);
            }
            else
            {
                attrList[attrId] += attrValue;
            }
        }
        return attrList;
    }
    /// <summary>
    /// Returns false for a null or already activated child. It returns true when the star route or
    /// the rank route passes, where each route needs a positive threshold that both the player's
    /// level and the mate's level reach. Only when both routes fail does the item check decide:
    /// UnlockItem must hold at least two entries and the owned count must meet the second.
    /// </summary>
    public bool IsCanHuaXingChild(ConfigImmortalchild conf)
    {
        if (conf == null)
        {
            return false;
        }
        if (GetChildTrans(conf.ID)!=null)
        {
            return false;
        }
        if (conf.UnlockLevel<=0 || ImmortalData.star < conf.UnlockLevel || mateStarLvl < conf.UnlockLevel)
        {
            if (conf.UnlockRank <= 0 || ImmortalData.break_lv < conf.UnlockRank || mateBreakLvl < conf.UnlockRank)
            {
                return conf.UnlockItem != null && conf.UnlockItem.Count > 1 && BagModel.NumOwn(conf.UnlockItem[0])>=conf.UnlockItem[1];
            }
        }
        return true;
    }
    /// <summary>
    /// Tests the star route first and returns 2, then the rank route and returns 3; in every other
    /// case it returns 1. conf must not be null.
    /// </summary>
    public int ChildActivationType(ConfigImmortalchild conf)
    {
        if (conf.UnlockLevel > 0 && ImmortalData.star >= conf.UnlockLevel && mateStarLvl >= conf.UnlockLevel)
        {
            return 2;
        }
        if (conf.UnlockRank > 0 && ImmortalData.break_lv >= conf.UnlockRank && mateBreakLvl >= conf.UnlockRank)
        {
            return 3;
        }
        if (conf.UnlockItem != null && conf.UnlockItem.Count > 1 && BagModel.NumOwn(conf.UnlockItem[0]) >= conf.UnlockItem[1])
        {
            return 1;
        }
        return 1;
    }
    /// <summary>
    /// Requires the level from const 2102 and marriage, then returns true at the first child config
    /// that IsCanHuaXingChild accepts.
    /// </summary>
    public bool HasChildCanHuaXing()
    {
        if (RoleControl.SelfPlayerData == null)
        {
            return false;
        }
        if (RoleControl.SelfPlayerData.level < (int)ConfigManager.GetConfig<ConfigConstconfig>(2102).ConstValue)
        {
            return false;
        }
        if (!ModelManager.Get<LoveModel>().isMarried)
        {
            return false;
        }
        List<ConfigBase> configImmortalchild = ConfigManager.GetConfigs<ConfigImmortalchild>();
        foreach (ConfigBase conf in configImmortalchild)
        {
            if (IsCanHuaXingChild(conf as ConfigImmortalchild))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 姻缘技能
    /// </summary>
    /// <param name="skillid"></param>
    /// <returns></returns>
    public int GetSkillActiveLevel(int skillid)
    {
        int level = 1;
        List<ConfigBase> configImmortalchildadvance = ConfigManager.GetConfigs<ConfigImmortalchildadvance>();
        foreach (ConfigBase conf in configImmortalchildadvance)
        {
            if (skillid == (conf as ConfigImmortalchildadvance).NewSkillId)
            {
                return (conf as ConfigImmortalchildadvance).Section;
            }
        }
        return level;
    }

    /// <summary>
    /// 是否已激活
    /// </summary>
    /// <returns><c>true</c>, if immortal child activation was ised, <c>false</c> otherwise.</returns>
    /// <param name="childId">Child identifier.</param>
    public bool IsImmortalChildActivation(int childId)
    {
        bool isActivation = false;
        ImmortalChildTrans data = GetChildTrans(childId);
        if (data != null)
        {
            return true;
        }
        return isActivation;
    }
}
