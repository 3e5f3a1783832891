/*
 * Holds the client's view of the pay sale activity and the pay-related sync data, and wraps the
 * requests that claim pay rewards or buy products. When the own player is created it clears its
 * countdown state and asks the server for the activity, whose response fills the totals, sale and
 * remaining time and raises PayActivityUpdate. PayControl calls Update every frame, which counts
 * the remaining time down in unscaled seconds and raises PayActivityUpdate once when it runs out.
 * A pay response refreshes the remaining time and can mark the sale as used, and CanDo combines
 * sale, time and done state for SDKPay's pricing.
 */
using game_common.net_msg;
using System.Collections.Generic;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using UnityEngine;
using BRIBETEC.Base.Utils;

public class PayModel : ModelBase
{
    private int _numFillTotal;
    public int numFillTotal
    {
        get { return _numFillTotal; }
    }
    private int _numFillToday;
    public int numFillToday
    {
        get { return _numFillToday; }
    }
    private int _saleID;
    public int saleID
    {
        get { return _saleID; }
    }
    private ConfigSale _sale;
    public ConfigSale sale
    {
        get { return _sale; }
    }
    /// <summary>
    /// Seconds left as the server last reported them; the live value is LeftTime, which subtracts
    /// the time counted since then.
    /// </summary>
    private float _leftTime;
    public float LeftTime
    {
        get
        {
            // Never goes below 0 once over, because Update clamps _elapsedTime to _leftTime.
            // Example: left_time 30 after 12 s of frames gives 18.
            return _leftTime - _elapsedTime;
        }
    }
    private float _elapsedTime;
    private bool _isOver;
    public bool isTimeOver
    {
        get
        {
            return _isOver;
        }
    }
    private bool _hasDone;
    public bool hasDone
    {
        get
        {
            return _hasDone;
        }
    }
    /// <summary>
    /// True only while a sale config was found for the id, its time has not run out and it has not
    /// been bought; SDKPay.Charge uses this to decide whether to apply the sale price.
    /// </summary>
    public bool CanDo
    {
        get
        {
            return _sale != null && !isTimeOver && !hasDone;
        }
    }
    private int _regTimeStamp;

