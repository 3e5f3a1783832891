/*
 * Keeps the client-side state for friends, the black list, recent private chats, friend groups,
 * enemies and the kill log, and sends the matching network requests. Init reads config constants,
 * builds the containers and registers event and message handlers. On the first scene load it
 * requests friend, enemy and kill-update data. Server responses carrying an op code of 0 to 3 then
 * replace, update, add to or remove from the collections in friendItemInfoList. Private and system
 * messages are appended to each contact's chatContent string as "^[tag]" segments with
 * "<chatTime=...>" blocks, and RecordDataToChatResponseInfoList later splits them back into
 * time-sorted message objects. The recent-contact list is written as JSON under persistentDataPath
 * when the main view is destroyed, and reloaded for each role id.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using MiniJSON;
using UnityEngine;
using ProtoBuf;


/// <summary>
/// 我的真实朋友. 
/// </summary>
public class FriendModel : ModelBase
{
    /// <summary>
    /// Marks a message sent by the local player inside chatContent. The leading '^' is what the
    /// splitter in RecordDataToChatResponseInfoList looks for, and the bracketed part is what it
    /// tests with Contains.
    /// </summary>
    public const string SELF_CHAT_TAG = "^[self]";

    public const int MaxPrivateChatCount = 30;

    /// <summary>
    /// Read from const config 700004 in InitConstValue. It falls back to 40 when that entry gives
    /// nothing.
    /// </summary>
    public int follwEnemyCost
    {
        get { return _followEnemyCost; }
        private set { _followEnemyCost = value; }
    }
        
    /// <summary>
    /// Holds the default until Init calls InitConstValue. Only this class can write it, through the
    /// private setter.
    /// </summary>
    private int _followEnemyCost = 40;

    /// <summary>
    /// OnGetRoleId replaces this default path with "&lt;playerId&gt;_&lt;serverId&gt;.json" in the
    /// same folder, giving each role and origin server its own file. Example: player 123 on server
    /// 5 reads and writes ".../friendChatRecord/123_5.json".
    /// </summary>
    private string _recordPath = Application.persistentDataPath + "/friendChatRecord/friendChatRecord.json";
    /// <summary>
    /// Folder that OnGetRoleId joins with the per-role file name to rebuild _recordPath.
    /// </summary>
    private string _recordFolderPath = Application.persistentDataPath + "/friendChatRecord";
    private string _recordFileName
        = "friendChatRecord.json";

    //加敌对要求玩家等级
    public int addEnemyNeedLv
    {
        get { return _addEnemyNeedLv; }
        set { _addEnemyNeedLv = value; }
    }

    /// <summary>
    /// Defaults to 100 and is overwritten from const config 700002 in InitConstValue. The public
    /// setter lets other code change it after that.
    /// </summary>
    private int _addEnemyNeedLv = 100;
    /// <summary>
    /// Also filled from const config 700002, the same key as addEnemyNeedLv, so after Init both
    /// values are equal unless one is set later.
    /// </summary>
    public int beAddedEnemyNeddLv
    {
        get { return _beAddedEnemyNeedLv; }
        private set { _beAddedEnemyNeedLv = value; }
    }
    private int _beAddedEnemyNeedLv = 100;
    public int addEnemyTotalCount
    {
        get { return _addEnemyTotalCount; }
        private set { _addEnemyTotalCount = value; }
    }
    /// <summary>
    /// Defaults to 20 and is overwritten from const config 700003 in InitConstValue.
    /// </summary>
    public int _addEnemyTotalCount = 20;


    //歼敌录最大页码
    public int maxKillEnemiesPage
    {
		    get { return _maxKillEnemiesPage; }
		    private set { _maxKillEnemiesPage = value; }
    }

    /// <summary>
    /// Taken from all_page in every kill-log response. Cached pages numbered above it are then
    /// dropped from playerBeKillDataDic.
    /// </summary>
    private int _maxKillEnemiesPage = 0;
    //歼敌錄最后的请求时间
    public int lastRequestKillEnemiesTime
    {
		    get { return _lastRequestKillEnemiesTime; }
		    set { _lastRequestKillEnemiesTime = value; }
    }
    /// <summary>
    /// Updated only when a response for page 1 arrives, from the response's last_request_time.
    /// </summary>
    private int _lastRequestKillEnemiesTime = 0;


    //是否有新被人歼的
    public bool hasNewKillEnemy
    {
		    get { return _hasNewKillEnemy; }
		    set { _hasNewKillEnemy = value; }
    }
    /// <summary>
    /// This class only ever sets it to true, together with newKillNum, when an update-kills
    /// response arrives. Clearing it is left to callers, through the public setter.
    /// </summary>
    private bool _hasNewKillEnemy = false;


    //新的歼敌数
    public int newKillNum
    {
		    get { return _newKillNum; }
		    set { _newKillNum = value; }
    }
    private int _newKillNum = 0;

    //歼敌录数据
    public Dictionary<int, List<PlayerBeKillData>> playerBeKillDataDic
        = new Dictionary<int, List<PlayerBeKillData>>();

    /// <summary>
    /// Cached in Init. RecordDataToChatResponseInfoList uses it for the local player's current head
    /// frame and chat bubble when it rebuilds the player's own messages.
    /// </summary>
    private FashionModel _fashionModel;

    /// <summary>
    /// Central container for every friend-related collection. It is created in Init, so
    /// ClearOnChangeRole, ParseRecord and all response handlers need Init to have run first.
    /// </summary>
    public FriendItemInfoList friendItemInfoList; 	//朋友信息

    public SendInfo sendInfo; 	//邮件发信人数据

    /// <summary>
    /// Reset to null on role change. No other code in this class assigns it.
    /// </summary>
    public FriendItemInfo curPrivateChatFriendItemInfo; 	//当前私聊朋友信息

    /// <summary>
    /// Grows by at most 10 gifts per gift response, and is emptied on role change.
    /// </summary>
    public List<RecevieGift> reciveGiftList; 	//收到的礼物列表

    /// <summary>
    /// Parsed JSON from the record file, or null until a file has loaded. When a load yields null
    /// text, the callback returns without assigning, so the previously parsed content stays here.
    /// </summary>
    JsonNode kvConfig = null;

    /// <summary>
    /// Makes OnSendRequest send its start-up requests only once. It is set after the first scene
    /// load and cleared again by ClearOnChangeRole.
    /// </summary>
    bool isReqFriendInfo = false;		// 是否请求了好友列表
    /// <summary>
    /// 切换角色时
    /// </summary>
    public override void ClearOnChangeRole()
    {
        // Empties the friend, black, recent and recommend collections and the selections, clears
        // the gift list, and resets the request flag so the next scene load asks the server again.
        // It then reloads the chat record through Refresh.
        base.ClearOnChangeRole();
        friendItemInfoList.FriendsItemInfoList.Clear();
        friendItemInfoList.BlackItemInfoList.Clear();
        friendItemInfoList.RecentlyConnectFriendList.Clear();
        friendItemInfoList.RecommendFriendItemInfoList.Clear();
        friendItemInfoList.curSelectedFriendItemInfo = null;
		
        curPrivateChatFriendItemInfo = null;
        reciveGiftList.Clear();
        this.isReqFriendInfo = false;
        // Refresh reads from _recordPath as it stands at this point, and parses the entry for
        // RoleModel.PlayerId.
        this.Refresh();
    }

    /// <summary>
    /// Loads the record text and parses it into kvConfig. ParseRecord runs right after LoadText
    /// returns, so it sees new data only if the callback has already run by then.
    /// </summary>
    private void Refresh()
    {
        string _josn = "";
        FileIO.LoadText(_recordPath, (str) =>
        {
            // A null text means nothing was loaded. kvConfig keeps whatever it held before.
            if (str == null) {
                return;
            }
            _josn = str;
            kvConfig = new JsonNode(Json.Deserialize(_josn));
        });
        ParseRecord(RoleModel.PlayerId);
    }

    public override void Init()
    {
        // The order matters. Constants are read first, then the containers are created, and only
        // then are listeners registered, since every handler writes into friendItemInfoList and
        // reciveGiftList.
        base.Init();
        InitConstValue();
        _fashionModel = ModelManager.Get<FashionModel>();
        friendItemInfoList = new FriendItemInfoList();
        reciveGiftList = new List<RecevieGift>();
        sendInfo = new SendInfo();
        InitEventListener();
    }

    /// <summary>
    /// Rebuilds recent-contact entries from kvConfig[playerid]. Records are keyed "0", "1", "2" and
    /// so on, and each field is stored as a string and converted with StringUtil. Reading stops at
    /// the first missing index, so a gap in the numbering ends the load early.
    /// </summary>
    void ParseRecord(uint playerid)
    {
        if (kvConfig == null) {
            return;
        }
        // When the file has no entry for this role, the recent list is cleared before the loop
        // runs.
        if (!kvConfig.toDict().ContainsKey(playerid.ToString())) {
            friendItemInfoList.RecentlyConnectFriendList.Clear();
        }

        JsonNode role = kvConfig[playerid.ToString()];
        int i = 0;
        while (true)
        {
            // Exits the loop at the first index whose node isNull. Example: with keys "0" and "1"
            // present, i == 2 ends the loop.
            JsonNode playerRecord = role[i.ToString()];
            if (playerRecord.isNull())
            {
                break;
            }
            FriendItemInfo friendItemInfo = new FriendItemInfo();
            friendItemInfo.friendStruct.playerid = StringUtil.Str2UInt((string)playerRecord["playerId"]);
            friendItemInfo.friendStruct.name = (string)playerRecord["name"];
            friendItemInfo.friendStruct.sex = StringUtil.Str2Int((string)playerRecord["sex"]);
            friendItemInfo.friendStruct.modelid = StringUtil.Str2Int((string)playerRecord["modelid"]);
            var headid = StringUtil.Str2Int((string)playerRecord["headid"]);
            friendItemInfo.friendStruct.head_id = headid;
            friendItemInfo.friendStruct.career = StringUtil.Str2Int((string)playerRecord["career"]);
            friendItemInfo.friendStruct.relation = StringUtil.Str2Int((string)playerRecord["relation"]);
            friendItemInfo.friendStruct.qinmidu = StringUtil.Str2Int((string)playerRecord["qinmidu"]);
            friendItemInfo.friendStruct.sendgifttimes = StringUtil.Str2Int((string)playerRecord["sendGiftTimes"]);
            friendItemInfo.friendStruct.lvl = StringUtil.Str2Int((string)playerRecord["lvl"]);

            // These five fields, transfer_level, vipLv, headbgid, chatBgId and instructor, may be
            // absent from a record. A missing or empty value becomes 0 instead of being passed to
            // StringUtil.
            if (string.IsNullOrEmpty((string)playerRecord["transfer_level"])) {
                friendItemInfo.friendStruct.transfer_level = 0;
            } else {
                friendItemInfo.friendStruct.transfer_level = StringUtil.Str2Int((string)playerRecord["transfer_level"]);
            }

            if (string.IsNullOrEmpty((string)playerRecord["vipLv"])) {
                friendItemInfo.friendStruct.vip_lv = 0;
            } else {
                friendItemInfo.friendStruct.vip_lv = StringUtil.Str2Int((string)playerRecord["vipLv"]);
            }
            if (string.IsNullOrEmpty((string)playerRecord["headbgid"])) {
                friendItemInfo.friendStruct.head_frame =  0;
            } else {
                friendItemInfo.friendStruct.head_frame = StringUtil.Str2UInt((string)playerRecord["headbgid"]);
            }

            if (string.IsNullOrEmpty((string)playerRecord["chatBgId"]))
            {
                friendItemInfo.chatBgId = 0;
            }
            else
            {
                friendItemInfo.chatBgId = StringUtil.Str2Int((string)playerRecord["chatBgId"]);
            }
            if (string.IsNullOrEmpty((string)playerRecord["instructor"]))
            {
                friendItemInfo.instructor = 0;
            }
            else
            {
                friendItemInfo.instructor = StringUtil.Str2Int((string)playerRecord["instructor"]);
            }

            friendItemInfo.chatContent = (string)playerRecord["chatContent"];
            friendItemInfo.lastChatTime = StringUtil.Str2Int((string)playerRecord["lastChatTime"]);

            if (friendItemInfo.friendStruct.playerid == 10000)
            {

                friendItemInfo.friendType = FriendType.System;

            }

            // Records for id 0, the system id 10000 and the local player are skipped. As a result,
            // the system conversation and self entries are never restored from disk, even though
            // SaveFriendInfo writes them.
            if (friendItemInfo.friendStruct.playerid == 0 || friendItemInfo.friendStruct.playerid == 10000
                || friendItemInfo.friendStruct.playerid == RoleModel.PlayerId)
            {
                i += 1;
                continue;
            }
            // A new id is added as loaded. An existing entry is replaced, but it keeps its
            // friendType, because the file does not store the type.
            if (!friendItemInfoList.RecentlyConnectFriendList.ContainsKey(friendItemInfo.friendStruct.playerid))
            {
                friendItemInfoList.RecentlyConnectFriendList.Add(friendItemInfo.friendStruct.playerid, friendItemInfo);
            }
            else
            {
                friendItemInfo.friendType = friendItemInfoList.RecentlyConnectFriendList[friendItemInfo.friendStruct.playerid].friendType;
                friendItemInfoList.RecentlyConnectFriendList[friendItemInfo.friendStruct.playerid] = friendItemInfo;
            }
            i += 1;
        }
    }

    /// <summary>
    /// 保存记录
    /// </summary>
    public void SaveRecord()
    {
        // Serializes SaveFriendInfo as pretty JSON and overwrites the whole file at _recordPath.
        // The file therefore ends up holding only the current role's entry.
        String saveFilePath = _recordPath;
        String jsonString = MiniJSON.Json.SerializePretty(this.SaveFriendInfo);
        FileIO.Save(saveFilePath, jsonString);
    }

    /// <summary>
    /// Builds the inverse of ParseRecord, {playerId: {"0": {...}, "1": {...}}}, in dictionary
    /// enumeration order, with every value as a string. Example: two recent contacts produce keys
    /// "0" and "1" under the local player's id. The system entry 10000 is written too, but
    /// ParseRecord skips it on load.
    /// </summary>
    public Dictionary<string, Dictionary<string, Dictionary<string, string>>> SaveFriendInfo
    {
        get
        {
            Dictionary<string, Dictionary<string, Dictionary<string, string>>> saveFileInof = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
            Dictionary<string, Dictionary<string, string>> iDInfo = new Dictionary<string, Dictionary<string, string>>();
            int i = 0;
            foreach (KeyValuePair<uint, FriendItemInfo> kvp in friendItemInfoList.RecentlyConnectFriendList)
            {
                Dictionary<string, string> infoRecord = new Dictionary<string, string>();
                FriendItemInfo friend = kvp.Value;
                infoRecord.Add("playerId", friend.friendStruct.playerid.ToString());
                infoRecord.Add("name", friend.friendStruct.name);
                infoRecord.Add("sex", friend.friendStruct.sex.ToString());
                infoRecord.Add("modelid", friend.friendStruct.modelid.ToString());
                infoRecord.Add("headid", friend.friendStruct.head_id.ToString());                
                infoRecord.Add("headbgid", friend.friendStruct.head_frame.ToString());
                infoRecord.Add("career", friend.friendStruct.career.ToString());
                infoRecord.Add("relation", friend.friendStruct.relation.ToString());
                infoRecord.Add("qinmidu", friend.friendStruct.qinmidu.ToString());
                infoRecord.Add("sendGiftTimes", friend.friendStruct.sendgifttimes.ToString());
                infoRecord.Add("lvl", friend.friendStruct.lvl.ToString());
                infoRecord.Add("transfer_level", friend.friendStruct.transfer_level.ToString());
                infoRecord.Add("vipLv", friend.friendStruct.vip_lv.ToString());
                // Stores the whole tagged history string, so every message of the conversation
                // persists through this one field.
                infoRecord.Add("chatContent", friend.chatContent);
                infoRecord.Add("lastChatTime", friend.lastChatTime.ToString());
                infoRecord.Add("chatBgId", friend.chatBgId.ToString());
                infoRecord.Add("instructor", friend.instructor.ToString());
                iDInfo.Add(i.ToString(), infoRecord);
                i += 1;
            }

            // Keyed by the local player id at save time, which must match the id later passed to
            // ParseRecord.
            saveFileInof.Add(RoleModel.PlayerId.ToString(), iDInfo);
            return saveFileInof;
        }
    }

    //===========================================注册监听=============================
    void InitEventListener()
    {
        // Scene load triggers the start-up requests and main destroy saves the record. The
        // remaining events route chat traffic, while the MsgRouter listeners send each server
        // response type to its handler.
        EventManager.Regist(EventEnum.onSceneLoaded, OnSendRequest);
        EventManager.Regist(EventEnum.onMainDestroy, OnQuitGame);
        EventManager.Regist(EventEnum.OnPushPrivateChatMsg, this.PushPrivateChatMsg);
        EventManager.Regist(EventEnum.getRoleId, OnGetRoleId);
        EventManager.Regist(EventEnum.OnPushOfflineChatInfo, this.OnPushOfflineChatInfo);
        EventManager.Regist(EventEnum.OnPushSystemResponse, this.OnPushSystemMsg);
        EventManager.Regist(EventEnum.OnLookPrivateChatMsg, this.OnLookPrivateChatMsg);
        MsgRouter.instance.AddMsgListener<MsgFriendsResponse>(FriendListResponse);
        MsgRouter.instance.AddMsgListener<MsgBlacksResponse>(BlackListResponse);
        MsgRouter.instance.AddMsgListener<MsgRecommendedResponse>(RecommendedResponse);
        MsgRouter.instance.AddMsgListener<MsgSearchResponse>(OnSearchPlayerResponse);
        MsgRouter.instance.AddMsgListener<MsgRecevieGiftResponse>(this.RecevieGiftResponse);

        MsgRouter.instance.AddMsgListener<MsgIsFriendResponse>(this.OnMsgIsFriendResponse);
        MsgRouter.instance.AddMsgListener<MsgSendItemRetResponse>(this.OnMsgSendItemRetResponse);
        MsgRouter.instance.AddMsgListener<MsgSendGiftRetResponse>(this.OnMsgSendGiftRetResponse);
        MsgRouter.instance.AddMsgListener<MsgOtherPlayerDataResponse>(this.OnMsgOtherDataResponse);
        MsgRouter.instance.AddMsgListener<MsgGetPlayerListOnlineStateResponse>(this.OnMsgGetPlayerListOnlineStateResponse);

        MsgRouter.instance.AddMsgListener<MsgFriendGroupListResponse>(this.OnMsgFriendGroupListResponse);
        MsgRouter.instance.AddMsgListener<MsgGroupDatasResponse>(this.OnMsgGroupDatasResponse);

        MsgRouter.instance.AddMsgListener<MsgEnemiesResponse>(OnMsgEnemiesResponse);
        MsgRouter.instance.AddMsgListener<MsgResponseUpdateKills>(OnMsgResponseUpdateKills);
        MsgRouter.instance.AddMsgListener<MsgResponseKillEnemies>(OnMsgResponseKillEnemies);
    }

    void InitConstValue()
    {
        // GetConstCfgIntValue receives the same fallback values as the field initializers, so
        // missing config leaves the defaults in place.
        _addEnemyNeedLv = ConstManager.GetConstCfgIntValue(700002, 100);
        _beAddedEnemyNeedLv = ConstManager.GetConstCfgIntValue(700002, 100);
        _addEnemyTotalCount = ConstManager.GetConstCfgIntValue(700003, 20);
        _followEnemyCost = ConstManager.GetConstCfgIntValue(700004, 40);

    }

    /// <summary>
    /// On the first scene load only, asks ChatModel for left messages, then requests the friend
    /// list, the enemy list and the kill-log update state.
    /// </summary>
    void OnSendRequest(System.Object data)
    {
        if (!isReqFriendInfo)
        {
            chatModel.OnMsgRequestLeaveMsg();
            FriendListRequest();

            MsgEnemiesRequest();

            MsgRequestUpdateKills();

            isReqFriendInfo = true;
        }
    }

    void OnQuitGame(System.Object data)
    {
        // The chat record is written to disk only here, when the main view is destroyed.
        SaveRecord();
    }

    void OnGetRoleId(System.Object data)
    {
        // Expects a boxed UInt32 player id; any other payload makes this cast throw.
        UInt32 playerId = (UInt32)data;
        String serverId = ModelManager.Get<LoginModel>().originServerForeId.ToString();
        // Example: player 123 with originServerForeId 5 gives "123_5.json".
        _recordFileName = playerId.ToString() + "_" + serverId + ".json";
        _recordPath = _recordFolderPath + "/" + _recordFileName;

        // The recent list is cleared before loading, so contacts from a previous role do not mix
        // into this one.
        friendItemInfoList.RecentlyConnectFriendList.Clear();
        string _josn = "";
        FileIO.LoadText(_recordPath, (str) =>
        {
            if (str == null)
            {
                return;
            }
            _josn = str;
            kvConfig = new JsonNode(Json.Deserialize(_josn));
        });
        ParseRecord(playerId);
    }

    void OnLookPrivateChatMsg(System.Object data)
    {
        // When no friend has unread messages left, broadcasts that everything is read, with
        // "WndFriend" as the payload.
        if (friendItemInfoList.GetNotReadMessageFriends().Count == 0)
        {
            EventManager.Send(EventEnum.OnReadAllMessager, "WndFriend");
        }
    }

    void OnPushOfflineChatInfo(System.Object data)
    {
        // Expects a List<ChatResponseInfo>. Each entry goes through PushPrivateChatMsg in order,
        // and OnUpdateNewMsg fires once after all of them.
        List<ChatResponseInfo> infoList = data as List<ChatResponseInfo>;

        for (int i = 0; i < infoList.Count; i++)
        {
            this.PushPrivateChatMsg(infoList[i]);
        }
        EventManager.Send(EventEnum.OnUpdateNewMsg, null);
    }
    /// <summary> 将私聊返回的协议包转换成FriendItemInfo
    /// 
    /// </summary>
    FriendItemInfo ChatResponseInfoToFriendItemInfo(ChatResponseInfo info)
    {
        // Builds a fresh FriendItemInfo and lets its ChatReponseInfoToFriendItemInfo fill it from
        // the response.
        FriendItemInfo retInfo = new FriendItemInfo();
        retInfo.ChatReponseInfoToFriendItemInfo(info);
        return retInfo;
    }

    /// <summary>推送私聊信息
    /// 过滤掉黑名单单人数据
    /// </summary>
    void PushPrivateChatMsg(System.Object data)
    {
        // Appends one message to the matching contact's chatContent in the tagged format, updates
        // read state and the recent list, then raises the UI events.
        ChatResponseInfo info = data as ChatResponseInfo;

        // Messages whose sender is on the black list are dropped before any state changes.
        if (friendItemInfoList.BlackItemInfoList.ContainsKey(info.playerId))
        {
            return;
        }

        FriendItemInfo toSendFriendItemInfo = null;
        // An echo of the local player's own message belongs to the conversation with
        // privatePersonChatId, the other party. Every other message belongs to its sender.
        if (info.playerId == RoleModel.PlayerId)//如果是自己
        {
            toSendFriendItemInfo = friendItemInfoList.GetFriendItemInfoById((uint)info.privatePersonChatId);
        }
        else
        {
            toSendFriendItemInfo = friendItemInfoList.GetFriendItemInfoById(info.playerId);
        }
        // An unknown contact becomes a Stranger built from the sender fields in info, and is
        // marked online.
        if (toSendFriendItemInfo == null)
        {
            toSendFriendItemInfo = new FriendItemInfo();
            toSendFriendItemInfo.friendType = FriendType.Stranger;
            toSendFriendItemInfo.friendStruct.lvl = info.level;
            toSendFriendItemInfo.friendStruct.modelid = info.iconId;
            toSendFriendItemInfo.friendStruct.head_id = info.iconId;
            toSendFriendItemInfo.friendStruct.head_frame = (uint)info.headBgId;
            toSendFriendItemInfo.friendStruct.playerid = info.playerId;
            toSendFriendItemInfo.friendStruct.career = info.career;
            toSendFriendItemInfo.friendStruct.name = info.name;
            toSendFriendItemInfo.friendStruct.isonline = 1;
        }
        // Picks the tag. messageProtocalType 1 gives "^[system]", a self sender gives
        // SELF_CHAT_TAG, and anything else gives "^[other]". Only "other" messages also copy the
        // bubble and instructor values.
        if(info.messageProtocalType == 1)
        {
            toSendFriendItemInfo.chatContent += "^[system]";
        }
        else if (info.playerId == RoleModel.PlayerId)//如果是自己
        {
            toSendFriendItemInfo.chatContent += SELF_CHAT_TAG;
        }
        else
        {
            toSendFriendItemInfo.chatContent += "^[other]";
            toSendFriendItemInfo.chatBgId = info.chatBgId;
            toSendFriendItemInfo.instructor = info.instructor;
        }
        int time = info.time;
        // The appended segment is the tag, then the time block, then optional item and voice
        // blocks, then the text. Example: "^[other]<chatTime=5000>hi".
        toSendFriendItemInfo.chatContent += "<chatTime=" + time + ">";


        if (info.chatItemInfo != null)
        {
            toSendFriendItemInfo.chatContent += String.Format("<chatItemInfo={0}:{1}:{2}:{3}:{4}:{5}>",
                 info.chatItemInfo.itemId, info.chatItemInfo.isBind, info.chatItemInfo.expiryDate, info.chatItemInfo.type, info.chatItemInfo.uid,info.chatItemInfo.sparam
                );
        }
        // Voice data is only appended when voiceid is not an empty string.
        if (info.chatVoice.voiceid != "")
        {
            toSendFriendItemInfo.chatContent += "<chatVoice=" + info.chatVoice.voiceid + ":" + info.chatVoice.voicetime + ">";
            toSendFriendItemInfo.chatVoice = info.chatVoice;
        }
        toSendFriendItemInfo.chatContent += info.content;
        // Shows a time stamp when more than 60 has passed since the contact's last message.
        // Example: lastChatTime 100 and time 161 gives true, while time 160 gives false.
        if (info.time - toSendFriendItemInfo.lastChatTime > 60)
        {
            info.needShowTime = true;
        }
        else
        {
            info.needShowTime = false;
        }

        // Updated after the comparison above, so the next message is measured against this one.
        toSendFriendItemInfo.lastChatTime = info.time;
        WndFriendNew wndFriend = ViewManager.Get<WndFriendNew>();
        // Because && binds tighter than ||, a message sent by the local player is always read.
        // Otherwise it is read only while the friend window is visible, this contact is selected,
        // and the All or Friend tab is active. The fallback branch marks it unread unless the
        // contact is blacklisted.
        if (friendItemInfoList.curSelectedFriendItemInfo != null &&
            friendItemInfoList.curSelectedFriendItemInfo.friendStruct.playerid == toSendFriendItemInfo.friendStruct.playerid
            && wndFriend.IsVisible && (wndFriend.friendSelectType == FriendSelectType.All || wndFriend.friendSelectType == FriendSelectType.Friend) || info.playerId == RoleModel.PlayerId)
        {
            toSendFriendItemInfo.messageState = MessageState.HadRead;
        }
        else if (!friendItemInfoList.BlackItemInfoList.ContainsKey(toSendFriendItemInfo.friendStruct.playerid))
        {
            toSendFriendItemInfo.messageState = MessageState.NotRead;
        }

        // A new contact is added to the recent list unless it is the local player, or it is the
        // system id with "[self]" in its content. An existing entry is replaced with this object.
        if (!friendItemInfoList.RecentlyConnectFriendList.ContainsKey(toSendFriendItemInfo.friendStruct.playerid))
        {
            toSendFriendItemInfo.friendStruct.isonline = 1;
            if (toSendFriendItemInfo.friendStruct.playerid != RoleModel.PlayerId &&
                (toSendFriendItemInfo.friendStruct.playerid != 10000 ||
                 (toSendFriendItemInfo.friendStruct.playerid == 10000 && !toSendFriendItemInfo.chatContent.Contains("[self]"))
                )
            )
            {
                friendItemInfoList.RecentlyConnectFriendList.Add(toSendFriendItemInfo.friendStruct.playerid, toSendFriendItemInfo);
            }
        }
        else
        {
            friendItemInfoList.RecentlyConnectFriendList[toSendFriendItemInfo.friendStruct.playerid] = toSendFriendItemInfo;
        }

        if (!friendItemInfoList.BlackItemInfoList.ContainsKey(toSendFriendItemInfo.friendStruct.playerid))
        {
            // Only non-blacklisted contacts raise OnPrivateChatInfo. OnDisplayPrivateChatMsg below
            // is sent for every message that reaches this point, carrying the raw info.
            EventManager.Send(EventEnum.OnPrivateChatInfo, toSendFriendItemInfo);
        }

        EventManager.Send(EventEnum.OnDisplayPrivateChatMsg, info);
    }

    void OnPushSystemMsg(System.Object data)
    {
        ChatResponseInfo info = data as ChatResponseInfo;
 

        ConfigSystemmessage sysInfo = ConfigManager.GetConfig<ConfigSystemmessage>(info.msgId);
        // Acts only when a system-message config exists for msgId and channel 10 is in
        // channelList. Its Context is then formatted with paramList.
        if (sysInfo != null && info.channelList.IndexOf(10) > -1)
        {
            string sysMsg = string.Format(sysInfo.Context, info.paramList);
            // Id 10000 is the key of the system conversation in the recent list. The first system
            // message creates the entry from SetSystemInfoToFriendItemInfo and then appends
            // sysMsg. Every message appends "^[other]" plus the text.
            if (!friendItemInfoList.RecentlyConnectFriendList.ContainsKey(10000))//系统消息id为10000，且为第一条
            {
                FriendItemInfo systemInfo = new FriendItemInfo();
                systemInfo.messageState = MessageState.NotRead;
                systemInfo.friendType = FriendType.System;
                systemInfo.SetSystemInfoToFriendItemInfo();
                systemInfo.chatContent += "^[other]" + sysMsg;
                systemInfo.template = info.template;
                systemInfo.paramList = info.paramList;
                friendItemInfoList.RecentlyConnectFriendList.Add(10000, systemInfo);
            }
            else
            {
                friendItemInfoList.RecentlyConnectFriendList[10000].chatContent += "^[other]" + sysMsg;
                friendItemInfoList.RecentlyConnectFriendList[10000].template = info.template;
                friendItemInfoList.RecentlyConnectFriendList[10000].paramList = info.paramList;
                friendItemInfoList.RecentlyConnectFriendList[10000].messageState = MessageState.NotRead;
                friendItemInfoList.RecentlyConnectFriendList[10000].friendType = FriendType.System;
            }
            // For system messages the time block follows the text, whereas private messages put it
            // before the text.
            friendItemInfoList.RecentlyConnectFriendList[10000].chatContent += "<chatTime=" + info.time + ">";

            EventManager.Send(EventEnum.OnPushFriendSystem, null);
        }




    }
    #region requestMessage list
    /// <summary>
    /// 好友列表request
    /// </summary>
    public void FriendListRequest()
    {
        MsgFriendListRequest request = new MsgFriendListRequest();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 好友列表response
    /// </summary>
    void FriendListResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgFriendsResponse msg = (MsgFriendsResponse)kmsg;

        // The op code chooses the action: 0 replaces the whole list, 1 updates, 2 adds and 3
        // removes. Any other value is ignored. The black list, group and enemy handlers follow the
        // same pattern.
        int op = msg.op;

        List<FriendStruct> friends = msg.friends;

        switch (op)
        {
            //初始化好友列表
            case 0:
                //cover
                friendItemInfoList.InitOrOverFriendItemInfoList(friends);
                break;

            //更新好友列表
            case 1:
                friendItemInfoList.UpdateFriendItemInfoList(friends);
                break;

            //添加好友
            case 2:
                friendItemInfoList.AddFriendItemInfoList(friends);
                break;

            //移除好友
            case 3:
                friendItemInfoList.RemoveFriendItemInfoList(friends);
                break;

            default:
                break;
        }

    }



    /// <summary>
    /// 增加好友request
    /// @playerId : 被增加的好友Id
    /// </summary>
    public void AddFriendRequest(UInt32 playerId)
    {
        // Players below level 100 are stopped on the client with a tip, and no request is sent.
        if (RoleControl.SelfData._level < 100)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(8111));
            return;
        }

        MsgAddFriendRequest request = new MsgAddFriendRequest();
        request.playerid = playerId;

        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 删除好友
    /// @playerId : 被删除的朋友PlayerId
    /// </summary>
    public void RemoveFriendRequest(UInt32 playerId)
    {
        LoveModel loveModel = ModelManager.Get<LoveModel>();
		// Refuses to remove the current partner from LoveModel unless the status is Single. The
		// tip names the role as one word when Coupled and another word otherwise.
		if (loveModel.Status != LoveStatus.Single && playerId == loveModel.LoverID)
		{
			QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000874/*(您的{0})不能从好友列表中移除*/), loveModel.Status == LoveStatus.Coupled ? LanguageManager.GetWord(1000875/*爱人*/) : LanguageManager.GetWord(1000876/*灵兽*/)));
			return;
		}
        MsgDeleteFriendRequest request = new MsgDeleteFriendRequest();
        request.playerid = playerId;

        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 增加米有真相(黑名单)
    /// @playerId : 被增加黑名单的玩家
    /// </summary>
    public void AddBlackListRequeset(UInt32 playerId)
    {
        // Only sends the request. The local black list changes when the server answers with
        // MsgBlacksResponse.
        MsgAddBlackRequest request = new MsgAddBlackRequest();
        request.playerid = playerId;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 黑名单list response
    /// </summary>
    /// <param name="kMsg"></param>
    void BlackListResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgBlacksResponse msg = (MsgBlacksResponse)kmsg;
        int op = msg.op;
        List<FriendStruct> blacks = msg.blacks;

        switch (op)
        {
            //初始化
            case 0:
                // Op 0 also raises OnInitedBlackList once the black list has been rebuilt.
                friendItemInfoList.InitOrOverBlackListItemInfoList(blacks);
                EventManager.Send(EventEnum.OnInitedBlackList, null);
                break;

            case 1:
                friendItemInfoList.UpdateBlackListItemInfoList(blacks);
                break;

            case 2:
                friendItemInfoList.AddBlackListItemInfoLit(blacks);
                break;

            case 3:
                friendItemInfoList.RemoveBlackListItemInfoList(blacks);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 移除米有真相
    /// @playerId : 被移除黑名单的玩家
    /// </summary>
    public void RemoveBlackListRequest(UInt32 playerId)
    {
        MsgDeleteBlackRequest request = new MsgDeleteBlackRequest();
        request.playerid = playerId;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 搜索玩家
    /// @param : 搜索类型
    /// </summary>
    public void SearchPlayerRequest(string playerInfo)
    {
        MsgSearchRequset reqeust = new game_common.net_msg.MsgSearchRequset();
        reqeust.playerinfo = playerInfo;
        NetManager.SendMsg(reqeust);
    }

    void OnSearchPlayerResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgSearchResponse msg = (MsgSearchResponse)kmsg;
        int result = msg.result;
        if (result == 0)//没结果
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000878));
            return;
        }
        else
        {
            MsgFriendTempData data = msg.player;
            // A success result without player data logs an error and raises no event.
            if (data == null) {
                Log.LogError("server send data null!!!");
                return;
            }
            EventManager.Send(EventEnum.OnSearchPlayer, data);
        }
    }

    /// <summary>
    /// 推荐列表request
    /// </summary>
    public void RecommendedRequest()
    {
        MsgRecommendedRequset _request = new MsgRecommendedRequset();
        NetManager.SendMsg(_request);
    }

    /// <summary>
    /// 推荐列表response
    /// </summary>
    /// <param name="kmsg"></param>
    void RecommendedResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        // Copies each recommended player's data into a new FriendStruct and replaces the recommend
        // list as a whole, so earlier recommendations are discarded.
        MsgRecommendedResponse msg = (MsgRecommendedResponse)kmsg;

        List<FriendStruct> recommendFriendList = new List<FriendStruct>();
        for (int i = 0; i < msg.players.Count; i++)
        {
            FriendStruct friendItemInfo = new FriendStruct();
            friendItemInfo.playerid = msg.players[i].data.player_id;
            friendItemInfo.name = msg.players[i].data.player_name;
            friendItemInfo.sex = msg.players[i].data.sex;
            friendItemInfo.career = msg.players[i].data.career;
            friendItemInfo.lvl = msg.players[i].data.level;
            friendItemInfo.modelid = msg.players[i].data.model_id;
            friendItemInfo.head_id = msg.players[i].data.head_id;
            friendItemInfo.head_frame = (uint)msg.players[i].data.head_frame;            
            friendItemInfo.vip_lv = msg.players[i].data.vip_lv;
            recommendFriendList.Add(friendItemInfo);
        }

        friendItemInfoList.RecommendFriendItemInfoList = recommendFriendList;
    }

    #endregion

    #region send and recieve gifts

    /// <summary>
    /// 发送道具request
    /// @playerID : 被发送人的playerId
    /// @gifts : 赠送的道具
    /// </summary>
    public void SendItemRequest(int playerID, List<FriendGiftStruct> gifts)
    {
        MsgSendItemRequest request = new MsgSendItemRequest();
        request.gifts = gifts;
        // The int id is cast to uint for the message field.
        request.playerid = (uint)playerID;
        NetManager.SendMsg(request);
    }

    void OnMsgSendItemRetResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgSendItemRetResponse msg = (MsgSendItemRetResponse)kmsg;
        EventManager.Send(EventEnum.OnSendItemResponse, msg.result);
    }

    /// <summary>
    /// 赠送礼物
    /// param 目标id
    /// param 消息
    /// param 物品id
    /// param 数量
    /// </summary>
    public void SendGiftRequest(UInt32 playerId, string content, int itemId, int count)
    {
        NetManager.SendMsg(new MsgSendGiftRequest() { playerid = playerId, context = content, itemid = itemId, num = count });
    }
    //ps msg
    public void MsgSendGiftAutoBuy(UInt32 playerId, int shopId, int num, string contex = "")
    {
        // Sends a shop id instead of an item id. The context defaults to an empty string.
        NetManager.SendMsg(new MsgSendGiftAutoBuyRequest() { playerid = playerId, context = contex, shopid = shopId, num = num });

    }
    void OnMsgSendGiftRetResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgSendGiftRetResponse msg = (MsgSendGiftRetResponse)kmsg;
        EventManager.Send(EventEnum.OnSendGiftResponse, msg.result);
    }

    /// <summary>
    /// 请求其它玩家详细信息
    /// </summary>
    /// <param name="playerId"></param>
    public void SendReqOtherDataRequest(UInt32 playerId)
    {
        // The uint id is cast to int for this request's field.
        NetManager.SendMsg(new MsgOtherPlayerDataRequest() { playerid = (int)playerId });
    }

    void OnMsgOtherDataResponse(ProtoBuf.Net.Msg kMsg, BaseConnector connector)
    {
        // OtherPlayerInfo.Prase converts the response, and the result is broadcast for whichever
        // view asked for it.
        OtherPlayerInfo data = new OtherPlayerInfo();
        data.Prase(kMsg as MsgOtherPlayerDataResponse);
        EventManager.Send(EventEnum.OnGetOtherPlayerDetailInfo, data);
    }

    /// <summary>
    /// perase the recieve gifts 
    /// </summary>
    void RecevieGiftResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        // Keeps only the first 10 gifts of each response, appends them to reciveGiftList, and
        // sends just those. Example: a response with 14 gifts keeps indexes 0 to 9.
        MsgRecevieGiftResponse msg = (MsgRecevieGiftResponse)kmsg;
        List<RecevieGift> recevegifts = new List<RecevieGift>();

        int i = 0;
        for (i = 0; i < msg.gifts.Count; i++)
        {
            recevegifts.Add(msg.gifts[i]);
        }

        List<RecevieGift> subtivevegifts = new List<RecevieGift>();
        for (int n = 0; n < recevegifts.Count; n++)
        {
            if (n >= 10)
            {
                break;
            }
            subtivevegifts.Add(recevegifts[n]);
        }
        reciveGiftList.AddRange(subtivevegifts);
        EventManager.Send(EventEnum.OnReciveGift, subtivevegifts);
    }

	public void OnMsgCheckIsFriendRequest(int playerId)
	{
        MsgCheckIsFriendRequest request = new MsgCheckIsFriendRequest();
		// The int id is cast to uint for the request.
		request.playerid = (uint)playerId;
        NetManager.SendMsg(request);		
	}
	void OnMsgIsFriendResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
	{
		MsgIsFriendResponse msg = (MsgIsFriendResponse)kmsg;
		EventManager.Send(EventEnum.OnCheckIsFriend, msg.result);
	}
    #endregion

    public void OnMsgGetPlayerListOnlineStateRequest(List<uint> playerIdList)
    {
        NetManager.SendMsg(new MsgGetPlayerListOnlineStateRequest() { playerlists = playerIdList });
    }

    void OnMsgGetPlayerListOnlineStateResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        // Each state entry updates the player in both the recent list and the friend list when
        // present. The online flag and head frame are always overwritten, but level 0 leaves the
        // stored level unchanged.
        MsgGetPlayerListOnlineStateResponse msg = (MsgGetPlayerListOnlineStateResponse)kmsg;
        List<PlayerChatOnlineState> playeridList = msg.playerlists;
        for (int i = 0; i < playeridList.Count; i++)
        {
            PlayerChatOnlineState data = playeridList[i];
            if (friendItemInfoList.RecentlyConnectFriendList.ContainsKey(data.playerid))
            {
                FriendItemInfo info = friendItemInfoList.RecentlyConnectFriendList[data.playerid];
                info.friendStruct.isonline = data.isonline;
                info.friendStruct.head_frame = (uint)data.head_frame;
                if (data.level != 0)
                {
                    info.friendStruct.lvl = data.level;
                }
            }

            if (friendItemInfoList.FriendsItemInfoList.ContainsKey(data.playerid))
            {
                FriendItemInfo info = friendItemInfoList.FriendsItemInfoList[data.playerid];
                info.friendStruct.isonline = data.isonline;
                info.friendStruct.head_frame = (uint)data.head_frame;
                if (data.level != 0)
                {
                    info.friendStruct.lvl = data.level;
                }
            }

        }
        EventManager.Send(EventEnum.OnRecentlyConnectFriendOnlineState, null);
    }

    void OnMsgFriendGroupListResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgFriendGroupListResponse msg = (MsgFriendGroupListResponse)kmsg;
        List<FriendGroupData> grouplists = msg.grouplist;
        // The group list is replaced as a whole by InitOrOverFriendGroup.
        friendItemInfoList.InitOrOverFriendGroup(grouplists);
    }

    void OnMsgGroupDatasResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        // The parent group type is looked up by msg.uid. An unknown uid passes 0 to the group
        // handlers.
        MsgGroupDatasResponse msg = (MsgGroupDatasResponse)kmsg;
        List<FriendStruct> groupdatalist = msg.groupdatalist;
        uint parentUID = msg.uid;
        uint parentGroupType = 0;

        if(friendItemInfoList.FriendGroupDataDic.ContainsKey(parentUID))
        {
            parentGroupType = friendItemInfoList.FriendGroupDataDic[parentUID].group_type;
        }

        int op = msg.op;
        switch (op)
        {
            case 0:
                friendItemInfoList.InitOrOverFixedGroupInfoList(groupdatalist, parentGroupType);
                break;

            case 1:
                friendItemInfoList.UpdateFixedGroupInfoList(groupdatalist, parentGroupType);
                break;

            case 2:
                friendItemInfoList.AddFixedGroupInfoList(groupdatalist, parentGroupType);
                break;

            case 3:
                friendItemInfoList.RemoveFixedGroupInfoList(groupdatalist,parentGroupType);
                break;

            default:
                break;
        }
    }

    public void OnMsgCreateFriendGroupRequest(string groupName, List<uint> playerIdList)
    {
        // Creates a group with a name and its initial members. The local group data changes only
        // when the server's group responses arrive.
        MsgCreateFriendGroupRequest request = new MsgCreateFriendGroupRequest();
        request.group_name = groupName;
        request.playerlists = playerIdList;
        NetManager.SendMsg(request);
    }

    public void OnMsgUpdateFrinedGroupRequest(string groupName, UInt32 groupUID, List<UInt32> playerIdlist)
    {
        // Renames a group and sets its member list, identified by groupUID.
        var request = new MsgUpdateFrinedGroupRequest();
        request.group_name = groupName;
        request.group_uid = groupUID;
        request.playerlist = playerIdlist;
        NetManager.SendMsg(request);
    }

    public void OnMsgSetGroupIndexRequest(List<GroupIndexData> groupIndexDataList)
    {
        // Sends the new ordering of groups as a list of index entries.
        var request = new MsgSetGroupIndexRequest();
        request.indexlist = groupIndexDataList;
        NetManager.SendMsg(request);
    }

    public void OnMsgDeleteGroupRequest(uint uid)
    {
        var request = new MsgDeleteGroupRequest();
        request.uid = uid;
        NetManager.SendMsg(request);
    }

    public void OnMsgModifyFriendNickName(UInt32 playerId, string nickName)
    {
        // Sends the nickname change. No local friend data is changed here.
        MsgModifyFriendNickName request = new MsgModifyFriendNickName();
        request.friend_id = playerId;
        request.nick_name = nickName;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// 本地promfile message转换成ChatResponseInfo格式 时间由小到大i排序
    /// </summary>
    /// <param name="recordInfo"></param>
    /// <returns></returns>
    public List<ChatResponseInfo> RecordDataToChatResponseInfoList(FriendItemInfo recordInfo)
    {
        // Rebuilds one contact's stored history as ChatResponseInfo objects, sorted by time. A
        // null chatContent gives an empty list.
        List<ChatResponseInfo> infoList = new List<ChatResponseInfo>();
        if (recordInfo.chatContent == null)
        {
            return infoList;
        }

        // Starts at 0, so the first message stamped with a time above 60 always shows its time.
        int preTime = 0;
        // Each stored message begins with a '^' marker followed by its tag, so splitting before
        // each "^[self]", "^[other]" or "^[system]" yields one entry per message plus an empty
        // leading entry, which is skipped. A '^' inside a message body stays in its text.
        string[] messageList = System.Text.RegularExpressions.Regex.Split(recordInfo.chatContent, @"\^(?=\[(?:self|other|system)\])");
        for (int i = 0; i < messageList.Length; i++)
        {
            if (messageList[i] == "")
            {
                continue;
            }

            ChatResponseInfo chatRInfo = new ChatResponseInfo();
            chatRInfo.type = 10;//提取私聊信息
            chatRInfo.level = recordInfo.friendStruct.lvl;
            chatRInfo.career = recordInfo.friendStruct.career;
            chatRInfo.funcChatData = recordInfo._funcChatData;
            chatRInfo.linkPlace = 0;//默认聊天标签
            string sendMessage = messageList[i];
            // The local player's own messages use the player's current name, head, frame, level
            // and bubble instead of stored values, so older messages show the present look.
            if (sendMessage.Contains("[self]"))
            {
                chatRInfo.name = ModelManager.Get<RoleModel>().SelfScenePlayer.name;
                sendMessage = sendMessage.Replace("[self]", "");
                chatRInfo.playerId = RoleModel.PlayerId;
                chatRInfo.iconId = RoleControl.MainRole.RoleBaseData.SyncData.head_id;
                chatRInfo.headBgId = _fashionModel.curUsingRoleHeadBgId;
                chatRInfo.level = RoleControl.MainRole.RoleBaseData._level;
                chatRInfo.chatBgId = _fashionModel.curUsingChatBubbleId;
            }
            else if (sendMessage.Contains("[other]"))
            {
                chatRInfo.name = recordInfo.friendStruct.name;
                sendMessage = sendMessage.Replace("[other]", "");
                chatRInfo.playerId = recordInfo.friendStruct.playerid;
                chatRInfo.iconId = recordInfo.friendStruct.head_id;
                chatRInfo.headBgId = (int)recordInfo.friendStruct.head_frame;
                chatRInfo.chatBgId = recordInfo.chatBgId;
                chatRInfo.instructor = recordInfo.instructor;
            }
            else if (sendMessage.Contains("[system]")) // 系统消息
            {
                sendMessage = sendMessage.Replace("[system]", "");
      
                // System messages leave name and playerId unset and are marked only by
                // messageProtocalType 1.
                chatRInfo.messageProtocalType = 1;
            }
            else
            {
                // Entries with none of the three tags are skipped.
                continue;
            }
            // When a voice block is present and decodes into at least three parts, part 0 is cut
            // from the text and parts 1 and 2 give the voice id and length. Otherwise an empty
            // voice is attached.
            if (sendMessage.Contains("chatVoice="))
            {
                ChatVoice chatVoice = new ChatVoice();
                List<string> voiceList = MessageDecodeUtil.DecodeChatVoice(sendMessage);
                if (voiceList.Count >= 3)
                {
                    sendMessage = sendMessage.Replace(voiceList[0], "");
                    chatVoice.voiceid = voiceList[1];
                    chatVoice.voicetime = StringUtil.Str2Float(voiceList[2]);
                }
                chatRInfo.chatVoice = chatVoice;
            }
            else
            {
                ChatVoice chatVoice = new ChatVoice();
                chatVoice.voiceid = "";
                chatVoice.voicetime = 0;
                chatRInfo.chatVoice = chatVoice;
            }
            // The time block is removed from the text and parsed. A message without one keeps time
            // 0 and leaves preTime unchanged.
            List<string> time = MessageDecodeUtil.DecodeChatTime(sendMessage);
            if (time.Count > 1)
            {
                sendMessage = sendMessage.Replace(time[0], "");
                int currentTime = StringUtil.Str2Int(time[1]);
                chatRInfo.time = currentTime;
                if (chatRInfo.time - preTime > 60)
                {
                    chatRInfo.needShowTime = true;
                }
                preTime = currentTime;
            }
            // When present, the item block is stripped from the text. Its fields are copied into
            // chatItemInfo only inside the length check below.
            List<string> itemInfo = MessageDecodeUtil.DecodeChatItemInfo(sendMessage);
            if (itemInfo.Count > 1)
            {
                sendMessage = sendMessage.Replace(itemInfo[0], "");
                string[] itemDecodeParam = itemInfo[1].Split(':');
                if (itemDecodeParam.Length != 5)
                {
                    int itemId = StringUtil.Str2Int(itemDecodeParam[0]);
                    int isBind = StringUtil.Str2Int(itemDecodeParam[1]);
                    int expireTime = StringUtil.Str2Int(itemDecodeParam[2]);
                    int type = StringUtil.Str2Int(itemDecodeParam[3]);
                    uint uid = StringUtil.Str2UInt(itemDecodeParam[4]);
                    string sparam = (itemDecodeParam[5]);
                    chatRInfo.chatItemInfo.itemId = itemId;
                    chatRInfo.chatItemInfo.isBind = isBind;
                    chatRInfo.chatItemInfo.expiryDate = expireTime;
                    chatRInfo.chatItemInfo.type = type;
                    chatRInfo.chatItemInfo.uid = uid;
                    chatRInfo.chatItemInfo.sparam = sparam;
                }
            }
            RedPacketInfo redPacketInfo = new RedPacketInfo();
            // int.Parse throws when the decoded uid text is not a number.
            if (sendMessage.Contains("redPacket"))
            {
                List<string> decodeRedPacket = MessageDecodeUtil.DecodeRedPacket(sendMessage);
                if (decodeRedPacket.Count >= 2)
                {
                    redPacketInfo.red_packet_uid = int.Parse(decodeRedPacket[1]);
                }
            }
            chatRInfo.redPacketInfo = redPacketInfo;
            // In the system conversation, a message whose friendId parameter names someone already
            // on the friend list has one language entry replaced by another.
            if (recordInfo.friendType == FriendType.System)
            {
                Dictionary<string, string[]> paramDict = MessageDecodeUtil.DeCodeChatParam(sendMessage);
                if (paramDict != null)
                {
                    if (paramDict.ContainsKey("friendId"))
                    {
                        var friendIdParams = paramDict["friendId"];
                        if (friendIdParams != null && friendIdParams.Length > 0)
                        {
                            uint otherPlayerId = StringUtil.Str2UInt(friendIdParams[0]);
                            if (friendItemInfoList.FriendsItemInfoList.ContainsKey(otherPlayerId))
                            {
                                sendMessage = sendMessage.Replace(LanguageManager.GetWord(1000879), LanguageManager.GetWord(1000880));
                            }
                        }
                    }
                }
            }
            chatRInfo.content = sendMessage;
            // Content and time are joined as text. Example: content "hi" with time 5000 gives
            // "hi5000".
            chatRInfo.clientKey = chatRInfo.content + chatRInfo.time;
            chatRInfo.template = recordInfo.template;
            chatRInfo.paramList = recordInfo.paramList;

            infoList.Add(chatRInfo);
			
        }
        // Sorts ascending by time. List.Sort is not stable, so messages with equal times may swap
        // places.
        infoList.Sort((ChatResponseInfo a, ChatResponseInfo b) =>
        {
            return a.time.CompareTo(b.time);
        });
        return infoList;
    }

    private ChatModel chatModel
    {
        get
        {
            // Fetched from ModelManager on every access instead of being cached.
            ChatModel model = ModelManager.Get<ChatModel>();
            return model;
        }

    }

    /// <summary>
    /// Returns a new list, in the original order, without the players whose id, cast to int,
    /// appears in filterList. Neither input list is changed.
    /// </summary>
    public List<FriendItemInfo> FilterFriendList(List<FriendItemInfo> friendList, List<int> filterList)
    {
        List<FriendItemInfo> dataList = new List<FriendItemInfo>();
        FriendItemInfo data = null;
        for (int i =0,j = friendList.Count; i < j; i++)
        {
            data = friendList[i];
            if(!filterList.Contains((int)data.friendStruct.playerid))
            {
                dataList.Add(data);
            }
        }
        return dataList;
    }

    /// <summary>
    /// 请求歼敌录更新状态
    /// </summary>
    public void MsgRequestUpdateKills()
    {
        // Asks whether new kill-log entries exist. The answer arrives in OnMsgResponseUpdateKills.
        MsgRequestUpdateKills request = new MsgRequestUpdateKills();
        NetManager.SendMsg(request);
    }

    void OnMsgResponseUpdateKills(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgResponseUpdateKills msg = (MsgResponseUpdateKills)kmsg;
        // Marks new kills and stores their count before telling listeners.
        hasNewKillEnemy = true;
        newKillNum = msg.num;
        EventManager.Send(EventEnum.OnReciveNewKillEnemy, null);

    }

    /// <summary>
    /// 请求歼敌錄分页信息
    /// </summary>
    /// <param name="page">查询的页码，默认从第一页开始</param>
    /// <param name="mapTypeIds">传一个空数组</param>
    public void MsgRequestKillEnemies(int page, List<int> mapTypeIds)
    {
        // Requests one kill-log page, filtered by the given map type ids.
        NetManager.SendMsg(new MsgRequestKillEnemies() { page = page, map_type_id_list = mapTypeIds });

    }

    void OnMsgResponseKillEnemies(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        // Stores this page's list under its number, replacing any cached copy, and takes the page
        // count from all_page. It then drops cached pages beyond that count. Example: with pages 1
        // to 4 cached and all_page 2, pages 3 and 4 are removed.
        MsgResponseKillEnemies msg = (MsgResponseKillEnemies)kmsg;
        int page = msg.page;
        int maxPage = msg.all_page;
        int lastRequestTime = msg.last_request_time;
        maxKillEnemiesPage = maxPage;
        if (page == 1)
        {
            lastRequestKillEnemiesTime = lastRequestTime;
        }
        if (!playerBeKillDataDic.ContainsKey(page))
        {
            playerBeKillDataDic.Add(page, msg.kill_me_list);
        }
        else
        {
            playerBeKillDataDic[page] = msg.kill_me_list;
        }

        // Keys are collected first and removed afterwards, because a Dictionary cannot be changed
        // while it is being enumerated.
        needRemoveKes.Clear();
        Dictionary<int, List<PlayerBeKillData>>.Enumerator iter = playerBeKillDataDic.GetEnumerator();
        while (iter.MoveNext())
        {
            int curKey = iter.Current.Key;
            if (curKey > maxPage)
            {
                needRemoveKes.Add(curKey);
            }
        }
        for (int i = 0; i < needRemoveKes.Count; i++)
        {
            var key = needRemoveKes[i];
            playerBeKillDataDic.Remove(key);
        }

        EventManager.Send(EventEnum.OnResponseKillEnemies, null);
    }

    /// <summary>
    /// 添加敌对关系
    /// </summary>
    /// <param name="id">对方的id</param>
    public void MsgAddEnemiesRequest(UInt32 id)
    {
        // Only sends the request. The enemy collection changes when a MsgEnemiesResponse arrives.
        NetManager.SendMsg(new MsgAddEnemiesRequest() { playerid = id });
    }

    /// <summary>
    /// 删除敌名单的敌人
    /// </summary>
    /// <param name="playerId">要删除的敌人的id</param>
    public void MsgDeleteEnemiesRequest(UInt32 playerId)
    {
        NetManager.SendMsg(new MsgDeleteEnemiesRequest() { playerid = playerId });
    }

    /// <summary>
    /// 清除固定类型地图的歼敌录
    /// </summary>
    /// <param name="mapTypeIds">地图类型id</param>
    public void MsgDelEnemiesKillLogByMap(List<int> mapTypeIds)
    {
        // Asks the server to clear kill-log entries for the given map types. The local page cache
        // is refreshed only by later page responses.
        NetManager.SendMsg(new MsgDelEnemiesKillLogByMap() { map_type_id_list = mapTypeIds });
    }

    /// <summary>
    /// 发起跟踪
    /// </summary>
    /// <param name="playerId">被跟踪的敌人的id</param>
    public void MsgRequestFollowEnemies(UInt32 playerId)
    {
        // Starts following an enemy. The cost of this is held in follwEnemyCost.
        NetManager.SendMsg(new MsgRequestFollowEnemies() { playerid = playerId });
    }

    /// <summary>
    /// 取消跟踪
    /// </summary>
    /// <param name="playerId">被跟踪的敌人的id</param>
    public void MsgRequestCancelFollowEnemies(UInt32 playerId)
    {
        NetManager.SendMsg(new MsgRequestCancelFollowEnemies() { playerid = playerId });
    }

    /// <summary>
    /// 请求敌对关系
    /// </summary>
    public void MsgEnemiesRequest()
    {
        // Requests the enemy list. The answer is handled by OnMsgEnemiesResponse with the usual 0
        // to 3 op codes.
        MsgEnemiesRequest request = new MsgEnemiesRequest();
        NetManager.SendMsg(request);
    }

    void OnMsgEnemiesResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgEnemiesResponse msg = (MsgEnemiesResponse)kmsg;
        int op = msg.op;
        List<FriendStruct> enemies = msg.enemies;
        switch (op)
        {
            case 0:
                friendItemInfoList.InitOrOverEnemyInfoDic(enemies);
                break;

            case 1:
                friendItemInfoList.UpdateEnemyInfoDic(enemies);
                break;

            case 2:
                friendItemInfoList.AddEnemysToInfoDic(enemies);
                break;

            case 3:
                friendItemInfoList.RemoveEnemyInfoDic(enemies);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Scratch list reused by OnMsgResponseKillEnemies. It is cleared at the start of each call.
    /// </summary>
    List<int> needRemoveKes = new List<int>();

}
