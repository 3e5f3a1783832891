/*
 * Keeps the client-side state for player moments: a feed list per right-hand view, fans and
 * followed-player lists, self and other profile data, notices, and a small thumbnail cache. Init
 * registers one handler per server response type. Each handler parses its message into these
 * collections and sends an EventManager event so views can refresh. The MsgReq methods only build
 * and send requests, though a few also change local state at once. On the self-player-created
 * event, OnPlayerCreate builds the own profile and seeds the friend-circle list; ClearOnChangeRole
 * resets everything for the next role. Init must run first, because several handlers index dataMap
 * entries that only Init adds.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using UnityEngine;
using game_common.net_msg;

public class MomentModel : ModelBase
{
    public enum SingRecordState
    {
        Default,
        Recording,
        Cancel,
        Playing
    }

    /// <summary>
    /// One MomentDataList per right-hand view. Every list is built on the same dataPool, so
    /// deleting a moment must touch every list and the pool, as RemoveAllUids does. Init adds six
    /// keys; other view types are added on first use.
    /// </summary>
    public Dictionary<MomentRightViewType, MomentDataList> dataMap = new Dictionary<MomentRightViewType, MomentDataList>();
    private MomentDataPool dataPool;

    /// <summary>
    /// Both lists are filled through SetSimplifyDataList; idolsList holds the players this role
    /// follows and is what isCercenedSomeOne scans.
    /// </summary>
    public List<PlayerMomentSimplifyData> fansList = new List<PlayerMomentSimplifyData>();
    public List<PlayerMomentSimplifyData> idolsList = new List<PlayerMomentSimplifyData>();
    /// <summary>
    /// Null until OnPlayerCreate runs, and replaced whenever the server returns this role's own
    /// profile data.
    /// </summary>
    public PlayerMomentData selfPlayerMomentData;
    /// <summary>
    /// Reset to null by GetPlayerMomentData while another player's profile is being requested, and
    /// set again when the response arrives.
    /// </summary>
    public PlayerMomentData otherPlayerMomentData;
    public List<PlayerMomentNoticeData> noticeList = new List<PlayerMomentNoticeData>();

    public uint currentConcernPlayerId;

    /// <summary>
    /// Filled by DecodeBaiduMapCityCode, keyed by the second '|' field of each line, with the first
    /// field parsed as an int.
    /// </summary>
    public Dictionary<string, int> mapCityCodeDict = new Dictionary<string, int>();

    /// <summary>
    /// catcheTexureUrls records the order in which urls were first cached, so AddImgData can evict
    /// the oldest entries of textureMap.
    /// </summary>
    public Dictionary<string, ImgData> textureMap = new Dictionary<string, ImgData>();
    public List<string> catcheTexureUrls = new List<string>();
    private int _noticeNum = 0;

    //新好友动态
    private bool _hasNewFriendCircle = false;

    /// <summary>
    /// The update event is sent only when the value actually changes, so assigning the same count
    /// again does not refresh views.
    /// </summary>
    public int noticeNum
    {
        set
        {
            if (_noticeNum == value)
                return;
            _noticeNum = value;
            EventManager.Send(EventEnum.OnMomentsNoticeNumUpdate, null);
        }
        get
        {
            return _noticeNum;

        }
    }

    /// <summary>
    /// Like noticeNum, this sends its red-point event only on a real change.
    /// </summary>
    public bool HasNewFriendCircle
    {
        get
        {
            return _hasNewFriendCircle;
        }
        set
        {
            if (_hasNewFriendCircle == value)
                return;
            _hasNewFriendCircle = value;
            EventManager.Send(EventEnum.OnMomentsRedPointUpdate, null);
        }

    }

    /// <summary>
    /// Calls Clear on every cached image before the maps are dropped, so each image releases its
    /// own data rather than only losing its reference.
    /// </summary>
    public void ClearCachedImgs()
    {
        for (int i = 0; i < catcheTexureUrls.Count; i++)
        {
            if (textureMap.ContainsKey(catcheTexureUrls[i]))
                textureMap[catcheTexureUrls[i]].Clear();
        }
        catcheTexureUrls.Clear();
        textureMap.Clear();
    }

    /// <summary>
    /// A known url has its old image cleared and replaced in place, and its position in the
    /// eviction order stays unchanged. A new url is appended to the end of that order. The
    /// thumb-downloaded event is sent with the url in both cases.
    /// </summary>
    public void AddImgData(ImgData imgData)
    {
        if (textureMap.ContainsKey(imgData.url))
        {
            textureMap[imgData.url].Clear();
            textureMap[imgData.url] = imgData;
        }
        else
        {
            // Eviction starts once more than 30 urls are cached. For example, with 31 cached,
            // adding one more drops the 10 oldest, leaving 21, then appends the new url for a
            // total of 22.
            if (catcheTexureUrls.Count > 30)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (textureMap.ContainsKey(catcheTexureUrls[i]))
                    {
                        textureMap[catcheTexureUrls[i]].Clear();
                        textureMap.Remove(catcheTexureUrls[i]);
                    }
                }
                catcheTexureUrls.RemoveRange(0, 10);
            }
            catcheTexureUrls.Add(imgData.url);
            textureMap.Add(imgData.url, imgData);
        }
        EventManager.Send(EventEnum.OnMomentThumbDowned, imgData.url);
    }

    /// <summary>
    /// Backed by _state; the state-change event fires only when the assigned value differs.
    /// </summary>
    public global::SingRecordState recordState
    {
        get { return _state; }
        set
        {
            if (_state == value) return;
            _state = value;
            EventManager.Send(EventEnum.OnMomentRecordStateChange, null);
        }
    }

    /// <summary>
    /// Linear scan of idolsList. It returns true only if some followed player has this id, and
    /// false when the list is empty.
    /// </summary>
    public bool isCercenedSomeOne(uint playId)
    {
        for (int i = 0; i < idolsList.Count; ++i)
        {
            if (idolsList[i].playerId == playId)
                return true;
        }
        return false;
    }


    global::SingRecordState _state;

    /// <summary>
    /// Returns null when no list exists for the view type; otherwise the index goes straight to the
    /// list's indexer, so callers must keep it inside that list's range.
    /// </summary>
    public MomentItemData GetItemData(MomentRightViewType type, int index)
    {
        if (!dataMap.ContainsKey(type))
            return null;
        return dataMap[type][index];
    }

    /// <summary>
    /// The pool is created before the lists because each MomentDataList is built on it. The static
    /// isLocationEnable is reset here, so location lookup stays off until something sets it again.
    /// </summary>
    public override void Init()
    {
        base.Init();
        dataPool = new MomentDataPool();

        MsgRouter.instance.AddMsgListener<MsgResponsePlayerMomentLists>(OnMsgResponsePlayerMomentLists);
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerMomentDatas>(OnMsgResponsePlayerMomentDatas);
        MsgRouter.instance.AddMsgListener<MsgResponseMomentsByType>(OnMsgResponseMomentsByType);
        MsgRouter.instance.AddMsgListener<MsgResponseMomentsUpdateOneMoment>(OnMsgResponseMomentsUpdateOneMoment);
        MsgRouter.instance.AddMsgListener<MsgResponseMomentsAttentions>(OnMsgResponseMomentsAttentions);
        MsgRouter.instance.AddMsgListener<MsgResponseMomentsFans>(OnMsgResponseMomentsFans);
        MsgRouter.instance.AddMsgListener<MsgResponseNoticeMomentsUpdate>(OnMsgResponseNoticeMomentsUpdate);
        MsgRouter.instance.AddMsgListener<MsgResponseMomentsReceive>(OnMsgResponseMomentsReceive);
        MsgRouter.instance.AddMsgListener<MsgResponseMomentsNoticeUpdateList>(OnMsgResponseMomentsNoticeUpdateList);
        MsgRouter.instance.AddMsgListener<MsgResponseNoticeFriendMomentsUpdate>(OnMsgResponseNoticeFriendMomentsUpdate);
        MsgRouter.instance.AddMsgListener<MsgResponseDeleteMoment>(OnMsgDeleteMoment);

        // OnPlayerCreate depends on synced player data, so self data is built on this event rather
        // than in Init.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnPlayerCreate);

        dataMap.Add(MomentRightViewType.Find, new MomentDataList(dataPool));
        dataMap.Add(MomentRightViewType.Attention, new MomentDataList(dataPool));
        dataMap.Add(MomentRightViewType.Personal, new MomentDataList(dataPool));
        dataMap.Add(MomentRightViewType.FriendCricle, new MomentDataList(dataPool));
        dataMap.Add(MomentRightViewType.City, new MomentDataList(dataPool));
        dataMap.Add(MomentRightViewType.SingleNotice, new MomentDataList(dataPool));

        List<int> result;
        BeautyControl.LoadVer(out result);

        isLocationEnable = false;
    }

    /// <summary>
    /// Loads the city-code table asynchronously and holds a resource reference until parsing
    /// finishes, then releases it. Each line must have at least two '|' fields with a numeric first
    /// field, and every name must be new, because entries are added with Add.
    /// </summary>
    void DecodeBaiduMapCityCode()
    {
        ResourceManager.AddRef("data/baidumapcitycode.txt", false);

        ResourceManager.LoadAsset("data/baidumapcitycode.txt", new System.Action<Object, string>((o, p) =>
        {
            string content = (o as TextAsset).text;

            string[] lines = content.Split('\n');
            foreach (string line in lines)
            {
                string[] s = line.Split('|');
                mapCityCodeDict.Add(s[1], int.Parse(s[0]));
            }

            ResourceManager.RemoveRef("data/baidumapcitycode.txt", true);
        }), "");
    }

    /// <summary>
    /// Refreshes the own head icon from synced player data when icon data is present. It uses
    /// headImgInfo and selfPlayerMomentData, so it needs OnPlayerCreate to have run first.
    /// </summary>
    void OnHttpServerReturn(object obj)
    {
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player.player_icon_data != null)
        {
            RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("player_icon_data", OnPlayerHeadIconUpdate);
            headImgInfo.Prase(RoleControl.SelfData.SyncData.player.player_icon_data);
            selfPlayerMomentData.playerIcon = headImgInfo.ToMomentPlayerIcon();
        }
    }

    /// <summary>
    /// The per-view lists are cleared before the shared pool. The dataMap keys themselves stay in
    /// place, so later handlers can still index them. noticeNum and HasNewFriendCircle are reset
    /// through their properties, so their events fire if the values were nonzero or true.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        foreach (var map in dataMap)
        {
            map.Value.Clear();
        }

        dataPool.Clear();
        idolsList.Clear();
        fansList.Clear();

        noticeList.Clear();
        ClearCachedImgs();

        // Uids queued for deferred notice removal belong to the old role and must not be applied
        // to the next one.
        removeNoticeUidList.Clear();

        HasNewFriendCircle = false;
        noticeNum = 0;
        selfPlayerMomentData = null;
        otherPlayerMomentData = null;
        currentConcernPlayerId = 0;
    }

    /// <summary>
    /// Returns without changes unless the full SelfData, SyncData and player chain is present.
    /// Location and head icon objects are rebuilt each time, and the previous head icon is cleared
    /// first.
    /// </summary>
    void OnPlayerCreate(object obj)
    {
        if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null || RoleControl.SelfData.SyncData.player == null)
            return;

        CreateSelfPlayerMomentData();
        locationInfo = new LocationInfo();

        if (headImgInfo != null)
            headImgInfo.Clear();

        headImgInfo = new HeadImgInfo();

        if (RoleControl.SelfData.SyncData.player.city_data != null)
        {
            // The callback keeps locationInfo in step with later city_data updates, while the
            // parse here fills it at once.
            RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("city_data", OnCityInfoUpdate);
            locationInfo.Prase(RoleControl.SelfData.SyncData.player.city_data);
            selfPlayerMomentData.cityInfo = locationInfo.ToCityMomentInfo();
            // A fresh location is requested only when the static switch is on and the synced city
            // data does not show a located position.
            if (isLocationEnable && !locationInfo.hasLocated)
                ControlManager.Get<MomentControl>().GetLocation();
        }

        if (RoleControl.SelfData.SyncData.player.player_icon_data != null)
        {
            RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("player_icon_data", OnPlayerHeadIconUpdate);
            headImgInfo.Prase(RoleControl.SelfData.SyncData.player.player_icon_data);
            selfPlayerMomentData.playerIcon = headImgInfo.ToMomentPlayerIcon();
        }

        // The friend-circle list is reset so that its first entry is the own profile entry.
        // OnMsgResponsePlayerMomentDatas later writes popularity into index 0 on that basis.
        var selfData = MomentUtil.PlayerData2MomentData(selfPlayerMomentData);
        dataMap[MomentRightViewType.FriendCricle].Clear();
        dataMap[MomentRightViewType.FriendCricle].Add(selfData);

        // The followed-player list and the notice count are requested only once the self profile
        // exists.
        MsgReqMomentAttentionList();
        MsgReqMomentsUpdateNum();
    }

    /// <summary>
    /// Copies the basic fields from the synced player. If server_force_id is not an unsigned
    /// integer, the error is logged and serverId falls back to 0.
    /// </summary>
    void CreateSelfPlayerMomentData()
    {
        Player player = RoleControl.SelfData.SyncData.player;

        selfPlayerMomentData = new PlayerMomentData();
        selfPlayerMomentData.career = player.career;
        selfPlayerMomentData.playerModelId = player.model_id;
        selfPlayerMomentData.playerName = player.player_name;
        selfPlayerMomentData.playerId = player.player_id;
        selfPlayerMomentData.level = player.level;
        selfPlayerMomentData.description = string.Empty;
        uint serverId;
        if (!uint.TryParse(RoleControl.SelfData.SyncData.syncselfset.server_force_id, out serverId))
        {
            Debug.LogError("server_force_id  异常 + " + RoleControl.SelfData.SyncData.syncselfset.server_force_id);
            serverId = 0;
        }
        selfPlayerMomentData.serverId = (int)serverId;
    }

    /// <summary>
    /// Rejects input with fewer than five fields or a non-integer field 3, showing tip 1001591 in
    /// both cases. Otherwise field 3 becomes the city code, field 0 goes through Str2Int as the
    /// country code, field 4 becomes the province and field 2 the city.
    /// </summary>
    public void OnLocationReturn(string location)
    {
        //location 格式：111.830013|37.490623|阳泉市|1309|山西省 
        string[] locs = location.Split('|');
        if (locs.Length < 5)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001591));
            return;
        }

        int cityCode;
        if (!int.TryParse(locs[3], out cityCode))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001591));
            return;
        }

        UpdateLoaction(StringUtil.Str2Int(locs[3]), StringUtil.Str2Int(locs[0]), locs[4], locs[2]);
    }

    /// <summary>
    /// Applies the removals queued by SingleNotice updates. Every notice whose uid was queued is
    /// deleted, and then the queue is emptied so it is not applied twice.
    /// </summary>
    public void RemoveNotices()
    {
        for (int i = 0; i < removeNoticeUidList.Count; ++i)
            noticeList.RemoveAll(notice => notice.uid == removeNoticeUidList[i]);
        removeNoticeUidList.Clear();
    }

    List<string> removeNoticeUidList = new List<string>();

    /// <summary>
    /// The All view has no list of its own and is ignored. A SingleNotice update queues its uids
    /// for RemoveNotices and clears the old SingleNotice list before parsing. Any other view except
    /// Personal first drops moments from blacklisted players. Those dropped uids are also purged
    /// from every list and from the pool, so a blocked player's moment is removed everywhere. A
    /// Personal update is parsed without this filter.
    /// </summary>
    void UpdateMomentDataListByType(MomentRightViewType type, List<MomentsPerData> datas)
    {
        if (type == MomentRightViewType.All)
            return;

        if (type == MomentRightViewType.SingleNotice)
        {
            for (int i = 0; i < datas.Count; ++i)
            {
                removeNoticeUidList.Add(datas[i].uid);
            }
            if (dataMap.ContainsKey(MomentRightViewType.SingleNotice))
                dataMap[MomentRightViewType.SingleNotice].Clear();
        }
        else if (type != MomentRightViewType.Personal)
        {
            // Matches are collected first and removed afterwards, so that removing from datas does
            // not shift indexes during the scan.
            List<MomentsPerData> blackList = new List<MomentsPerData>();
            for (int i = 0; i < datas.Count; i++)
            {
                if (ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendTypeById(datas[i].player_id) == FriendType.BlackList)
                {
                    blackList.Add(datas[i]);
                }
            }
            for (int i = 0; i < blackList.Count; i++)
            {
                RemoveAllUids(blackList[i].uid);
                datas.Remove(blackList[i]);
            }
        }
        if (!dataMap.ContainsKey(type))
            dataMap.Add(type, new MomentDataList(dataPool));

        dataMap[type].Prase(datas);

        EventManager.Send(EventEnum.OnMomentsUpdate, type);
    }

    /// <summary>
    /// Appends one moment to the given view, creating its list on first use; the All view is
    /// ignored as in UpdateMomentDataListByType.
    /// </summary>
    void AddMomentDataList(MomentRightViewType type, MomentsPerData data)
    {
        if (type == MomentRightViewType.All)
            return;

        if (!dataMap.ContainsKey(type))
            dataMap.Add(type, new MomentDataList(dataPool));

        dataMap[type].Add(data);
        EventManager.Send(EventEnum.OnMomentsUpdate, type);
    }

    void OnMsgResponsePlayerMomentLists(Msg m, BaseConnector connector)
    {
        MsgResponsePlayerMomentLists msg = m as MsgResponsePlayerMomentLists;
        UpdateMomentDataListByType(MomentRightViewType.Personal, msg.moment_list);
    }
    /// <summary>
    /// For this role's own id, the profile is rebuilt, keeps the city taken from locationInfo, and
    /// copies its popularity into the friend-circle entry at index 0 when that entry exists. For
    /// any other id, the profile is appended to the Personal list. The player-info event is sent in
    /// both cases.
    /// </summary>
    void OnMsgResponsePlayerMomentDatas(Msg m, BaseConnector connector)
    {
        MsgResponsePlayerMomentDatas msg = m as MsgResponsePlayerMomentDatas;

        if (msg.player_id == RoleModel.PlayerId)
        {
            selfPlayerMomentData = PlayerMomentData.Create(msg);
            selfPlayerMomentData.cityInfo = locationInfo.ToCityMomentInfo();
            if (dataMap[MomentRightViewType.FriendCricle].count > 0)
                dataMap[MomentRightViewType.FriendCricle][0].popularity = selfPlayerMomentData.popularity;
        }
        else
        {
            otherPlayerMomentData = PlayerMomentData.Create(msg);
            var otherData = MomentUtil.PlayerData2MomentData(otherPlayerMomentData);
            dataMap[MomentRightViewType.Personal].Add(otherData);
            EventManager.Send(EventEnum.OnMomentsUpdate, MomentRightViewType.Personal);
        }

        EventManager.Send(EventEnum.OnMomentsPlayerInfoUpdate, msg.player_id);
    }

    void OnMsgResponseMomentsByType(Msg m, BaseConnector connector)
    {
        MsgResponseMomentsByType msg = m as MsgResponseMomentsByType;
        UpdateMomentDataListByType(MomentUtil.GetMomentRightViewType(msg.resp_type), msg.moment_list);
    }

    /// <summary>
    /// With update_type 1, the returned moment replaces the pooled item under its uid and a
    /// single-item event is sent. Any other update type appends the moment to the friend-circle
    /// list.
    /// </summary>
    void OnMsgResponseMomentsUpdateOneMoment(Msg m, BaseConnector connector)
    {
        MsgResponseMomentsUpdateOneMoment msg = m as MsgResponseMomentsUpdateOneMoment;

        if (msg.update_type == 1)
        {
            var data = new MomentItemData(msg.moment_data);
            dataPool[data.uid] = data;
            EventManager.Send(EventEnum.OnMomentsSingleDataUpdate, null);
        }
        else
        {
            AddMomentDataList(MomentRightViewType.FriendCricle, msg.moment_data);
        }
    }

    /// <summary>
    /// update_type 0 replaces the followed-player list, 1 appends to it, and 2 removes the listed
    /// players. Any other value changes nothing, but the Idols update event is still sent.
    /// </summary>
    void OnMsgResponseMomentsAttentions(Msg m, BaseConnector connector)
    {
        MsgResponseMomentsAttentions msg = m as MsgResponseMomentsAttentions;
        switch (msg.update_type)
        {
            case 0:
                {
                    idolsList.Clear();
                    SetSimplifyDataList(msg.player_list, idolsList);
                }
                break;
            case 1:
                {
                    SetSimplifyDataList(msg.player_list, idolsList);
                }
                break;
            case 2:
                {
                    DeleteIdols(msg);
                }
                break;
        }

        EventManager.Send(EventEnum.OnMomentsUpdate, MomentRightViewType.Idols);
    }

    /// <summary>
    /// Compares every followed player against every id in the message. Matches are removed after
    /// the scan so the loop indexes stay valid.
    /// </summary>
    void DeleteIdols(MsgResponseMomentsAttentions msg)
    {
        List<PlayerMomentSimplifyData> removeList = new List<PlayerMomentSimplifyData>();
        for (int i = 0; i < idolsList.Count; i++)
        {
            for (int j = 0; j < msg.player_list.Count; j++)
            {
                if (idolsList[i].playerId == msg.player_list[j].player_id)
                {
                    removeList.Add(idolsList[i]);
                }
            }
        }
        for (int i = 0; i < removeList.Count; i++)
        {
            idolsList.Remove(removeList[i]);
        }
    }


    /// <summary>
    /// Wraps each server entry and appends it. The list is not cleared here, so callers decide
    /// whether to replace or extend it.
    /// </summary>
    void SetSimplifyDataList(List<PlayerMomentsSimpleData> playerList, List<PlayerMomentSimplifyData> outList)
    {
        PlayerMomentSimplifyData simpleData;
        for (int i = 0; i < playerList.Count; i++)
        {
            simpleData = new PlayerMomentSimplifyData();
            simpleData.simpleData = playerList[i];
            outList.Add(simpleData);
        }
    }

    /// <summary>
    /// Page 1 starts the fans list over; later pages are appended after it.
    /// </summary>
    void OnMsgResponseMomentsFans(Msg m, BaseConnector connector)
    {
        MsgResponseMomentsFans msg = m as MsgResponseMomentsFans;

        if (msg.page == 1) fansList.Clear();
        SetSimplifyDataList(msg.player_list, fansList);

        EventManager.Send(EventEnum.OnMomentsUpdate, MomentRightViewType.Fans);
    }


    /// <summary>
    /// While the notices or single-notice view is open, the unread count is zeroed and the full
    /// notice list is requested again. Otherwise the server's count is stored, and views are told
    /// of the change through the noticeNum setter.
    /// </summary>
    void OnMsgResponseNoticeMomentsUpdate(Msg m, BaseConnector connector)
    {
        MsgResponseNoticeMomentsUpdate msg = m as MsgResponseNoticeMomentsUpdate;

        if (ViewManager.Get<WndFriend>().GetMomentRightType() == MomentRightViewType.SingleNotice
            || ViewManager.Get<WndFriend>().GetMomentRightType() == MomentRightViewType.Notices)
        {
            noticeNum = 0;
            MsgReqMomentsUpdateList();
        }
        else
            noticeNum = (int)msg.num;
    }

    /// <summary>
    /// Gifts are sorted newest first by send_time. Each gift becomes a type-2 VoteRecordInfo, with
    /// its unsigned fields cast to int.
    /// </summary>
    void OnMsgResponseMomentsReceive(Msg m, BaseConnector connector)
    {
        MsgResponseMomentsReceive msg = m as MsgResponseMomentsReceive;

        List<VoteRecordInfo> giftList = new List<VoteRecordInfo>();

        msg.reveive_gifts.Sort((PlayerMomentGiftReceiveData a, PlayerMomentGiftReceiveData b) => { return b.send_time.CompareTo(a.send_time); });

        for (int i = 0; i < msg.reveive_gifts.Count; i++)
        {
            var giftData = msg.reveive_gifts[i];
            var voteInfo = new VoteRecordInfo();
            voteInfo.type = 2;
            voteInfo.player_id = (int)giftData.send_player_id;
            voteInfo.vote_num = (int)giftData.send_add_value;
            voteInfo.player_name = giftData.send_name;
            voteInfo.item_id = (int)giftData.send_item_id;
            voteInfo.item_num = (int)giftData.send_num;

            giftList.Add(voteInfo);
        }

        EventManager.Send(EventEnum.OnSingReceiveFlowersReturn, giftList);
    }

    /// <summary>
    /// The list is re-sorted after each append, newest sendTime first. The result matches a single
    /// sort after all appends.
    /// </summary>
    void OnMsgResponseMomentsNoticeUpdateList(Msg m, BaseConnector connector)
    {
        MsgResponseMomentsNoticeUpdateList msg = m as MsgResponseMomentsNoticeUpdateList;

        for (int i = 0; i < msg.notice_list.Count; i++)
        {
            var notice = PlayerMomentNoticeData.Create(msg.notice_list[i]);
            noticeList.Add(notice);
            noticeList.Sort((PlayerMomentNoticeData a, PlayerMomentNoticeData b) => { return b.sendTime.CompareTo(a.sendTime); });
        }
        EventManager.Send(EventEnum.OnMomentsUpdate, MomentRightViewType.Notices);
    }

    /// <summary>
    /// The red point is raised only when the friend-circle view is not the one being shown.
    /// </summary>
    void OnMsgResponseNoticeFriendMomentsUpdate(Msg m, BaseConnector connector)
    {
        if (ViewManager.Get<WndFriend>().GetMomentRightType() != MomentRightViewType.FriendCricle)
            HasNewFriendCircle = true;
    }

    void OnMsgDeleteMoment(Msg m, BaseConnector connector)
    {
        var msg = m as MsgResponseDeleteMoment;
        var uid = msg.uid;
        RemoveAllUids(uid);
        // The All type tells listeners that any view may have lost an entry.
        EventManager.Send(EventEnum.OnMomentsUpdate, MomentRightViewType.All);
    }

    /// <summary>
    /// Removes the uid from every per-view list and then from the shared pool, so no list keeps an
    /// entry for a deleted moment.
    /// </summary>
    void RemoveAllUids(string uid)
    {
        foreach (var map in dataMap)
            map.Value.Remove(uid);

        dataPool.RemoveAll(uid);
    }



    public void MsgReqMomentsUpdateNum()
    {
        MsgRequestMomentsUpdateNum msg = new MsgRequestMomentsUpdateNum();
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentsUpdateList()
    {
        MsgRequestMomentsUpdateList msg = new MsgRequestMomentsUpdateList();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The moment is removed locally right after sending, without waiting for the server's delete
    /// response. The handler for that response removes the same uid again.
    /// </summary>
    public void MsgReqDeleteMoments(string uid)
    {
        MsgRequestDeleteMoments msg = new MsgRequestDeleteMoments();
        msg.uid = uid;
        NetManager.SendMsg(msg);

        RemoveAllUids(uid);
        EventManager.Send(EventEnum.OnMomentsUpdate, MomentRightViewType.All);
    }

    public void MsgReqMomentsInPlayer(uint playerId, MomentRequestUpdateOp option)
    {
        MsgRequestMomentsInPlayer msg = new MsgRequestMomentsInPlayer();
        msg.player_id = playerId;
        msg.req_data = option;
        NetManager.SendMsg(msg);
    }

    public void MsgReqPlayerMoments(uint player_id)
    {
        MsgRequestPlayerMoments msg = new MsgRequestPlayerMoments();
        msg.player_id = player_id;
        NetManager.SendMsg(msg);
    }

    public void MsgReqLikeMoments(string uid)
    {
        //对动态点赞
        MsgRequestLikeMoments msg = new MsgRequestLikeMoments();
        msg.uid = uid;
        NetManager.SendMsg(msg);
    }

    public void MsgReqCancelLikeMoments(string uid)
    {
        //对动态取消点赞
        MsgRequestCancelLikeMoments msg = new MsgRequestCancelLikeMoments();
        msg.uid = uid;
        NetManager.SendMsg(msg);
    }

    public void MsgReqSendMoments(string contents, List<PicData> pic_data, CityMomentInfo city_info, ChatVoice voice_data)
    {
        //发表动态
        MsgRequestSendMoments msg = new MsgRequestSendMoments();
        msg.contents = contents;
        msg.pic_data = pic_data;
        msg.city_info = city_info;
        msg.voice_data = voice_data;
        NetManager.SendMsg(msg);
    }

    public void MsgReqCommentsMoments(string uid, string comments, MomentsPlayerData receive_player)
    {
        //评论动态
        MsgRequestCommentsMoments msg = new MsgRequestCommentsMoments();
        msg.uid = uid;
        msg.comments = comments;
        msg.receive_player = receive_player;
        NetManager.SendMsg(msg);
    }

    public void MsgReqCancelCommentsMoments(string uid, uint comment_id)
    {
        //对动态取消评论
        MsgRequestCancelCommentsMoments msg = new MsgRequestCancelCommentsMoments();
        msg.uid = uid;
        msg.comment_id = comment_id;
        NetManager.SendMsg(msg);
    }

    public void MsgReqGetSomeMoments(List<string> uid_list)
    {
        //拉取列表动态
        MsgRequestGetSomeMoments msg = new MsgRequestGetSomeMoments();
        msg.uid_list = uid_list;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentsInFriends(MomentRequestUpdateOp req_data)
    {
        //拉取朋友圈动态
        MsgRequestMomentsInFriends msg = new MsgRequestMomentsInFriends();
        msg.req_data = req_data;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentsInAttentions(MomentRequestUpdateOp req_data)
    {
        //拉取关注的人的动态 
        MsgRequestMomentsInAttentions msg = new MsgRequestMomentsInAttentions();
        msg.req_data = req_data;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentsInWorlds(MomentRequestUpdateOp req_data)
    {
        //拉取世界动态
        MsgRequestMomentsInWorlds msg = new MsgRequestMomentsInWorlds();
        msg.req_data = req_data;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentsInCity(MomentRequestUpdateOp req_data, CityMomentInfo city_code)
    {
        //拉取附近动态
        MsgRequestMomentsInCity msg = new MsgRequestMomentsInCity();
        msg.req_data = req_data;
        msg.city_code = city_code;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentsDoAttention(uint attention_id, uint op_type)
    {
        //请求关注
        MsgRequestMomentsDoAttention msg = new MsgRequestMomentsDoAttention();
        msg.attention_id = attention_id;
        msg.op_type = op_type;
        NetManager.SendMsg(msg);

        // Op type 1 discards the cached Attention feed, so it will be filled again from the
        // server.
        if (op_type == 1 && dataMap.ContainsKey(MomentRightViewType.Attention))
            dataMap[MomentRightViewType.Attention].Clear();
    }

    public void MsgReqMomentsPlayerReceiveGift(uint player_id)
    {
        //查看收花
        MsgRequestMomentsPlayerReceiveGift msg = new MsgRequestMomentsPlayerReceiveGift();
        msg.player_id = player_id;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentModifyLocation(CityMomentInfo city_info)
    {
        MsgRequestMomentModifyLocation msg = new MsgRequestMomentModifyLocation();
        msg.city_info = city_info;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentModifyDescription(string str_des)
    {
        MsgRequestMomentModifyDescription msg = new MsgRequestMomentModifyDescription();
        msg.str_des = str_des;
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentAttentionList()
    {
        MsgRequestMomentAttentionList msg = new MsgRequestMomentAttentionList();
        NetManager.SendMsg(msg);
    }

    public void MsgReqMomentFansList()
    {
        MsgRequestMomentFansList msg = new MsgRequestMomentFansList();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Records the player being viewed and empties the Personal list. For another player, the old
    /// profile is dropped and that player's profile is requested. For this role, the own profile
    /// entry is added at once. In both cases the first page of the player's moments is requested,
    /// and the mediator is switched to the role-info and personal views.
    /// </summary>
    public void GetPlayerMomentData(uint playerId, MomentMediator meditor)
    {
        currentConcernPlayerId = playerId;
        if (dataMap.ContainsKey(MomentRightViewType.Personal))
        {
            if (dataMap[MomentRightViewType.Personal].count > 0)
                dataMap[MomentRightViewType.Personal].Clear();
        }

        if (currentConcernPlayerId != RoleModel.PlayerId)
        {
            otherPlayerMomentData = null;
            MsgReqPlayerMoments(playerId);
        }
        else
        {
            var selfData = MomentUtil.PlayerData2MomentData(selfPlayerMomentData);
            dataMap[MomentRightViewType.Personal].Add(selfData);
        }

        MsgReqMomentsInPlayer(playerId, new MomentRequestUpdateOp() { op_type = 0 });
        meditor.leftType = MomentLeftViewType.RoleInfo;
        meditor.rightType = MomentRightViewType.Personal;
    }

    /// <summary>
    /// Returns the sendTime of the last entry in the view's list, or 0 when the view has no list or
    /// the list is empty. For example, a count of 3 reads index 2.
    /// </summary>
    public uint GetLastMsgSendTime(MomentRightViewType type)
    {
        if (!dataMap.ContainsKey(type))
            return 0;

        if (dataMap[type].count == 0)
            return 0;
        else
        {
            int lastIndex = dataMap[type].count;
            return dataMap[type][lastIndex - 1].sendTime;
        }
    }

    public LocationInfo locationInfo;
    public HeadImgInfo headImgInfo;
    /// <summary>
    /// Static, so it is shared across instances. Init resets it to false, and OnPlayerCreate reads
    /// it before asking for a location.
    /// </summary>
    public static bool isLocationEnable = false;

    /// <summary>
    /// Re-parses city data when the synced field changes. It skips the parse if OnPlayerCreate has
    /// not yet built locationInfo.
    /// </summary>
    void OnCityInfoUpdate()
    {
        if (locationInfo != null)
            locationInfo.Prase(RoleControl.SelfData.SyncData.player.city_data);
    }

    void OnPlayerHeadIconUpdate()
    {
        if (headImgInfo != null)
            headImgInfo.Prase(RoleControl.SelfData.SyncData.player.player_icon_data);
    }

    public void UpdateLoaction(int cityCode, int countryCode, string province, string city)
    {
        ReqUploadLocationData(cityCode, countryCode, province, city);
    }

    public void ReqUploadIcon(string url, string smallUrl)
    {
        MsgUploadIconRequest request = new MsgUploadIconRequest();
        request.pic_url = url;
        request.small_pic_url = smallUrl;
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// A true argument sends hide_state 0 here, whereas ReqUpdateLocationState sends 1 for a true
    /// argument.
    /// </summary>
    public void ReqUpdateIconState(bool hidePic)
    {
        MsgUpdateIconStateRequest request = new MsgUpdateIconStateRequest();
        request.hide_state = hidePic ? 0 : 1;
        NetManager.SendMsg(request);
    }

    public void ReqDelIcon()
    {
        MsgDelIconRequest request = new MsgDelIconRequest();
        NetManager.SendMsg(request);
    }

    /// <summary>
    /// The localized words 1001593 and 1001594 are removed from the province and city names before
    /// upload.
    /// </summary>
    public void ReqUploadLocationData(int cityCode, int countryCode, string province, string city)
    {
        MsgUpLoadLocationDataRequest request = new MsgUpLoadLocationDataRequest();
        request.city_code = cityCode;
        request.country_code = countryCode;
        request.province_des = province.Replace(LanguageManager.GetWord(1001593), "");
        request.city_des = city.Replace(LanguageManager.GetWord(1001594), "");
        NetManager.SendMsg(request);
    }

    public void ReqUpdateLocationState(bool hideSate)
    {
        MsgUpdateLocationDataStateRequest request = new MsgUpdateLocationDataStateRequest();
        request.hide_state = hideSate ? 1 : 0;
        NetManager.SendMsg(request);
    }
}
