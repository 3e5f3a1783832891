/*
 * Keeps the client state of the LoveDay activity: the list of show-love entries, their counts by
 * sender and receiver, and the task data from the receive-task reply. Server replies rebuild the
 * list, fire the praise event that MyShowLoveView listens for, post chat links and open windows.
 * The list holds the player's own entries first, then entries sent to the player, then the rest
 * ordered by praise. Paging gives each entry of the first two groups its own page and splits the
 * rest into pages of PageCount. GetShowLoveInfoListByPage and GetRank read the list built by the
 * last list reply.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

/// <summary>
/// 情人节活动相关！
/// </summary>
public class ValentineDayModel : ModelBase, IGameAcivityHandler
{
    /// <summary>
    /// Entries per page in the third group; it is also the divisor in totalShowLoveCount.
    /// </summary>
    private const int PageCount = 3;

    /// <summary>
    /// 当前选择的好友的信息
    /// </summary>
    public FriendItemInfo curSelectedFriendInfo;

    /// <summary>
    /// 需要寻找的人的playerID
    /// </summary>
    public int needLookpeoplePlayerId;

    /// <summary>
    /// 我发表给其他人的个数。
    /// </summary>
    public int selfToOtherShowLoveCount;

    /// <summary>
    /// 别人发表给我的个数。
    /// </summary>
    public int OtherToSelfShowLoveCount;

    /// <summary>
    /// 别人之间互送的个数。
    /// </summary>
    public int OtherToOtherShowLoveCount;

    /// <summary>
    /// Page count: one page per entry in the first two groups, plus the third group's size divided
    /// by PageCount and rounded up, e.g. 1 + 1 + ceil(20/3) = 9.
    /// </summary>
    public int totalShowLoveCount;

    public int valentineDayTaskId;

    public int acceptTimeTask;

    public bool isFinishLookforPeople;

    /// <summary>
    /// 用来存储所有内容的信息，一个一个显示，
    /// 第一部分是我发表给最喜欢的人的内容。
    /// 第二部分是喜欢我的人发表的内容。
    /// 第三部分是其他人发表的内容，通过点赞排序，
    /// 第三部分有个特殊性，是3个一页，向上取整。
    /// </summary>
    public List<ShowLoveInfo> showLoveItemInfoList = new List<ShowLoveInfo>();

    /// <summary>
    /// Content id the wall opens at after the next list reply; it is reset to -1 once that reply is
    /// handled.
    /// </summary>
    public int needOpenContentId = -1;

    public string needLookpeopleName = "";

    #region IMPLEMENT General_Game_Convention

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        base.Init();
        

        // Registers this model as the LoveDay activity handler, which is what routes
        // OnEnableAcivityPlay and OnDisableAcivityPlay here.
        GameActivityManager.Register((int) GameActivityType.LoveDay, this);

        MsgRouter.instance.AddMsgListener<MsgResponseGetActivityContentList>(OnMsgResponseGetActivityContentList);
        MsgRouter.instance.AddMsgListener<MsgResponsePraise>(OnMsgResponsePraise);
        MsgRouter.instance.AddMsgListener<MsgResponseCommitActivityTask>(OnMsgResponseCommitActivityTask);
        MsgRouter.instance.AddMsgListener<MsgResponseSendActivityContent>(OnMsgResponseSendActivityContent);
        MsgRouter.instance.AddMsgListener<MsgResponseRecieveActivityTask>(OnMsgResponseRecieveActivityTask);
        MsgRouter.instance.AddMsgListener<MsgResponseGetActivityContent>(OnMsgResponseGetActivityContent);
    }

    private void InitClientInfo()
    {
        //客户端模拟。
        {
            ActivityContentInfo contentInfo = new ActivityContentInfo();
            contentInfo.player_id = RoleModel.PlayerId;
            contentInfo.desc_player_id = 1;
            contentInfo.content = "i send to other i love you shabi";
            contentInfo.content_id = 1;
            contentInfo.praise_num = 10;
            ShowLoveInfo info1 = new ShowLoveInfo(contentInfo);
            showLoveItemInfoList.Add(info1);
            selfToOtherShowLoveCount++;
        }

        {
            ActivityContentInfo contentInfo = new ActivityContentInfo();
            contentInfo.player_id = 2;
            contentInfo.desc_player_id = RoleModel.PlayerId;
            contentInfo.content = "other send to me i love you shabi";
            contentInfo.content_id = 2;
            contentInfo.praise_num = 10;
            ShowLoveInfo info1 = new ShowLoveInfo(contentInfo);
            showLoveItemInfoList.Add(info1);
            OtherToSelfShowLoveCount++;
        }

        for (int i = 0; i < 20; i++)
        {
            ActivityContentInfo contentInfo = new ActivityContentInfo();
            contentInfo.player_id = (uint) (i + 3);
            contentInfo.desc_player_id = (uint) (i + 100);
            contentInfo.content = "other send other i love you shabi";
            contentInfo.content_id = i + 3;
            contentInfo.praise_num = i + 10;
            ShowLoveInfo info1 = new ShowLoveInfo(contentInfo);
            showLoveItemInfoList.Add(info1);
            OtherToOtherShowLoveCount++;
        }

        totalShowLoveCount = selfToOtherShowLoveCount + OtherToSelfShowLoveCount +
                             Mathf.CeilToInt(OtherToOtherShowLoveCount*1f/PageCount);

    }
    #endregion
    #region Handler 

    private TaskModel taskModel
    {
        get { return ModelManager.Get<TaskModel>(); }
    }

    public int GetLookforPeopleLeftTime()
    {
        // Divides ServerTime.seconds by 1000 and subtracts the result from acceptTimeTask plus
        // 3600; e.g. acceptTimeTask 5000 and a quotient of 6000 give 2600, and the result turns
        // negative once the quotient passes that sum.
        ulong now = ServerTime.seconds/1000;
        int time = (int)(acceptTimeTask + 3600 - (long) now);

        return time;
    }

    /// <summary>
    /// 通过page确定这一页需要显示的内容
    /// </summary>
    /// <param name="page"></param>
    /// <returns></returns>
    public List<ShowLoveInfo> GetShowLoveInfoListByPage(int page)
    {
        List<ShowLoveInfo> list = new List<ShowLoveInfo>();

        // Pages 1 to beginIndex each hold one entry from the first two groups; later pages index
        // into the third group.
        int beginIndex = selfToOtherShowLoveCount + OtherToSelfShowLoveCount;

        if (page <= beginIndex)
        {
            // Pages are 1-based; a page past the end of the list returns an empty list.
            if (showLoveItemInfoList.Count >= page)
            {
                list.Add(showLoveItemInfoList[page - 1]);
            }
                
        }
        else
        {
            int start = page - beginIndex;

            // Example with 1 + 1 single pages and 20 others: page 4 gives start 2 and skip 2 + 3 =
            // 5, so entries 5 to 7 are returned; page 9 gives skip 20, leaving 2 entries.
            int skip = beginIndex + (start - 1)*PageCount;

            //leftCount ; if  leftCount >0  ==> skip....
            int leftCount = showLoveItemInfoList.Count - skip ;
            if (leftCount > 0)
            {
                // GetRange returns a new list holding the same ShowLoveInfo references.
                list = showLoveItemInfoList.GetRange(skip, leftCount >= PageCount ? PageCount : leftCount);
            }
            
           
        }
        return list;
    }

    /// <summary>
    /// Returns the 1-based position of the content id in the list, or 1 if the id is not found.
    /// </summary>
    public int GetPageByContentId(int contentId)
    {
        int page = 1;
        for (int j = 0; j < showLoveItemInfoList.Count; j++)
        {
            if (showLoveItemInfoList[j].contentInfo.content_id == contentId)
            {
                page = j + 1;
                break;
            }

        }
        return page;
    }
    #endregion
    #region 接受暗恋的请求

    /// <summary>
    /// 接收任务
    /// </summary>
    public void OnMsgRequestRecieveActivityTask()
    {
        MsgRequestRecieveActivityTask request = new MsgRequestRecieveActivityTask();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// On result 0, stores the target's name and player id and the task id, then shows a tip
    /// formatted with the name; any other result shows another tip and keeps the earlier values.
    /// </summary>
    void OnMsgResponseRecieveActivityTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseRecieveActivityTask response = kmsg as MsgResponseRecieveActivityTask;
        int result = response.result;
        switch (result)
        {
            case 0:
                
                int playerId = response.player_id;
                string playerName = response.player_name;
                this.needLookpeopleName = playerName;
                this.needLookpeoplePlayerId = playerId;
                int taskId = response.task_id;
                valentineDayTaskId = taskId;
                {
                    string word = LanguageManager.GetWord(1002259);
                    QuickTips.ShowMsg(string.Format(word,playerName));
                }

                break;
            default:
                QuickTips.ShowMsg(LanguageManager.GetWord(1002260));
                break;
        }
    }

    /// <summary>
    /// 请求提交暗恋的人。
    /// </summary>
    public void OnMsgRequestCommitActivityTask(int taskId)
    {
        MsgRequestCommitActivityTask request = new MsgRequestCommitActivityTask();
        request.task_id = taskId;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// Result 2 shows a tip and at once requests a new task; result 3 puts needLookpeopleName from
    /// the last receive reply into the error text; other results show nothing.
    /// </summary>
    void OnMsgResponseCommitActivityTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseCommitActivityTask response = kmsg as MsgResponseCommitActivityTask;
        int result = response.result;
        int taskId = response.task_id;
        switch (result)
        {
            case 0:
                QuickTips.ShowMsg(LanguageManager.GetWord(26205));
                break;

            case 1:
                QuickTips.ShowMsg(LanguageManager.GetWord(26203));
                break;
            case 2:
                QuickTips.ShowMsg(LanguageManager.GetWord(26206));
                this.OnMsgRequestRecieveActivityTask();
                break;
            case 3:
                QuickTips.ShowMsg(string.Format(LanguageManager.GetError(18003), needLookpeopleName));
                break;
        }
    }

    #endregion

    #region 接受发表表白的请求

    /// <summary>
    /// 请求获取发表表白的请求。
    /// </summary>
    public void OnMsgRequestGetActivityContentList()
    {
        game_common.net_msg.MsgRequestGetActivityContentList request = new MsgRequestGetActivityContentList();
        NetManager.SendMsg(request);
    }

    void OnMsgResponseGetActivityContentList(Msg kmsg, BaseConnector connector)
    {
        MsgResponseGetActivityContentList response = kmsg as MsgResponseGetActivityContentList;
        
        // Resets the list and every counter before rebuilding, so the reply replaces the previous
        // state instead of adding to it.
        showLoveItemInfoList.Clear();
        selfToOtherShowLoveCount = 0;
        OtherToSelfShowLoveCount = 0;
        OtherToOtherShowLoveCount = 0;
        totalShowLoveCount = 0;
        List<ShowLoveInfo> selfToOther = new List<ShowLoveInfo>();
        List<ShowLoveInfo> otherToSelf = new List<ShowLoveInfo>();
        List<ShowLoveInfo> otherToOther = new List<ShowLoveInfo>();
        for (int i = 0; i < response.activity_lists.Count; i++)
        {

            // Entries whose contentInfo is null get type None, match none of the branches, and are
            // left out of both the list and the counts.
            ShowLoveInfo info1 = new ShowLoveInfo(response.activity_lists[i]);
            if (info1.showLoveType == ShowLoveType.Self_Send_Other)
            {
                selfToOther.Add(info1);
                selfToOtherShowLoveCount++;

            }
            else if (info1.showLoveType == ShowLoveType.Other_Send_Self)
            {
                otherToSelf.Add(info1);
                OtherToSelfShowLoveCount++;
            }
            else if (info1.showLoveType == ShowLoveType.Other_Send_Other)
            {
                otherToOther.Add(info1);
                OtherToOtherShowLoveCount++;
            }
        }

        // Only the third group is sorted: higher praise comes first, and ties go by ascending
        // content id, e.g. (12, id 9), (15, id 7), (12, id 4) become 15/7, 12/4, 12/9; the first
        // two groups keep server order.
        otherToOther.Sort(delegate(ShowLoveInfo a, ShowLoveInfo b)
        {

            int cmp = b.contentInfo.praise_num.CompareTo(a.contentInfo.praise_num);
            if (cmp == 0)
            {
                return a.contentInfo.content_id.CompareTo(b.contentInfo.content_id);
            }
            else
            {
                return cmp;
            }
        });
        showLoveItemInfoList.AddRange(selfToOther);
        showLoveItemInfoList.AddRange(otherToSelf);
        showLoveItemInfoList.AddRange(otherToOther);
        totalShowLoveCount = selfToOtherShowLoveCount + OtherToSelfShowLoveCount +
                             Mathf.CeilToInt(OtherToOtherShowLoveCount * 1f / PageCount);

        // Opens the wall at needOpenContentId, then resets the value, so a later list reply passes
        // -1.
        UIManager.Instance.GetWndIntance<WndShowLoveWall>().ShowLoveByContentId(needOpenContentId);
        needOpenContentId = -1;
    }

    /// <summary>
    /// Ranks across all three groups with the same praise-then-id order, working on a copy so the
    /// stored group order stays intact; an unknown id returns 1.
    /// </summary>
    public int GetRank(int contentId)
    {
        int rank = 1;
        List<ShowLoveInfo> showLoveItemInfoList1 = new List<ShowLoveInfo>();
        for (int j = 0; j < showLoveItemInfoList.Count; j++)
        {
            showLoveItemInfoList1.Add(showLoveItemInfoList[j]);
        }
        showLoveItemInfoList1.Sort(delegate(ShowLoveInfo a, ShowLoveInfo b)
        {

            int cmp = b.contentInfo.praise_num.CompareTo(a.contentInfo.praise_num);
            if (cmp == 0)
            {
                return a.contentInfo.content_id.CompareTo(b.contentInfo.content_id);
            }
            else
            {
                return cmp;
            }
        });

        for (int i = 0; i < showLoveItemInfoList1.Count; i++)
        {
            if (showLoveItemInfoList1[i].contentInfo.content_id == contentId)
            {
                rank = i + 1;
                break;
            }
        }
        return rank;
    }
    /// <summary>
    /// 请求发表表白的信息。
    /// </summary>
    public void OnMsgRequestSendActivityContent(uint playerId, uint reciverPlayerId, string content, string sendName,
        string reciveName)
    {
        // Sends the given ids and names unchanged; the reply is handled in
        // OnMsgResponseSendActivityContent.
        MsgRequestSendActivityContent request = new MsgRequestSendActivityContent();
        request.player_id = playerId;
        request.desc_player_id = reciverPlayerId;
        request.content = content;
        request.send_name = sendName;
        request.receive_name = reciveName;
        NetManager.SendMsg(request);
    }

    void OnMsgResponseSendActivityContent(Msg kmsg, BaseConnector connector)
    {
        MsgResponseSendActivityContent response = kmsg as MsgResponseSendActivityContent;
        int result = response.result;
        // Only result 0 is handled: a private chat link goes to the receiver at once, then a
        // confirm dialog offers a world-chat post with the same content id, and its second
        // callback does nothing.
        if (result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002261));
            int contentId = response.content_id;
            chatModel.chatLinkRequestInfo.channel = (int) Channel.PrivateChat;
            chatModel.chatLinkRequestInfo.content = string.Format(LanguageManager.GetWord(26213), contentId);
            chatModel.OnMsgPrivateChatRequest(chatModel.chatLinkRequestInfo.content, response.desc_player_id,
                chatModel.chatLinkRequestInfo);
            // Clears the shared link content after the send so it does not carry into the next
            // chat request.
            chatModel.chatLinkRequestInfo.content = "";
            UIManager.Instance.GetWndIntance<WndCommonConfirm>()
                .SetInfo("", LanguageManager.GetWord(26207), delegate()
                {
                    chatModel.chatLinkRequestInfo.channel = (int) Channel.WorldChat;
                    string s = LanguageManager.GetWord(1002262) + contentId.ToString() +
                               LanguageManager.GetWord(1002263);
                    chatModel.chatLinkRequestInfo.content = s;
                    chatModel.OnMsgWorldChatRequest(chatModel.chatLinkRequestInfo);
                    chatModel.chatLinkRequestInfo.content = "";
                }, delegate()
                { }, 0, 0, ConfirmTickType.Cancel);
        }
    }

    /// <summary>
    /// Fetched from ModelManager on each access instead of being cached.
    /// </summary>
    private ChatModel chatModel
    {
        get { return ModelManager.Get<ChatModel>(); }
    }

    #endregion

    #region 接收点赞的请求。

    /// <summary>
    /// 请求点赞。
    /// </summary>
    public void OnMsgRequestPraise(int id)
    {
        MsgRequestPraise request = new MsgRequestPraise();
        request.content_id = id;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// On success, the updated content info is broadcast as OnDianZanReturn so views can update
    /// their counts; the stored list is not changed, so GetRank uses the old praise counts until
    /// the next list reply.
    /// </summary>
    void OnMsgResponsePraise(Msg kmsg, BaseConnector connector)
    {
        MsgResponsePraise response = kmsg as MsgResponsePraise;

        int result = response.result;
        if (result == 0)
        {
            EventManager.Send(EventEnum.OnDianZanReturn, response.content_info);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002264));
        }


    }

    #endregion

    #region 获取表白信息

    public void OnMsgRequestGetActivityContent(int contentID)
    {
        MsgRequestGetActivityContent requestGetActivityContent = new MsgRequestGetActivityContent();
        requestGetActivityContent.content_id = contentID;
        NetManager.SendMsg(requestGetActivityContent);
    }

    /// <summary>
    /// Wraps the single returned record in a ShowLoveInfo, whose type is worked out against the
    /// local player, and passes it to WndsSingleShowLove.
    /// </summary>
    void OnMsgResponseGetActivityContent(Msg kmsg, BaseConnector connector)
    {
        MsgResponseGetActivityContent response = kmsg as MsgResponseGetActivityContent;

        ActivityContentInfo info1 = response.content_info;
        ShowLoveInfo showLoveInfo = new ShowLoveInfo(info1);
        UIManager.Instance.GetWndIntance<WndsSingleShowLove>().Show(showLoveInfo);
    }
    #endregion
    #region IMPLEMENT GameActivity

    /// <summary>
    /// Both activity callbacks send the same NPC id to the task system: the NPC is created when the
    /// activity is enabled and removed when it is disabled.
    /// </summary>
    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        EventManager.Send(EventEnum.OnTaskCreateNpc, 2307);
    }

    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
        EventManager.Send(EventEnum.OnTaskRemoveNpc, 2307);
    }
    #endregion
}
