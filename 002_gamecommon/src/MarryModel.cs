/*
 * Client-side state and network glue for the marriage and wedding features. Public methods build a
 * request and send it through NetManager; InitEvent registers a private handler for each matching
 * response with MsgRouter. Each handler either reacts directly with a tip or window, or stores the
 * reply in public fields and then raises an EventManager event, so listeners read those fields
 * only after the event fires. The personals listing is fetched as a total count followed by timed
 * batches of range requests, which are merged before the rank window opens. Several wedding
 * responses send a new request to refresh a list, and scene loads refresh wedding time and status
 * when the player is in the marry scene.
 */
using UnityEngine;
using game_common.net_msg;
using System;
using System.Collections.Generic;
using ProtoBuf.Net;

public class MarryModel : ModelBase
{
    public List<PersonalItemInfo> personalsItemInfoList = new List<PersonalItemInfo>();
    /// <summary>
    /// Collects personals entries from the batched list responses. It is emptied when a new total
    /// arrives, and only once its count equals totalItem are the gender lists and page counts
    /// built.
    /// </summary>
    public List<MarriageSeekingBasicInfo> personalsInfoList = new List<MarriageSeekingBasicInfo>();
    /// <summary>
    /// Replaced with a new list built by FindAll, not refilled, so a caller holding the old
    /// reference keeps the previous contents.
    /// </summary>
    public List<MarriageSeekingBasicInfo> malePersonalsInfoList = new List<MarriageSeekingBasicInfo>();
    public List<MarriageSeekingBasicInfo> femalPersonalInfoList = new List<MarriageSeekingBasicInfo>();
    /// <summary>
    /// Takes the response's list reference as is, so it can become null after a wedding list
    /// response.
    /// </summary>
    public List<WeddingInfo> weddingInfos = new List<WeddingInfo>();
    /// <summary>
    /// This list and hasInvitedGuildList are swapped for the response's lists on a successful
    /// check-invite reply, not merged.
    /// </summary>
    public List<uint> hasInvitedFriendList = new List<uint>();
    public List<uint> hasInvitedGuildList = new List<uint>();
    /// <summary>
    /// Replaced by each order-list response and searched by key in GetMarrigeBookData.
    /// </summary>
    public List<MsgOrderWedding> bookList = new List<MsgOrderWedding>();
    /// <summary>
    /// One instance that is reused; each wedding-start response overwrites its fields before
    /// MarrigeReadyStart is sent.
    /// </summary>
    public MarrigeEnterData marrigeEnterData = new MarrigeEnterData();
    /// <summary>
    /// applyList, inviteList and hasInvitedList are cleared and rebuilt together by every
    /// invite-list response. hasInvitedList holds the player ids of inviteList in the same order.
    /// </summary>
    public List<MarrigeInviteData> applyList = new List<MarrigeInviteData>();
    public List<MarrigeInviteData> inviteList = new List<MarrigeInviteData>();
    public List<uint> hasInvitedList = new List<uint>();
    /// <summary>
    /// One instance, overwritten by wedding-info responses and bumped locally by the firework and
    /// candy responses.
    /// </summary>
    public MarrigeInfoData marrigeInfoData = new MarrigeInfoData();

    public static int ITEM_ID_FIRE = 100501;//烟火id
    /// <summary>
    /// Batch size for the personals range requests. For example, a total of 120 gives three
    /// requests.
    /// </summary>
    private const int PER_REQUST_ITEM_COUNT = 50;

    /// <summary>
    /// Set from the total-count response; the list handler compares the merged count against it to
    /// detect the last batch.
    /// </summary>
    public int totalItem;
    /// <summary>
    /// totalPage, femalTotalPage and maleTotalPage use 8 entries per page. Only the two gender
    /// counts are raised to a minimum of 1.
    /// </summary>
    public int totalPage;
    public int femalTotalPage;
    public int maleTotalPage;
    public int WeddingLeftTime;
    public int bookCount;
    /// <summary>
    /// Written by both the invite-list response and the buy-invite response, whichever arrives
    /// last.
    /// </summary>
    public int buyInviteCount;
    public int fireCount;
    /// <summary>
    /// The four divorce fields are set together by the check-divorce response before UpdateDivorce
    /// is sent.
    /// </summary>
    public int divorceId;
    public string divorceName;
    public int divorceTime;
    public int loverLogoutTime;

    public override void Init()
    {
        // Base initialisation runs before the message and event handlers are hooked up.
        base.Init();
        InitEvent();
    }

