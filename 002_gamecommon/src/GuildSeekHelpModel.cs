/*
 * Holds guild help-request data: the player's own requests and a paged list of requests from the
 * guild. Init registers four response listeners. The request methods only send messages, and the
 * responses fill the fields and raise OnGuildSeekInfoUpdate. The list accumulates across pages and
 * is deduplicated by publish_id through publishIdMap. Setting ShouldClearHelpData before a request
 * makes the next list response start over instead of appending.
 */
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;
//个人求助数据模型

public class GuildSeekHelpModel : ModelBase
{
    /// <summary>
    /// Server-reported total, overwritten by every list response and independent of how many
    /// entries have been loaded so far.
    /// </summary>
    public int totalSeekHelpNum = 0;
    public GuildMemPublishDataList selfGuildHelpData = null;//自己求助信息

    //求助数据列表
    public List<GuildMemPublishData> guildSeekHelpDataList = new List<GuildMemPublishData>();

    /// <summary>
    /// One-shot flag that the next list response consumes and resets to false.
    /// </summary>
    public bool ShouldClearHelpData = false;


    /// <summary>
    /// Holds the publish_id of every entry in guildSeekHelpDataList; the two are cleared together.
    /// </summary>
    HashSet<int> publishIdMap = new HashSet<int>();

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseLaunchGuildPublish>(OnMsgResponseLaunchGuildPublish);
        MsgRouter.instance.AddMsgListener<MsgResponseFinalGuildPublish>(OnMsgResponseFinalGuildPublish);
        MsgRouter.instance.AddMsgListener<MsgResponseGetGuildPublishList>(OnMsgResponseGetGuildPublishList);
        MsgRouter.instance.AddMsgListener<MsgResponseGetSelfGuildPublishInfo>(OnMsgResponseGetSelfGuildPublishInfo);
    }

    //自己公会求助信息返回
    private void OnMsgResponseGetSelfGuildPublishInfo(Msg m, BaseConnector connector)
    {
        MsgResponseGetSelfGuildPublishInfo msgResponseGetSelfGuildPublishInfo = m as MsgResponseGetSelfGuildPublishInfo;

        // Replaced with whatever the response carries and then announced through
        // OnGuildSeekInfoUpdate.
        selfGuildHelpData = msgResponseGetSelfGuildPublishInfo.self_public_data;

        EventManager.Send(EventEnum.OnGuildSeekInfoUpdate);

    }

    //请求发布求助信息返回
    private void OnMsgResponseLaunchGuildPublish(Msg m, BaseConnector connector)
    {
        MsgResponseLaunchGuildPublish msgResponseLaunchGuildPublish = m as MsgResponseLaunchGuildPublish;

        // A result of 1 shows the success tip; any other result is ignored.
        if (msgResponseLaunchGuildPublish.result == 1)
        {
            //请求成功
            QuickTips.ShowMsg(LanguageManager.GetWord(1000976));
        }
    }

    //请求一键求助信息返回
    private void OnMsgResponseFinalGuildPublish(Msg m, BaseConnector connector)
    {
        MsgResponseFinalGuildPublish msgResponseFinalGuildPublish = m as MsgResponseFinalGuildPublish;
        int result = msgResponseFinalGuildPublish.result;
        int itemId = 1;
    }

    //请求获得求助列表信息反馈
    private void OnMsgResponseGetGuildPublishList(Msg m, BaseConnector connector)
    {
        MsgResponseGetGuildPublishList msgResponseGetGuildPublishList = m as MsgResponseGetGuildPublishList;

        totalSeekHelpNum = msgResponseGetGuildPublishList.total_num;

        // The flag is checked before merging, so the clear applies to the page carried by this
        // same response.
        if (ShouldClearHelpData)
        {
            ShouldClearHelpData = false;
            guildSeekHelpDataList.Clear();
            publishIdMap.Clear();
        }

        // New entries are appended in response order and known ids are skipped. Page one with ids
        // 1, 2 followed by page two with ids 2, 3 yields 1, 2, 3.
        for (int i = 0; i < msgResponseGetGuildPublishList.list.Count; i++)
        {
            if (!publishIdMap.Contains(msgResponseGetGuildPublishList.list[i].publish_id))
            {
                publishIdMap.Add(msgResponseGetGuildPublishList.list[i].publish_id);
                guildSeekHelpDataList.Add(msgResponseGetGuildPublishList.list[i]);
            }
        }

        EventManager.Send(EventEnum.OnGuildSeekInfoUpdate);
    }


    //请求获取求助信息
    public void ReqGetGuildPublishList(int page, int num, int itemId)
    {
        MsgRequestGetGuildPublishList msg = new MsgRequestGetGuildPublishList
        {
            page_index = page,
            num = num,
            item_id = itemId,
        };

        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 请求一键求助
    /// </summary>
    /// <param name="itemList"></param>
    public void ReqGetLaunchGuildPublish(List<PublishItemInfo> itemList)
    {
        MsgRequestLaunchGuildPublish msg = new MsgRequestLaunchGuildPublish
        {
            item_list = itemList,
        };

        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 一键帮助
    /// </summary>
    public void ReqFinishGuildPublish(int palyerId, int publishId,int bagType,int bagIndex)
    {
        MsgRequestFinalGuildPublish msg = new MsgRequestFinalGuildPublish
        {
            desc_player_id = palyerId,
            desc_publish_id = publishId,
            bag_type = bagType,
            bag_index = bagIndex,
        };

        NetManager.SendMsg(msg);
    }


    /// <summary>
    /// The response replaces selfGuildHelpData.
    /// </summary>
    public void ReqGetSelfGuildPublishInfo()
    {
        MsgRequestGetSelfGuildPublishInfo msg = new MsgRequestGetSelfGuildPublishInfo();

        NetManager.SendMsg(msg);
    }
}
