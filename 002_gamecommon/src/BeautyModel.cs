/*
 * Keeps the client-side state for the beauty contest: three competitor lists keyed by RandomType,
 * ImageWall and RankType, the selected and searched competitor, the upload images and the record
 * state. Requests are built here and sent through NetManager. Server replies come back through
 * listeners registered in Init, which update the cached data and then raise EventManager events
 * for views. Listing is a two-step exchange: MsgBeautyShowCompetitorListTotalNumRequest bumps
 * ListVersion and fixes the list type, its reply clears that list and passes the total to
 * BeautyControl, and MsgBeautyShowCompetitorListRequest replies then append entries. Replies with
 * another version or type are dropped.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;

/// <summary>
/// 颜值擂台业务逻辑
/// </summary>
public class BeautyModel : ModelBase
{
    /// <summary>
    /// 随机选手
    /// </summary>
    public const int RandomType = 1;

    /// <summary>
    /// 帅哥墙列表
    /// </summary>
    public const int ImageWall = 2;

    /// <summary>
    /// 排行榜选手
    /// </summary>
    public const int RankType = 3;

    /// <summary>
    /// 报名投票选手详情
    /// </summary>
    public BeautyCompetitorInfo competitorInfo;

    /// <summary>
    /// 查找个人信息
    /// </summary>
    public BeautyCompetitorInfo findCompetitorInfo;

    /// <summary>
    /// 帅哥墙数量
    /// </summary>
    public uint ImageWallTotoalCount;

    /// <summary>
    /// 颜值擂台列表
    /// </summary>
    public Dictionary<int, List<BeautyCompetitorInfo>> competitorDic = new Dictionary<int, List<BeautyCompetitorInfo>>();

    /// <summary>
    /// Backing field of recordState; writes made straight to it raise no event.
    /// </summary>
    private SingRecordState _state;

    /// <summary>
    /// 录音状态
    /// </summary>
    public SingRecordState recordState
    {
        get { return _state; }
        set
        {
            // Setting the same state again returns here, so OnBeautyRecordStateChange fires only
            // on a real change.
            if (_state == value) return;
            _state = value;
            EventManager.Send(EventEnum.OnBeautyRecordStateChange, null);
        }
    }

    /// <summary>
    /// 列表数据版本
    /// </summary>
    public static int ListVersion;

    /// <summary>
    /// 当前请求类型
    /// </summary>
    private int currentReqType;

    /// <summary>
    /// Init must run before any reply arrives: it gives each of the three list types an empty list,
    /// so later lookups by type succeed, and it subscribes the reply handlers.
    /// </summary>
    public override void Init()
    {
        base.Init();
        // Replaces the dictionary made by the field initializer, so any entries held before Init
        // are dropped.
        competitorDic = new Dictionary<int, List<BeautyCompetitorInfo>>();
        competitorDic.Add(RandomType, new List<BeautyCompetitorInfo>());
        competitorDic.Add(ImageWall, new List<BeautyCompetitorInfo>());
        competitorDic.Add(RankType, new List<BeautyCompetitorInfo>());

        MsgRouter.instance.AddMsgListener<MsgBeautyApplyResponse>(OnMsgBeautyApplyResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautySubmitResponse>(OnMsgBeautySubmitResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyGiveFlowerResponse>(OnMsgBeautyGiveFlowerResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyVoteResponse>(OnMsgBeautyVoteResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyAskVotesNoticeResponse>(OnMsgBeautyAskVotesNoticeResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyCareResponse>(OnMsgBeautyCareResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyShowCompetitorListTotalNumResponse>(OnMsgBeautyShowCompetitorListTotalNumResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyShowCompetitorListResponse>(OnMsgBeautyShowCompetitorListResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyFindCompetitorResponse>(OnMsgBeautyFindCompetitorResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyShowCompetitorResponse>(OnMsgBeautyShowCompetitorResponse);
        MsgRouter.instance.AddMsgListener<MsgBeautyShowVoteRecordsResponse>(OnMsgBeautyShowVoteRecordsResponse);
    }

    /// <summary>
    /// On a role switch both the competitor lists and the upload images are emptied; ListVersion is
    /// static and keeps counting.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        ClearCompetitorsData();
        ClearSelfUploadData();
    }

    private void OnMsgBeautyShowCompetitorListTotalNumResponse(Msg m, BaseConnector connector)
    {
        MsgBeautyShowCompetitorListTotalNumResponse msg = m as MsgBeautyShowCompetitorListTotalNumResponse;
        // Only the reply to the latest total request passes: after requests with versions 4 and 5,
        // a late reply stamped 4 is ignored, as is one for a type other than currentReqType.
        if (msg.version != ListVersion || msg.type != currentReqType) return;
        if (!competitorDic.ContainsKey(msg.type))
        {
            Log.LogError("未找到类型" + msg.type);
            return;
        }
        // The list is emptied here, not when the request is sent, so the old entries stay visible
        // until the new total arrives.
        competitorDic[msg.type].Clear();
        if (msg.type == ImageWall)
        {
            // Only the image wall keeps its total; other types just clear their list.
            ImageWallTotoalCount = msg.total_num;
            EventManager.Send(EventEnum.OnBeautyImageWallTotalNumReturn, null);
        }
        // The total goes on to BeautyControl.BeginRequest for every type, including a total of
        // zero.
        ControlManager.Get<BeautyControl>().BeginRequest((int)msg.total_num);
    }

    private void OnMsgBeautyShowCompetitorListResponse(Msg m, BaseConnector connector)
    {
        MsgBeautyShowCompetitorListResponse msg = m as MsgBeautyShowCompetitorListResponse;
        // Same version and type filter as the total reply, so pages from an abandoned listing are
        // not mixed in.
        if (msg.version != ListVersion || msg.type != currentReqType) return;
        if (!competitorDic.ContainsKey(msg.type))
        {
            Log.LogError("未找到类型" + msg.type);
            return;
        }
        // Pages are appended in the order they arrive, with no sorting or duplicate check, and
        // each page raises OnBeautyListDataReturn.
        competitorDic[msg.type].AddRange(msg.competitor_info_list);
        EventManager.Send(EventEnum.OnBeautyListDataReturn, null);
    }

    private void OnMsgBeautyFindCompetitorResponse(Msg m, BaseConnector connector)
    {
        // Search results are discarded unless the WndBeautyList window is visible.
        if (!ViewManager.Get<WndBeautyList>().IsVisible) return;
        MsgBeautyFindCompetitorResponse msg = m as MsgBeautyFindCompetitorResponse;
        // A result of 0 means found; any other result leaves findCompetitorInfo unchanged and
        // sends no event.
        if (msg.result == 0)
        {
            findCompetitorInfo = msg.competitor_info;
            EventManager.Send(EventEnum.OnBeautyFindReturn, null);
        }
    }

    private void OnMsgBeautyShowCompetitorResponse(Msg m, BaseConnector connector)
    {
        MsgBeautyShowCompetitorResponse msg = m as MsgBeautyShowCompetitorResponse;
        // A reply without competitor data keeps the previous competitorInfo and sends no event.
        if (msg.competitor_info != null)
        {
            competitorInfo = msg.competitor_info;
            EventManager.Send(EventEnum.OnBeautyCompetionInfoReturn, null);
        }
    }

    private void OnMsgBeautyShowVoteRecordsResponse(Msg m, BaseConnector connector)
    {
        MsgBeautyShowVoteRecordsResponse msg = m as MsgBeautyShowVoteRecordsResponse;
        if (msg.result == 0)
        {
            // The vote records travel as the event argument and are not stored in the model.
            EventManager.Send(EventEnum.OnSingReceiveFlowersReturn, msg.vote_record_list);
        }
    }

    private void OnMsgBeautyApplyResponse(Msg m, BaseConnector connector)
    {
    }

    private void OnMsgBeautySubmitResponse(Msg m, BaseConnector connector)
    {
    }

    private void OnMsgBeautyGiveFlowerResponse(Msg m, BaseConnector connector)
    {
    }

    /// <summary>
    /// On success the new total is written into every cached copy of the competitor, since the same
    /// competitor can be held in several lists and in the detail and search fields.
    /// </summary>
    private void OnMsgBeautyVoteResponse(Msg m, BaseConnector connector)
    {
        MsgBeautyVoteResponse msg = m as MsgBeautyVoteResponse;
        if (msg.result == 0)
        {
            var enumer = competitorDic.GetEnumerator();
            while (enumer.MoveNext())
            {
                List<BeautyCompetitorInfo> list = enumer.Current.Value;
                // Find takes the first entry with the id, so a duplicate later in the same list
                // keeps its old count.
                BeautyCompetitorInfo data = list.Find(info => { return info.competitor_id == msg.competitor_id; });
                if (data != null)
                {
                    data.vote_num = msg.total_vote_num;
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
            // One event is sent on success even if no cached entry matched.
            EventManager.Send(EventEnum.OnBeautyVoteNunChange, null);
        }
    }

    private void OnMsgBeautyAskVotesNoticeResponse(Msg m, BaseConnector connector)
    {
    }

    private void OnMsgBeautyCareResponse(Msg m, BaseConnector connector)
    {
        MsgBeautyCareResponse msg = m as MsgBeautyCareResponse;
        if (msg.result == 0)
        {
            // is_care 1 shows tip 110011; any other value shows 110012.
            if (msg.is_care == 1)
            {
                QuickTips.ShowMsg(110011);
            }
            else
            {
                QuickTips.ShowMsg(110012);
            }
            // Only the list of the last requested type is updated, so an entry for the same
            // competitor in another list keeps its old is_care.
            if (competitorDic.ContainsKey(currentReqType))
            {
                List<BeautyCompetitorInfo> list = competitorDic[currentReqType];
                BeautyCompetitorInfo info = list.Find(t1 => { return t1.competitor_id == msg.competitor_id; });
                if (info != null)
                {
                    info.is_care = msg.is_care;
                    EventManager.Send(EventEnum.OnBeautyListDataReturn, null);
                }
            }
        }
    }

    /// <summary>
    ///图片上传切换
    /// </summary>
    public void MsgBeautyUpdateRequest(List<string> list)
    {
        MsgBeautyUpdateRequest request = new MsgBeautyUpdateRequest();
        request.picture_uid = list;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 颜值擂台请求总数
    /// </summary>
    public void MsgBeautyShowCompetitorListTotalNumRequest(int type)
    {
        // Bumping the static version invalidates every reply to earlier list requests, whatever
        // their type.
        ListVersion++;
        currentReqType = type;
        MsgBeautyShowCompetitorListTotalNumRequest request = new MsgBeautyShowCompetitorListTotalNumRequest();
        request.type = type;
        request.version = ListVersion;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 颜值擂台列表
    /// </summary>
    /// <param name="begin_index"></param>
    /// <param name="end_index"></param>
    public void MsgBeautyShowCompetitorListRequest(int begin_index, int end_index)
    {
        // Reuses currentReqType and ListVersion, so it must follow a total request; sent before
        // any total request it carries type 0, and a reply with type 0 finds no list and is logged
        // as an error.
        MsgBeautyShowCompetitorListRequest request = new MsgBeautyShowCompetitorListRequest();
        request.type = currentReqType;
        request.version = ListVersion;
        request.begin_index = begin_index;
        request.end_index = end_index;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 查找选手
    /// </summary>
    public void MsgBeautyFindCompetitorRequest(string value)
    {
        MsgBeautyFindCompetitorRequest request = new MsgBeautyFindCompetitorRequest();
        int id;
        // Input that parses as an int is sent as an id, anything else as a name: "1024" sets id
        // 1024, while "abc" or a number beyond the int range sets competitor_name.
        if (int.TryParse(value, out id))
        {
            request.id = id;
        }
        else
        {
            request.competitor_name = value;
        }
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 选手信息
    /// </summary>
    /// <param name="competitor_id"></param>
    public void MsgBeautyShowCompetitorRequest(uint competitor_id)
    {
        MsgBeautyShowCompetitorRequest request = new MsgBeautyShowCompetitorRequest();
        request.competitor_id = competitor_id;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 投票记录
    /// </summary>
    public void MsgBeautyShowVoteRecordsRequest()
    {
        MsgBeautyShowVoteRecordsRequest request = new MsgBeautyShowVoteRecordsRequest();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 报名
    /// </summary>
    public void MsgBeautyApplyRequest()
    {
        MsgBeautyApplyRequest request = new MsgBeautyApplyRequest();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 提交
    /// </summary>
    /// <param name="intro"></param>
    /// <param name="web_uid"></param>
    /// <param name="picture_uid"></param>
    /// <param name="time"></param>
    public void MsgBeautySubmitRequest(string intro, string web_uid, List<string> picture_uid, int time)
    {
        // details carries a single element, the time argument.
        List<int> details = new List<int>();
        details.Add(time);
        MsgBeautySubmitRequest request = new MsgBeautySubmitRequest();
        request.intro = intro;
        request.web_uid = web_uid;
        request.picture_uid = picture_uid;
        request.details = details;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 购买
    /// </summary>
    /// <param name="competitor_id"></param>
    /// <param name="shop_id"></param>
    /// <param name="flower_num"></param>
    public void MsgBeautyBuyFlowerRequest(uint competitor_id, int shop_id, int flower_num)
    {
        MsgBeautyBuyFlowerRequest request = new MsgBeautyBuyFlowerRequest();
        request.shop_id = shop_id;
        request.flower_num = flower_num;
        request.competitor_id = competitor_id;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 送花
    /// </summary>
    /// <param name="flower_id"></param>
    /// <param name="flower_num"></param>
    /// <param name="competitor_id"></param>
    public void MsgBeautyGiveFlowerRequest(int flower_id, int flower_num, uint competitor_id)
    {
        var request = new MsgBeautyGiveFlowerRequest();
        request.flower_id = flower_id;
        request.flower_num = flower_num;
        request.competitor_id = competitor_id;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 投票
    /// </summary>
    /// <param name="competitor_id"></param>
    public void MsgBeautyVoteRequest(uint competitor_id)
    {
        var request = new MsgBeautyVoteRequest();
        request.competitor_id = competitor_id;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 提醒投票
    /// </summary>
    /// <param name="competitor_id"></param>
    public void MsgBeautyAskVotesNoticeRequest(uint competitor_id, string context)
    {
        var request = new MsgBeautyAskVotesNoticeRequest();
        request.competitor_id = competitor_id;
        request.context = context;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 关注
    /// </summary>
    /// <param name="competitor_id"></param>
    public void MsgBeautyCareRequest(int competitor_id, int type)
    {
        var request = new MsgBeautyCareRequest();
        request.competitor_id = competitor_id;
        request.type = type;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 用于上传的图片信息
    /// </summary>
    public List<BeautyImageData> _selfUploadList = new List<BeautyImageData>();

    /// <summary>
    /// 添加上传图片
    /// </summary>
    /// <param name="bytes"></param>
    public void AddSelfUploadData(byte[] bytes, string url = "", bool sendEvent = true, int state = 0)
    {
        // At most BeautyUtil.BeautyUploadCount (3) images are kept; a fourth call logs an error
        // and is dropped without an event.
        if (_selfUploadList.Count >= BeautyUtil.BeautyUploadCount)
        {
            Log.LogError("图片数量超过3");
            return;
        }
        BeautyImageData data = new BeautyImageData();
        // webUrl is set before SetData because SetData names the new texture after it.
        data.webUrl = url;
        data.SetData(bytes);
        data.checkState = state;
        _selfUploadList.Add(data);
        // With sendEvent false the list changes silently and no OnBeautyUploadImgChange is raised.
        if (sendEvent) EventManager.Send(EventEnum.OnBeautyUploadImgChange, null);
    }

    /// <summary>
    /// 清理上传图片
    /// </summary>
    /// <param name="data"></param>
    public void DelSelfUploadData(BeautyImageData data)
    {
        // The event fires only when the item was in the list.
        if (_selfUploadList.Contains(data))
        {
            _selfUploadList.Remove(data);
            EventManager.Send(EventEnum.OnBeautyUploadImgChange, null);
        }
        // The texture is destroyed even when the item was not in the list.
        data.Clear();
        data = null;
    }

    public void ClearSelfUploadData()
    {
        // Each item's texture is destroyed before the list is emptied, so no Texture2D outlives
        // its entry.
        for (int i = 0; i < _selfUploadList.Count; i++)
        {
            _selfUploadList[i].Clear();
        }
        _selfUploadList.Clear();
    }

    /// <summary>
    /// 清理获得的选手数据
    /// </summary>
    public void ClearCompetitorsData()
    {
        // Lists are emptied but the three keys stay, so lookups by type still work; competitorInfo
        // is left as it is.
        var enumer = competitorDic.GetEnumerator();
        while (enumer.MoveNext())
        {
            enumer.Current.Value.Clear();
        }
        findCompetitorInfo = null;
    }
}