    /// <summary>
    /// Only totalPage and the merged personals list are reset on role change. Gender lists, gender
    /// page counts and wedding data keep their values until a later response overwrites them.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        totalPage = 0;
        personalsInfoList.Clear();
    }

    private void InitEvent()
    {
        // Every response handler below is bound once here. A response type missing from this list
        // reaches none of the handlers in this class.
        MsgRouter.instance.AddMsgListener<MsgDeclarationResponse>(OnMsgDeclarationResponse);
        MsgRouter.instance.AddMsgListener<MsgMarriageSeekingInfoTotalNumResponse>(OnMsgMarriageSeekingInfoTotalNumResponse);
        MsgRouter.instance.AddMsgListener<MsgMarriageSeekingInfoListResponse>(OnMsgMarriageSeekingInfoListResponse);
        MsgRouter.instance.AddMsgListener<MsgMarriageSeekingDetailsResponse>(OnMsgMarriageSeekingDetailsResponse);
        MsgRouter.instance.AddMsgListener<MsgMarriageSeekingVisitorListResponse>(OnMsgMarriageSeekingVisitorListResponse);
        MsgRouter.instance.AddMsgListener<MsgRecommendPlayerListResponse>(OnMsgRecommendPlayerListResponse);
        MsgRouter.instance.AddMsgListener<MsgProposeMarryResponse>(OnMsgProposeMarryResponse);
        MsgRouter.instance.AddMsgListener<MsgReceiveMarryResponse>(OnMsgReceiveMarryResponse);
        MsgRouter.instance.AddMsgListener<MsgAnswerMarryResponse>(OnMsgAnswerMarryResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckMarriedResponse>(OnMsgCheckMarriedResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckDivorceResponse>(OnMsgCheckDivorceResponse);
        MsgRouter.instance.AddMsgListener<MsgDivorceResponse>(OnMsgDivorceResponse);
        MsgRouter.instance.AddMsgListener<MsgAnswerDivorceResponse>(OnMsgAnswerDivorceResponse);
        MsgRouter.instance.AddMsgListener<MsgCancelDivorceResponse>(OnMsgCancelDivorceResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckMarriedSkillListResponse>(MarriedSkillListResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckMarriedGiftListResponse>(MarriedGiftListResponse);
        MsgRouter.instance.AddMsgListener<MsgTakeMarriedGiftResponse>(TakeMarriedGiftResponse);
        MsgRouter.instance.AddMsgListener<MsgWeddingListResponse>(MsgWeddingListResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckInviteListResponse>(MsgCheckInviteListResponse);
        MsgRouter.instance.AddMsgListener<MsgWeddingBlessResponse>(MsgWeddingBlessResponse);
        MsgRouter.instance.AddMsgListener<MsgCheckWeddingTimeResponse>(MsgCheckWeddingTimeResponse);
        MsgRouter.instance.AddMsgListener<MsgWeddingInviteResponse>(MsgWeddingInviteResponse);
        MsgRouter.instance.AddMsgListener<MsgReceiveWeddingInviteResponse>(MsgReceiveWeddingInviteResponse);
        MsgRouter.instance.AddMsgListener<MsgRespnseOrderWeddingList>(MsgRespnseOrderWeddingList);
        MsgRouter.instance.AddMsgListener<MsgResponseOrderWedding>(MsgResponseOrderWedding);
        MsgRouter.instance.AddMsgListener<MsgResponseWeddingInviteList>(MsgResponseWeddingInviteList);
        MsgRouter.instance.AddMsgListener<MsgResponseInviteWedding>(MsgResponseInviteWedding);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyWeddingInviteNum>(MsgResponseBuyWeddingInviteNum);
        MsgRouter.instance.AddMsgListener<MsgResponseWeddingStar>(MsgResponseWeddingStar);
        MsgRouter.instance.AddMsgListener<MsgResponseApplyInviteWedding>(MsgResponseApplyInviteWedding);
        MsgRouter.instance.AddMsgListener<MsgResponseEnterwWedding>(MsgResponseEnterwWedding);
        MsgRouter.instance.AddMsgListener<MsgResponseWeddingInfo>(MsgResponseWeddingInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseWeddingFireWorks>(MsgResponseWeddingFireWorks);
        MsgRouter.instance.AddMsgListener<MsgResponseWeddingBless>(MsgResponseWeddingBless);
        MsgRouter.instance.AddMsgListener<MsgResponseWeddingCandy>(MsgResponseWeddingCandy);

        // Every scene load calls ChangeScene, which decides whether wedding data needs refreshing.
        EventManager.Regist(EventEnum.onSceneLoaded, ChangeScene);
        EventManager.Regist(EventEnum.selfPlayerCreated, PlayerCreateHandle);       
    }

    private void ChangeScene(object obj)
    {
        // Inside the marry scene, two requests are sent: one whose reply fills WeddingLeftTime,
        // and one whose reply fills marrigeInfoData.
        if (SceneControl.IsInMarryScene)
        {
            MsgCheckWeddingTimeRequest();
            MsgRequestWeddingInfo();
        }
    }

    private void PlayerCreateHandle(object obj)
    {
       
    }

    /// <summary>
    /// extCost is forwarded unchanged as ext_cost. The reply is handled by
    /// OnMsgDeclarationResponse.
    /// </summary>
    public void OnMsgDeclarationRequest(string content, int extCost)
    {
        MsgDeclarationRequest request = new MsgDeclarationRequest();
        request.declaration_content = content;
        request.ext_cost = extCost;
        NetManager.SendMsg(request);
    }

    private void OnMsgDeclarationResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgDeclarationResponse msg = kmsg as MsgDeclarationResponse;
        int result = msg.result;

        // Result 0 closes the declaration window. Results 1 to 5 each show their own tip, and any
        // other result shows nothing.
        switch (result)
        {
            case 0: //成功      
                QuickTips.ShowMsg(LanguageManager.GetWord(1001460));
                UIManager.Instance.HideWnd<WndPersonalsDeclaration>();
                break;
            case 1://内容为空
                QuickTips.ShowMsg(LanguageManager.GetWord(1001461));
                break;
            case 2://钻石不足
                QuickTips.ShowMsg(LanguageManager.GetWord(1000605));
                break;
            case 3://损耗的金币不足
                QuickTips.ShowMsg(LanguageManager.GetWord(1000342));
                // Along with the tip, this calls the coin helper with argument 1. The recommend
                // handler uses 2 for its own shortage case.
                BuyUtil.GuildToGetCoin(1, false);
                break;
            case 4://等级不足
                QuickTips.ShowMsg(LanguageManager.GetWord(1001462));
                break;
            case 5://内容有关键字
                QuickTips.ShowMsg(LanguageManager.GetWord(103002));
                break;
            default:
                break;
        }
    }

    public void OnMsgMarriageSeekingInfoTotalNumRequest()
    {
        MsgMarriageSeekingInfoTotalNumRequest request = new MsgMarriageSeekingInfoTotalNumRequest();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// Starts a fresh fetch of the personals listing: it stores the total, drops earlier entries
    /// and schedules the range requests.
    /// </summary>
    private void OnMsgMarriageSeekingInfoTotalNumResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgMarriageSeekingInfoTotalNumResponse msg = kmsg as MsgMarriageSeekingInfoTotalNumResponse;
        int total = (int)msg.total_num;
        totalItem = total;
        // Cleared before any batch is requested, so replies from an earlier fetch that arrive
        // later would still be added to the new list.
        personalsInfoList.Clear();

        // With a total of 0, no batch is requested and the rank window is not opened from this
        // path.
        if (total > 0)
        {
            // Ceiling of total over 50. For example, 120 gives ceil(2.4) = 3 requests, and 50
            // gives 1.
            int requestCount = Mathf.CeilToInt(total / (float)PER_REQUST_ITEM_COUNT);
            int index = 0;
            // Each timer callback sends one range, with 0.04 and requestCount passed to the timer.
            // The captured index counts how many ranges have been sent.
            TimerManager.Regist(0.04f, (timerId) =>
            {
                int beginIndex = index * PER_REQUST_ITEM_COUNT;
                // Trace for a total of 120: index 0 has begin 0, remain 121 and end 49. Index 1
                // has begin 50 and end 99. Index 2 has begin 100, remain 21 and end 119.
                int remainLength = total - beginIndex + 1;
                int endIndex = remainLength >= PER_REQUST_ITEM_COUNT ? beginIndex + PER_REQUST_ITEM_COUNT - 1 : total - 1;
                OnMsgMarriageSeekingInfoListRequest(beginIndex, endIndex);
                index++;
                // The timer unregisters itself once as many ranges have been sent as requestCount.
                if (requestCount == index)
                {
                    TimerManager.UnRegist(timerId);
                }
            }, requestCount);
        }
    }

    /// <summary>
    /// The int indexes are cast to uint, so a negative value would wrap to a large unsigned number.
    /// </summary>
    public void OnMsgMarriageSeekingInfoListRequest(int startIndex, int endIndex)
    {
        MsgMarriageSeekingInfoListRequest msg = new MsgMarriageSeekingInfoListRequest();
        msg.begin_index = (uint)startIndex;
        msg.end_index = (uint)endIndex;
        NetManager.SendMsg(msg);
    }

    private void OnMsgMarriageSeekingInfoListResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgMarriageSeekingInfoListResponse msg = kmsg as MsgMarriageSeekingInfoListResponse;
        List<MarriageSeekingBasicInfo> infoList = msg.info;
        // Batches are appended in arrival order with no de-duplication, so the merged order
        // follows the server's reply order.
        personalsInfoList.AddRange(infoList);
        // Only an exact match with totalItem triggers the build. A shortfall or overshoot leaves
        // the gender lists and window untouched.
        if (personalsInfoList.Count == totalItem)
        {
            // For example, 17 entries give ceil(17 / 8f) = 3 pages.
            totalPage = Mathf.CeilToInt(personalsInfoList.Count / 8f);
            malePersonalsInfoList = personalsInfoList.FindAll(personalsInfo =>
            {
                // sex 0 entries go to the male list and sex 1 entries to the female list. Entries
                // with any other sex value appear only in personalsInfoList.
                if (personalsInfo.sex == 0)
                {
                    return true;
                }

                return false;
            });


            femalPersonalInfoList = personalsInfoList.FindAll(personalsInfo1 =>
            {
                if (personalsInfo1.sex == 1)
                {
                    return true;
                }

                return false;
            });


            femalTotalPage = Mathf.CeilToInt(femalPersonalInfoList.Count / 8f);
            maleTotalPage = Mathf.CeilToInt(malePersonalsInfoList.Count / 8f);

            // An empty gender list still reports one page, e.g. 0 entries gives 0 pages, which
            // becomes 1 here.
            if (femalTotalPage == 0)
            {
                femalTotalPage = 1;
            }
            if (maleTotalPage == 0)
            {
                maleTotalPage = 1;
            }

            // The rank window opens only after both gender lists and all page counts are set, so
            // it reads complete data.
            UIManager.Instance.ShowWnd<WndPersonalsRank>();
        }
    }

    public void OnMsgMarriageSeekingDetailsRequest(int playerId)
    {
        MsgMarriageSeekingDetailsRequest msg = new MsgMarriageSeekingDetailsRequest();
        msg.viewed_player_id = playerId;
        NetManager.SendMsg(msg);
    }

    private void OnMsgMarriageSeekingDetailsResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgMarriageSeekingDetailsResponse msg = kmsg as MsgMarriageSeekingDetailsResponse;
        int result = msg.result;

        switch (result)
        {
            case 0:     //成功
                // On success the reply fields are copied into a MarryDeclareDetailsInfo, which is
                // passed straight to the detail window and not kept in the model.
                MarryDeclareDetailsInfo marryInfo = new MarryDeclareDetailsInfo();
                marryInfo.viewed_player_id = msg.viewed_player_id;
                marryInfo.name = msg.name;
                marryInfo.sex = msg.sex;
                marryInfo.carrer = msg.career;
                marryInfo.modelId = msg.model_id;
                marryInfo.fightValue = msg.fight_point;
                marryInfo.dyeData = msg.dyedata;
                marryInfo.declare = msg.declaration;
                marryInfo.lv = msg.level;

                UIManager.Instance.GetWndIntance<WndPersonalsSelfInfomation>().Show(marryInfo);
                break;
            case 1:     //玩家不存在
                // Result 1 shows the player-not-found tip. Other results do nothing.
                QuickTips.ShowMsg(LanguageManager.GetWord(1000281));
                break;
            default:
                break;
        }
    }

    public void OnMsgMarriageSeekingVisitorListRequest(int playerID)
    {
        MsgMarriageSeekingVisitorListRequest msg = new MsgMarriageSeekingVisitorListRequest();
        msg.player_id = playerID;
        NetManager.SendMsg(msg);
    }

    private void OnMsgMarriageSeekingVisitorListResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgMarriageSeekingVisitorListResponse msg = kmsg as MsgMarriageSeekingVisitorListResponse;
        int result = msg.result;

        switch (result)
        {
            case 0:     //成功
                List<VisitedPlayerData> visitorInfoList = msg.visitor_list;
                UIManager.Instance.GetWndIntance<WndFootList>().Show(visitorInfoList);
                break;

            // Any nonzero result shows the same tip that the details handler uses for a missing
            // player.
            default://失败
                QuickTips.ShowMsg(LanguageManager.GetWord(1000281));
                break;
        }
    }

    public void OnMsgRecommendPlayerListRequest()
    {
        MsgRecommendPlayerListRequest msg = new MsgRecommendPlayerListRequest();
        NetManager.SendMsg(msg);
    }

    private void OnMsgRecommendPlayerListResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgRecommendPlayerListResponse msg = kmsg as MsgRecommendPlayerListResponse;
        int result = msg.result;

        switch (result)
        {
            case 0:     //成功
                List<RecommendPlayerData> recommendList = msg.player_list;
                // On success the match list window is shown with the server list, and then the
                // common marry window is hidden.
                UIManager.Instance.GetWndIntance<WndFateMatchList>().Show(recommendList);
                UIManager.Instance.HideWnd<WndCommonMarry>();
                break;
            case 1:     //没有推荐的玩家
                QuickTips.ShowMsg(LanguageManager.GetWord(1001463));
                break;
            case 2:     //金币不足
                QuickTips.ShowMsg(LanguageManager.GetError(108));
                BuyUtil.GuildToGetCoin(2, false);
                break;
            default:
                break;
        }

    }

    public void OnMsgProposeMarryRequest(int playerId)
    {
        MsgProposeMarryRequest msg = new MsgProposeMarryRequest();
        msg.receive_id = playerId;
        NetManager.SendMsg(msg);
    }

    private void OnMsgProposeMarryResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgProposeMarryResponse msg = kmsg as MsgProposeMarryResponse;
        int result = msg.result;

        // Result 0 swaps the love window for the success window. Results 1 to 12 each show a tip,
        // and unlisted results do nothing.
        switch (result)
        {
            case 0:     //成功
                // Unlike the other cases, this passes the number straight to QuickTips instead of
                // going through LanguageManager.
                QuickTips.ShowMsg(70014);
                UIManager.Instance.HideWnd<WndMarryLove>();
                UIManager.Instance.ShowWnd<WndMarrySuc>();
                break;
            case 1:     //钻石不足
                QuickTips.ShowMsg(LanguageManager.GetWord(103009));
                break;
            case 2:     //婚姻类型错误
                QuickTips.ShowMsg(LanguageManager.GetError(540008));
                break;
            case 3:     //无效的请求玩家
                QuickTips.ShowMsg(LanguageManager.GetError(540009));
                break;
            case 4:     //没有申请者的帐号
                QuickTips.ShowMsg(LanguageManager.GetError(540010));
                break;
            case 5:     //没有请求者的帐号
                QuickTips.ShowMsg(LanguageManager.GetError(540011));
                break;
            case 6:     //请求玩家等级不足
                QuickTips.ShowMsg(LanguageManager.GetError(540012));
                break;
            case 7:     //被请求玩家等级不足
                QuickTips.ShowMsg(LanguageManager.GetError(540013));
                break;
            case 8:     //角色个人资料未初始化
                QuickTips.ShowMsg(LanguageManager.GetError(540014));
                break;
            case 9:     //已求婚过对方
                QuickTips.ShowMsg(LanguageManager.GetError(540015));
                break;
            case 10:    //被请求方已经求婚
                QuickTips.ShowMsg(LanguageManager.GetError(540016));
                break;
            case 11:    //已经过了求婚时限
                QuickTips.ShowMsg(LanguageManager.GetError(540017));
                break;
            case 12:    //已经结婚过了
                QuickTips.ShowMsg(LanguageManager.GetError(540018));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Public handler for an incoming proposal. It opens the love window in receiver mode.
    /// </summary>
    public void OnMsgReceiveMarryResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgReceiveMarryResponse msg = kmsg as MsgReceiveMarryResponse;
        int propose_id = msg.propose_id;
        string propose_name = msg.propose_name;

        UIManager.Instance.GetWndIntance<WndMarryLove>().Show(OpenMarryLoveType.Reciver);
    }

    /// <summary>
    /// isAccept is sent as an int without checks, together with the id of the player who proposed.
    /// </summary>
    public void OnMsgAnswerMarryRequest(int isAccept, int playerId)
    {
        MsgAnswerMarryRequest msg = new MsgAnswerMarryRequest();
        msg.is_accept = isAccept;
        msg.propose_id = playerId;
        NetManager.SendMsg(msg);
    }

    private void OnMsgAnswerMarryResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgAnswerMarryResponse msg = kmsg as MsgAnswerMarryResponse;
        int result = msg.result;

        // Result 0 means the proposal was accepted and shows the success window. Result 1 means it
        // was refused and shows the common marry window with a refusal text.
        switch (result)
        {
            case 0:     //接受求婚
                UIManager.Instance.HideWnd<WndMarryLove>();
                UIManager.Instance.ShowWnd<WndMarrySuc>();
                break;
            case 1:     //拒绝求婚
                UIManager.Instance.GetWndIntance<WndCommonMarry>().Show(LanguageManager.GetWord(103011));
                break;
            default:
                break;
        }
    }

    public void OnMsgCheckMarriedRequest()
    {
        MsgCheckMarriedRequest msg = new MsgCheckMarriedRequest();
        NetManager.SendMsg(msg);
    }

    private void OnMsgCheckMarriedResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgCheckMarriedResponse msg = kmsg as MsgCheckMarriedResponse;
        int result = msg.result;

        switch (result)
        {
            case 0:     //成功
                int total = msg.total;
                int married_pos = msg.married_pos;
                
                LoveModel loveModel = ModelManager.Get<LoveModel>();
                // Picks the tip by the local LoveModel status. Married players get text formatted
                // with total and married_pos; others get text with total only.
                if(loveModel.Status == LoveStatus.Married)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(103013, total, married_pos));
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(103012, total));
                }
                break;
            default:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001464));
                break;
        }
    }

    public void OnMsgCheckDivorceRequest()
    {
        MsgCheckDivorceRequest msg = new MsgCheckDivorceRequest();
        NetManager.SendMsg(msg);
    }

    private void OnMsgCheckDivorceResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgCheckDivorceResponse msg = kmsg as MsgCheckDivorceResponse;
        // All fields are stored before UpdateDivorce is sent, so listeners read the new values
        // from this model.
        divorceId = msg.divorce_id;
        divorceName = msg.divorce_name;
        divorceTime = msg.divorce_time;
        loverLogoutTime = msg.mate_logout_time;
        EventManager.Send(EventEnum.UpdateDivorce, null);
        bool isDivorce = msg.is_divorce != 0;
    }

    public void OnMsgCancelDivorceRequest()
    {
        MsgCancelDivorceRequest msg = new MsgCancelDivorceRequest();
        NetManager.SendMsg(msg);
    }

    private void OnMsgCancelDivorceResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgCancelDivorceResponse msg = kmsg as MsgCancelDivorceResponse;
        int result = msg.result;

        switch (result)
        {
            case 0://成功
                QuickTips.ShowMsg(LanguageManager.GetWord(1001465));
                UIManager.Instance.HideWnd<WndCommonMarry>();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// type is sent as is_use_gold and defaults to 0.
    /// </summary>
    public void OnMsgDivorceRequest(int type = 0)
    {
        MsgDivorceRequest msg = new MsgDivorceRequest();
        msg.is_use_gold = type;
        NetManager.SendMsg(msg);
    }

    private void OnMsgDivorceResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgDivorceResponse msg = kmsg as MsgDivorceResponse;
        int result = msg.result;

        switch (result)
        {
            case 0:     //成功
                QuickTips.ShowMsg(LanguageManager.GetWord(1001466));
                UIManager.Instance.HideWnd<WndCommonMarry>();
                break;
            // Result 2 closes the common window and sends OnDivorceUpdate without a tip. Result 1
            // and unlisted results do nothing.
            case 2:
                UIManager.Instance.HideWnd<WndCommonMarry>();
                EventManager.Send(EventEnum.OnDivorceUpdate, null);
                break;
            default:
                break;
        }
    }

    public void OnMsgAnswerDivorceRequest()
    {
        MsgAnswerDivorceRequest msg = new MsgAnswerDivorceRequest();
        NetManager.SendMsg(msg);
    }

    private void OnMsgAnswerDivorceResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgAnswerDivorceResponse msg = kmsg as MsgAnswerDivorceResponse;
        int result = msg.result;

        switch (result)
        {
            case 0://成功
                QuickTips.ShowMsg(LanguageManager.GetWord(1001466));
                //离婚成功
                UIManager.Instance.HideWnd<WndCommonMarry>();
                break;
            default:
                break;
        }
    }

    public void MarriedSkillListRequest()
    {
        MsgCheckMarriedSkillListRequest msg = new MsgCheckMarriedSkillListRequest();
        NetManager.SendMsg(msg);
    }

    private void MarriedSkillListResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgCheckMarriedSkillListResponse response = msg as MsgCheckMarriedSkillListResponse;
        // Listeners receive the reply's skill_list as the event payload.
        EventManager.Send(EventEnum.OnMarraySkillGetEd, response.skill_list);
    }

    public void MarriedGiftListRequest()
    {
        MsgCheckMarriedGiftListRequest msg = new MsgCheckMarriedGiftListRequest();
        NetManager.SendMsg(msg);
    }

    private void MarriedGiftListResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // The raw message object is the event payload, so listeners must cast it to
        // MsgCheckMarriedGiftListResponse themselves.
        EventManager.Send(EventEnum.OnMarrayGiftGetEd, msg);
    }

    public void TakeMarriedGiftRequest(int giftId)
    {
        MsgTakeMarriedGiftRequest msg = new MsgTakeMarriedGiftRequest();
        msg.gift_id = giftId;
        NetManager.SendMsg(msg);
    }

    private void TakeMarriedGiftResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgTakeMarriedGiftResponse response = msg as MsgTakeMarriedGiftResponse;
        // Result 1 shows a tip. Every other result requests the gift list again so listeners get a
        // refreshed OnMarrayGiftGetEd.
        if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001467));
        }
        else
            MarriedGiftListRequest();
    }

    public void MsgWeddingListRequest()
    {
        MsgWeddingListRequest request = new MsgWeddingListRequest();
        NetManager.SendMsg(request);
    }

    private void MsgWeddingListResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgWeddingListResponse response = msg as MsgWeddingListResponse;
        // The list reference is taken from the reply.
        weddingInfos = response.wedding_list;
        // A null list is logged, but the event below is still sent, so listeners of
        // OnReceiveMarrigeWeddingList must cope with a null weddingInfos.
        if (weddingInfos == null)
        {
            Log.LogError("MsgWeddingListResponse数据有问题：列表为空对象");
        }
        EventManager.Send(EventEnum.OnReceiveMarrigeWeddingList, null);
    }

    public void MsgHoldWeddingRequest()
    {
        MsgHoldWeddingRequest request = new MsgHoldWeddingRequest();
        NetManager.SendMsg(request);
    }

    public void MsgCheckInviteListRequest()
    {
        MsgCheckInviteListRequest request = new MsgCheckInviteListRequest();
        NetManager.SendMsg(request);
    }

    private void MsgCheckInviteListResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgCheckInviteListResponse response = msg as MsgCheckInviteListResponse;
        // Result 0 replaces both invited-id lists, and result 1 shows a tip. Other results leave
        // the lists as they were.
        if (response.result == 0)
        {
            hasInvitedFriendList = response.friends_list;
            hasInvitedGuildList = response.guild_list;
        }
        else if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001468));
        }
    }

    public void MsgWeddingInviteRequest(List<uint> friendList, List<uint> guildList)
    {
        MsgWeddingInviteRequest request = new MsgWeddingInviteRequest();
        request.friends_list = friendList;
        request.guild_list = guildList;
        NetManager.SendMsg(request);
    }

    private void MsgWeddingInviteResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgWeddingInviteResponse response = msg as MsgWeddingInviteResponse;
        if (response.result == 0)
        {
            // After a successful invite, the invited-id lists are fetched again so that
            // hasInvitedFriendList and hasInvitedGuildList include the new invitees.
            MsgCheckInviteListRequest();
        }
        else if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000605));
        }
        else if (response.result == 2)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001468));
        }
    }

    private void MsgReceiveWeddingInviteResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgReceiveWeddingInviteResponse MsgReceiveWeddingInviteResponse = msg as MsgReceiveWeddingInviteResponse;
        // Shows a confirmation built from the inviter's name. Only on confirm is the reply's uid
        // passed to MsgEnterWeddingRequest, which applies its own ban check.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
            string.Format(LanguageManager.GetWord(103021), MsgReceiveWeddingInviteResponse.invite_name),()=> 
            { 
                MsgEnterWeddingRequest(MsgReceiveWeddingInviteResponse.uid); 
            });
    }

    public void MsgEnterWeddingRequest(int weddingId)
    {
        // The send is wrapped in an Action so that one body can run immediately or later from a
        // confirmation dialog.
        Action enter= new Action(() =>
         {
             MsgEnterWeddingRequest msg = new MsgEnterWeddingRequest();
             msg.uid = weddingId;
             NetManager.SendMsg(msg);
         });

        // Confirm shows a dialog that sends on acceptance. Forbid shows a tip and sends nothing.
        // Any other result sends at once.
        var result = BanOperatorManager.CheckOperator(BanOperator.EnterWeddingScene);
        if (result == BanType.Confirm)
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetError(460119),  enter);
            
        }
        else if(result == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
        }
        else
        {
            enter.Invoke();
        }
        
    }

    public void MsgSendCandyRequest()
    {
        MsgSendCandyRequest msg = new MsgSendCandyRequest();
        NetManager.SendMsg(msg);
    }

    public void MsgTakeCandyRequest(uint uid, int id)
    {
        MsgTakeCandyRequest msg = new MsgTakeCandyRequest();
        msg.iteruid = uid;
        msg.inter_id = id;
        NetManager.SendMsg(msg);
    }

    public void MsgFireworkRequest()
    {
        MsgFireworkRequest msg = new MsgFireworkRequest();
        NetManager.SendMsg(msg);
    }

    public void MsgWeddingBlessRequest(string content, bool isSuper)
    {
        MsgWeddingBlessRequest msg = new MsgWeddingBlessRequest();
        msg.bless_content = content;
        // isSuper false maps to bless_type 1 and true maps to 2. MsgRequestWeddingBless uses the
        // same mapping.
        msg.bless_type = isSuper == false ? 1 : 2;
        NetManager.SendMsg(msg);
    }

    private void MsgWeddingBlessResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgWeddingBlessResponse response = msg as MsgWeddingBlessResponse;
        string bless_content = response.bless_content;
        // Only bless_type 2 counts as super; 1 or any other value is shown as a normal blessing.
        bool isSuper = response.bless_type == 2 ? true : false;
        // The payload is an object array of {content string, isSuper bool} in that order. The
        // other blessing response sends the same shape under the same event.
        EventManager.Send(EventEnum.OnReceiveScreenTalk, new object[] { bless_content, isSuper });
    }

    public void MsgCheckWeddingTimeRequest()
    {
        MsgCheckWeddingTimeRequest msg = new MsgCheckWeddingTimeRequest();
        NetManager.SendMsg(msg);
    }

    private void MsgCheckWeddingTimeResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgCheckWeddingTimeResponse response = msg as MsgCheckWeddingTimeResponse;
        // Stores the server value as received, with no conversion. Listeners of
        // ReceiveWeddingEndTime read it from here.
        WeddingLeftTime = response.wedding_time;
        EventManager.Send(EventEnum.ReceiveWeddingEndTime, null);
    }

    /// <summary>
    /// 请求预约婚礼列表
    /// </summary>
    public void MsgRequestOrderWeddingList()
    {
        MsgRequestOrderWeddingList request = new MsgRequestOrderWeddingList();
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 预约婚礼列表响应
    /// </summary>
    private void MsgRespnseOrderWeddingList(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgRespnseOrderWeddingList response = msg as MsgRespnseOrderWeddingList;
        // Both fields are replaced before MarrigeBookReceive is sent, so listeners see the
        // remaining count and list together.
        bookCount = response.left_cnt;
        bookList = response.order_list;
        EventManager.Send(EventEnum.MarrigeBookReceive, null);
    }
    /// <summary>
    /// 请求预约婚礼
    /// </summary>
    public void MsgRequestOrderWedding(int key)
    {
        MsgRequestOrderWedding request = new MsgRequestOrderWedding();
        request.key = key;
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 预订婚礼响应
    /// </summary>
    private void MsgResponseOrderWedding(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // The reply content is not inspected: the booking list is always refreshed and the
        // confirmation is always shown.
        MsgRequestOrderWeddingList();
        WndCommonConfirm.ShowConfirm (LanguageManager.GetWord(1001469), LanguageManager.GetError(540107), ()=> 
          {
              // On confirm the booking view is hidden and the invitation list is requested, which
              // leads to the invite-list handler.
              ViewManager.Get<WndMarrigeBookView>().IsVisible = false;
              MsgRequestWeddingInviteList();//预约成功打开邀请界面
          });
    }
    //请求婚礼邀请函
    public void MsgRequestWeddingInviteList()
    {
        MsgRequestWeddingInviteList request = new MsgRequestWeddingInviteList();
        NetManager.SendMsg(request);
    }
    //邀请函响应
    private void MsgResponseWeddingInviteList(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseWeddingInviteList response = msg as MsgResponseWeddingInviteList;

        // The three lists are emptied first, so each reply fully replaces the previous state and
        // nothing is carried over.
        applyList.Clear();
        inviteList.Clear();
        hasInvitedList.Clear();
        for (int i = 0; i < response.apply_invite_list.Count; i++)
        {
            MarrigeInviteData data = new MarrigeInviteData();
            data.playerId = response.apply_invite_list[i].player_id;
            data.name = response.apply_invite_list[i].name;
            data.mtime = response.apply_invite_list[i].mtime;
            // is_online 1 becomes true; 0 or any other value becomes false.
            data.isOnline = response.apply_invite_list[i].is_online == 1 ? true : false;
            applyList.Add(data);
        }
        for (int i = 0; i < response.invite_list.Count; i++)
        {
            MarrigeInviteData data = new MarrigeInviteData();
            data.playerId = response.invite_list[i].player_id;
            data.name = response.invite_list[i].name;
            data.mtime = response.invite_list[i].mtime;
            data.isOnline = response.invite_list[i].is_online == 1 ? true : false;
            inviteList.Add(data);

            // Each invited player's id is also recorded here, keeping hasInvitedList in step with
            // inviteList for quick id lookups.
            hasInvitedList.Add(data.playerId);
        }
        // Updated last, just before the event, so listeners see the lists and count from the same
        // reply.
        buyInviteCount = response.buy_invite_num;
        EventManager.Send(EventEnum.OnReceiveMarrigeWeddingInvitedList, null);
    }
    /// <summary>
    /// 请求邀请
    /// </summary>
    public void MsgRequestInviteWedding(uint uid, string name)
    {
        MsgRequestInviteWedding request = new MsgRequestInviteWedding();
        request.invite_id = uid;
        request.invite_name = name;
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 邀请响应
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    private void MsgResponseInviteWedding(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // The reply is not read; the invitation list is requested again so applyList, inviteList
        // and hasInvitedList reflect the invite.
        MsgRequestWeddingInviteList();
    }
    /// <summary>
    /// 请求购买邀请函
    /// </summary>
    public void MsgRequestBuyWeddingInviteNum()
    {
        MsgRequestBuyWeddingInviteNum request = new MsgRequestBuyWeddingInviteNum();
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 购买邀请函响应
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    private void MsgResponseBuyWeddingInviteNum(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseBuyWeddingInviteNum response = msg as MsgResponseBuyWeddingInviteNum;
        // Overwrites the count also set by the invite-list reply, then raises its own event.
        buyInviteCount = response.buy_invite_num;
        EventManager.Send(EventEnum.MarrigeBuyInviteNum, null);
    }
    /// <summary>
    /// 请求进入婚礼场景
    /// </summary>
    public void MsgRequestWeddingStar()
    {
        MsgRequestWeddingStar star = new MsgRequestWeddingStar();
        NetManager.SendMsg(star);
    }
    /// <summary>
    /// 响应进入婚礼场景
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    private void MsgResponseWeddingStar(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseWeddingStar response = msg as MsgResponseWeddingStar;

        // The couple's key, ids, model ids and names are written into the shared marrigeEnterData
        // before MarrigeReadyStart is sent.
        marrigeEnterData.key = response.key;
        marrigeEnterData.playerIdA = response.player_id_a;
        marrigeEnterData.playerIdB = response.player_id_b;
        marrigeEnterData.modelIdA = response.model_id_a;
        marrigeEnterData.modelIdB = response.model_id_b;
        marrigeEnterData.nameA = response.player_name_a;
        marrigeEnterData.nameB = response.player_name_b;
        EventManager.Send(EventEnum.MarrigeReadyStart, null);
    }
    /// <summary>
    /// 请求申请婚礼邀请函
    /// </summary>
    /// <param name="key"></param>
    public void MsgRequestApplyInviteWedding(int key)
    {
        MsgRequestApplyInviteWedding request = new MsgRequestApplyInviteWedding();
        request.key = key;
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 申请婚礼邀请函响应
    /// </summary>
    private void MsgResponseApplyInviteWedding(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // The same tip is shown whatever the reply contains.
        QuickTips.ShowMsg(LanguageManager.GetError(540112));
    }
    public void MsgRequestEnterwWedding()
    {
        MsgRequestEnterwWedding request = new MsgRequestEnterwWedding();
        NetManager.SendMsg(request);
    }
    private void MsgResponseEnterwWedding(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // The reply is not read; the enter view is hidden whenever this response arrives.
        ViewManager.Get<WndMarrigeEnterView>().IsVisible = false;
    }
    /// <summary>
    /// 请求婚礼状态
    /// </summary>
    public void MsgRequestWeddingInfo()
    {
        MsgRequestWeddingInfo request = new MsgRequestWeddingInfo();
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 请求婚礼状态响应
    /// </summary>
    private void MsgResponseWeddingInfo(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseWeddingInfo response = msg as MsgResponseWeddingInfo;
        // All five status fields are overwritten from the reply. This also replaces any local
        // increments made by the firework and candy handlers.
        marrigeInfoData.leftTime = response.left_time;
        marrigeInfoData.candyNum = response.candy_num;
        marrigeInfoData.candyTime = response.next_candy_time;
        marrigeInfoData.exp = response.exp;
        marrigeInfoData.fireNum = response.fireworks_cnt;
        
        EventManager.Send(EventEnum.MarrigeInfoReceive, null);
    }
    /// <summary>
    /// 请求燃放烟花
    /// </summary>
    public void MsgRequestWeddingFireWorks()
    {
        MsgRequestWeddingFireWorks request = new MsgRequestWeddingFireWorks();
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 响应燃放烟花
    /// </summary>
    private void MsgResponseWeddingFireWorks(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // Adds one locally without reading the reply. The next wedding-info reply sets the
        // server's count again.
        marrigeInfoData.fireNum++;
        EventManager.Send(EventEnum.MarrigeFireReceive, null);
    }
    /// <summary>
    /// 请求祝福
    /// </summary>
    /// <param name="content"></param>
    /// <param name="isSuper"></param>
    public void MsgRequestWeddingBless(string content, bool isSuper)
    {
        MsgRequestWeddingBless request = new MsgRequestWeddingBless();
        request.bless_content = content;
        request.bless_type = isSuper == false ? 1 : 2;
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 祝福响应
    /// </summary>
    private void MsgResponseWeddingBless(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgResponseWeddingBless response = msg as MsgResponseWeddingBless;
        string bless_content = response.bless_content;
        bool isSuper = response.bless_type == 2 ? true : false;
        EventManager.Send(EventEnum.OnReceiveScreenTalk, new object[] { bless_content, isSuper });
    }
    /// <summary>
    /// 请求领取糖果
    /// </summary>
    /// <param name="candy"></param>
    public void MsgRequestWeddingCandy(uint candy)
    {
        MsgRequestWeddingCandy request = new MsgRequestWeddingCandy();
        request.candy_id = candy;
        NetManager.SendMsg(request);
    }
    /// <summary>
    /// 领取糖果响应
    /// </summary>
    private void MsgResponseWeddingCandy(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        // Adds one to the local candy count without reading the reply; the next wedding-info reply
        // overwrites it.
        if (marrigeInfoData != null)
        {
            marrigeInfoData.candyNum++;
        }
        EventManager.Send(EventEnum.MarrigeGetSugarReceive, null);
    }
    /// <summary>
    /// 根据key获取婚礼预约数据
    /// </summary>
    public MsgOrderWedding GetMarrigeBookData(int key)
    {
        // Linear search over bookList. It returns the first entry whose key matches, or null when
        // none does.
        MsgOrderWedding bookData = null;
        for (int j = 0; j < bookList.Count; j++)
        {
            if (bookList[j].key == key)
            {
                bookData = bookList[j];
                break;
            }
        }
        return bookData;
    }
    public bool HasMarryed()
    {
        // A script check code whose last decimal digit is 1 is taken as the answer: exactly 11
        // means true, while 1 or 21 mean false. Any other code, such as 0, falls back to
        // LoveModel.
        int luaCheckCode = Util.CheckLuaFunc("MarryModel.IsCanSendLoverGift");
        if (luaCheckCode % 10 == 1)
            return luaCheckCode == 11;
        else
        {
            var loveModel = ModelManager.Get<LoveModel>();
            // Both a Married status and a nonzero lover id are needed; either one alone returns
            // false.
            return loveModel.Status == LoveStatus.Married && loveModel.LoverID != 0;
        }
    }

    public bool IsQinMiDuEnough()
    {
        // Uses the same script check-code convention as HasMarryed, under its own function name.
        int luaCheckCode = Util.CheckLuaFunc("MarryModel.IsQinMiDuEnough");
        if (luaCheckCode % 10 == 1)
            return luaCheckCode == 11;
        else
        {
            var loveModel = ModelManager.Get<LoveModel>();
            int count = loveModel.LoverIntimacy;
            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(800001);
            int minValue = (int)cfg.ConstValue;
            return false;
        }
    }

    public int GetLoverId()
    {
        // Reads the lover id from LoveModel on each call, so it reflects that model's current
        // state.
        var loveModel = ModelManager.Get<LoveModel>();
        return loveModel.LoverID;
    }
}
