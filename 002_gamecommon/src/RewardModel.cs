/*
 * Tracks the player's reward state on the client: login rewards, daily sign-in, open-server gift
 * purchases, level-up rewards, share counts, gift and phone codes, and the red-dot flags for each
 * reward tab. Init registers the event and network listeners; when the player object is created,
 * OnSelfCreate resets the online counters and sends each request. Each response handler overwrites
 * or updates the matching private fields and raises RewardUpdate, SignInUpdate or
 * RushLevelRewardUpdate so views can refresh. Query methods such as CanGet, GetSignStatus,
 * GetRushLevelState and GetTabRedDotState read only these cached fields, config tables, other
 * models and PlayerPrefs. ClearOnChangeRole resets the per-role state so the next role starts from
 * the server's answers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using game_common;
using ProtoBuf.Net;

/// <summary>
/// 领取奖励
/// </summary>
public class RewardModel : ModelBase, IGameAcivityHandler
{
    /// <summary>
    /// 登录奖励类型
    /// </summary>
    public const int Login = 1;

    #region 在线奖励
    /// <summary>
    /// 领取次数
    /// </summary>
    private int _limitTimePay = 0;

    /// <summary>
    /// 没领到上次次数时，缓存一下
    /// </summary>
    private int _prevOnLineGetCount = -1;

    /// <summary>
    /// 是否显示今日开服推荐红点
    /// </summary>
    public bool showOpenServerTip;

    /// <summary>
    /// Lazily built cache of reward configs grouped by type. It is static, so all instances share
    /// it.
    /// </summary>
    static Dictionary<int, List<ConfigReward>> _cfgDic;
    /// <summary>
    /// 按类型分类
    /// </summary>
    public static Dictionary<int, List<ConfigReward>> awardTypeMap
    {
        get
        {
            // After the first build, the same dictionary is returned, so config changes made later
            // are not reflected here.
            if (_cfgDic != null)
            {
                return _cfgDic;
            }
            _cfgDic = new Dictionary<int, List<ConfigReward>>();
            List<ConfigBase> configModel = ConfigManager.GetConfigs<ConfigReward>();
            List<ConfigReward> ls;
            for (int i = 0; i < configModel.Count; i++)
            {
                ConfigReward cfgBase = configModel[i] as ConfigReward;
                // Creates the list the first time a type is seen, so each type key maps to one
                // list holding its configs in table order.
                if (!_cfgDic.TryGetValue(cfgBase.Type, out ls))
                {
                    _cfgDic[cfgBase.Type] = ls = new List<ConfigReward>();
                }
                ls.Add(cfgBase);
            }
            return _cfgDic;
        }
    }

    /// <summary>
    /// 信息
    /// </summary>
    private Dictionary<int, bool> _hasGotMap = new Dictionary<int, bool>();

    /// <summary>
    /// 第几天登录
    /// </summary>
    private int _numLoginDays;
    /// <summary>
    /// 是否充过钱
    /// </summary>
    private bool _hasFirstPay;

    private bool _activeCodeInit;
    private bool _activeCodeExchanged;
    private bool _isInit;

    private List<int> _rewardTookList = new List<int>();
    private Dictionary<int, int> _openServerBuyCountMap = new Dictionary<int, int>();

    private List<uint> _canGetRushLv = new List<uint>();

    private List<uint> _gotRushLv = new List<uint>();

    private Dictionary<int, int> _dicRushLvCount = new Dictionary<int, int>();

    public Dictionary<int, int> rewardGetDic = new Dictionary<int, int>();
    public int canGetFirst = -1;
    public int pointToIndex = -1;
    public string giftCode = string.Empty;

    /// <summary>
    /// 获取奖励
    /// </summary>
    public static List<List<int>> GetAwardsByCareer(ConfigReward reward)
    {
        // Starts empty so that callers get an empty list, not null, when there is no reward or no
        // player, or when the career matches no case.
        List<List<int>> rewards = new List<List<int>>();
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        if (reward == null || roleModel.SelfScenePlayer == null ||
            roleModel.SelfScenePlayer.player == null)
        {
            return rewards;
        }
        // The career value picks the column group, and sex picks the variant: sex 0 reads the
        // plain column (for example Warrior), and any other value reads the column ending in 1
        // (Warrior1).
        switch (roleModel.SelfScenePlayer.player.career)
        {
            case 1000:
                rewards = StringUtil.FormatStr2Int2D(roleModel.SelfScenePlayer.player.sex == 0 ?
                        reward.Warrior : reward.Warrior1);
                break;
            case 2000:
                rewards = StringUtil.FormatStr2Int2D(roleModel.SelfScenePlayer.player.sex == 0 ?
                        reward.Rogue : reward.Rogue1);
                break;
            case 3000:
                rewards = StringUtil.FormatStr2Int2D(roleModel.SelfScenePlayer.player.sex == 0 ?
                        reward.Mage : reward.Mage1);
                break;
            case 4000:
                rewards = StringUtil.FormatStr2Int2D(roleModel.SelfScenePlayer.player.sex == 0 ?
                        reward.Priest : reward.Priest1);
                break;
            case 5000:
                rewards = StringUtil.FormatStr2Int2D(roleModel.SelfScenePlayer.player.sex == 0 ?
                        reward.Hunter : reward.Hunter1);
                break;
        }
        return rewards;
    }

    /// <summary>
    /// 当前签到聚焦的月份
    /// </summary>
    public int curSignMonth
    {
        get { return _curSignMonth; }
    }
    /// <summary>
    /// Month id from the last sign-check response. It keys both the ConfigSignreward lookup and
    /// _signinRewardList, and 0 means no sign data has arrived yet.
    /// </summary>
    private int _curSignMonth = 0;
    /// <summary>
    /// 当前签到聚焦的天数(他的下一次签到)
    /// </summary>
    public int curSignDay
    {
        get { return _curSignDay; }
    }
    /// <summary>
    /// Day the sign-in view points at, always the server's signday plus one after a check response.
    /// GetSignStatus compares against it.
    /// </summary>
    private int _curSignDay = 0;
    /// <summary>
    /// 已经签到的天数
    /// </summary>
    public int numSignedDays
    {
        get { return _numSignedDays; }
    }
    /// <summary>
    /// Count of days already signed this month. It includes today only when today's sign-in has
    /// happened.
    /// </summary>
    private int _numSignedDays = 0;
    /// <summary>
    /// 签到累计奖励配置缓存
    /// </summary>
    private readonly Dictionary<int, List<List<int>>> _signinRewardList = new Dictionary<int, List<List<int>>>();
    /// <summary>
    /// 是否充过钱
    /// </summary>
    public bool hasFirstPay
    {
        // Reflects the recharge flag of the last check-reward response.
        get { return _hasFirstPay; }
    }

    public bool activeCodeInit
    {
        get { return _activeCodeInit; }
    }

    public bool activeCodeExchanged
    {
        get { return _activeCodeExchanged; }
    }

    /// <summary>
    /// 是否开启每日签到功能
    /// </summary>
    public bool signOpened
    {
        // When there is no player yet the level stays 0, so the feature reads as closed unless
        // SignOpenLevel is 0 or less.
        get
        {
            int level = 0;
            RoleModel roleModel = ModelManager.Get<RoleModel>();
            if (roleModel.SelfScenePlayer != null && roleModel.SelfScenePlayer.player != null)
            {
                level = roleModel.SelfScenePlayer.player.level;
            }
            return level >= GlobalDefine.SignOpenLevel;
        }
    }

    #region 解耦
    /// <summary>
    /// 是否有红点
    /// </summary>
    public bool CheckHasTip(bool includeOthers = false)
    {
        bool hasTip = false;
        // Scans tab indices 0 to 51 and stops at the first tab with a red dot. The includeOthers
        // argument does not change the result.
        for (int i = 0; i < 52; i++)
        {
            if (GetTabRedDotState(i))
            {
                hasTip = true;
                break;
            }
        }

        return hasTip;
    }
    #endregion

    #endregion

    #region 实现Manager

    /// <summary>
    /// 初始化内容
    /// </summary>
    public override void Init()
    {
        // The selfPlayerCreated handler starts the request chain, and level changes re-evaluate
        // reward state.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfCreate);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnChangeMyLevel);
        // Each listener pairs a server response type with the handler that updates this model's
        // cached state.
        MsgRouter.instance.AddMsgListener<MsgCheckRewardResponse>(OnMsgChackRewardResponse);
        MsgRouter.instance.AddMsgListener<MsgRewardResponse>(OnMsgRewardResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckSignResponse>(OnMsgCheckSignResponse);
        MsgRouter.instance.AddMsgListener<MsgSignResponse>(OnMsgSignResponse);
        MsgRouter.instance.AddMsgListener<MsgResponseOnLineAwardInfo>(OnMsgOnLineAwardInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseGetOnLineAward>(OnMsgGetOnLineAward);
        MsgRouter.instance.AddMsgListener<MsgFCodeRewardGainResult>(OnFCodeRewardGainResult);
        MsgRouter.instance.AddMsgListener<MsgResponseShareFeedbackInfo>(OnMsgShareFeedbackInfoResponse);
        MsgRouter.instance.AddMsgListener<MsgResponseCheckOpenGift>(OnMsgResponseCheckOpenGift);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyOpenGift>(OnMsgResponseBuyOpenGift);

        MsgRouter.instance.AddMsgListener<MsgReponseLevelUpReward>(MsgReponseLevelUpReward);
        MsgRouter.instance.AddMsgListener<MsgLevelUpRewardResponse>(MsgLevelUpRewardResponse);
        MsgRouter.instance.AddMsgListener<MsgResponseReciveLevelUpReward>(MsgResponseReciveLevelUpReward);
        // Only the first open-server product config is used to find the activity id. Its IndexId
        // leads to the ConfigGameactivity whose ActivityId this model registers for, so the enable
        // and disable callbacks below are tied to that activity.
        List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigOpenserverproduct>();
        if (cfgs != null && cfgs.Count > 0)
        {
            int IndexId = (cfgs[0] as ConfigOpenserverproduct).IndexId;
            ConfigGameactivity configActivity = ConfigManager.GetConfig<ConfigGameactivity>(IndexId);
            if (configActivity != null)
            {
                GameActivityManager.Register(configActivity.ActivityId, this);
            }
        }
    }

    /// <summary>
    /// Resets the cached online-reward counters so values from a previous role cannot carry over.
    /// </summary>
    private void ClearPrevLogs()
    {
        _prevOnLineGetCount = -1;
        _limitTimePay = 0;
    }

    /// <summary>
    /// 选中玩家时
    /// </summary>
    /// <param name="obj"></param>
    private void OnSelfCreate(object obj)
    {
        // The requests are sent back to back and their responses arrive asynchronously, so each
        // handler must cope with arriving in any order. Clearing the old counters first keeps
        // stale values out.
        ClearPrevLogs();
        ReqChackReward();
        ReqCheckSign();
        InitOnlineGifts();
        ReqShareFeedbackInfo();
        ReqShortUrl();
        ReqCheckOpenServerActivityInfo();
        MsgLevelUpRewardRequest();
        MsgRequestLevelUpReward();
    }

    private void OnChangeMyLevel(object obj)
    {
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        int lvl = 0;
        if (roleModel.SelfScenePlayer != null && roleModel.SelfScenePlayer.player != null)
        {
            lvl = roleModel.SelfScenePlayer.player.level;
        }
        // AutoGet is held back until the first check-reward response has set _isInit, so it never
        // runs on the data of an earlier role.
        if (_isInit)
        {
            AutoGet();
        }
        EventManager.Send(EventEnum.RewardUpdate);
    }

    private void AutoGet()
    {
    }

    public override void ClearOnChangeRole()
    {
        // Resets the per-role caches. _isInit goes back to false so the next check-reward response
        // runs its first-time branch again.
        _hasGotMap.Clear();
        _activeCodeInit = false;
        _activeCodeExchanged = false;
        _openServerBuyCountMap.Clear();
        _isInit = false;
        // Set to true so the open-server tab can show its red dot again for the new role.
        showOpenServerTip = true;
    }

    #endregion
    #region 查询
    /// <summary>
    /// 已领取
    /// </summary>
    public bool HasGot(int rewardid)
    {
        // Only the key matters: every entry is stored with the value true, and a reward counts as
        // taken when its id is present.
        return _hasGotMap.ContainsKey(rewardid);
    }

    /// <summary>
    /// 是否可领取
    /// </summary>
    public bool CanGet(int rewardid)
    {
        // 已经领取
        if (HasGot(rewardid))
        {
            return false;
        }
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        Player player = null;
        if (roleModel.SelfScenePlayer != null)
        {
            player = roleModel.SelfScenePlayer.player;
        }
        if (player == null)
        {
            return false;
        }

        ConfigReward cfgReward = ConfigManager.GetConfig<ConfigReward>(rewardid);
        if (cfgReward == null || IsIgnore(cfgReward.Type))
        {
            return false;
        }
        // Reads the third number of the first condition group as the required login days. For
        // example, a condition whose first group is 1,0,5 needs 5 login days. The string must
        // parse to at least one group of three values.
        int needLoginDays = StringUtil.FormatStr2Int2D(cfgReward.Condition)[0][2];
        switch (cfgReward.Type)
        {
            // Only the login type is judged here, and any other reward type falls through to
            // false. With _numLoginDays 4 and a requirement of 5, the reward is not yet claimable.
            case Login:
                return needLoginDays <= _numLoginDays;
        }

        return false;
    }

    public int GetSignStatus(int day)
    {
        // Returns 2 for a signed day, 1 for the current unsigned day and 0 for a future day. For
        // example, with signday 4 and today unsigned, _numSignedDays is 4 and _curSignDay is 5, so
        // day 3 gives 2, day 5 gives 1 and day 6 gives 0.
        if (day <= _numSignedDays)
        {
            return 2;
        }
        else if (day <= _curSignDay)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public bool IsSigninRewardTook(int index)
    {
        // Indices are the 1-based cumulative-reward positions reported by the server.
        return _rewardTookList.Contains(index);
    }

    public bool AnySigninRewardGettable()
    {
        // With no month from the server yet, there is nothing to check, and the config lookup is
        // skipped.
        if (_curSignMonth == 0) return false;
        // Fills the per-month cache on first use. Each parsed entry starts with the signed-day
        // count that the entry needs.
        if (!_signinRewardList.ContainsKey(_curSignMonth))
        {
            ConfigSignreward cfgSignPrize = ConfigManager.GetConfig<ConfigSignreward>(_curSignMonth);
            _signinRewardList.Add(_curSignMonth, StringUtil.FormatStr2Int2D(cfgSignPrize.AddupReward));
        }
        for (int i = 0; i < _signinRewardList[_curSignMonth].Count; i++)
        {
            // Cumulative reward indices are 1-based, so the list position i maps to index i plus
            // 1.
            if (IsSigninRewardGettable(i + 1)) return true;
        }
        return false;
    }

    public bool IsSigninRewardGettable(int index)
    {
        if (!_signinRewardList.ContainsKey(_curSignMonth))
        {
            ConfigSignreward cfgSignPrize = ConfigManager.GetConfig<ConfigSignreward>(_curSignMonth);
            _signinRewardList.Add(_curSignMonth, StringUtil.FormatStr2Int2D(cfgSignPrize.AddupReward));
        }
        // An index above the number of configured entries returns false. Index 0 or less is not
        // guarded and would fail on the lookup below.
        if (index > _signinRewardList[_curSignMonth].Count) return false;
        List<int> reward = _signinRewardList[_curSignMonth][index - 1];
        // Claimable when not yet taken and enough days are signed. For example, an entry needing 7
        // days with 7 days signed is claimable unless its index is in _rewardTookList.
        return !IsSigninRewardTook(index) && _numSignedDays >= reward[0];
    }

    public bool IsSigninGettable(int index)
    {
        if (!_signinRewardList.ContainsKey(_curSignMonth))
        {
            ConfigSignreward cfgSignPrize = ConfigManager.GetConfig<ConfigSignreward>(_curSignMonth);
            _signinRewardList.Add(_curSignMonth, StringUtil.FormatStr2Int2D(cfgSignPrize.AddupReward));
        }
        if (index > _signinRewardList[_curSignMonth].Count) return false;
        List<int> reward = _signinRewardList[_curSignMonth][index - 1];
        // Same threshold as IsSigninRewardGettable, but it ignores whether the reward was already
        // taken, so it answers whether the goal is reached.
        return _numSignedDays >= reward[0];
    }
    #endregion

    #region 在线奖励

    /// <summary>
    /// 在线时间(秒)
    /// </summary>
    public float onLineTime;

    /// <summary>
    /// 已经领取的次数
    /// </summary>
    public int onLineGetCount;

    /// <summary>
    /// 已经领取的时间()
    /// </summary>
    private float gainedTime;

    /// <summary>
    /// 当前剩余可领取时间
    /// </summary>
    public float leftCanGetTime;

    /// <summary>
    /// 刚初始化
    /// </summary>
    private void InitOnlineGifts()
    {
    }

    /// <summary>
    /// 请求在线玩家的信息
    /// </summary>
    public void ReqOnLineAwardInfo()
    {
        MsgRequestOnLineAwardInfo msg = new MsgRequestOnLineAwardInfo();
        NetManager.SendMsg(msg);
    }

    private void OnMsgOnLineAwardInfo(Msg m, BaseConnector connector)
    {
        MsgResponseOnLineAwardInfo msgResponse = m as MsgResponseOnLineAwardInfo;
        // Online time and gained time are copied from the server, while the claim count is reset
        // to 0 locally.
        onLineTime = msgResponse.sum_online_time;
        gainedTime = msgResponse.gained_time;
        onLineGetCount = 0;

        // Listeners refresh the online-reward UI from the values just stored.
        EventManager.Send(EventEnum.RewardUpdate);
    }

    /// <summary>
    /// 领取在线大礼
    /// </summary>
    /// <param name="id"></param>
    public void ReqGetOnLineAward(int id)
    {
        MsgRequestGetOnLineAward msg = new MsgRequestGetOnLineAward();
        msg.online_rewardid = id;
        NetManager.SendMsg(msg);
    }

    private void OnMsgGetOnLineAward(Msg m, BaseConnector connector)
    {
    }

    private void OnFCodeRewardGainResult(Msg m, BaseConnector connector)
    {
        MsgFCodeRewardGainResult msg = m as MsgFCodeRewardGainResult;
        // Each known result code shows its own localized tip. A result code not listed here shows
        // nothing.
        switch (msg.result)
        {
            case (int)FCodeRewardResult.FCodeRewardResult_Success:
                // 成功
                QuickTips.ShowMsg(LanguageManager.GetWord(1000975));
                break;
            case (int)FCodeRewardResult.FCodeRewardResult_PhoneNumberInvalid:
                // 手机号不正确
                QuickTips.ShowMsg(LanguageManager.GetWord(1001792));
                break;
            case (int)FCodeRewardResult.FCodeRewardResult_ServerNotMatch:
                // 不是该服玩家
                QuickTips.ShowMsg(LanguageManager.GetWord(1001793));
                break;
            case (int)FCodeRewardResult.FCodeRewardResult_HadGained:
                // 绑定重复
                QuickTips.ShowMsg(LanguageManager.GetWord(1001794));
                break;
            case (int)FCodeRewardResult.FCodeRewardResult_PhoneHadUesd:
                // 该手机已绑定过
                QuickTips.ShowMsg(LanguageManager.GetWord(1001795));
                break;
            case (int)FCodeRewardResult.FCodeRewardResult_CanNotFindPhone:
                // 输入的手机没有匹配的记录
                QuickTips.ShowMsg(LanguageManager.GetWord(1001796));
                break;
            case (int)FCodeRewardResult.FCodeRewardResult_DidNotMatch:
                // 该手机上绑定过其他设备了
                QuickTips.ShowMsg(LanguageManager.GetWord(1001797));
                break;
        }
    }

    /// <summary>
    /// 是否能领取在线礼包
    /// </summary>
    /// <returns></returns>
    public bool CanGetOnLineGift()
    {
        // canGetFirst uses -1 to mean no online gift is claimable. Any other value means one is.
        if (canGetFirst == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// 是否领取了所有在线奖励
    /// </summary>
    /// <returns></returns>
    public bool HasGotAllOnLineGift()
    {
        // Reads as finished once the local claim count reaches 9.
        return onLineGetCount >= 9;
    }
    #endregion
    #region 领取奖励

    /// <summary>
    /// 请求领奖信息
    /// </summary>
    public void ReqChackReward()
    {
        MsgCheckRewardRequest msg = new MsgCheckRewardRequest();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 领奖信息返回
    /// </summary>
    private void OnMsgChackRewardResponse(Msg m, BaseConnector connector)
    {
        MsgCheckRewardResponse msg = m as MsgCheckRewardResponse;

        // The taken set is replaced wholesale by the server's list, so entries from earlier
        // responses do not linger.
        _hasGotMap.Clear();
        for (int i = 0; i < msg.rewardset.Count; ++i)
        {
            _hasGotMap[msg.rewardset[i]] = true;
        }

        _numLoginDays = msg.loginday;
        // Only a recharge value of 1 counts as having paid.
        _hasFirstPay = msg.recharge == 1 ? true : false;

        // 是否自动领取
        if (!_isInit)
        {
            _isInit = true;
            AutoGet();
        }

        EventManager.Send(EventEnum.RewardUpdate);
    }

    /// <summary>
    /// 领取奖励 
    /// </summary>
    public void ReqGet(int rewardid)
    {
        MsgRewardRequest msg = new MsgRewardRequest();
        msg.rewardid = rewardid;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 领取奖励 
    /// </summary>
    private void OnMsgRewardResponse(Msg m, BaseConnector connector)
    {
        MsgRewardResponse msg = m as MsgRewardResponse;
        //领取结果，1成功，2条件不足，3背包满
        if (1 != msg.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001798));
            return;
        }

        // Marks the reward taken locally, so CanGet returns false without another check request.
        _hasGotMap[msg.rewardid] = true;

        EventManager.Send(EventEnum.RewardUpdate);
    }
    #endregion

    #region 分享反馈

    private void OnMsgShareFeedbackInfoResponse(Msg m, BaseConnector connector)
    {
        MsgResponseShareFeedbackInfo msg = m as MsgResponseShareFeedbackInfo;
        dailyShareTimes = msg.daily_times;
        totalShareTimes = msg.total_times;
        // The add-share request is sent only while the reward window is visible when this response
        // arrives.
        if (ViewManager.Get<WndReward>().IsVisible)
        {
            MsgRequestAddShareGameTimes msge = new MsgRequestAddShareGameTimes();
            NetManager.SendMsg(msge);
        }
        EventManager.Send(EventEnum.RewardUpdate);
    }

    public int dailyShareTimes, totalShareTimes;
    public string shortUrl;
    #endregion
    #region 签到

    /// <summary>
    /// 获取签到信息
    /// </summary>
    public void ReqCheckSign()
    {
        MsgCheckSignRequest msg = new MsgCheckSignRequest();
        NetManager.SendMsg(msg);
    }

    private void OnMsgCheckSignResponse(Msg m, BaseConnector connector)
    {
        MsgCheckSignResponse msg = m as MsgCheckSignResponse;
        _curSignMonth = msg.month;
        // The list of taken cumulative rewards comes straight from the message and replaces the
        // previous one.
        _rewardTookList = msg.reward_index_list;
        if (1 == msg.result)
        {//今天已签到
            _numSignedDays = msg.signday + 1;
        }
        else
        {//今天未签到
            _numSignedDays = msg.signday;
        }
        // The focused day is always the next day after the days reported before today. With
        // signday 4 it is 5, which GetSignStatus reports as 2 if today is signed, or 1 if not.
        _curSignDay = msg.signday + 1;

        EventManager.Send(EventEnum.SignInUpdate);
    }

    /// <summary>
    /// 累计签到奖励
    /// </summary>
    public void ReqSignReward(int rewardIndex)
    {
        MsgRequestSignReward msg = new MsgRequestSignReward();
        msg.reward_index = rewardIndex;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 签到
    /// </summary>
    public void ReqSignin()
    {
        MsgSignRequest msg = new MsgSignRequest();
        NetManager.SendMsg(msg);
    }

    private void OnMsgSignResponse(Msg m, BaseConnector connector)
    {
        MsgSignResponse msg = m as MsgSignResponse;
        if (1 == msg.result)
        {
            // A successful sign-in adds today and moves the focus onto it, so
            // GetSignStatus(curSignDay) becomes 2 and the sign red dot can clear.
            _numSignedDays++;
            _curSignDay = _numSignedDays;
            EventManager.Send(EventEnum.SignInUpdate);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001799));
        }
    }
    #endregion


    #region 发http请求分享链接

    public string GetLongUrl()
    {
        // Fills the localized format string with platform, server, player and device ids plus a
        // time value. ToFileTime counts 100-nanosecond ticks, so dividing by 10 gives
        // microseconds, which makes each generated link differ.
        string LongURL = string.Format(LanguageManager.GetWord(1302), SDK.platformID, ModelManager.Get<LoginModel>().loginedServerForeId, RoleModel.PlayerId, SystemInfo.deviceUniqueIdentifier, System.DateTime.Now.ToFileTime() / 10);
        return LongURL;
    }

    public void ReqInitActiveCode()
    {
    }

    /// <summary>
    /// 兑换激活码
    /// </summary>
    public void ReqGetActiveCodeAward(string code)
    {
        MsgUseGiftCode msg = new MsgUseGiftCode();
        msg.gift_code = code;
        msg.gameid = AndroidJavaUtil.GameId;
        // Keeps the submitted code so it can be read after the request is sent.
        giftCode = code;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 手机号领取F码奖励
    /// </summary>
    public void ReqFCodeExchange(string phoneNum)
    {
        MsgFCodeRewardGain msg = new MsgFCodeRewardGain();
        msg.phonenumber = phoneNum;
        // The device identifier and type travel with the phone number, and the result handler has
        // separate tips for phone and device mismatches.
        msg.did = SystemInfo.deviceUniqueIdentifier;
        msg.didtype = GlobalDefine.DEVICE_TYPE;
        msg.server_name = ModelManager.Get<LoginModel>().serverInfo.loginServerInfo.name;
        msg.gameid = AndroidJavaUtil.GameId;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 请求分享反馈信息
    /// </summary>
    public void ReqShareFeedbackInfo()
    {
        NetManager.SendMsg(new MsgRequestShareFeedbackInfo());
    }

    /// <summary>
    /// 请求短链接
    /// </summary>
    public void ReqShortUrl()
    {
        string createrName = GlobalDefine.SHORT_URL_CREATER_TINYURL;
        string key = GlobalDefine.SHORT_URL_KEY;
        // The request runs as a coroutine on Main.Instance. The callback fires whenever the HTTP
        // helper finishes, possibly after other state has changed.
        Main.Instance.StartCoroutine(HttpManager.Instance.GetShortenUrl(createrName, GetLongUrl(), key, (text) =>
        {
            // An empty reply leaves the previous shortUrl in place and raises no event.
            if (string.IsNullOrEmpty(text)) return;
            this.shortUrl = text.Replace("\\", "");
            EventManager.Send(EventEnum.OnShortUrlUpdate);
        }));
    }

    public static bool IsIgnore(int rewardType)
    {
        return false;
    }

    /// <summary>
    /// 分享链接返回
    /// </summary>
    /// <param name="msg"></param>
    private void OnGetShareUrl(string msg)
    {
        if (string.IsNullOrEmpty(msg)) return;
        // Only the part before the first '|' is kept as the short link.
        string[] ret = msg.Split(new char[] { '|' });
        if (ret == null || ret.Length <= 0) return;
        this.shortUrl = ret[0];
        EventManager.Send(EventEnum.OnShortUrlUpdate);
    }
    #endregion
    #region 开服活动

    #region 开服活动对应的数据

    private bool _isOpenserverActivityIn;
    private int _openServerEndTime;

    public bool isOpenServerActivityIn
    {
        get { return _isOpenserverActivityIn; }
    }
    public int openServerActivityEndTime
    {
        get { return _openServerEndTime; }
    }
    #endregion
    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        // Marks the open-server activity as running and stores its close time, with 0 when no
        // activity info is given. Then it refreshes the purchase counts from the server.
        _isOpenserverActivityIn = true;
        _openServerEndTime = actyinfo == null ? 0 : actyinfo.close_time;
        ReqCheckOpenServerActivityInfo();
        EventManager.Send(EventEnum.RewardUpdate);
    }
    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
        // Only the flag is cleared. Purchase counts and the end time stay cached.
        _isOpenserverActivityIn = false;
        EventManager.Send(EventEnum.RewardUpdate);
    }

    public bool CanDoOpenServerActivity
    {
        get
        {
            // True while the activity runs and at least one product is still buyable. For example,
            // a product with BuyLimitCount 2 and 1 bought, or one missing from the map, makes this
            // true.
            if (_isOpenserverActivityIn)
            {
                List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigOpenserverproduct>();
                for (int i = 0; i < cfgs.Count; ++i)
                {
                    ConfigOpenserverproduct cfg = cfgs[i] as ConfigOpenserverproduct;
                    int openServerBougthCounts = 0;
                    if (!_openServerBuyCountMap.TryGetValue(cfg.ID, out openServerBougthCounts)
                        || openServerBougthCounts < cfg.BuyLimitCount)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    public int GetNumOpenServerProductBought(int productID)
    {
        int boughtCount = 0;
        // Products never bought are absent from the map, so TryGetValue leaves the count at 0.
        _openServerBuyCountMap.TryGetValue(productID, out boughtCount);
        return boughtCount;
    }
    /// <summary>
    /// 检查开服活动内容
    /// </summary>
    public void ReqCheckOpenServerActivityInfo()
    {
        MsgRequestCheckOpenGift msg = new MsgRequestCheckOpenGift();
        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseCheckOpenGift(Msg m, BaseConnector connector)
    {
        MsgResponseCheckOpenGift msg = m as MsgResponseCheckOpenGift;
        // The map is rebuilt from the server's gift list each time, so products missing from the
        // reply read as 0 bought.
        _openServerBuyCountMap.Clear();

        for (int i = 0; i < msg.gift_list.Count; ++i)
        {
            OpenGiftInfo spi = msg.gift_list[i];
            _openServerBuyCountMap[spi.gift_id] = spi.num;
        }

        EventManager.Send(EventEnum.OpenServerYuanbao);
        EventManager.Send(EventEnum.RewardUpdate);
    }

    public void ReqBuyOpenServerGift(int productID)
    {
        ConfigOpenserverproduct cfg = ConfigManager.GetConfig<ConfigOpenserverproduct>(productID);
        if (cfg == null)
        {
            return;
        }
        int boughtCount = 0;
        // Checks the local count before sending. For example, with a limit of 3 and 3 bought, a
        // tip is shown and no request goes out.
        _openServerBuyCountMap.TryGetValue(productID, out boughtCount);
        if (boughtCount >= cfg.BuyLimitCount)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001800));
            return;
        }

        // The price check runs on the client first, and a failed check sends nothing.
        if (!BuyUtil.CheckBuy(1, cfg.NewPrice, true, true, false))
        {
            return;
        }
        MsgRequestBuyOpenGift msg = new MsgRequestBuyOpenGift();
        msg.gift_id = productID;
        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseBuyOpenGift(Msg m, BaseConnector connector)
    {
        MsgResponseBuyOpenGift msg = m as MsgResponseBuyOpenGift;
        if (msg.result != (int)CommonResultType.COMMON_RESULT_TYPE_SUCCCESS)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001543));
            return;
        }
        int gift_id = msg.gift_id;
        int iCount = 1;
        // On success the local count is incremented, or set to 1 for a first purchase, instead of
        // asking the server again. The gift id is passed with the event so listeners can update
        // that product.
        if (_openServerBuyCountMap.TryGetValue(gift_id, out iCount))
        {
            _openServerBuyCountMap[gift_id]++;
        }
        else
        {
            _openServerBuyCountMap[gift_id] = 1;
        }
        EventManager.Send(EventEnum.OpenServerYuanbao, gift_id);
        EventManager.Send(EventEnum.RewardUpdate);
    }
    #endregion

    #region 领取升级奖励

    public void MsgRequestLevelUpReward()
    {
        MsgRequestLevelUpReward msgRequest = new MsgRequestLevelUpReward();
        NetManager.SendMsg(msgRequest);
    }

    private void MsgReponseLevelUpReward(Msg msg, BaseConnector connector)
    {
        MsgReponseLevelUpReward msgResponse = msg as MsgReponseLevelUpReward;
        // Rebuilt from scratch each time. The reward ids must be unique within the message,
        // because Dictionary.Add throws on a repeated key.
        _dicRushLvCount.Clear();
        for (int i = 0; i < msgResponse.reward_info.reward_data.Count; i++)
        {
            int id = (int)msgResponse.reward_info.reward_data[i].reward_id;
            int rewardCount = (int)msgResponse.reward_info.reward_data[i].num;
            _dicRushLvCount.Add(id, rewardCount);
        }
        EventManager.Send(EventEnum.RushLevelRewardUpdate);
    }

    /// <summary>
    /// 请求升级奖励状态
    /// </summary>
    public void MsgLevelUpRewardRequest()
    {
        MsgLevelUpRewardRequest msgRequest = new MsgLevelUpRewardRequest();
        NetManager.SendMsg(msgRequest);
    }

    private void MsgLevelUpRewardResponse(Msg msg, BaseConnector connector)
    {
        MsgLevelUpRewardResponse msgResponse = msg as MsgLevelUpRewardResponse;

        _gotRushLv.Clear();
        _canGetRushLv.Clear();

        // Both lists are taken from the message, replacing the received and claimable sets.
        _gotRushLv = msgResponse.has_recieve;
        _canGetRushLv = msgResponse.wait_recieve;

        EventManager.Send(EventEnum.RushLevelRewardUpdate);
        EventManager.Send(EventEnum.RewardUpdate);
    }

    public void MsgRequestReceiveLevelUpReward(int id)
    {
        MsgRequestReceiveLevelUpReward msgRequest = new MsgRequestReceiveLevelUpReward();
        // The config id is sent as the unsigned reward_id the message expects.
        msgRequest.reward_id = (uint)id;
        NetManager.SendMsg(msgRequest);
    }

    private void MsgResponseReciveLevelUpReward(Msg msg, BaseConnector connector)
    {
        MsgResponseReciveLevelUpReward msgResponse = msg as MsgResponseReciveLevelUpReward;
        // This response treats result 0 as success, unlike the other handlers here, which test for
        // 1.
        if (msgResponse.result == 0)
        {
            //领取成功
            uint id = msgResponse.reward_id;
            // Moves the id from the claimable list to the received list and avoids a duplicate
            // entry, so GetRushLevelState returns 2 for it.
            if (_canGetRushLv.Contains(id))
            {
                _canGetRushLv.Remove(id);
            }
            if (!_gotRushLv.Contains(id))
            {
                _gotRushLv.Add(id);
            }
            EventManager.Send(EventEnum.RushLevelRewardUpdate);
            EventManager.Send(EventEnum.RewardUpdate);
        }
        else
        {
            //领取失败
            QuickTips.ShowMsg(LanguageManager.GetWord(1001798));
        }
    }

    /// <summary>
    /// 获得奖励的状态
    /// </summary>
    public int GetRushLevelState(int id)
    {
        // The received check comes first, so an id in both lists reports 2.
        if (_gotRushLv.Contains((uint)id))
        {
            return 2;//已领取
        }
        if (_canGetRushLv.Contains((uint)id))
        {
            return 1;//可领取
        }
        return 0;//未领取
    }

    /// <summary>
    /// 获取当前奖励的剩余次数
    /// 返回-1为无限次数
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int GetRushLevelCount(int id)
    {
        // The config must exist, because its Amount is read without a null check.
        ConfigLevelreward cfg = ConfigManager.GetConfig<ConfigLevelreward>(id);
        int count = 0;
        // A positive Amount is a total limit reduced by the server-reported count. For example,
        // Amount 5 with 2 recorded leaves 3. Amount 0 or less returns -1, meaning no limit.
        if (cfg.Amount > 0)
        {
            if (_dicRushLvCount.ContainsKey(id))
            {
                count = cfg.Amount - _dicRushLvCount[id];
            }
            else
            {
                count = cfg.Amount;
            }
        }
        else
        {
            count = -1;
        }
        return count;
    }

    /// <summary>
    /// 是否所有升级奖励都已领取或已领完
    /// </summary>
    /// <returns></returns>
    public bool IsNoLevelRewardCanGet()
    {
        List<ConfigBase> cfgbase = ConfigManager.GetConfigs<ConfigLevelreward>();
        int curId = 0;
        for (int i = 0; i < cfgbase.Count; i++)
        {
            ConfigLevelreward curCfg = cfgbase[i] as ConfigLevelreward;
            int temp = curCfg.ID;
            // A config counts as finished when it is received or when its positive Amount is used
            // up. A claimable entry, or a pending entry with no limit, is not counted, which makes
            // the result false.
            if (_gotRushLv.Contains((uint)temp))
            {
                curId++;
                continue;
            }
            if (_canGetRushLv.Contains((uint)temp))
            {
                continue;
            }
            if (curCfg.Amount > 0)
            {
                int count = GetRushLevelCount(temp);
                if (count <= 0)
                {
                    curId++;
                    continue;
                }
            }
        }
        // True only when every level-reward config counted as finished.
        return curId == cfgbase.Count;
    }

    #endregion

    /// <summary>
    /// 判断界面是否开启
    /// </summary>
    /// <returns><c>true</c>, if open was ised, <c>false</c> otherwise.</returns>
    /// <param name="tabIndex">Tab index.</param>
    public bool IsOpen(int tabIndex)
    {
        // Falls back to level 0 when there is no self data.
        int level = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        //非中文的情况下需要控制活动开启
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(10000);
        // The const list is read as pairs of tab index and required level. A tab with no pair
        // needs level 0.
        List<List<int>> list = StringUtil.FormatStr2Int2D(config.ConstList);
        int constLevel = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i][0] == tabIndex)
            {
                constLevel = list[i][1];
                break;
            }
        }

        // The tab is allowed outside the Chinese language setting, when this platform's welfare
        // config lists the tab, or when the platform has no welfare config at all.
        bool tmp = (GlobalDefine.LanguageType != GlobalDefine.Language_CN);
        ConfigPlatwelfare welfareCfg = ConfigManager.GetConfig<ConfigPlatwelfare>(SDK.platformID);
        if (welfareCfg != null)
        {
            if (welfareCfg.Activities.Contains(tabIndex))
            {
                tmp = true;
            }
        }
        else
        {
            tmp = true;
        }

        bool result = level >= constLevel;

        // Returns false when the tab is not allowed. When it is allowed, the level must reach the
        // tab's required level.
        if (tmp)
        {
            return result;
        }
        else
        {
            return tmp;
        }

    }

    /// <summary>
    /// 具体每个Tab页中是否可领取奖励
    /// </summary>
    /// <returns></returns>
    public bool GetTabRedDotState(int tabIndex)
    {
        // Built fresh on each call from every ConfigReward, marking the types that have at least
        // one claimable reward. For tabs 1, 2, 3, 5 and 6, the tab index is looked up as a reward
        // type.
        Dictionary<int, bool> rewardTypeDic = new Dictionary<int, bool>();
        List<ConfigBase> cfgbase = ConfigManager.GetConfigs<ConfigReward>();
        for (int i = 0; i < cfgbase.Count; i++)
        {
            ConfigReward curCfg = cfgbase[i] as ConfigReward;
            if (!rewardTypeDic.ContainsKey(curCfg.Type) && CanGet(curCfg.ID))
            {
                rewardTypeDic[curCfg.Type] = true;
            }
        }
        bool result = false;

        if (tabIndex == 0)// 每日签到功能
        {
            // Shows when sign-in is open and either today's day is still unsigned (status 1) or a
            // cumulative reward can be claimed.
            result = signOpened && (1 == GetSignStatus(curSignDay) || AnySigninRewardGettable());
        }
        else if (tabIndex == 1)// 我的礼包
        {
            rewardTypeDic.TryGetValue(tabIndex, out result);
        }
        else if (tabIndex == 2)// 升级奖励
        {
            rewardTypeDic.TryGetValue(tabIndex, out result);
        }
        else if (tabIndex == 3)// 充值积分
        {
            rewardTypeDic.TryGetValue(tabIndex, out result);
        }
        else if (tabIndex == 4)// 充值返利
        {
            PayModel model = ModelManager.Get<PayModel>();
            result = model.CanDo;
        }
        else if (tabIndex == 5)// F码
        {
            rewardTypeDic.TryGetValue(tabIndex, out result);
        }
        else if (tabIndex == 6)// 激活码
        {
            rewardTypeDic.TryGetValue(tabIndex, out result);
        }
        else if (tabIndex == 7) // 开服活动
        {
            result = showOpenServerTip && CanDoOpenServerActivity;
        }

        #region 充值相关
        else if (tabIndex == 8)
        {
            bool hasBuy = false;
            List<ConfigBase> configBases = ConfigManager.GetConfigs<ConfigPaydailygiftpack>();
            // Looks at the first three daily gift pack configs. One bought pack is enough to skip
            // the reminder below.
            for (int i = 0; i < 3; ++i)
            {
                ConfigPaydailygiftpack configPaydailygiftpack = configBases[i] as ConfigPaydailygiftpack;
                DailyGiftData dailyGiftData = ModelManager.Get<PayModel>().GetDailyGiftById(configPaydailygiftpack.ID);
                if (dailyGiftData != null && dailyGiftData.buy)
                {
                    hasBuy = true;
                    break;
                }
            }
            if (!hasBuy)
            {
                string maxLoginDataKey = string.Format("{0}_maxLoginData", RoleControl.SelfPlayerID);
                int prefsValue = PlayerPrefs.GetInt(maxLoginDataKey, 0);
                // Dates are encoded as year times 1000 plus day of year, so day 45 of a year
                // encodes as that year times 1000 plus 45. Any later day compares greater. The dot
                // shows until the stored value reaches today.
                int value = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
                if (prefsValue < value)
                {
                    result = true;
                }
            }
        }
        else if (tabIndex == 9)
        {
            bool hasBuy = false;
            List<ConfigBase> configBases = ConfigManager.GetConfigs<ConfigPaycard>();
            // Looks at the first two card configs. A card that is owned but not received lights
            // the dot, and owning any card skips the daily reminder.
            for (int i = 0; i < 2; ++i)
            {
                ConfigPaycard configPaycard = configBases[i] as ConfigPaycard;
                CardData cardData = ModelManager.Get<PayModel>().GetMonthCardDataById(configPaycard.ID);
                if (cardData != null && cardData.id != 0)
                {
                    if (!cardData.received)
                        result = true;
                    hasBuy = true;
                }
            }
            if (!hasBuy)
            {
                string monthCardKey = string.Format("{0}_MonthCard", RoleControl.SelfPlayerID);
                int prefsValue = PlayerPrefs.GetInt(monthCardKey, 0);
                int value = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
                if (prefsValue < value)
                {
                    result = true;
                }
            }
        }
        else if (tabIndex == 10)
        {
            GrowthFundData data = ModelManager.Get<PayModel>().GrowthFundData;
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigPaygrowthfund>();
            int lvl = RoleControl.SelfData == null ? 0 : RoleControl.SelfData._level;
            if (data != null)
            {
                int phase = data.phase;
                int dataLength = 0;
                foreach (ConfigBase config in configs)
                {
                    ConfigPaygrowthfund roleConfig = config as ConfigPaygrowthfund;
                    if (roleConfig.type == 1)
                    {
                        // dataLength is the number of type-1 configs, one phase's worth of
                        // entries.
                        dataLength++;
                    }
                }
                // The current phase's block starts at dataLength times (phase minus 1). For
                // example, with 5 entries and phase 2, configs 5 to 9 are checked.
                int dataIndex = dataLength * (phase - 1);
                if (data != null && ModelManager.Get<PayModel>().IsBuyGrowthFund())
                {
                    for (int i = 0; i < dataLength; ++i)
                    {
                        ConfigPaygrowthfund roleFundConfig = configs[(i + dataIndex)] as ConfigPaygrowthfund;
                        GrowthFundReceiveData receiveData = ModelManager.Get<PayModel>().GetGrowthFuncFundReceiveDataById(roleFundConfig.ID);
                        // An entry with no receive record lights the dot once the player's level
                        // reaches its lv.
                        if (receiveData == null)
                        {
                            if (lvl >= roleFundConfig.lv)
                                result = true;
                        }
                    }
                }
            }

            // When the fund is not bought, the daily reminder stored in PlayerPrefs decides
            // instead.
            if (data == null || !ModelManager.Get<PayModel>().IsBuyGrowthFund())
            {
                string monthCardKey = string.Format("{0}_GrowthFundRedDot", RoleControl.SelfPlayerID);
                int prefsValue = PlayerPrefs.GetInt(monthCardKey, 0);
                int value = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
                if (prefsValue < value)
                {
                    result = true;
                }
            }
        }
        else if (tabIndex == 11)
        {
            result = ModelManager.Get<DailyBackModel>().GetCanShowRedPoint();
        }
        else if (tabIndex == 12)
        {
            // Shows while any level-up reward is waiting to be claimed.
            result = _canGetRushLv.Count > 0;
        }
        #endregion

        // lua显示相关的红点
        {
            // The Lua function can override the result. If its ones digit is 1, Lua decides: 11
            // gives true and 1 gives false. Any other ones digit keeps the C# result.
            int isTab = Util.CheckLuaFunc("RewardModel.GetTabRedDotState", tabIndex.ToString());
            if (isTab % 10 == 1) // 个位为1时由lua决定红点
            {
                result = isTab == 11;
            }
        }
        // A red dot also requires the tab to pass IsOpen.
        return result && IsOpen(tabIndex);
    }

    /// <summary>
    /// 是否可以领取累积充值奖励
    /// </summary>
    /// <returns></returns>
    public bool IsCanGetTotalRechargeReward()
    {
        bool isCanGet = false;
        int leftTime = GetTotalRechargeLeftTime();
        // After the period ends, nothing is claimable and the daily reminder is skipped.
        if (leftTime <= 0)
        {
            return false;
        }
        PayModel model = ModelManager.Get<PayModel>();
        List<ConfigPaytask> datas = model.GetPayTaskDatasByType((int)PayTaskType.TotalPayAward);
        for (int i = 0; i < datas.Count; i++)
        {
            ConfigPaytask configCumulativePay = datas[i];
            TotalPayData totalPayData = model.GetTotalRechargeDataById(configCumulativePay.ID);
            // Any reward the server has recorded but the player has not received makes the reward
            // claimable.
            if (totalPayData != null && totalPayData.id != 0)
            {
                if (!totalPayData.received)
                {
                    isCanGet = true;
                    break;
                }
            }
        }

        bool isFinish = false;
        for (int i = 0; i < datas.Count; i++)
        {
            ConfigPaytask configCumulativePay = datas[i];
            TotalPayData totalPayData = model.GetTotalRechargeDataById(configCumulativePay.ID);
            if (totalPayData != null && totalPayData.id != 0)
            {
                // isFinish becomes true only when the loop reaches the last entry without hitting
                // an unreceived record, and that last entry is recorded and received.
                if (!totalPayData.received)
                {
                    break;
                }
                else
                {
                    if (i == datas.Count - 1)
                    {
                        isFinish = true;
                    }
                }
            }
        }

        // When nothing is claimable and the set is not finished, the dot still shows once per day
        // until the stored day stamp reaches today.
        if (!isCanGet && !isFinish)
        {
            string totalRechargeKey = string.Format("{0}_TotalRecharge", RoleControl.SelfPlayerID);
            int prefsValue = PlayerPrefs.GetInt(totalRechargeKey, 0);
            int value = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
            if (prefsValue < value)
            {
                isCanGet = true;
            }
        }
        return isCanGet;
    }

    /// <summary>
    /// 获取累积充值奖励剩余时间
    /// </summary>
    /// <returns></returns>
    public int GetTotalRechargeLeftTime()
    {
        PayModel model = ModelManager.Get<PayModel>();
        int regStamp = model.GetRoleRegTimeStamp();
        System.DateTime regTimeStamp = Util.ConvertDatetime(regStamp);
        // Uses midnight of the registration day as the start, so the period counts whole days from
        // the day the role was created.
        int endTimeStamp = Util.CovertDateTimeInt(new System.DateTime(regTimeStamp.Year, regTimeStamp.Month, regTimeStamp.Day, 0, 0, 0));
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(330002);
        // The configured day count becomes seconds minus one. For example, 7 days gives 7*86400-1,
        // which is 604799, so the window ends one second before midnight.
        int lastTime = (int)constConfig.ConstValue * 24 * 60 * 60 - 1;
        int totalTimeStamp = endTimeStamp + lastTime;
        // A zero or negative result means the period is over. IsCanGetTotalRechargeReward returns
        // false in that case.
        int leftTime = totalTimeStamp - Util.GetServerTime();
        return leftTime;
    }
}