    /// <summary>
    /// Listeners are added here once; the activity request itself waits for the selfPlayerCreated
    /// event.
    /// </summary>
    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponsePayAct>(OnMsgResponsePayAct);
        MsgRouter.instance.AddMsgListener<MsgResponsePay>(OnMsgResponsePay);
        MsgRouter.instance.AddMsgListener<MsgResponseGoldBuyPayProduct>(OnResponseGoldBuyPayProduct);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);
    }
    /// <summary>
    /// Resets the sale id, countdown and done flags but keeps _sale and the pay totals until the
    /// next activity response replaces them. With _leftTime at 0 and _isOver false, the next Update
    /// marks the activity over at once.
    /// </summary>
    private void Clear()
    {
        _saleID = 0;
        _leftTime = 0f;
        _elapsedTime = 0f;
        _hasDone = false;
        _isOver = false;
    }
    void OnSelfInit(object obj)
    {
        Clear();
        ReqInit();
    }
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        Clear();
    }

    void ReqInit()
    {
        MsgRequestPayAct req = new MsgRequestPayAct();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Returns the platform settings' own list, not a copy, or null when LoginModel has no platform
    /// settings.
    /// </summary>
    public List<int> GetProductChargeList()
    {
        List<int> list = null;
        ConfigCompanyandasciitoplatformid platConfig = ModelManager.Get<LoginModel>().platSettingCfg;
        if (platConfig != null)
        {
            list = platConfig.productList;
        }
        return list;
    }

    /// <summary>
    /// Reply to ReqInit. _sale is null when no ConfigSale exists for sale_id, which makes CanDo
    /// false. The update event is sent last so listeners read the new values.
    /// </summary>
    void OnMsgResponsePayAct(Msg m, BaseConnector connector)
    {
        MsgResponsePayAct msg = m as MsgResponsePayAct;
        _numFillTotal = msg.pay_total;
        _saleID = msg.sale_id;
        _sale = ConfigManager.GetConfig<ConfigSale>(_saleID);

        SetLeftTime(msg.left_time);
        _hasDone = msg.is_finish > 0;
        _regTimeStamp = msg.reg_time;
        _numFillToday = msg.today_pay;

        EventManager.Send(EventEnum.PayActivityUpdate);
    }
    /// <summary>
    /// Restarts the countdown from value seconds; a value of 0 or less marks the activity over at
    /// once, so Update stops counting.
    /// </summary>
    void SetLeftTime(int value)
    {
        _leftTime = value;
        _elapsedTime = 0f;
        _isOver = _leftTime <= 0;
    }
    /// <summary>
    /// The remaining time is reset first, so the done flag is only set if the sale is still running
    /// by the new time; a payment after the sale ran out leaves hasDone unchanged.
    /// </summary>
    void OnMsgResponsePay(Msg m, BaseConnector connector)
    {
        MsgResponsePay msg = m as MsgResponsePay;
        SetLeftTime(msg.sale_left_time);
        if (!_hasDone && !_isOver)
        {
            _hasDone = true;
        }
        SDK.HW_LogPaySuccess(msg.pay_money.ToString());
        EventManager.Send(EventEnum.Payed, msg);
    }
    public void Update()
    {
        // Once over, the countdown stays frozen until SetLeftTime or Clear reopens it.
        if (_isOver)return;

        // Unscaled time keeps the countdown running when Time.timeScale is changed or zero.
        _elapsedTime += Time.unscaledDeltaTime;
        if (_elapsedTime >= _leftTime)
        {
            // Clamping keeps LeftTime from going negative, and the event fires only once because
            // the next call returns early.
            _elapsedTime = _leftTime;
            _isOver = true;
            EventManager.Send(EventEnum.PayActivityUpdate);
        }
    }


    public int GetRoleRegTimeStamp()
    {
        return _regTimeStamp;
    }
    /// <summary>
    /// Shared result buffer: every GetPayTaskDatasByType call clears and refills it, so a caller
    /// that keeps the list across calls must copy it.
    /// </summary>
    private List<ConfigPaytask> _tempRetList = new List<ConfigPaytask>();

    public List<ConfigPaytask> GetPayTaskDatasByType(int iType)
    {
        _tempRetList.Clear();

        List<ConfigBase> listCfg = ConfigManager.GetConfigs<ConfigPaytask>();
        // Each ConfigPaytask with a matching Type is added in config order; no match returns an
        // empty list.
        listCfg.Foreach(t =>
        {
            ConfigPaytask cfgInfo = t as ConfigPaytask;
            if (cfgInfo.Type == iType)
            {
                _tempRetList.Add(cfgInfo);
            }
        });
        return _tempRetList;
    }

    public void RequestGetTotalRechargeReward(int id)
    {
        MsgRequestReceiveTotalPayAward req = new MsgRequestReceiveTotalPayAward();
        req.id = id;
        NetManager.SendMsg(req);
    }

    public void RequestGetMonthCard(int id)
    {
        MsgRequestReceivePayCardAward req = new MsgRequestReceivePayCardAward();
        req.id = id;
        NetManager.SendMsg(req);
    }


    public void RequestGetGrowthFund(int id)
    {
        MsgRequestReceiveBuyGrowthFundAward req = new MsgRequestReceiveBuyGrowthFundAward();
        req.id = id;
        NetManager.SendMsg(req);
    }

    //累计充值
    public SyncMap TotalRechargeData
    {
        get
        {
            // Null whenever the self data, its player or pay_event is missing; the other pay data
            // properties below follow the same chain.
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player != null
                && RoleControl.SelfData.SyncData.player.pay_event != null)
            {
                return RoleControl.SelfData.SyncData.player.pay_event.totalpaydata;
            }
            return null;
        }
    }

    public TotalPayData GetTotalRechargeDataById(int id)
    {
        TotalPayData totalData = null;
        if (TotalRechargeData != null)
        {
             // The cast uses as, so a missing id or an entry of another type gives null.
             totalData = TotalRechargeData.GetValue(id) as TotalPayData;
        }
        return totalData;
    }

    //每日礼包
    public SyncMap DailyGiftData
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player != null
                && RoleControl.SelfData.SyncData.player.pay_event != null)
            {
                return RoleControl.SelfData.SyncData.player.pay_event.dailygift;
            }
            return null;
        }
    }

    public DailyGiftData GetDailyGiftById(int id)
    {
        DailyGiftData dgData = null;
        if (DailyGiftData != null)
        {
            dgData = DailyGiftData.GetValue(id) as DailyGiftData;
        }
        return dgData;
    }

    //月卡
    public SyncMap MonthCardData
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player != null
                && RoleControl.SelfData.SyncData.player.pay_event != null)
            {
                return RoleControl.SelfData.SyncData.player.pay_event.carddata;
            }
            return null;
        }
    }

    public CardData GetMonthCardDataById(int id)
    {
        CardData cardData = null;
        if (MonthCardData != null)
        {
            cardData = MonthCardData.GetValue(id) as CardData;
        }
        return cardData;
    }

    //成长基金
    public GrowthFundData GrowthFundData
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player != null
                && RoleControl.SelfData.SyncData.player.pay_event != null)
            {
                return RoleControl.SelfData.SyncData.player.pay_event.growthfunddata;
            }
            return null;
        }
    }

    public bool IsBuyGrowthFund()
    {
        bool isBuy = false;
        if (GrowthFundData != null)
        {
            // False while no growth fund data has been synced.
            isBuy = GrowthFundData.buy_flag;
        }
        return isBuy;
    }

    public GrowthFundReceiveData GetGrowthFuncFundReceiveDataById(int id)
    {
        GrowthFundReceiveData receiveData = null;
        if (GrowthFundData != null && GrowthFundData.receivedlist != null)
        {
            receiveData = GrowthFundData.receivedlist.GetValue(id) as GrowthFundReceiveData;
        }
        return receiveData;
    }

    //通过类型和活动id  获得商品ID
    public int GetProductId(int actType, int actId)
    {
        // Scans ConfigProduct configs and returns the first ID whose Type and TypeId both match; 0
        // means no product was found.
        int productId = 0;
        List<ConfigBase> listCfg = ConfigManager.GetConfigs<ConfigProduct>();
        for (int i = 0; i < listCfg.Count; i++)
        {
            ConfigProduct cfg = listCfg[i] as ConfigProduct;
            if (cfg.Type == actType && cfg.TypeId == actId)
            {
                productId = cfg.ID;
                break;
            }
        }
        return productId;
    }

    /// <summary>
    /// Each reward entry needs at least three numbers; index 2 is a career filter where 0 keeps the
    /// entry for every career. Example: with careerId 2, [[5,10,0],[6,1,2],[7,1,3]] keeps the first
    /// two.
    /// </summary>
    public List<List<int>> GetPayTaskRewardList(List<List<int>> rewardList)
    {
        List<List<int>> retList = new List<List<int>>();

        int careerId = RoleControl.SelfData.CareerId;
        for (int i = 0; i < rewardList.Count; i++)
        {
            if (rewardList[i][2] == 0 || rewardList[i][2] == careerId)
            {
                retList.Add(rewardList[i]);
            }
        }
        return retList;
    }
    public void SDK_Pay(int productId, int productNum)
    {
        // When recharge is closed a tip is shown and nothing is charged; otherwise one unit of the
        // product is charged through SDKPay.
        if (!GlobalDefine.IsOpenRecharge)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001207));
            return;
        }
        SDKPay.Charge(productId, 1);
    }

    /// <summary>
    /// Compares the owned count of item 1 against the product's Price2; when short it shows a tip
    /// and opens the recharge tab instead of asking. The request is only sent if the player
    /// confirms the dialog.
    /// </summary>
    public void RequestGoldBuyPayProduct(int productId)
    {
        ConfigProduct cfg = ConfigManager.GetConfig<ConfigProduct>(productId);
        int goldOwn = BagModel.NumOwn(1, true, 0);
        if (goldOwn < cfg.Price2)
        {
            ConfigItemBase cfgGold = ConfigManager.GetConfig<ConfigItemBase>(1);
            QuickTips.ShowMsg(cfgGold.ItemName + LanguageManager.GetWord(1000004));
            ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
            return;
        }
        String description = LanguageManager.GetWord(150);

        // Word 150 is a format string filled with the price and the product name.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
                                    string.Format(description, cfg.Price2, cfg.Name),
                                    delegate
                                    {
                                        MsgRequestGoldBuyPayProduct req = new MsgRequestGoldBuyPayProduct();
                                        req.product_id = productId;
                                        NetManager.SendMsg(req);
                                    });
    }

    /// <summary>
    /// Raises OnPayEventChange before showing the success tip, whose format string 151 takes the
    /// product name.
    /// </summary>
    void OnResponseGoldBuyPayProduct(Msg m, BaseConnector connector)
    {
        MsgResponseGoldBuyPayProduct msg = m as MsgResponseGoldBuyPayProduct;
        EventManager.Send(EventEnum.OnPayEventChange);
        String description = LanguageManager.GetWord(151);
        ConfigProduct cfg = ConfigManager.GetConfig<ConfigProduct>(msg.product_id);
        QuickTips.ShowMsg(string.Format(description, cfg.Name));
    }

    /// <summary>
    /// idfa and idfv are always sent empty; device id and IMSI are read from the SDK only when the
    /// language is Chinese, while the phone type is read in every case.
    /// </summary>
    public void RequestRyPayInfo()
    {
        MsgRequestRyPayInfo req = new MsgRequestRyPayInfo();
        req.idfa = String.Empty;
        req.idfv = String.Empty;
        if (Define._language == Language.Chinese)
        {
            req.device_id = SDK.Call<string>("GetDeviceId");
            req.imei = SDK.Call<string>("GetIMSI");
        }
        else
        {
            req.device_id = String.Empty;
            req.imei = String.Empty;
        }
        req.rydevice_type = SDK.Call<string>("GetPhoneType");
        LogUtil.Log(string.Format("RequestRyPayInfo deviceId={0}, idfa={1}, idfv={2}, imei={3}, rydevice_type={4}", req.device_id, req.idfa, req.idfv, req.imei, req.rydevice_type));
        NetManager.SendMsg(req);
    }
}
