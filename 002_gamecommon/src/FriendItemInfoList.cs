/*
 * Keeps the local player's friend relations in dictionaries keyed by player id and turns them into
 * sorted lists and group rows for display. The relations are friends, black list, recent
 * teammates, recent helpers and enemies, plus a recent-chat dictionary. Server lists come in
 * through the InitOrOver, Add, Update and Remove batch methods, which pass each record to
 * AddFriendItemInfo, UpdateFriendItemInfo or RemoveFriendItemInfo. Those three pick the target
 * dictionary through GetFriendListByFriendType and also keep the matching recent-chat entry in
 * step. Many batch methods send an EventManager event after changing state. InitOrOverFriendGroup
 * and GetFriendGroupInfoList fill tempGroupDic, which GetCurInsertGroupPlace counts through.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using BRIBETEC.Linq;

public class FriendItemInfoList
{
    /// <summary>
    /// Group definitions keyed by group uid; InitOrOverFriendGroup clears and refills this, and
    /// GetFriendGroupInfoList builds one row per entry.
    /// </summary>
    private Dictionary<uint, FriendGroupData> _friendGroupDataDic;

    /// <summary>
    /// Friends keyed by playerid; GetFriendTypeById checks this dictionary before the black list,
    /// so an id in both reports Friend.
    /// </summary>
    private Dictionary<uint, FriendItemInfo> _friendItemInfoList;

    private Dictionary<uint, FriendItemInfo> _blackItemInfoList;

    /// <summary>
    /// Chat contacts keyed by playerid. The relation methods never add or remove entries here; they
    /// only rewrite the struct, chatContent source or friendType of entries that already exist.
    /// </summary>
    private Dictionary<uint, FriendItemInfo> _recentlyConnectFriendList;

    /// <summary>
    /// Rebuilt from its dictionary on every read of SortedFriendItemInfoList, so a list returned
    /// earlier is not updated in place.
    /// </summary>
    private List<FriendItemInfo> _sortFriendList = new List<FriendItemInfo>();

    private List<FriendItemInfo> _sortBlackList = new List<FriendItemInfo>();

    private List<FriendItemInfo> _sortRecentlyList = new List<FriendItemInfo>();

    /// <summary>
    /// Replaced, not copied, by the RecommendFriendItemInfoList setter.
    /// </summary>
    private List<FriendStruct> _recommendFriendItemInfoList;

    /// <summary>
    /// Created on first read of OnLineFiendInfoList and reused after that.
    /// </summary>
    private List<FriendItemInfo> _onlineFriendInfoList;

    private Dictionary<uint, FriendItemInfo> _recentlyTeamerInfoDic;

    private Dictionary<uint, FriendItemInfo> _recentlyHelperInfoDic;

    private Dictionary<uint, FriendItemInfo> _enemyInfoDic;

    private List<FriendItemInfo> _enemyItemInfoList = new List<FriendItemInfo>();

    /// <summary>
    /// Keyed by group index; every group index seen by InitOrOverFriendGroup or
    /// GetFriendGroupInfoList gets an empty list here, and GetCurInsertGroupPlace counts keys and
    /// list sizes.
    /// </summary>
    public Dictionary<int, List<FriendItemInfo>> tempGroupDic;

    public FriendItemInfo curSelectMoveFriendGroupInfo;

    /// <summary>
    /// Index of the last group with group_type 1 seen while loading or listing groups.
    /// </summary>
    private int _allFriendIndex;

    /// <summary>
    /// Index of the last group with group_type 2 seen while loading or listing groups.
    /// </summary>
    private int _blackListIndex;

    public FriendItemInfo curSelectedFriendItemInfo;

    private LoveModel _loveModel;

    /// <summary>
    /// Limit on groups of type 10 before GetFriendGroupInfoList stops appending its placeholder
    /// row; starts at 10 and is replaced by the config value whenever config 505 is found.
    /// </summary>
    private int _diyCreateNewGroupCount = 10;

    /// <summary>
    /// Cached after the first successful lookup in GetFriendGroupInfoList.
    /// </summary>
    private ConfigConstconfig _diyCreateNewGroupCountConfig;

    public FriendItemInfoList()
    {
        this._friendGroupDataDic = new Dictionary<uint, FriendGroupData>();
        this._friendItemInfoList = new Dictionary<uint, FriendItemInfo>();
        this._blackItemInfoList = new Dictionary<uint, FriendItemInfo>();
        this._recentlyConnectFriendList = new Dictionary<uint, FriendItemInfo>();
        this._recommendFriendItemInfoList = new List<FriendStruct>();
        this._recentlyTeamerInfoDic = new Dictionary<uint, FriendItemInfo>();
        this._recentlyHelperInfoDic = new Dictionary<uint, FriendItemInfo>();
        this._enemyInfoDic = new Dictionary<uint, FriendItemInfo>();
        this.tempGroupDic = new Dictionary<int, List<FriendItemInfo>>();
        // Fetched once here; GetFriendTitleAndQinmidu reads LoverID from it.
        this._loveModel = ModelManager.Get<LoveModel>();
    }

    public Dictionary<uint, FriendGroupData> FriendGroupDataDic
    {
        get
        {
            return this._friendGroupDataDic;
        }
    }

    public Dictionary<uint, FriendItemInfo> FriendsItemInfoList
    {
        get
        {
            return this._friendItemInfoList;
        }
    }

    public Dictionary<uint, FriendItemInfo> BlackItemInfoList
    {
        get
        {
            return this._blackItemInfoList;
        }
    }

    public Dictionary<uint, FriendItemInfo> RecentlyConnectFriendList
    {
        get
        {
            return this._recentlyConnectFriendList;
        }
    }

    public Dictionary<uint, FriendItemInfo> EnemyInfoDic
    {
        get
        {
            return this._enemyInfoDic;
        }
    }

    public Dictionary<uint, FriendItemInfo> RecentlyTeamerInfoDic
    {
        get
        {
            return this._recentlyTeamerInfoDic;
        }
    }

    public Dictionary<uint, FriendItemInfo> RecentlyHelperInfoDic
    {
        get
        {
            return this._recentlyHelperInfoDic;
        }
    }

    public void AddRecentlyConnectFriend(FriendItemInfo info)
    {
        if (info == null)
        {
            return;
        }

        // A new contact stores the passed object itself. For a known contact only the timestamp is
        // refreshed, and the other fields of the passed info are ignored.
        if (!this._recentlyConnectFriendList.ContainsKey(info.friendStruct.playerid))
        {
            // The stored value is ServerTime.seconds divided by 1000 and truncated to int;
            // SortedRecentlyItemInfoList and SortedFriendItemInfoList order by it.
            info.lastChatTime = (int)(ServerTime.seconds / 1000uL);
            this._recentlyConnectFriendList.Add(info.friendStruct.playerid, info);
        }
        else
        {
            FriendItemInfo friendItemInfo = this._recentlyConnectFriendList[info.friendStruct.playerid];
            friendItemInfo.lastChatTime = (int)(ServerTime.seconds / 1000uL);
        }
    }

    public List<FriendStruct> RecommendFriendItemInfoList
    {
        get
        {
            return this._recommendFriendItemInfoList;
        }
        set
        {
            // The old list object is emptied before the swap, so a caller still holding the old
            // reference sees it empty. Listeners are then told about the new list.
            this._recommendFriendItemInfoList.Clear();
            this._recommendFriendItemInfoList = value;
            EventManager.Send(EventEnum.OnRecommendFriendInfoRecived, null);
        }
    }

    public List<uint> RecentlyConnectFriendIdList
    {
        get
        {
            // A new list on every read, in dictionary enumeration order.
            List<uint> list = new List<uint>();
            Dictionary<uint, FriendItemInfo>.Enumerator enumerator = this.RecentlyConnectFriendList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                FriendItemInfo value = enumerator.Current.Value;
                list.Add(value.friendStruct.playerid);
            }
            return list;
        }
    }

    public FriendType GetFriendTypeById(uint playerID)
    {
        // Only the friend and black-list dictionaries are checked, so an id found only among
        // teammates, helpers or enemies reports Stranger.
        if (this._friendItemInfoList.ContainsKey(playerID))
        {
            return FriendType.Friend;
        }
        else if (this._blackItemInfoList.ContainsKey(playerID))
        {
            return FriendType.BlackList;
        }
        return FriendType.Stranger;
    }

    public List<FriendItemInfo> OnLineFiendInfoList
    {
        get
        {
            if (this._onlineFriendInfoList == null)
            {
                this._onlineFriendInfoList = new List<FriendItemInfo>();
            }
            // The same list object is cleared and refilled on every read, so a reference returned
            // earlier changes when the property is read again. Only isonline equal to 1 counts
            // here.
            this._onlineFriendInfoList.Clear();
            foreach (KeyValuePair<uint, FriendItemInfo> friendEntry in this._friendItemInfoList)
            {
                if (friendEntry.Value.friendStruct.isonline == 1)
                {
                    this._onlineFriendInfoList.Add(friendEntry.Value);
                }
            }
            return this._onlineFriendInfoList;
        }
    }

    public bool IsSelfFriend(uint playerId)
    {
        // Scans the values rather than the keys; AddFriendItemInfo always uses
        // friendStruct.playerid as the key, so the result matches a key lookup.
        foreach (KeyValuePair<uint, FriendItemInfo> friendEntry in this._friendItemInfoList)
        {
            if (friendEntry.Value.friendStruct.playerid == playerId) return true;
        }

        return false;
    }

    public void InitOrOverFriendGroup(List<FriendGroupData> groupList)
    {
        // Both maps are cleared first, so the call replaces all groups. A uid repeated in
        // groupList keeps the later entry.
        this._friendGroupDataDic.Clear();
        this.tempGroupDic.Clear();
        for (int index = 0; index < groupList.Count; index++)
        {
            FriendGroupData group = groupList[index];
            if (this._friendGroupDataDic.ContainsKey(group.uid))
            {
                this._friendGroupDataDic[group.uid] = group;
            }
            else
            {
                this._friendGroupDataDic.Add(group.uid, group);
            }
            if (!this.tempGroupDic.ContainsKey(group.index))
            {
                this.tempGroupDic.Add(group.index, new List<FriendItemInfo>());
            }
            // If several groups share type 1 or 2, the last one in groupList sets the index.
            if (group.group_type == 1u)
            {
                this._allFriendIndex = group.index;
            }
            else if (group.group_type == 2u)
            {
                this._blackListIndex = group.index;
            }
        }

        // The event is sent from a timer callback registered with the value 1f. The callback
        // unregisters itself by its index before sending, so it runs once.
        TimerManager.Regist(1f, (int index) =>
        {
            TimerManager.UnRegist(index);
            EventManager.Send(EventEnum.OnUpdateFriendGroup, null);
        }, 1);
    }

    public void InitOrOverFixedGroupInfoList(List<FriendStruct> friendStructList, uint type)
    {
        if (friendStructList == null)
            return;
        // Only type 3 and type 5 map to a dictionary. Any other type keeps Max, for which
        // GetFriendListByFriendType returns null, so nothing is cleared or added.
        FriendType friendType = FriendType.Max;
        if (type == 3u)
        {
            this._recentlyTeamerInfoDic.Clear();
            friendType = FriendType.RecentlyTeamer;
        }
        else if (type == 5u)
        {
            this._recentlyHelperInfoDic.Clear();
            friendType = FriendType.RecentlyHelper;
        }
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.AddFriendItemInfo(friendStructList[i], friendType);
        }
    }

    public void UpdateFixedGroupInfoList(List<FriendStruct> friendStructList, uint type)
    {
        if (friendStructList == null)
            return;
        // Same mapping as InitOrOverFixedGroupInfoList, but existing entries are updated in place
        // and nothing is cleared.
        FriendType friendType = FriendType.Max;
        if (type == 3u)
        {
            friendType = FriendType.RecentlyTeamer;
        }
        else if (type == 5u)
        {
            friendType = FriendType.RecentlyHelper;
        }
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.UpdateFriendItemInfo(friendStructList[i], friendType);
        }
    }

    public void AddFixedGroupInfoList(List<FriendStruct> friendStructList, uint type)
    {
        if (friendStructList == null)
            return;
        // Adds without clearing; ids already present are skipped by AddFriendItemInfo.
        FriendType friendType = FriendType.Max;
        if (type == 3u)
        {
            friendType = FriendType.RecentlyTeamer;
        }
        else if (type == 5u)
        {
            friendType = FriendType.RecentlyHelper;
        }
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.AddFriendItemInfo(friendStructList[i], friendType);
        }
    }

    public void RemoveFixedGroupInfoList(List<FriendStruct> friendStructList, uint type)
    {
        if (friendStructList == null)
            return;
        // Each removal also recomputes the friendType of the player's recent-chat entry inside
        // RemoveFriendItemInfo.
        FriendType friendType = FriendType.Max;
        if (type == 3u)
        {
            friendType = FriendType.RecentlyTeamer;
        }
        else if (type == 5u)
        {
            friendType = FriendType.RecentlyHelper;
        }
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.RemoveFriendItemInfo(friendStructList[i], friendType);
        }
    }

    public void InitOrOverFriendItemInfoList(List<FriendStruct> friendStructList)
    {
        // A null list leaves the current friends untouched; an empty list clears them all.
        if (friendStructList == null)
            return;
        this._friendItemInfoList.Clear();
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.AddFriendItemInfo(friendStructList[i], FriendType.Friend);
        }
        // After the rebuild, recent-chat contacts that are neither friends nor blacklisted are
        // marked Stranger, except id 10000. This loop only marks contacts as Stranger and never
        // sets them back to Friend.
        foreach (KeyValuePair<uint, FriendItemInfo> friendEntry in this._recentlyConnectFriendList)
        {
            if (!this._friendItemInfoList.ContainsKey(friendEntry.Key) && !this._blackItemInfoList.ContainsKey(friendEntry.Key) && friendEntry.Key != 10000u)
            {
                friendEntry.Value.friendType = FriendType.Stranger;
            }
        }
        // Sent even when friendStructList is empty.
        EventManager.Send(EventEnum.OnInitedFriendInfoList, null);
    }

    public List<FriendItemInfo> SortedFriendItemInfoList
    {
        get
        {
            this._sortFriendList = Util.DicToList(this._friendItemInfoList);
            // Keys, in priority: online first, then higher qinmidu, unread before read, a
            // chatContent containing "^[self]" before one without, then newer lastChatTime and
            // newer update_time. For example, online A (qinmidu 5), online B (qinmidu 9) and
            // offline C (qinmidu 100) sort as B, A, C. LINQ orderby is stable, so full ties keep
            // dictionary order.
            this._sortFriendList = (from v in this._sortFriendList
                                    orderby v.friendStruct.isonline descending,
                                     v.friendStruct.qinmidu descending,
                                     (v.messageState == MessageState.NotRead) ? 1 : 0 descending,
                                     (!string.IsNullOrEmpty(v.chatContent) && v.chatContent.Contains("^[self]")) ? 1 : 0 descending,
                                     v.lastChatTime descending,

                                    v.friendStruct.update_time descending
                                    select v).ToList();
            return this._sortFriendList;
        }
    }

    public List<FriendItemInfo> SortBlackList()
    {
        this._sortBlackList = Util.DicToList(this._blackItemInfoList);
        // Online entries first, then newest update_time; chat state plays no part here.
        this._sortBlackList = (from v in this._sortBlackList
                               orderby v.friendStruct.isonline descending,
                                v.friendStruct.update_time descending
                               select v).ToList();
        return this._sortBlackList;
    }

    /// <summary>
    /// Comparison for List.Sort: higher qinmidu first, then higher lvl, then higher playerid. For
    /// example, two friends with qinmidu 10 and lvl 30 and 40 sort as the lvl 40 friend first.
    /// </summary>
    private int SortFriendList(FriendItemInfo a, FriendItemInfo b)
    {
        if (b.friendStruct.qinmidu == a.friendStruct.qinmidu)
        {
            if (b.friendStruct.lvl == a.friendStruct.lvl)
            {
                return b.friendStruct.playerid.CompareTo(a.friendStruct.playerid);
            }
            return b.friendStruct.lvl.CompareTo(a.friendStruct.lvl);
        }
        return b.friendStruct.qinmidu.CompareTo(a.friendStruct.qinmidu);
    }

    public List<FriendItemInfo> SortedRecentlyItemInfoList
    {
        get
        {
            this._sortRecentlyList = Util.DicToList(this._recentlyConnectFriendList);
            // Unread comes first, and lastChatTime is the second key, so the "^[self]" marker,
            // online state and update_time only order contacts whose timestamps are equal.
            this._sortRecentlyList = (from v in this._sortRecentlyList
                                      orderby (v.messageState == MessageState.NotRead) ? 1 : 0 descending,
                                        v.lastChatTime descending,
                                       (!string.IsNullOrEmpty(v.chatContent) && v.chatContent.Contains("^[self]")) ? 1 : 0 descending,
                                        v.friendStruct.isonline descending,v.friendStruct.update_time descending                                      
                                      select v).ToList();
            return this._sortRecentlyList;
        }
    }

    private int SortChatTime(FriendItemInfo a, FriendItemInfo b)
    {
        return b.lastChatTime.CompareTo(a.lastChatTime);
    }

    public List<FriendItemInfo> EnemyItemInfoList()
    {
        this._enemyItemInfoList = Util.DicToList(this._enemyInfoDic);
        // Online enemies first, then unread, then the "^[self]" marker, then newest update_time;
        // lastChatTime and qinmidu are not used.
        this._enemyItemInfoList = (from v in this._enemyItemInfoList
                                   orderby v.friendStruct.isonline descending,
                                     (v.messageState == MessageState.NotRead) ? 1 : 0 descending,
                                     (!string.IsNullOrEmpty(v.chatContent) && v.chatContent.Contains("^[self]")) ? 1 : 0 descending,
                                    v.friendStruct.update_time descending
                                   select v).ToList();
        return this._enemyItemInfoList;
    }

    public List<FriendItemInfo> SortedFriendItemBlessList
    {
        get
        {
            List<FriendItemInfo> list = new List<FriendItemInfo>();
            Dictionary<uint, FriendItemInfo>.Enumerator enumerator = this._friendItemInfoList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                FriendItemInfo value = enumerator.Current.Value;
                // Only friends who are online, whose sex differs from
                // RoleControl.SelfPlayerData.sex and whose wish_data is positive are kept; they
                // are then ordered by SortFriendList.
                if (value.friendStruct.isonline == 1 && value.friendStruct.sex != RoleControl.SelfPlayerData.sex && value.friendStruct.wish_data > 0)
                {
                    list.Add(value);
                }
            }
            list.Sort(new Comparison<FriendItemInfo>(this.SortFriendList));
            return list;
        }
    }

    public List<FriendItemInfo> SortedFriendItemMarryList
    {
        get
        {
            List<FriendItemInfo> list = new List<FriendItemInfo>();
            Dictionary<uint, FriendItemInfo>.Enumerator enumerator = this._friendItemInfoList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                FriendItemInfo value = enumerator.Current.Value;
                // The level floor is config 96011's ConstValue cast to int, looked up again for
                // each friend checked.
                if (value.friendStruct.isonline == 1 && value.friendStruct.sex != RoleControl.SelfPlayerData.sex && value.friendStruct.lvl >= (int)ConfigManager.GetConfig<ConfigConstconfig>(96011).ConstValue)
                {
                    list.Add(value);
                }
            }
            list.Sort(new Comparison<FriendItemInfo>(this.SortFriendList));
            return list;
        }
    }

    public List<FriendItemInfo> recentlyInteractiveFriendInfoList()
    {
        // Teammates come before helpers; a player in both dictionaries appears twice.
        List<FriendItemInfo> list = new List<FriendItemInfo>();
        list.AddRange(Util.DicToList(this._recentlyTeamerInfoDic));
        list.AddRange(Util.DicToList(this._recentlyHelperInfoDic));
        return list;
    }

    public void InitOrOverBlackListItemInfoList(List<FriendStruct> friendStructList)
    {
        if (friendStructList == null)
            return;
        // As with friends, a null list keeps the old black list and an empty list clears it.
        this._blackItemInfoList.Clear();
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.AddFriendItemInfo(friendStructList[i], FriendType.BlackList);
        }
    }

    public void UpdateFriendItemInfoList(List<FriendStruct> friendStructList)
    {
        if (friendStructList == null)
            return;
        for (int i = 0; i < friendStructList.Count; i++)
        {
            // Ids not already among the friends are logged and skipped, not added.
            this.UpdateFriendItemInfo(friendStructList[i], FriendType.Friend);
        }
    }

    public void UpdateBlackListItemInfoList(List<FriendStruct> friendStructList)
    {
        if (friendStructList == null)
            return;
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.UpdateFriendItemInfo(friendStructList[i], FriendType.BlackList);
        }
    }

    public void AddFriendItemInfoList(List<FriendStruct> friendStructList)
    {
        if (friendStructList == null)
            return;
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.AddFriendItemInfo(friendStructList[i], FriendType.Friend);
        }
        // The event carries the incoming list, including entries that were already friends and so
        // were skipped.
        EventManager.Send(EventEnum.OnAddFriendSucess, friendStructList);
    }

    public void AddBlackListItemInfoLit(List<FriendStruct> friendStructList)
    {
        if (friendStructList == null)
            return;
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.AddFriendItemInfo(friendStructList[i], FriendType.BlackList);
        }
        EventManager.Send(EventEnum.OnAddBlackListSuccess, friendStructList);
    }

    public void RemoveFriendItemInfoList(List<FriendStruct> friendStructList)
    {
        if (friendStructList == null)
            return;
        for (int i = 0; i < friendStructList.Count; i++)
        {
            // The event is sent with the full input list even for ids that were not present and
            // were only logged.
            this.RemoveFriendItemInfo(friendStructList[i], FriendType.Friend);
        }
        EventManager.Send(EventEnum.OnRemoveFriendSuccess, friendStructList);
    }

    public void RemoveBlackListItemInfoList(List<FriendStruct> friendStructList)
    {
        if (friendStructList == null)
            return;
        for (int i = 0; i < friendStructList.Count; i++)
        {
            this.RemoveFriendItemInfo(friendStructList[i], FriendType.BlackList);
        }
        EventManager.Send(EventEnum.OnRemoveBlackListSuccess, friendStructList);
    }

    private Dictionary<uint, FriendItemInfo> GetFriendListByFriendType(FriendType friendType)
    {
        // Friend, BlackList, RecentlyTeamer, RecentlyHelper and Enemy have dictionaries. Every
        // other value, such as Stranger, System or Max, gives null, and callers then do nothing.
        Dictionary<uint, FriendItemInfo> result = null;
        switch (friendType)
        {
            case FriendType.Friend:
                result = this._friendItemInfoList;
                break;
            case FriendType.BlackList:
                result = this._blackItemInfoList;
                break;
            case FriendType.RecentlyTeamer:
                result = this._recentlyTeamerInfoDic;
                break;
            case FriendType.RecentlyHelper:
                result = this._recentlyHelperInfoDic;
                break;
            case FriendType.Enemy:
                result = this._enemyInfoDic;
                break;
        }
        return result;
    }

    public void AddFriendItemInfo(FriendStruct friendStruct, FriendType friendType)
    {
        Dictionary<uint, FriendItemInfo> friendListByFriendType = this.GetFriendListByFriendType(friendType);
        if (friendListByFriendType == null)
            return;
        // An id already in the target dictionary is left as it is, keeping its old struct;
        // changing data goes through UpdateFriendItemInfo.
        if (!friendListByFriendType.ContainsKey(friendStruct.playerid))
        {
            FriendItemInfo friendItemInfo = new FriendItemInfo();
            friendItemInfo.friendStruct = friendStruct;
            friendItemInfo.friendType = friendType;
            // When the player is also a chat contact, the new entry copies that contact's
            // chatContent. The contact entry takes the new struct and refreshes, so the two
            // separate objects carry the same friendStruct value.
            if (this._recentlyConnectFriendList.ContainsKey(friendItemInfo.friendStruct.playerid))
            {
                friendItemInfo.chatContent = this._recentlyConnectFriendList[friendItemInfo.friendStruct.playerid].chatContent;
                this._recentlyConnectFriendList[friendStruct.playerid].friendStruct = friendStruct;
                this._recentlyConnectFriendList[friendStruct.playerid].UpdateFriendInfo();
            }
            friendListByFriendType.Add(friendStruct.playerid, friendItemInfo);
        }

    }

    public void UpdateFriendItemInfo(FriendStruct friendStruct, FriendType friendType)
    {
        Dictionary<uint, FriendItemInfo> friendListByFriendType = this.GetFriendListByFriendType(friendType);
        // GetFriendListByFriendType returns null for types without a list, and then the update
        // does nothing.
        if (friendListByFriendType == null)
            return;
        // Only entries that already exist are updated; a missing id is logged at normal level and
        // never inserted.
        if (friendListByFriendType.ContainsKey(friendStruct.playerid))
        {
            // The recent-chat entry is refreshed first, so both views show the new struct before
            // OnUpdateFriendInfo reaches listeners.
            if ( this._recentlyConnectFriendList.ContainsKey(friendStruct.playerid) )
            {
                this._recentlyConnectFriendList[friendStruct.playerid].friendStruct = friendStruct;
                this._recentlyConnectFriendList[friendStruct.playerid].UpdateFriendInfo();
            }
            FriendItemInfo itemInfo = friendListByFriendType[friendStruct.playerid];
            itemInfo.friendStruct = friendStruct;
            itemInfo.UpdateFriendInfo();

            EventManager.Send(EventEnum.OnUpdateFriendInfo, itemInfo);
            return;
        }
        Log.LogNormal(new object[]
        {
            "update not exist friend id: " + friendStruct.playerid
        });
    }

    public void RemoveFriendItemInfo(FriendStruct friendStruct, FriendType friendType)
    {
        Dictionary<uint, FriendItemInfo> friendListByFriendType = this.GetFriendListByFriendType(friendType);
        if (friendListByFriendType == null)
            return;
        if (friendListByFriendType.ContainsKey(friendStruct.playerid))
        {
            // After removal, the chat contact's type is recomputed from what remains. The black
            // list wins over friends, id 10000 becomes System, and anything else becomes Stranger.
            // For example, removing an enemy who is still a friend leaves the contact as Friend,
            // and removing a friend who is not blacklisted makes it Stranger.
            friendListByFriendType.Remove(friendStruct.playerid);
            if (this._recentlyConnectFriendList.ContainsKey(friendStruct.playerid))
            {
                if (this._blackItemInfoList.ContainsKey(friendStruct.playerid))
                {
                    this._recentlyConnectFriendList[friendStruct.playerid].friendType = FriendType.BlackList;
                    return;
                }
                else if (this._friendItemInfoList.ContainsKey(friendStruct.playerid))
                {
                    this._recentlyConnectFriendList[friendStruct.playerid].friendType = FriendType.Friend;
                    return;
                }
                else if (friendStruct.playerid == 10000u)
                {
                    this._recentlyConnectFriendList[friendStruct.playerid].friendType = FriendType.System;
                    return;
                }
                this._recentlyConnectFriendList[friendStruct.playerid].friendType = FriendType.Stranger;
                return;
            }
        }
        else
        {
            // Only a missing id in an existing dictionary is logged as an error; an unmapped
            // friendType returns earlier without logging.
            Log.LogError(new object[]
            {
                "remove not exit friend id:" + friendStruct.playerid
            });
        }
    }

    public FriendItemInfo GetFriendItemInfoById(uint id)
    {
        // The first match wins in this order: friends, helpers, teammates, enemies, black list,
        // then chat contacts. A chat contact that is also a friend therefore returns the friend
        // entry, not the contact object.
        if (this._friendItemInfoList.ContainsKey(id))
        {
            return this._friendItemInfoList[id];
        }
        else if (this._recentlyHelperInfoDic.ContainsKey(id))
        {
            return this._recentlyHelperInfoDic[id];
        }
        else if (this._recentlyTeamerInfoDic.ContainsKey(id))
        {
            return this._recentlyTeamerInfoDic[id];
        }
        else if (this._enemyInfoDic.ContainsKey(id))
        {
            return this._enemyInfoDic[id];
        }
        else if (this._blackItemInfoList.ContainsKey(id))
        {
            return this._blackItemInfoList[id];
        }
        else if (this._recentlyConnectFriendList.ContainsKey(id))
        {
            return this._recentlyConnectFriendList[id];
        }
        return null;
    }

    public FriendItemInfo GetBlackListFriendItemInfoById(uint id)
    {
        if (this._blackItemInfoList.ContainsKey(id))
        {
            return this._blackItemInfoList[id];
        }
        return null;
    }

    public List<FriendItemInfo> GetNotReadMessageFriends()
    {
        List<FriendItemInfo> list = new List<FriendItemInfo>();
        Dictionary<uint, FriendItemInfo>.Enumerator enumerator = this._recentlyConnectFriendList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            FriendItemInfo value = enumerator.Current.Value;
            // Only chat contacts are checked, and unread messages from blacklisted players are
            // left out.
            if (!this._blackItemInfoList.ContainsKey(value.friendStruct.playerid) && value.messageState == MessageState.NotRead)
            {
                list.Add(value);
            }
        }
        return list;
    }

    public List<FriendItemInfo> GetNewGroupFriendInfoList(string name)
    {
        List<FriendItemInfo> list = new List<FriendItemInfo>();
        List<FriendItemInfo> result = Util.DicToList(this._friendItemInfoList);
        // An empty name returns every friend in dictionary order without sorting.
        if (name == "")
        {
            return result;
        }
        Dictionary<uint, FriendItemInfo>.Enumerator enumerator = this._friendItemInfoList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            FriendItemInfo value = enumerator.Current.Value;
            // The match is tried in both argument orders, so either string containing the other
            // counts.
            if (AlgorithmUtil.KMPMatch(value.friendStruct.name, name) || AlgorithmUtil.KMPMatch(name, value.friendStruct.name))
            {
                list.Add(value);
            }
        }
        // Closest names come first, by ascending Levenshtein distance to the search text.
        list.Sort((FriendItemInfo a, FriendItemInfo b) => AlgorithmUtil.LevenshteinDistanceMatch(a.friendStruct.name, name) - AlgorithmUtil.LevenshteinDistanceMatch(b.friendStruct.name, name));
        return list;
    }

    public List<FriendItemInfo> GetFriendGroupInfoList()
    {
        if (this._diyCreateNewGroupCountConfig == null)
        {
            // Config 505 is only looked up until it is found once; after that the cached object
            // supplies the cap.
            this._diyCreateNewGroupCountConfig = ConfigManager.GetConfig<ConfigConstconfig>(505);
        }
        if (this._diyCreateNewGroupCountConfig != null)
        {
            this._diyCreateNewGroupCount = (int)this._diyCreateNewGroupCountConfig.ConstValue;
        }
        int customGroupCount = 0;
        List<FriendItemInfo> list = new List<FriendItemInfo>();
        Dictionary<uint, FriendGroupData>.Enumerator enumerator = this._friendGroupDataDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            FriendGroupData value = enumerator.Current.Value;
            FriendItemInfo friendItemInfo = new FriendItemInfo();
            friendItemInfo.friendGroupItemInfo = FriendGroupItemInfo.GetInstance();
            // The member counts come from the same lists the group would show, so online and total
            // counts match the displayed members.
            List<FriendItemInfo> friendItemInfoListByGroupTypeAndGroupUid = this.GetFriendItemInfoListByGroupTypeAndGroupUid(value.group_type, value.uid);
            int playerCount = friendItemInfoListByGroupTypeAndGroupUid.Count;
            int onlineCount = friendItemInfoListByGroupTypeAndGroupUid.FindAll((FriendItemInfo a) => a.friendStruct.isonline == 1).Count;
            friendItemInfo.friendGroupItemInfo.SetInfo(onlineCount, playerCount, value);
            // Also refreshes tempGroupDic and the type 1 and type 2 indices, so calling this
            // without InitOrOverFriendGroup still prepares GetCurInsertGroupPlace.
            if (!this.tempGroupDic.ContainsKey(value.index))
            {
                this.tempGroupDic.Add(value.index, new List<FriendItemInfo>());
            }
            if (value.group_type == 1u)
            {
                this._allFriendIndex = value.index;
            }
            else if (value.group_type == 2u)
            {
                this._blackListIndex = value.index;
            }
            list.Add(friendItemInfo);
            if (value.group_type == 10u)
            {
                customGroupCount++;
            }
        }
        // Higher group index first.
        list.Sort((FriendItemInfo a, FriendItemInfo b) => b.friendGroupItemInfo.friendGroupData.index.CompareTo(a.friendGroupItemInfo.friendGroupData.index));
        // The placeholder row with group_type 1000 and zero counts goes after the sort, so it is
        // always last. For example, with a cap of 10 and 3 groups of type 10 it is appended, and
        // with 10 such groups it is not.
        if (customGroupCount < this._diyCreateNewGroupCount)
        {
            FriendItemInfo placeholderInfo = new FriendItemInfo();
            FriendGroupData friendGroupData = new FriendGroupData();
            friendGroupData.group_type = 1000u;
            placeholderInfo.friendGroupItemInfo = FriendGroupItemInfo.GetInstance();
            placeholderInfo.friendGroupItemInfo.SetInfo(0, 0, friendGroupData);
            list.Add(placeholderInfo);
        }
        return list;
    }

    public List<FriendItemInfo> GetFriendItemInfoListByGroupTypeAndGroupUid( uint groupType, uint groupUid )
    {
        List<FriendItemInfo> list = new List<FriendItemInfo>();
        // Type 5 lists helpers and type 3 teammates, each split into online and offline. Type 2
        // lists the black list in dictionary order. Type 1 lists the fully sorted friend list. Any
        // other type lists friends whose group_uid equals groupUid.
        if (groupType == 5u)
        {
            list = Util.DicToList(this._recentlyHelperInfoDic);
            list = this.SortListByOnlineTime(list);
        }
        else if (groupType == 3u)
        {
            list = Util.DicToList(this._recentlyTeamerInfoDic);
            list = this.SortListByOnlineTime(list);
        }
        else if (groupType == 2u)
        {
            list = Util.DicToList(this._blackItemInfoList);
        }
        else if (groupType == 1u)
        {
            list = this.SortedFriendItemInfoList;
        }
        else
        {
            // SortedFriendItemInfoList rebuilds and re-sorts its list on every access, including
            // each read in this loop.
            for (int i = 0; i < this.SortedFriendItemInfoList.Count; i++)
            {
                FriendItemInfo friendItemInfo = this.SortedFriendItemInfoList[i];
                // groupUid is widened to long before the comparison so it can be matched against
                // group_uid.
                if (friendItemInfo.friendStruct.group_uid == (long)((ulong)groupUid))
                {
                    list.Add(friendItemInfo);
                }
            }
            list = this.SortListByOnlineTime(list);
        }
        return list;
    }

    private List<FriendItemInfo> SortListByOnlineTime(List<FriendItemInfo> infoList)
    {
        List<FriendItemInfo> list = new List<FriendItemInfo>();
        List<FriendItemInfo> onlineList = new List<FriendItemInfo>();
        List<FriendItemInfo> offlineList = new List<FriendItemInfo>();
        for (int i = 0; i < infoList.Count; i++)
        {
            FriendItemInfo friendItemInfo = infoList[i];
            // Any isonline above zero counts as online here, unlike the == 1 checks elsewhere in
            // this class.
            if (friendItemInfo.friendStruct.isonline > 0)
            {
                onlineList.Add(friendItemInfo);
            }
            else
            {
                offlineList.Add(friendItemInfo);
            }
        }
        // Within each half, the newest update_time comes first. List.Sort is not stable, so equal
        // update_time values may come out in any order.
        onlineList.Sort((FriendItemInfo a, FriendItemInfo b) => b.friendStruct.update_time.CompareTo(a.friendStruct.update_time));
        offlineList.Sort((FriendItemInfo a, FriendItemInfo b) => b.friendStruct.update_time.CompareTo(a.friendStruct.update_time));
        list.AddRange(onlineList);
        list.AddRange(offlineList);
        return list;
    }

    public int GetCurInsertGroupPlace(int groupIndex)
    {
        // Starts at 1. Each group whose index is above groupIndex adds one for its own row plus
        // its member count. For example, with {5: 2 members, 3: 0, 1: 4} and groupIndex 3, only
        // index 5 counts, giving 1 + 1 + 2 = 4.
        int place = 1;
        Dictionary<int, List<FriendItemInfo>>.Enumerator enumerator = this.tempGroupDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            int key = 0;
            List<FriendItemInfo> value = null;
            KeyValuePair<int, List<FriendItemInfo>> current = enumerator.Current;
            key = current.Key;
            value = enumerator.Current.Value;
            if (key > groupIndex)
            {
                place++;
                place += value.Count;
            }
        }
        return place;
    }

    public string GetFriendTitleAndQinmidu( uint playerID )
    {
        string result = string.Empty;
        // Blacklisted players get an empty title, and no error is logged.
        if (this._blackItemInfoList.ContainsKey(playerID))
        {
            return "";
        }
        StringBuilder stringBuilder = new StringBuilder();
        // The lookup covers every relation dictionary and chat contacts, so strangers in the chat
        // list still get a title.
        FriendItemInfo friendItemInfoById = this.GetFriendItemInfoById(playerID);
        if (friendItemInfoById == null)
        {
            Log.LogError(new object[]
            {
                "给过来的playerID，不存在好友关系：" + playerID
            });
            return string.Empty;
        }
        // LoverID is compared with playerID widened to long. If they match, the word id is chosen
        // by whether the local player's sex is 0; otherwise a single general word id is used.
        if (this._loveModel.LoverID == (long)((ulong)playerID))
        {
            if (this.roleModel.SelfScenePlayer.sex == 0)
            {
                stringBuilder.Append(LanguageManager.GetWord(1000868));
            }
            else
            {
                stringBuilder.Append(LanguageManager.GetWord(1000869));
            }
        }
        else
        {
            stringBuilder.Append(LanguageManager.GetWord(1000872));
        }
        // The qinmidu value is appended after its label word, so the result is the relation title
        // followed by the label and the number.
        stringBuilder.Append(LanguageManager.GetWord(1000873) + friendItemInfoById.friendStruct.qinmidu.ToString());
        result = stringBuilder.ToString();
        return result;
    }

    public void InitOrOverEnemyInfoDic(List<FriendStruct> friendStructs)
    {
        // Cleared before adding, so the incoming list replaces all enemies.
        this._enemyInfoDic.Clear();
        for (int i = 0; i < friendStructs.Count; i++)
        {
            this.AddFriendItemInfo(friendStructs[i], FriendType.Enemy);
        }
        EventManager.Send(EventEnum.OnEnemyDataInited, null);
    }

    public void UpdateEnemyInfoDic(List<FriendStruct> friendStructs)
    {
        for (int i = 0; i < friendStructs.Count; i++)
        {
            // Enemies not already stored are logged and skipped.
            this.UpdateFriendItemInfo(friendStructs[i], FriendType.Enemy);
        }
    }

    public void AddEnemysToInfoDic(List<FriendStruct> friendStructs )
    {
        for (int i = 0; i < friendStructs.Count; i++)
        {
            this.AddFriendItemInfo(friendStructs[i], FriendType.Enemy);
        }
        // Ids already present are skipped by AddFriendItemInfo, but the event is still sent.
        EventManager.Send(EventEnum.OnAddEnemy, null);
    }

    public void RemoveEnemyInfoDic(List<FriendStruct> friendStructs)
    {
        for (int i = 0; i < friendStructs.Count; i++)
        {
            // Also recomputes the chat contact's friendType for each removed enemy.
            this.RemoveFriendItemInfo(friendStructs[i], FriendType.Enemy);
        }
        EventManager.Send(EventEnum.OnRemoveEnemy, null);
    }

    private RoleModel roleModel
    {
        get
        {
            // Looked up from ModelManager on every access, unlike _loveModel, which the
            // constructor caches.
            return ModelManager.Get<RoleModel>();
        }
    }
}
