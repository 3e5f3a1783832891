/*
 * Holds the client's chat state and turns it into network requests and events. Init subscribes to
 * chat, offline and system pushes plus the local system-message event, then loads the filter word
 * lists and the saved input history. A received channel line becomes a ChatResponseInfo, goes into
 * a per-channel queue capped at 50, is indexed by function message id, may be added to the small
 * window list, and is then announced through EventManager; private lines skip the queues. Every
 * send method copies the pending ChatLinkRequestInfo into its channel's request. ClearOnChangeRole
 * drops received and pending data only.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

/// <summary>
/// Chat data: the pending outgoing message with its link, the received lines kept per channel, the
/// sensitive-word filter, input history and the send requests of every channel.
/// </summary>
public class ChatModel : ModelBase
{
    /// <summary>
    /// Both enums take their numbers from the global ChatChannel, so casting between these and the
    /// global values keeps the same number.
    /// </summary>
    public enum ChatType
    {
        world = global::ChatChannel.World,
        current = global::ChatChannel.Current,
        guild = global::ChatChannel.Club,
        team = global::ChatChannel.Team,
    }

    public enum ChatChannel
    {
        World = global::ChatChannel.World,
        Current = global::ChatChannel.Current,
        Club = global::ChatChannel.Club,
        Team = global::ChatChannel.Team,
    }

    const int MaxChannelCount = 50;      //每个频道保留的条数
    const int MaxInputHistory = 10;      //输入历史条数
    /// <summary>
    /// The history is stored under this key as one newline-joined string.
    /// </summary>
    const string InputHistoryKey = "chatInputHistory";

    /// <summary>
    /// The pending outgoing message: its text, the linked item with its place, the voice and the
    /// chat background. Every send method reads it.
    /// </summary>
    public ChatLinkRequestInfo chatLinkRequestInfo = new ChatLinkRequestInfo();
    //功能性聊天（求助等），以FuncChatData.msgid为键
    public Dictionary<string, ChatResponseInfo> allFunctionChatInfoDic = new Dictionary<string, ChatResponseInfo>();
    /// <summary>
    /// Grows by one for each system message and is emptied only on a role change.
    /// </summary>
    public List<ChatResponseInfo> chatSystemReponseInfoList = new List<ChatResponseInfo>();
    //待加入主界面小聊天窗口的消息，窗口取走后清空
    public List<ChatResponseInfo> smallChatReponseInfoList = new List<ChatResponseInfo>();
    public List<ChatResponseInfo> audioChatInfoList = new List<ChatResponseInfo>();
    //举报时间 playerId -> time
    public Dictionary<int, int> reportTime = new Dictionary<int, int>();
    public List<string> storyInputList = new List<string>();

    public int startTalkTime;
    public int endTalkTime;

    /// <summary>
    /// Maps a channel number to its newest lines. A queue is created on first use by
    /// GetChatResposeInfoQueue.
    /// </summary>
    Dictionary<int, Queue<ChatResponseInfo>> _channelQueueDic = new Dictionary<int, Queue<ChatResponseInfo>>();
    WordFilfer _wordFilter = new WordFilfer();

    public override void Init()
    {
        base.Init();
        // Each call adds another listener, so Init must run once or every push would be handled
        // several times.
        MsgRouter.instance.AddMsgListener<MsgPushChatResponse>(OnMsgPushChatResponse);
        MsgRouter.instance.AddMsgListener<MsgPushPrivateChatResponse>(OnMsgPushPrivateChatResponse);
        MsgRouter.instance.AddMsgListener<MsgSystemResponse>(OnMsgSystemResponse);
        EventManager.Regist(EventEnum.OnSendSystemMessage, OnSendSystemMessage);
        LoadFilterWords();
        LoadInputHistory();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Filter words, input history and report times survive a role change; received lines and
        // the pending link are dropped.
        ClearChatLinkData();
        allFunctionChatInfoDic.Clear();
        chatSystemReponseInfoList.Clear();
        smallChatReponseInfoList.Clear();
        audioChatInfoList.Clear();
        _channelQueueDic.Clear();
    }

    #region 屏蔽字
    void LoadFilterWords()
    {
        LoadWordList("data/filterword.txt", words => _wordFilter.InitFilterWord(words));
        LoadWordList("data/filtername.txt", words => _wordFilter.InitNameMap(words));
    }

    /// <summary>
    /// Holds a reference on the asset while it loads and releases it in the callback. Lines are
    /// split on \n after stripping \r, so Windows line ends give the same words, and a trailing
    /// newline adds one empty entry. An asset that is missing or not text leaves that list unset.
    /// </summary>
    void LoadWordList(string path, System.Action<string[]> onLoaded)
    {
        ResourceManager.AddRef(path, false);
        ResourceManager.LoadAsset(path, new System.Action<Object, string>((o, p) =>
        {
            TextAsset text = o as TextAsset;
            if (text != null)
            {
                onLoaded(text.text.Replace("\r", "").Split('\n'));
            }
            ResourceManager.RemoveRef(path, true);
        }), "");
    }

    /// <summary>
    /// Null or empty text never counts as filtered.
    /// </summary>
    public bool ContainsFilter(string str)
    {
        return !string.IsNullOrEmpty(str) && _wordFilter.IsContainsFilterWord(str);
    }

    public bool NameContainsFilter(string str)
    {
        return !string.IsNullOrEmpty(str) && _wordFilter.IsContainsFilterName(str);
    }
    #endregion

    #region 输入历史
    void LoadInputHistory()
    {
        storyInputList.Clear();
        // An empty saved value means no history; otherwise each line becomes one entry in the
        // saved order, newest first.
        string saved = LocalSaveUtil.GetLocalDateToString(InputHistoryKey, "");
        if (saved == "")
        {
            return;
        }
        storyInputList.AddRange(saved.Split('\n'));
    }

    /// <summary>
    /// Newest first; a repeated text moves to the front, and only the last ten are kept.
    /// </summary>
    public void SaveInput(string content)
    {
        if (string.IsNullOrEmpty(content))
        {
            return;
        }
        // Removing before inserting moves a repeated text to the front without duplicating it,
        // e.g. with [b, a] saving a gives [a, b].
        storyInputList.Remove(content);
        storyInputList.Insert(0, content);
        if (storyInputList.Count > MaxInputHistory)
        {
            // With 11 entries this removes index 10, the oldest one.
            storyInputList.RemoveRange(MaxInputHistory, storyInputList.Count - MaxInputHistory);
        }
    }

    /// <summary>
    /// Only this method writes to storage, because SaveInput changes the list in memory alone. A
    /// text containing a newline comes back as several entries on the next load.
    /// </summary>
    public void SaveInputContentToLocal()
    {
        LocalSaveUtil.SetLocalDateToString(InputHistoryKey, string.Join("\n", storyInputList.ToArray()));
    }

    public List<string> GetStoryInputString()
    {
        // Returns the live list, so changes made by the caller alter the history itself.
        return storyInputList;
    }
    #endregion

    #region 链接数据
    public void ClearChatLinkData()
    {
        // Resets only the link part; the text, voice and background stay as they are.
        chatLinkRequestInfo.linkItemInfo = null;
        chatLinkRequestInfo.hasLinkItem = false;
        chatLinkRequestInfo.place = 0;
        chatLinkRequestInfo.end = 0;
    }

    //取消已录好的语音，消息没有发出时调用
    public void ClearRecordStr()
    {
        chatLinkRequestInfo.chatVoice = new ChatVoice();
    }

    ChatLinkRequest GetChatLink(ChatLinkRequestInfo info)
    {
        // Returns null when no item is pending, so the request carries no link. Otherwise the
        // item's type, template id and sparam4 are copied together with the stored place.
        if (info == null || !info.hasLinkItem || info.linkItemInfo == null)
        {
            return null;
        }
        ChatLinkRequest link = new ChatLinkRequest();
        link.type = info.linkItemInfo.itemType;
        link.place = info.place;
        link.id = info.linkItemInfo.templateId;
        link.sparma = info.linkItemInfo.sparam4;
        return link;
    }

    static ChatVoice GetVoice(ChatLinkRequestInfo info)
    {
        // A voice with no voiceid counts as none, so it is left off the request.
        if (info == null || info.chatVoice == null || string.IsNullOrEmpty(info.chatVoice.voiceid))
        {
            return null;
        }
        return info.chatVoice;
    }
    #endregion

    #region 发送
    public void OnMsgWorldChatRequest(ChatLinkRequestInfo info)
    {
        // Each channel send copies text, link, voice and background from info into its own request
        // type, and info must not be null there.
        MsgWorldChatRequest req = new MsgWorldChatRequest();
        req.context = info.content;
        req.chatlink = GetChatLink(info);
        req.voicecontent = GetVoice(info);
        req.chat_bg_id = info.chatBgId;
        NetManager.SendMsg(req);
    }

    public void OnMsgCurSceneChatRequest(ChatLinkRequestInfo info)
    {
        MsgSceneChatRequest req = new MsgSceneChatRequest();
        req.context = info.content;
        req.chatlink = GetChatLink(info);
        req.voicecontent = GetVoice(info);
        req.chat_bg_id = info.chatBgId;
        NetManager.SendMsg(req);
    }

    public void OnMsgGuildChatRequest(ChatLinkRequestInfo info)
    {
        MsgGuildChatRequest req = new MsgGuildChatRequest();
        req.context = info.content;
        req.chatlink = GetChatLink(info);
        req.voicecontent = GetVoice(info);
        req.chat_bg_id = info.chatBgId;
        NetManager.SendMsg(req);
    }

    public void OnMsgTeamChatRequest(ChatLinkRequestInfo info, int isAuto = 0)
    {
        MsgTeamChatRequest req = new MsgTeamChatRequest();
        req.context = info.content;
        req.chatlink = GetChatLink(info);
        // isAuto goes into the request unchanged and defaults to 0.
        req.isauto = isAuto;
        req.voicecontent = GetVoice(info);
        req.chat_bg_id = info.chatBgId;
        NetManager.SendMsg(req);
    }

    public void OnMsgCampChatRequest(ChatLinkRequestInfo info)
    {
        MsgCampChatRequest req = new MsgCampChatRequest();
        req.context = info.content;
        req.chatlink = GetChatLink(info);
        req.voicecontent = GetVoice(info);
        req.chat_bg_id = info.chatBgId;
        NetManager.SendMsg(req);
    }

    public void OnMsgPrivateChatRequest(string content, int playerId, ChatLinkRequestInfo info)
    {
        MsgPrivateChatRequest req = new MsgPrivateChatRequest();
        // Unlike the channel sends, the text comes from content and info may be null, which gives
        // no link, no voice and background 0.
        req.context = content;
        req.playerid = (uint)playerId;
        req.chatlink = GetChatLink(info);
        req.voicecontent = GetVoice(info);
        req.chat_bg_id = info != null ? info.chatBgId : 0;
        NetManager.SendMsg(req);
    }

    public void OnMsgSmallLoudspeakerChatRequest(ChatLinkRequestInfo info, int hideIcon)
    {
        MsgSmallLoudspeakerChatRequest req = new MsgSmallLoudspeakerChatRequest();
        req.context = info.content;
        req.chatlink = GetChatLink(info);
        req.chat_bg_id = info.chatBgId;
        req.voicecontent = GetVoice(info);
        // hideIcon goes into hide_icon, which ToResponseInfo later reads back as hideName.
        req.hide_icon = hideIcon;
        NetManager.SendMsg(req);
    }

    public void OnMsgBigLoudspeakerChatRequest(ChatLinkRequestInfo info, int hideIcon)
    {
        MsgBigLoudspeakerChatRequest req = new MsgBigLoudspeakerChatRequest();
        req.context = info.content;
        req.chatlink = GetChatLink(info);
        req.chat_bg_id = info.chatBgId;
        req.voicecontent = GetVoice(info);
        req.hide_icon = hideIcon;
        NetManager.SendMsg(req);
    }

    public void OnMsgGMOrderChatRequest(string order)
    {
        MsgGMOrderChatRequest req = new MsgGMOrderChatRequest();
        req.context = order;
        NetManager.SendMsg(req);
    }

    //请求离线留言
    public void OnMsgRequestLeaveMsg()
    {
        NetManager.SendMsg(new MsgRequestLeaveMsg());
    }

    public void OnRequestMsgRequestChatTips(int uid, int type, int playerId)
    {
        MsgRequestChatTips req = new MsgRequestChatTips();
        req.uid = uid;
        req.type = type;
        req.playerid = playerId;
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Remembers when each player was reported, so the report window can refuse a second report
    /// too soon after.
    /// </summary>
    public void MsgRequestReportPlayer(int playerId, int reasonType, string content)
    {
        MsgRequestReportPlayer req = new MsgRequestReportPlayer();
        req.player_id = playerId;
        req.reason_type = reasonType;
        req.reason_content = content;
        NetManager.SendMsg(req);
        // The time is stamped when the request is sent, using server time, without waiting for a
        // reply.
        reportTime[playerId] = Util.GetServerTime();
    }
    #endregion

    #region 接收
    public Queue<ChatResponseInfo> GetChatResposeInfoQueue(int channel)
    {
        Queue<ChatResponseInfo> queue;
        // Never returns null: an unseen channel gets an empty queue added, so even a read creates
        // the entry.
        if (!_channelQueueDic.TryGetValue(channel, out queue))
        {
            queue = new Queue<ChatResponseInfo>();
            _channelQueueDic.Add(channel, queue);
        }
        return queue;
    }

    void AddToChannel(int channel, ChatResponseInfo info)
    {
        Queue<ChatResponseInfo> queue = GetChatResposeInfoQueue(channel);
        queue.Enqueue(info);
        // Keeps the newest 50 lines, e.g. with 50 queued the 51st enqueue drops the oldest.
        while (queue.Count > MaxChannelCount)
        {
            queue.Dequeue();
        }
    }

    ChatResponseInfo ToResponseInfo(MsgPushChatResponse msg)
    {
        ChatResponseInfo info = new ChatResponseInfo();
        info.type = msg.type;
        info.playerId = msg.playerid;
        info.serverIdName = msg.client_server_id;
        info.serverName = msg.client_server_name;
        info.name = msg.name;
        info.level = msg.level;
        info.career = msg.career;
        info.fightValue = msg.fighteffect;
        info.clubName = msg.guild_name;
        // The icon prefers head_id and falls back to icon_id when head_id is 0.
        info.iconId = msg.head_id != 0 ? msg.head_id : msg.icon_id;
        info.headBgId = msg.head_frame;
        info.time = msg.sendtime;
        info.linkPlace = msg.linkplace;
        info.privatePersonChatId = msg.person_private_id;
        info.instructor = msg.instructor;
        info.chatBgId = msg.chat_bg_id;
        info.houseFlag = msg.house_flag;
        info.hideName = msg.hide_icon;
        info.guild_place = msg.guild_place;
        info.chatIparam = msg.chat_iparam;
        // The optional parts (position, item, voice, red packet and function data) are copied only
        // when present, otherwise ChatResponseInfo keeps its own values. Item fields are written
        // into the existing chatItemInfo.
        if (msg.pos_info != null)
        {
            info.posInfo = msg.pos_info;
        }
        if (msg.iteminfo != null)
        {
            info.chatItemInfo.itemId = msg.iteminfo.itemid;
            info.chatItemInfo.isBind = msg.iteminfo.isbind;
            info.chatItemInfo.expiryDate = msg.iteminfo.expirydate;
            info.chatItemInfo.type = msg.iteminfo.type;
            info.chatItemInfo.uid = msg.iteminfo.uid;
            info.chatItemInfo.sparam = msg.iteminfo.sparam;
        }
        if (msg.voicecontent != null)
        {
            info.chatVoice = msg.voicecontent;
        }
        info.content = msg.context;
        if (msg.red_packet_data != null)
        {
            info.redPacketInfo = msg.red_packet_data;
        }
        if (msg.funcdata != null)
        {
            info.funcChatData = msg.funcdata;
        }
        return info;
    }

    void OnMsgPushChatResponse(Msg m, BaseConnector connector)
    {
        // The router registers this handler for MsgPushChatResponse, so the cast gives that type.
        ChatResponseInfo info = ToResponseInfo(m as MsgPushChatResponse);
        // Private lines only raise their own event and are never queued. Channel lines are queued,
        // indexed and perhaps added to the small window list, and both kinds then raise
        // OnPushChatResponse.
        if (info.type == global::ChatChannel.PrivateChat)
        {
            EventManager.Send(EventEnum.OnPushPrivateChatMsg, info);
        }
        else
        {
            AddToChannel(info.type, info);
            if (info.funcChatData != null && !string.IsNullOrEmpty(info.funcChatData.msgid))
            {
                // A later line with the same msgid replaces the earlier entry.
                allFunctionChatInfoDic[info.funcChatData.msgid] = info;
            }
            if (ChatUtil.IsAddSmallChatList(info))
            {
                smallChatReponseInfoList.Add(info);
            }
        }
        EventManager.Send(EventEnum.OnPushChatResponse, info);
    }

    //离线留言
    void OnMsgPushPrivateChatResponse(Msg m, BaseConnector connector)
    {
        MsgPushPrivateChatResponse msg = m as MsgPushPrivateChatResponse;
        List<ChatResponseInfo> infoList = new List<ChatResponseInfo>();
        for (int i = 0; i < msg.contexts.Count; i++)
        {
            ChatResponseInfo info = ToResponseInfo(msg.contexts[i]);
            // Marked as history; the whole batch is sent in one event and none of it is queued.
            info.isHistroyInfo = true;
            infoList.Add(info);
        }
        EventManager.Send(EventEnum.OnPushOfflineChatInfo, infoList);
    }

    void OnMsgSystemResponse(Msg m, BaseConnector connector)
    {
        // Server pushes and locally raised system messages both go through PushSystemResponse.
        PushSystemResponse(m as MsgSystemResponse);
    }

    void OnSendSystemMessage(object data)
    {
        PushSystemResponse(data as MsgSystemResponse);
    }

    void PushSystemResponse(MsgSystemResponse msg)
    {
        // Local event data that is not a MsgSystemResponse casts to null and is dropped here.
        if (msg == null)
        {
            return;
        }
        ChatResponseInfo info = new ChatResponseInfo();
        info.type = global::ChatChannel.System;
        info.playerId = msg.sendplayerid;
        info.time = msg.sendtime;
        // The three parameters are kept as objects in their original order.
        info.paramList = new object[] { msg.param1, msg.param2, msg.param3 };
        info.msgId = msg.msgid;
        info.messageProtocalType = (int)ChatResponseType.SYSTEM_MESSAGE_BOX;
        if (info.template != null)
        {
            // MsgType is parsed as comma-separated numbers into channelList.
            info.channelList = StringUtil.FormatStr2IntList(info.template.MsgType, ',');
        }
        if (msg.funcdata != null)
        {
            info.funcChatData = msg.funcdata;
        }
        // A system line is kept both in the uncapped system list and in the capped System channel
        // queue.
        chatSystemReponseInfoList.Add(info);
        AddToChannel(global::ChatChannel.System, info);
        EventManager.Send(EventEnum.OnPushSystemResponse, info);
    }

    /// <summary>
    /// Unread private messages: the number of conversations holding unread text, given also in
    /// friendNum.
    /// </summary>
    public int GetNotReadFriendMsg(out int friendNum)
    {
        friendNum = 0;
        FriendModel friendModel = ModelManager.Get<FriendModel>();
        if (friendModel == null || friendModel.friendItemInfoList == null)
        {
            return 0;
        }
        // The result and friendNum are the same number, the count of friends with unread messages.
        // Both are 0 when the friend data is missing.
        friendNum = friendModel.friendItemInfoList.GetNotReadMessageFriends().Count;
        return friendNum;
    }

    //频道里未读的消息条数
    public int GetNotReadChannelMsg()
    {
        // Counts unread lines across all channel queues, System included; lines already dropped by
        // the 50 cap are not counted.
        int count = 0;
        var etr = _channelQueueDic.GetEnumerator();
        while (etr.MoveNext())
        {
            var it = etr.Current.Value.GetEnumerator();
            while (it.MoveNext())
            {
                if (!it.Current.isRead)
                {
                    count++;
                }
            }
        }
        return count;
    }
    #endregion
}
