/*
 * Builds the wedding guest invite window. Three left-hand tabs list invitable friends, invitable
 * guild members and applicants, and the right-hand list shows invited guests with a count against
 * the free plus bought invite quota. The friend and guild lists are built lazily from FriendModel
 * and GuildModel, skipping self, the spouse and anyone in MarryModel.hasInvitedList. They stay
 * cached until UpdateView clears them. Every list is a WndMarrigeList feeding a GridScroller. Its
 * rows are MarrigeListItem views whose invite button sends a single-player request through
 * MarryModel. Showing the window and the invited-list event both rebuild everything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using td;

/// <summary>
/// Row data shared by all four lists. mtime orders applicants newest first, and guild rows always
/// carry qinmidu 0.
/// </summary>
public class MarrigeInviteData
{
    public string name;
    public uint playerId;
    public int lvl;
    public int modelId;
    public int career;
    public bool hasInvite;
    public int mtime;
    public bool isOnline;
    public int qinmidu;
}

public class WndMarrigeInviteView : WndBase
{
    private MarryModel model;
    List<NormalToggleView> _listToggles = new List<NormalToggleView>();
    WndMarrigeList list_friend;
    WndMarrigeList list_guild;
    WndMarrigeList applyList;
    WndMarrigeList inviteList;
    Text txt_inviteNum;
    Text _textTip;
    Button _btnAddInvite;
    NormalToggleView _currentItem;
    List<MarrigeInviteData> friendData; //好友
    List<MarrigeInviteData> guildData; //公会
    /// <summary>
    /// Both counters are reset to 0 whenever the matching list is rebuilt. They feed
    /// GetCurInviteNum and the invite cost calculation.
    /// </summary>
    int friendInvitedCount = 0;
    int guildInvitedCount = 0;

    /// <summary>
    /// Returns the cached list if there is one. Otherwise it builds one from FriendModel's sorted
    /// friend list, dropping self, the lover and already-invited players. Because of that filter,
    /// every stored row has hasInvite false.
    /// </summary>
    private List<MarrigeInviteData> friendItemInfoList
    {
        get
        {
            if (friendData != null)
            {
                return friendData;
            }
            friendData = new List<MarrigeInviteData>();
            friendInvitedCount = 0;
            List<FriendItemInfo> friendItemInfos = ModelManager.Get<FriendModel>().friendItemInfoList.SortedFriendItemInfoList;
            for (int i = 0, count = friendItemInfos.Count; i < count; ++i)
            {
                if (friendItemInfos[i].friendStruct.playerid != RoleControl.SelfPlayerID && friendItemInfos[i].friendStruct.playerid != ModelManager.Get<LoveModel>().LoverID)//不能求婚自己，好友不包括配偶(已经不是好友关系)
                {
                    MarrigeInviteData data = new MarrigeInviteData();
                    data.playerId = friendItemInfos[i].friendStruct.playerid;
                    data.name = friendItemInfos[i].friendStruct.name;
                    data.lvl = friendItemInfos[i].friendStruct.lvl;
                    data.qinmidu = friendItemInfos[i].friendStruct.qinmidu;
                    data.modelId = friendItemInfos[i].friendStruct.modelid;
                    data.career = friendItemInfos[i].friendStruct.career;
                    // The friend struct marks online players with isonline equal to 1.
                    data.isOnline = friendItemInfos[i].friendStruct.isonline == 1;
                    data.hasInvite = model.hasInvitedList.Contains(data.playerId);
                    if (!data.hasInvite)
                    {
                        friendData.Add(data);
                    }
                }
            }
            return friendData;
        }
    }

    /// <summary>
    /// Built the same lazy way as the friend list. It reads friendItemInfoList first, which may
    /// build that list too, so that guild members already shown as friends are skipped. The check
    /// scans the friend list once per guild member.
    /// </summary>
    private List<MarrigeInviteData> guildItemInfoList
    {
        get
        {
            if (guildData != null)
            {
                return guildData;
            }
            guildData = new List<MarrigeInviteData>();
            guildInvitedCount = 0;
            List<GuildMemberData> guildMemberList = ModelManager.Get<GuildModel>().GetAllMembers();
            List<MarrigeInviteData> friendList = friendItemInfoList;
            for (int i = 0, count = guildMemberList.Count; i < count; ++i)
            {
                GuildMemberData snsInfo = guildMemberList[i];
                bool isAdd = false;
                if (snsInfo.player_id != RoleControl.SelfPlayerID && snsInfo.player_id != ModelManager.Get<LoveModel>().LoverID)//不能求婚自己，配偶
                {
                    for (int j = 0, countFriend = friendList.Count; j < countFriend; ++j)
                    {
                        if (friendList[j].playerId == snsInfo.player_id)
                        {
                            isAdd = true;
                            break;
                        }
                    }
                    if (!isAdd && !model.hasInvitedList.Contains(snsInfo.player_id))
                    {
                        MarrigeInviteData data = new MarrigeInviteData();
                        data.playerId = snsInfo.player_id;
                        data.name = snsInfo.name;
                        data.lvl = snsInfo.level;
                        data.qinmidu = 0;
                        data.modelId = snsInfo.model_id;
                        data.career = snsInfo.career;
                        // A guild member counts as online when last_logout_time is 0.
                        data.isOnline = snsInfo.last_logout_time == 0;
                        data.hasInvite = false;
                        guildData.Add(data);
                    }
                }
            }
            return guildData;
        }
    }

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        // The model must be set here before either lazy list is built, because both getters read
        // model.hasInvitedList.
        model = ModelManager.Get<MarryModel>();
        EventManager.Regist(EventEnum.OnReceiveMarrigeWeddingInvitedList, OnReceiveMarrigeWeddingInvitedList);
    }

    private void OnReceiveMarrigeWeddingInvitedList(object obj)
    {
        UpdateView();
    }

    protected override void InitUI()
    {
        list_friend = new WndMarrigeList(GetGameObject("GoLeft/friend"));
        list_guild = new WndMarrigeList(GetGameObject("GoLeft/guild"));
        applyList = new WndMarrigeList(GetGameObject("GoLeft/ListApply"));
        inviteList = new WndMarrigeList(GetGameObject("GoRight/inviteList"));
        txt_inviteNum = GetComponent<Text>("Main/inviteNumText");
        _textTip = GetComponent<Text>("Main/textTip");
        _btnAddInvite = GetComponent<Button>("Main/btnAdd");
        _btnAddInvite.onClick.AddListener(OnClickAddInvite);

        //close
        UIButton.Get(GetGameObject("Main/close"))._onClick = OnClickClose;

        GetComponent<Text>("GoRight/textInvitedDesc").text = LanguageManager.GetWord(70110);
        // Toggles btn0 to btn2 map by index to the friend, guild and applicant lists. All start
        // off, and SwitchListView turns on the first when nothing is selected.
        for (int i = 0; i < 3; i++)
        {
            NormalToggleView nToggle = new NormalToggleView(OnToggleChangeHandler, GetGameObject("GoLeft/toggles/btn" + i));
            nToggle.SetColor(ColorUtil.Colors32[ColorId.TabNor], ColorUtil.Colors32[ColorId.TabNor]);
            nToggle.IsOn = false;
            _listToggles.Add(nToggle);
        }
    }

    /// <summary>
    /// Clicking the tab that is already selected is ignored. Choosing the applicant tab (index 2)
    /// also asks the model to request the wedding invite list.
    /// </summary>
    private void OnToggleChangeHandler(NormalToggleView item)
    {
        int index = _listToggles.IndexOf(item);
        if (_currentItem == item)
        {
            return;
        }
        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }
        _currentItem = item;
        _currentItem.IsOn = true;
        SwitchListView();

        if (index == 2)
        {
            model.MsgRequestWeddingInviteList();
        }
    }

    /// <summary>
    /// Hides all three left lists, then shows the one for the selected tab, falling back to tab 0
    /// when there is no selection. Each list is sorted in place and passed on as the same instance,
    /// so the view and this window share it.
    /// </summary>
    void SwitchListView()
    {
        int index = 0;
        if (_currentItem != null)
        {
            index = _listToggles.IndexOf(_currentItem);
        }
        else
        {
            _currentItem = _listToggles[0];
            _currentItem.IsOn = true;
        }

        list_friend.isActive = false;
        list_guild.isActive = false;
        applyList.isActive = false;

        if (index == 0)
        {
            list_friend.isActive = true;
            friendItemInfoList.Sort(FriendSort);
            list_friend.SetList(friendItemInfoList);
        }
        else if (index == 1)
        {
            list_guild.isActive = true;
            guildItemInfoList.Sort(GuildSort);
            list_guild.SetList(guildItemInfoList);
        }
        else
        {
            applyList.isActive = true;
            model.applyList.Sort(ApplySort);
            applyList.SetList(model.applyList);
        }
    }

    /// <summary>
    /// Online players come first, then higher intimacy, then larger playerId. For example, two
    /// online friends with qinmidu 50 and 80 sort as 80 first.
    /// </summary>
    private int FriendSort(MarrigeInviteData a, MarrigeInviteData b)
    {
        if (a.isOnline && !b.isOnline)
        {
            return -1;
        }
        if (!a.isOnline && b.isOnline)
        {
            return 1;
        }
        if (a.qinmidu > b.qinmidu)
        {
            return -1;
        }
        else if (a.qinmidu < b.qinmidu)
        {
            return 1;
        }
        if(a.playerId > b.playerId)
        {
            return -1;
        }
        else if (a.playerId < b.playerId)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Orders by online status only. List.Sort is not stable, so rows with equal status may come
    /// out in any order. The invited list on the right uses this comparer too.
    /// </summary>
    private int GuildSort(MarrigeInviteData a, MarrigeInviteData b)
    {
        if (a.isOnline && !b.isOnline)
        {
            return -1;
        }
        if (!a.isOnline && b.isOnline)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Larger mtime sorts first.
    /// </summary>
    private int ApplySort(MarrigeInviteData a, MarrigeInviteData b)
    {
        if (a.mtime > b.mtime)
        {
            return -1;
        }
        else if (a.mtime < b.mtime)
        {
            return 1;
        }
        return 0;
    }

    void OnClickInvite(GameObject go)
    {
        // At least one player must be selected in the friend or guild list; otherwise a tip is
        // shown and nothing is sent.
        if (list_friend.currentSelectPlayerId.Count <= 0 && list_guild.currentSelectPlayerId.Count <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001351));
            return;
        }
        int inviteCout = GetCurInviteNum();
        int inviteFreeCount = (int)ConfigManager.GetConfig<ConfigConstconfig>((int)ConstconfigTypes.weddingInviteFreeNum).ConstValue;
        // Once the total of invited counts plus current selections exceeds the free quota, a
        // silver cost confirm is shown before sending. Below the quota, the request goes out
        // directly.
        if (inviteCout > inviteFreeCount)
        {
            int count = 0;
            if (friendInvitedCount + guildInvitedCount > inviteFreeCount)
            {
                // When the invited counts alone already exceed the free quota, every selected
                // player is charged. For example, free 10, invited 12, selected 3 gives 3 ×
                // weddingInviteConsumeSil.
                count = list_friend.currentSelectPlayerId.Count + list_guild.currentSelectPlayerId.Count;
            }
            else
            {
                count = list_friend.currentSelectPlayerId.Count + list_guild.currentSelectPlayerId.Count - (inviteFreeCount - friendInvitedCount + guildInvitedCount);
            }

            int costSieNum = (int)ConfigManager.GetConfig<ConfigConstconfig>((int)ConstconfigTypes.weddingInviteConsumeSil).ConstValue;
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(103020), (count * costSieNum)), ()=> {

                model.MsgWeddingInviteRequest(list_friend.currentSelectPlayerId, list_guild.currentSelectPlayerId);

            },null, 0, 0, ConfirmTickType.Cancel);
        }
        else {
            model.MsgWeddingInviteRequest(list_friend.currentSelectPlayerId, list_guild.currentSelectPlayerId);
        }
    }

    void OnClickClose(GameObject go)
    {
        IsVisible = false;
    }

    void OnClickAddInvite()
    {
        // Opens a buy-confirm dialog keyed "MarrigeBuyInvite". On confirm it asks the model to buy
        // more invite slots, and the MarrigeBuyInviteNum event registered below then refreshes the
        // counter text.
        WndCommonBuyConfirm.Confirm("MarrigeBuyInvite", LanguageManager.GetError(540108), ()=> {

            model.MsgRequestBuyWeddingInviteNum();
        },null,null);         
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.MarrigeBuyInviteNum, MarrigeBuyInviteNumUpdate);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Removes the MarrigeBuyInviteNum handler added in RegistEvents so the pair stays balanced.
    /// </summary>
    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.MarrigeBuyInviteNum, MarrigeBuyInviteNumUpdate);
    }

    void MarrigeBuyInviteNumUpdate(object obj)
    {
        UpdateSelectedNum();
    }

    /// <summary>
    /// Forces the window visible, so the invited-list event can open it on its own. Clearing both
    /// caches makes the lazy getters rebuild from the current models.
    /// </summary>
    void UpdateView()
    {
        if (!IsVisible)
        {
            IsVisible = true;
        }
        if (CachedGo == null)
        {
            return;
        }
        this.friendData = null;
        this.guildData = null;
        SwitchListView();
        model.inviteList.Sort(GuildSort);
        inviteList.SetList(model.inviteList);
        UpdateSelectedNum();
    }

    /// <summary>
    /// Maximum invites are weddingInviteFreeNum plus model.buyInviteCount. For example, 10 free, 2
    /// bought and 5 invited fill word 70108 with 5 and 12.
    /// </summary>
    void UpdateSelectedNum()
    {
        int inviteNum = model.inviteList.Count;
        int inviteMaxNum = (int)ConfigManager.GetConfig<ConfigConstconfig>((int)ConstconfigTypes.weddingInviteFreeNum).ConstValue
            + model.buyInviteCount;
        _textTip.text = string.Format(LanguageManager.GetWord(70107), ConfigManager.GetConfig<ConfigConstconfig>((int)ConstconfigTypes.weddingInviteFreeNum).ConstValue);
        txt_inviteNum.text = string.Format(LanguageManager.GetWord(70108), inviteNum, inviteMaxNum);
    }

    /// <summary>
    /// Counts already-invited players plus the current selections in both left lists.
    /// </summary>
    int GetCurInviteNum()
    {
        return this.friendInvitedCount + this.guildInvitedCount + this.list_friend.currentSelectPlayerId.Count + this.list_guild.currentSelectPlayerId.Count;
    }
}

/// <summary>
/// 邀请对象列表
/// </summary>
public class WndMarrigeList : BaseSubView
{
    GameObject tempGo;
    GameObject _scrowRectGo;
    GridScroller _gridScroller;
    List<MarrigeInviteData> dataList;
    /// <summary>
    /// Row wrappers keyed by the scroller's recycled row Transform, so each pooled row object gets
    /// exactly one MarrigeListItem.
    /// </summary>
    Dictionary<Transform, MarrigeListItem> _showItemDic = new Dictionary<Transform, MarrigeListItem>();
    List<uint> _currentSelectPlayerId = new List<uint>();
    System.Action selectCallBack;
    /// <summary>
    /// The selection list is cleared on every SetList.
    /// </summary>
    public List<uint> currentSelectPlayerId { get { return _currentSelectPlayerId; } }

    public WndMarrigeList(GameObject go) : base(go)
    {

    }

    /// <summary>
    /// Keeps a reference to the caller's list rather than a copy, then resizes the scroller, which
    /// calls OnScrollChange for the rows it shows.
    /// </summary>
    public void SetList(List<MarrigeInviteData> list)
    {
        this.dataList = list;
        UpdateView();
    }

    private int Sort(MarrigeInviteData a, MarrigeInviteData b)
    {

        if (a.isOnline && !b.isOnline)
        {
            return 1;
        }
        if (!a.isOnline && b.isOnline)
        {
            return -1;
        }

        return 0;
    }

    protected override void InitView()
    {
        tempGo = GetGameObject("scrowView/template");
        _scrowRectGo = GetGameObject("scrowView");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = tempGo;
        _gridScroller._grid = GetGameObject("scrowView/grid").GetComponent<RectTransform>();
        // The template child is the row prefab for the vertical scroller, and rows are laid out
        // under scrowView/grid.
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    void UpdateView() {
        _currentSelectPlayerId.Clear();
        _gridScroller.UpdateItemCount(dataList.Count);
    }

    /// <summary>
    /// Called by the scroller for each visible row. It creates a wrapper the first time a Transform
    /// appears, then refills it with dataList[index].
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            MarrigeListItem item = new MarrigeListItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        MarrigeInviteData info = dataList[index];
        MarrigeListItem showItem = _showItemDic[trans];
        showItem.SetInfo(info);
    }
}

/// <summary>
/// 个人信息
/// </summary>
public class MarrigeListItem : BaseItemView
{
    Text _nameText;
    Button _btnInvite;
    /// <summary>
    /// Returns 0 while no data has been assigned.
    /// </summary>
    public uint playerId
    {
        get
        {
            if (info == null)
            {
                return 0;
            }
            return info.playerId;
        }
    }
    MarrigeInviteData info;
    public MarrigeListItem(GameObject go) : base(go)
    {
        InitView();
        _nameText = GetComponent<Text>("nameText");
        _btnInvite = GetComponent<Button>("btnInvite");
        _btnInvite.onClick.AddListener(OnClickInvite);
    }

    private void OnClickInvite()
    {
        // Sends a single invite for this row's player; info must already be set, since its name is
        // read here.
        ModelManager.Get<MarryModel>().MsgRequestInviteWedding(playerId, info.name);
    }

    /// <summary>
    /// A null argument stores null but leaves the previous text and colour on screen.
    /// </summary>
    public void SetInfo(MarrigeInviteData _info)
    {
        info = _info;
        if (info != null)
        {
            UpdateView();
        }
    }

    void UpdateView()
    {
        _nameText.text = info.name;
        // Online names use a warm colour and offline names use grey.
        if (info.isOnline)
        {
            _nameText.color = ColorUtil.HtmlColorToUnityColor("#ffbd9d");
        }
        else
        {
            _nameText.color = ColorUtil.HtmlColorToUnityColor("#8a8a8a");
        }
    }
}
