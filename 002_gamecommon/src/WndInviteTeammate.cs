/*
 * Lists online friends or guild members that the player can invite to the team, with the source
 * picked by the TeamInviteType passed to SetParam. On show it asks the matching model for fresh
 * data and at once builds rows from the data the model already holds. When the event registered
 * for the type fires, the rows are rebuilt. Rows are recycled through _cacheItems and cloned from
 * a hidden template only when the cache is empty. Hiding clears both row lists, unregisters the
 * update event and disposes the window.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

public class WndInviteTeammate : WndBase {

    private Button _closeBtn;
    private Image _mask;
    private ScrollRect _scroll;
    private GameObject _gridGo;
    private GameObject _itemGo;
    private NoTeamIcon _noTeamIcon;
    private Text _panelName;

    private List<InviteFriendItem> _itemList = new List<InviteFriendItem>();
    private List<InviteFriendItem> _cacheItems = new List<InviteFriendItem>();

    /// <summary>
    /// Chooses the request, update event, list source and sort order used throughout the window.
    /// </summary>
    private TeamInviteType _type;

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("closeBtn");
        _scroll = GetComponent<ScrollRect>("scroll");
        _mask = GetComponent<Image>("mask");

        _gridGo = GetGameObject("scroll/grid");
        _itemGo = GetGameObject("scroll/grid/item");
        _itemGo.SetActive(false);

        _panelName = GetComponent<Text>("panelName");

        _noTeamIcon = new NoTeamIcon(GetGameObject("noTeamIcon"));
        _noTeamIcon.text = LanguageManager.GetWord(4040);
        InitEvent();
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _type = (TeamInviteType)paramlist[0];
    }

    private void InitEvent()
    {
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        UIEventListener.Get(_mask.gameObject)._onClick = OnMaskClickHandler;
        RegiestAndUnregiestEvent(true);
    }

    /// <summary>
    /// Registers the refresh handler when true and unregisters it when false. The event comes from
    /// GetEvent, so it follows _type at the time of each call.
    /// </summary>
    private void RegiestAndUnregiestEvent(bool value)
    {
        if (value)
        {
            EventManager.Regist(GetEvent(), OnDataUpate);
            return;
        }
        EventManager.UnRegist(GetEvent(), OnDataUpate);
    }

    /// <summary>
    /// Types other than Friend and Guild request nothing.
    /// </summary>
    private void RequestInfo()
    {
        switch (_type)
        {
            case TeamInviteType.Friend:
                ModelManager.Get<FriendModel>().FriendListRequest();
                break;
            case TeamInviteType.Guild:
                ModelManager.Get<GuildModel>().ReqGetGuildData();
                break;
        }
    }

    private void OnDataUpate(object obj)
    {
        RemoveAllItems();
        UpdateItemList();
    }

    /// <summary>
    /// Any type other than Guild maps to the friend-list event.
    /// </summary>
    private EventEnum GetEvent()
    {
        switch (_type)
        {
            case TeamInviteType.Friend:
                return EventEnum.OnInitedFriendInfoList;
            case TeamInviteType.Guild:
                return EventEnum.OnGuildMemberListUpdate;
        }
        return EventEnum.OnInitedFriendInfoList;
    }

    /// <summary>
    /// Rows are built from data the model already holds. If the model then raises the event
    /// registered for this type, OnDataUpate rebuilds them.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        RequestInfo();
        RemoveAllItems();
        UpdateItemList();
    }

    /// <summary>
    /// Both lists are emptied without caching, so the next build clones fresh rows.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _itemList.Clear();
        _cacheItems.Clear();
        RegiestAndUnregiestEvent(false);
        Dispose();
    }

    private void UpdateItemList()
    {
        switch (_type)
        {
            case TeamInviteType.Friend:
                UpdateFriendList();
                break;
            case TeamInviteType.Guild:
                UpdateGuildList();
                break;
        }
    }

    /// <summary>
    /// Shows only online friends. An empty list shows the placeholder and adds no rows. Otherwise
    /// the model's own list is sorted in place before rows are added.
    /// </summary>
    private void UpdateFriendList()
    {
        _panelName.text = LanguageManager.GetWord(1002137);
        List<FriendItemInfo> list = ModelManager.Get<FriendModel>().friendItemInfoList.OnLineFiendInfoList;
        if (list.Count == 0)
        {
            _noTeamIcon.isActive = true;
            return;
        }
        else
        {
            _noTeamIcon.isActive = false;
        }
        list.Sort(CompareWithFriendInfo);
        for (int i = 0; i < list.Count; i++)
        {
            InviteFriendItem item = AddItem();
            item.SetInfo(_type, list[i]);
            _itemList.Add(item);
        }
    }

    private void UpdateGuildList()
    {
        _panelName.text = LanguageManager.GetWord(1002138);

        GuildModel gModel = ModelManager.Get<GuildModel>();
        // The placeholder shows when the player has no guild, the guild has at most one member, or
        // at most one member is online.
        if (!gModel.IsInGuildByData() || gModel.GuildNum <= 1 || gModel.OnlineNum <= 1)
        {
            _noTeamIcon.isActive = true;
            return;
        }
        else
        {
            _noTeamIcon.isActive = false;
        }
        InviteFriendItem item;
        List<GuildMemberData> list = gModel.GetOnlineMembers();
        list.Sort(CompareWithaGuildMemberData);
        for (int i = 0; i < list.Count; i++)
        {
            // The player's own entry is skipped.
            if (list[i].player_id == RoleModel.PlayerId)
            {
                continue;
            }
            item = AddItem();
            item.SetInfo(_type, list[i]);
            _itemList.Add(item);
        }
    }

    /// <summary>
    /// Reuses the first cached row or clones the template under the grid, then activates it.
    /// </summary>
    private InviteFriendItem AddItem()
    {
        InviteFriendItem item;
        if (_cacheItems.Count > 0)
        {
            item = _cacheItems[0];
            _cacheItems.RemoveAt(0);
        }
        else
        {
            GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
            item = new InviteFriendItem(go);
        }
        item.isActive = true;
        return item;
    }

    private void RemoveItem(int index)
    {
        if (index >= _itemList.Count)
        {
            return;
        }
        InviteFriendItem item = _itemList[index];
        _itemList.RemoveAt(index);
        CacheItem(item);
    }

    /// <summary>
    /// Sends every current row to the cache and empties the list, so a rebuild starts from no rows.
    /// </summary>
    private void RemoveAllItems()
    {
        foreach (InviteFriendItem item in _itemList)
        {
            CacheItem(item);
        }
        _itemList.Clear();
    }

    /// <summary>
    /// Clears and hides the row before caching it for AddItem.
    /// </summary>
    private void CacheItem(InviteFriendItem item)
    {
        item.Clear();
        item.isActive = false;
        _cacheItems.Add(item);
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndInviteTeammate>();
    }

    private void OnMaskClickHandler(GameObject go)
    {
        OnCloseBtnClickHandler();
    }

    /// <summary>
    /// Orders members already in the team first, then higher level first, then lower player id
    /// first. For example, two non-members at levels 50 and 40 sort the level 50 one ahead.
    /// </summary>
    private int CompareWithaGuildMemberData(GuildMemberData data1, GuildMemberData data2)
    {
        TeamModel tModel = ModelManager.Get<TeamModel>();
        bool isInTeam1 = tModel.CheckPlayerInTeam(data1.player_id);
        bool isInTeam2 = tModel.CheckPlayerInTeam(data2.player_id);
        if (isInTeam1 != isInTeam2)
        {
            if (isInTeam1 && !isInTeam2)
            {
                return -1;
            }
            return 1;
        }
        if (data1.level < data2.level)
        {
            return 1;
        }
        if (data1.level > data2.level)
        {
            return -1;
        }
        if (data1.player_id > data2.player_id)
        {
            return 1;
        }
        if (data1.player_id < data2.player_id)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Orders friends already in the team last, then higher qinmidu first, then higher lvl, then
    /// lower player id. For example, with equal qinmidu, a level 60 friend sorts before a level 45
    /// one.
    /// </summary>
    private int CompareWithFriendInfo(FriendItemInfo info0, FriendItemInfo info1)
    {
        TeamModel tModel = ModelManager.Get<TeamModel>();
        FriendStruct f0 = info0.friendStruct;
        FriendStruct f1 = info1.friendStruct;
        bool isInTeam1 = tModel.CheckPlayerInTeam(info0.friendStruct.playerid);
        bool isInTeam2 = tModel.CheckPlayerInTeam(info1.friendStruct.playerid);
        if (isInTeam1 != isInTeam2)
        {
            if (isInTeam1 && !isInTeam2)
            {
                return 1;
            }
            return -1;
        }
        if (f0.qinmidu != f1.qinmidu)
        {
            if (f0.qinmidu > f1.qinmidu)
            {
                return -1;
            }
            return 1;
        }
        if (f0.lvl != f1.lvl)
        {
            if (f0.lvl > f1.lvl)
            {
                return -1;
            }
            return 1;
        }
        if (f0.playerid < f1.playerid)
        {
            return -1;
        }
        else if (f0.playerid == f1.playerid)
        {
            return 0;
        }
        return 1;
    }

}
