/*
 * Keeps the player's title state for each role. Init listens for the self-player-created event,
 * which binds add, update and delete callbacks on the synced title list, loads the not-read ids
 * saved for this player and rebuilds the view. Every later change to the list rebuilds the whole
 * view again. The not-read set drives the red points: each rebuild copies it into every TitleInfo,
 * give-title notices add to it, and it reaches local storage only when SaveNotReadSetToLocal is
 * called. ClearOnChangeRole unbinds and empties everything, and the next player-created event
 * starts over.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

/// <summary>
/// Titles: one TitleInfo per config row, joined with the player's synced title list; the title in
/// use, the wear/unwear requests, and the set of newly given titles the player has not looked at.
/// </summary>
public class TitleModel : ModelBase
{
    /// <summary>
    /// Prefix of the local-save key with the player id appended, so player 1001 uses
    /// "titleNotRead1001".
    /// </summary>
    const string NotReadKey = "titleNotRead";

    /// <summary>
    /// Keyed by config ID, with one entry per config row whether or not the player has the title;
    /// empty until the first Refresh.
    /// </summary>
    public Dictionary<int, TitleInfo> _titleInfoDic = new Dictionary<int, TitleInfo>();
    /// <summary>
    /// Holds finished titles only, sorted by Order and then id, and is rebuilt on each Refresh
    /// together with hasNotGetTitleList.
    /// </summary>
    public List<TitleInfo> hasGetTitleList = new List<TitleInfo>();
    public List<TitleInfo> hasNotGetTitleList = new List<TitleInfo>();

    /// <summary>
    /// Ids of given titles that have not been viewed yet. The set outlives Refresh, which copies it
    /// into the notRead of each new TitleInfo.
    /// </summary>
    HashSet<int> _notReadSet = new HashSet<int>();
    /// <summary>
    /// Synced title data of the current player. It is null before the player is created and after a
    /// role change, and both Refresh and UsingTitle handle that.
    /// </summary>
    PlayerTitleData _titleData;

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreated);
        MsgRouter.instance.AddMsgListener<MsgResponseGiveTitleNotice>(OnMsgResponseGiveTitleNotice);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        UnbindTitleData();
        _titleInfoDic.Clear();
        hasGetTitleList.Clear();
        hasNotGetTitleList.Clear();
        _notReadSet.Clear();
    }

    /// <summary>
    /// The title in use, or null when none is worn or the worn one is not finished.
    /// </summary>
    public TitleInfo UsingTitle
    {
        get
        {
            if (_titleData == null)
            {
                return null;
            }
            TitleInfo info;
            // A worn id with no config row also gives null.
            if (_titleInfoDic.TryGetValue(_titleData.using_id, out info) && info.isFinish)
            {
                return info;
            }
            return null;
        }
    }

    void OnSelfPlayerCreated(object data)
    {
        // Unbinding first detaches the callbacks from any previous list and keeps them from being
        // added twice when the same list is bound again.
        UnbindTitleData();
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData.SyncData.player != null)
        {
            _titleData = RoleControl.SelfData.SyncData.player.title_data;
        }
        if (_titleData != null && _titleData.titlelist != null)
        {
            _titleData.titlelist.AddOnAddCallBack(OnTitleListChanged);
            _titleData.titlelist.AddOnUpdateCallBack(OnTitleListChanged);
            _titleData.titlelist.AddOnDelCallBack(OnTitleListChanged);
        }
        // The set is loaded before Refresh so that the rebuilt TitleInfos get their notRead flags.
        LoadNotReadSet();
        Refresh();
    }

    void UnbindTitleData()
    {
        if (_titleData != null && _titleData.titlelist != null)
        {
            _titleData.titlelist.RemoveOnAddCallBack(OnTitleListChanged);
            _titleData.titlelist.RemoveOnUpdateCallBack(OnTitleListChanged);
            _titleData.titlelist.RemoveOnDelCallBack(OnTitleListChanged);
        }
        _titleData = null;
    }

    /// <summary>
    /// Key and value are ignored; any change rebuilds everything.
    /// </summary>
    void OnTitleListChanged(object key, object value)
    {
        Refresh();
    }

    /// <summary>
    /// Rebuilds every TitleInfo from the config rows and the synced list; a title is "got" once
    /// finished.
    /// </summary>
    void Refresh()
    {
        _titleInfoDic.Clear();
        hasGetTitleList.Clear();
        hasNotGetTitleList.Clear();
        List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigTitleconfig>();
        for (int i = 0; i < cfgs.Count; i++)
        {
            ConfigTitleconfig cfg = cfgs[i] as ConfigTitleconfig;
            TitleStruct title = null;
            if (_titleData != null && _titleData.titlelist != null)
            {
                // A title missing from the synced list leaves title null, and TitleInfo.Get is
                // then called with null.
                title = _titleData.titlelist.GetValue(cfg.ID) as TitleStruct;
            }
            TitleInfo info = TitleInfo.Get(cfg, title);
            info.notRead = _notReadSet.Contains(cfg.ID);
            _titleInfoDic[cfg.ID] = info;
            if (info.isFinish)
            {
                hasGetTitleList.Add(info);
            }
            else
            {
                hasNotGetTitleList.Add(info);
            }
        }
        // Each list holds only one isFinish value, so these sorts go by Order and then by id.
        hasGetTitleList.Sort(CompareTitle);
        hasNotGetTitleList.Sort(CompareTitle);
    }

    //已获得在前，再按Order
    static int CompareTitle(TitleInfo a, TitleInfo b)
    {
        if (a.isFinish != b.isFinish)
        {
            return a.isFinish ? -1 : 1;
        }
        if (a.cfg.Order != b.cfg.Order)
        {
            return a.cfg.Order.CompareTo(b.cfg.Order);
        }
        // The id tie-break makes the order total, so titles with equal Order always come out in
        // the same order.
        return a.titleId.CompareTo(b.titleId);
    }

    //称号分类，升序
    public List<int> GetSortedTypeList()
    {
        // Collects the distinct TitleType values over every config row, owned or not; the list is
        // empty before the first Refresh.
        List<int> types = new List<int>();
        var etr = _titleInfoDic.GetEnumerator();
        while (etr.MoveNext())
        {
            int type = etr.Current.Value.cfg.TitleType;
            if (!types.Contains(type))
            {
                types.Add(type);
            }
        }
        types.Sort();
        return types;
    }

    public List<TitleInfo> GetSortedTitleBy(int titleType)
    {
        // Includes every title of the type, owned and unowned, with finished ones first; an
        // unknown type gives an empty list.
        List<TitleInfo> list = new List<TitleInfo>();
        var etr = _titleInfoDic.GetEnumerator();
        while (etr.MoveNext())
        {
            if (etr.Current.Value.cfg.TitleType == titleType)
            {
                list.Add(etr.Current.Value);
            }
        }
        list.Sort(CompareTitle);
        return list;
    }

    public void ReqUseTitle(int titleId)
    {
        // Only sends the request; UsingTitle changes once the synced using_id changes.
        MsgRequestUseTitle req = new MsgRequestUseTitle();
        req.title_id = titleId;
        NetManager.SendMsg(req);
    }

    public void ReqCancelTitle(int titleId)
    {
        MsgRequestCancelTitle req = new MsgRequestCancelTitle();
        req.title_id = titleId;
        NetManager.SendMsg(req);
    }

    #region 未查看的新称号
    void OnMsgResponseGiveTitleNotice(Msg m, BaseConnector connector)
    {
        MsgResponseGiveTitleNotice msg = m as MsgResponseGiveTitleNotice;
        // The id is recorded even when no TitleInfo exists yet, so the next Refresh shows it. Ids
        // recorded before the player is created are lost when LoadNotReadSet clears the set.
        _notReadSet.Add(msg.title_id);
        TitleInfo info;
        if (_titleInfoDic.TryGetValue(msg.title_id, out info))
        {
            info.notRead = true;
        }
    }

    public bool CheckNotReadStateBy(int titleId)
    {
        return _notReadSet.Contains(titleId);
    }

    public void RemoveTitleFromNotReadBy(int titleId)
    {
        // Removing an id that is not in the set does nothing. The change stays in memory until
        // SaveNotReadSetToLocal is called.
        _notReadSet.Remove(titleId);
        TitleInfo info;
        if (_titleInfoDic.TryGetValue(titleId, out info))
        {
            info.notRead = false;
        }
    }

    string NotReadSaveKey
    {
        get { return NotReadKey + RoleModel.PlayerId; }
    }

    void LoadNotReadSet()
    {
        _notReadSet.Clear();
        // The stored text is the comma-joined id list that SaveNotReadSetToLocal writes.
        string saved = LocalSaveUtil.GetLocalDateToString(NotReadSaveKey, "");
        List<int> ids = StringUtil.FormatStr2IntList(saved, ',');
        for (int i = 0; i < ids.Count; i++)
        {
            _notReadSet.Add(ids[i]);
        }
    }

    public void SaveNotReadSetToLocal()
    {
        List<string> ids = new List<string>();
        foreach (int id in _notReadSet)
        {
            ids.Add(id.ToString());
        }
        // The order of the set is arbitrary, which is harmless because the ids are read back into
        // a set; an empty set stores an empty string.
        LocalSaveUtil.SetLocalDateToString(NotReadSaveKey, string.Join(",", ids.ToArray()));
    }
    #endregion
}
