/*
 * Holds client state for the singing competition and sends its network requests, with a handler
 * for each server reply registered in Init. Competitor lists are kept per list type (random,
 * friend, rank) and load in two steps. First, ReqShowCompetitorListTotalNum increments ListVersion
 * and remembers the type. Its reply clears that list and passes the total to
 * SingControl.BeginRequest, and the page replies that follow are appended. Replies whose version
 * or type no longer match are dropped. Vote and follow replies patch cached entries and raise
 * events so views can redraw.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;


public class SingModel : ModelBase
{
    /// <summary>
    /// While true, background music is off. Setting it to false turns music back on only if
    /// SettingModel.Sound is 1. Setting the same value again does nothing, so the sound manager is
    /// called only on a change.
    /// </summary>
    private static bool isSingPlaying;
    public static bool IsSingPlaying
    {
        get { return isSingPlaying; }
        set
        {
            if (isSingPlaying == value)
            { return; }
            isSingPlaying = value;
            if (isSingPlaying)
            {
                ControlManager.Get<TwoDSoundManager>().SetBGMOpen(false);
            }
            else
            {
                ControlManager.Get<TwoDSoundManager>().SetBGMOpen(SettingModel.Sound == 1);
            }
        }
    }

    public CompetitorInfo competitorInfo;   // 巅峰竞赛自己的竞赛信息
    /// <summary>
    /// The result of the last find request, stored only while WndSingList is visible.
    /// </summary>
    public CompetitorInfo findCompetitorInfo;

    SingRecordState _state;
    /// <summary>
    /// Raises OnSingRecordStateChange only when the state actually changes.
    /// </summary>
    public SingRecordState recordState
    {
        get { return _state; }
        set
        {
            if (_state == value)
            { return; }
            _state = value;
            EventManager.Send(EventEnum.OnSingRecordStateChange);
        }
    }


    /// <summary>
    /// Maps list type to cached competitors. Init rebuilds it with an empty list for each of the
    /// three types, and the list handlers reject any other type.
    /// </summary>
    public Dictionary<int, List<CompetitorInfo>> competitorDic = new Dictionary<int, List<CompetitorInfo>>();

    public const int RandomType = 1;
    public const int FriendType = 2;
    public const int RankType = 3;

    /// <summary>
    /// Incremented by each total-count request and echoed back by the server, so total and page
    /// replies from an older request can be recognised and ignored.
    /// </summary>
    public static int ListVersion = 0;
    /// <summary>
    /// The list type of the latest total-count request. Page requests and follow replies both use
    /// it.
    /// </summary>
    int currentReqType;

    public override void Init()
    {
        base.Init();
        competitorDic = new Dictionary<int, List<CompetitorInfo>>();
        competitorDic.Add(RandomType, new List<CompetitorInfo>());
        competitorDic.Add(FriendType, new List<CompetitorInfo>());
        competitorDic.Add(RankType, new List<CompetitorInfo>());
        MsgRouter.instance.AddMsgListener<MsgShowCompetitorResponse>(OnMsgShowCompetitorResponse);
        MsgRouter.instance.AddMsgListener<MsgShowVoteRecordsResponse>(OnMsgShowGiveRecordsResponse);
        MsgRouter.instance.AddMsgListener<MsgApplyResponse>(OnMsgApplyResponse);
        MsgRouter.instance.AddMsgListener<MsgSubmitResponse>(OnMsgSubmitResponse);
        MsgRouter.instance.AddMsgListener<MsgGiveFlowerResponse>(OnMsgGiveFlowerResponse);
        MsgRouter.instance.AddMsgListener<MsgVoteResponse>(OnMsgVoteResponse);
        MsgRouter.instance.AddMsgListener<MsgAskVotesNoticeResponse>(OnMsgAskVotesNoticeResponse);
        MsgRouter.instance.AddMsgListener<MsgCareResponse>(OnMsgCareResponse);
        MsgRouter.instance.AddMsgListener<MsgFindCompetitorResponse>(OnMsgFind);

        MsgRouter.instance.AddMsgListener<MsgShowCompetitorListResponse>(OnResCompetitorList);
        MsgRouter.instance.AddMsgListener<MsgShowCompetitorListTotalNumResponse>(OnTotalNumReturn);
    }

    

    public bool hasJoinSingActivity
    {
        get {
            // A stored value of 1 means joined. Any other value, including 0, reads as not joined.
            int hasJoin = CommonDataManager.Get(CommonDataEnum.SingJoinCompetition).int_value;
            return hasJoin == 1;
        }
    }

    void OnMsgApplyResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
    }
    void OnMsgSubmitResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgSubmitResponse msg = m as MsgSubmitResponse;
        // A zero result counts as success in every reply handled here.
        if (msg.result == 0)
        {
            // 发送作品成功  删除本地作品
            SingControl.DeleteLocalSing();
        }
    }

    void OnMsgGiveFlowerResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
    }
    void OnMsgVoteResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgVoteResponse msg = m as MsgVoteResponse;
        if (msg.result == 0)
        {
            // A competitor can appear in several lists, so every list is searched and each match
            // takes the server's total. Own info and the find result are patched too, then one
            // event tells views to refresh.
            foreach (var c in competitorDic)
            {
                List<CompetitorInfo> list = c.Value;
                CompetitorInfo p = list.Find((data) => data.competitor_id == msg.competitor_id);
                if (p != null)
                {
                    p.vote_num = msg.total_vote_num;
                }
            }
            if (competitorInfo != null && competitorInfo.competitor_id == msg.competitor_id)
            {
                competitorInfo.vote_num = msg.total_vote_num;
            }
            if (findCompetitorInfo != null && findCompetitorInfo.competitor_id == msg.competitor_id)
            {
                findCompetitorInfo.vote_num = msg.total_vote_num;
            }
            EventManager.Send(EventEnum.OnSingVoteNumChange);
           
        }
    }
    void OnMsgAskVotesNoticeResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {

    }
    void OnMsgCareResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgCareResponse msg = m as MsgCareResponse;
        if (msg.result == 0)
        {
            // is_care 1 shows the followed tip, and any other value shows the unfollowed tip.
            if (msg.is_care == 1)
            {
                QuickTips.ShowMsg(110011);
            }
            else
            {
                QuickTips.ShowMsg(110012);
            }

            // 修改锚点数据
            if (competitorDic.ContainsKey(currentReqType))
            {
                CompetitorInfo info = competitorDic[currentReqType].Find(t1 => t1.competitor_id == msg.competitor_id);
                if (info != null)
                {
                    info.is_care = msg.is_care;
                    EventManager.Send(EventEnum.OnSingListDataReturn);
                }
            }

        }
    }
    void OnMsgFind(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        // Find replies that arrive while the list window is hidden are dropped without being
        // stored.
        if (!ViewManager.Get<WndSingList>().IsVisible)
        { return; }

        MsgFindCompetitorResponse msg = m as MsgFindCompetitorResponse;
        if (msg.result == 0)
        {
            findCompetitorInfo = msg.competitor_info;
            EventManager.Send(EventEnum.OnSingFindReturn);
        }
    }


    void OnTotalNumReturn(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgShowCompetitorListTotalNumResponse msg = m as MsgShowCompetitorListTotalNumResponse;

        // For example, after two total requests ListVersion is 2, so a late reply stamped 1
        // returns here and changes nothing.
        if (msg.version != ListVersion || msg.type != currentReqType)
        { return; }

        if (!competitorDic.ContainsKey(msg.type))
        {
            Log.LogError("未找到类型" + msg.type);
            return;
        }
        // Clearing before BeginRequest means the pages that follow rebuild the list from empty.
        competitorDic[msg.type].Clear();

        ControlManager.Get<SingControl>().BeginRequest((int)msg.total_num);
    }

    void OnResCompetitorList(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgShowCompetitorListResponse msg = m as MsgShowCompetitorListResponse;
        if (msg.version != ListVersion || msg.type != currentReqType)
        {
            return;
        }

        if (!competitorDic.ContainsKey(msg.type))
        {
            Log.LogError("未找到类型" + msg.type);
            return;
        }
        // Pages are appended in the order they arrive, without removing duplicates. Each page
        // raises OnSingListDataReturn.
        competitorDic[msg.type].AddRange(msg.competitor_info_list);
        EventManager.Send(EventEnum.OnSingListDataReturn);
    }

    void OnMsgShowCompetitorResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgShowCompetitorResponse msg = m as MsgShowCompetitorResponse;
        // A reply without competitor info leaves the cached value as it is and raises no event.
        if (msg.competitor_info != null)
        {
            competitorInfo = msg.competitor_info;
            EventManager.Send(EventEnum.OnSingCompetionInfoReturn);
        }
    }
    void OnMsgShowGiveRecordsResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgShowVoteRecordsResponse msg = m as MsgShowVoteRecordsResponse;
        if (msg.result == 0)
        {
            // The record list travels with the event and is not cached in the model.
            EventManager.Send(EventEnum.OnSingReceiveFlowersReturn, msg.vote_record_list);
        }
    }

    /// <summary>
    /// 购买花
    /// </summary>
    public void MsgBuyFlower(uint playerid, int itemId, int num)
    {
        MsgBuyFlowerRequest req = new MsgBuyFlowerRequest();
        req.competitor_id = playerid;
        req.shop_id = itemId;
        req.flower_num = num;
        NetManager.SendMsg(req);
    }

    public void ReqFindCompetitor(string value)
    {
        MsgFindCompetitorRequest req = new MsgFindCompetitorRequest();
        int id;
        // Input that parses as an int searches by voice id, and anything else searches by name.
        // "123" sends voice_id 123 and "abc" sends the name. Leading zeros are lost, so "007"
        // searches for id 7.
        if (int.TryParse(value, out id))
        {
            req.voice_id = id;
        }
        else
        {
            req.competitor_name = value;
        }
        NetManager.SendMsg(req);
    }

    // 分页申请数据
    public void ReqShowCompetitorListTotalNum(int type)
    {
        // Must run before any MsgShowCompetitorListRequest, because pages are stamped with this
        // version and type.
        ListVersion ++;
        currentReqType = type;
        MsgShowCompetitorListTotalNumRequest req = new MsgShowCompetitorListTotalNumRequest();
        req.type = type;
        req.version = ListVersion;
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 请求申请歌咏比赛
    /// </summary>
    public void MsgApplyRequest()
    {
        MsgApplyRequest req = new MsgApplyRequest();

        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 请求提交作品
    /// </summary>
    /// <param name="voice_intro">作品说明</param>
    /// <param name="web_voice_uid">录音文件一个id：一个物理文件一个id</param>
    public void MsgSubmitRequest(String voice_intro, String web_voice_uid, int time)
    {
        MsgSubmitRequest req = new MsgSubmitRequest();
        List<int> list = new List<int>();
        // The duration is sent as the only element of voice_details.
        list.Add(time);              
        req.voice_intro = voice_intro;
        req.web_voice_uid = web_voice_uid;
        req.voice_details  = list;  
       
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 请求赠花
    /// </summary>
    public void MsgGiveFlowerRequest(int flowerId, int flower_num, uint competitor_id)
    {
        MsgGiveFlowerRequest req = new MsgGiveFlowerRequest();

        req.flower_num = flower_num;
        req.flower_id = flowerId;
        req.competitor_id = competitor_id;
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 为xxx拼票
    /// </summary>
    public void MsgVoteRequest(uint competitor_id)
    {
        MsgVoteRequest req = new MsgVoteRequest();
        req.competitor_id = competitor_id;

        NetManager.SendMsg(req);
    }
    /// <summary>
    /// 请求拼票留言
    /// </summary>
    /// <param name="competitor_id">选手（歌手）的id</param>
    /// <param name="content">内容（发送的时候传name就行了，不用进行拼接）</param>
    public void MsgAskVotesNoticeRequest(uint competitor_id, String content)
    {
        MsgAskVotesNoticeRequest req = new MsgAskVotesNoticeRequest();
        req.competitor_id = competitor_id;
        req.context = content;

        NetManager.SendMsg(req);
    }
    /// <summary>
    /// 对xxx加关注、取消关注
    /// </summary>
    public void MsgCareRequest(uint competitor_id, int type)
    {
        MsgCareRequest req = new MsgCareRequest();
        req.competitor_id = competitor_id;
        // SingListItem passes 2 for a competitor already followed and 1 otherwise.
        req.type = type;

        NetManager.SendMsg(req);
    }

    // 请求申请列表
    public void MsgShowCompetitorListRequest(int beginIndex, int endIndex)
    {
        MsgShowCompetitorListRequest req = new MsgShowCompetitorListRequest();
        // Begin and end indices go to the server as given. Version and type come from the last
        // total-count request, so the reply passes the checks in OnResCompetitorList.
        req.version = ListVersion;
        req.type = currentReqType;
        req.begin_index = beginIndex;
        req.end_index = endIndex;

        NetManager.SendMsg(req);
    }
    /// <summary>
    /// 展示某次作品比赛的信息
    /// </summary>
    public void MsgShowCompetitorRequest(uint competitor_id)
    {
        MsgShowCompetitorRequest req = new MsgShowCompetitorRequest();
        req.competitor_id = competitor_id;

        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 活动开始后 请求送花记录
    /// </summary>
    public void MsgShowGiveRecordsRequest()
    {
        MsgShowVoteRecordsRequest req = new MsgShowVoteRecordsRequest();

        NetManager.SendMsg(req);
    }
}
