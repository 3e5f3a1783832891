/*
 * Holds the data types and list-row views behind the friend and mail screens. OtherPlayerInfo
 * copies a server player-data response into flat fields. SendInfo lazily builds, from config
 * tables, the list of items that count as gifts. FriendItemView draws one friend row from a
 * FriendItemInfo and redraws whenever that info raises its update event. EnemyItemView reuses that
 * row but replaces the relationship text with a follow countdown that a timer refreshes every 60
 * seconds; callers must call Dispose to stop that timer and drop its global event subscription.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MailInfo
{
    public string name;
    public string time;
    public string content;
    public string senderName;
    public List<ItemInfo> _attachInfoList = new List<ItemInfo>();
}

public class OtherPlayerInfo
{
    public string name;
    public uint playerId;
    public int career;
    public int modelId;//特殊模型编号
    public int headId;//头像ID
    public int fightPoint;//战力
    public int level;//玩家级别
    public bool isOnline;//是否在线
    public int guildId;//所属的工会id
    public string guildName;//公会名
    public int teamId;//队伍ID
    public int teamNum;//队员数量
    public FriendType friendType;
    public bool canObserver;//是否可观战
    public int achievementPoint;// 成就点数
    public int transferLevel;//转职等级
    public string mateName;//相公名
    public int vipLv;
    public int headerFrame; // 头像框

    /// <summary>
    /// Copies the response field by field. The two flags become true only when the wire value is
    /// exactly 1, so 0, 2 or any other value reads as false. friendType is not set here.
    /// </summary>
    public void Prase(MsgOtherPlayerDataResponse msg)
    {
        name = msg.data.player_name;
        playerId = msg.data.player_id;
        career = msg.data.career;
        modelId = msg.data.model_id;
        headId = msg.head_id;
        fightPoint = msg.fightpoint;
        level = msg.data.level;
        isOnline = msg.isonline == 1;
        guildId = msg.guild_id;
        guildName = msg.data.guild_name;
        teamId = msg.teamid;
        teamNum = msg.teamnum;
        canObserver = (msg.can_ob == 1);
        achievementPoint = msg.achievement_point;
        transferLevel = msg.transfer_level;
        mateName = msg.mate_name;
        vipLv = msg.data.vip_lv;
        headerFrame = msg.head_frame;
    }
}
/// <summary>
/// 被杀的信息
/// </summary>
public class PlayerBeKillInfo
{
    /// <summary>
    /// Pairs one kill record with a flag the caller uses to mark it as not yet seen; this class
    /// never changes either value itself.
    /// </summary>
    private PlayerBeKillData _playerBeKillData;
    private bool _isNew;

    public PlayerBeKillData playerBeKillData
    {
        get { return _playerBeKillData; }
        set { _playerBeKillData = value; }
    }

    public bool isNew
    {
        get { return _isNew; }
        set { _isNew = value; }
    }
}
/// <summary>
/// 赠送礼物栏数据
/// </summary>
public class SendInfo
{
    /// <summary>
    /// Set by the caller to the friend currently chosen as the gift recipient.
    /// </summary>
    public FriendItemInfo curSelectFriendInfo;

    private List<ConfigItemconsume> _giftItemList;
    /// <summary>
    /// Built on first access and then cached. Each ConfigGiftpresent row with IsGift == 1 adds the
    /// ConfigItemconsume row with the same ID, so config changes made after the first read are not
    /// picked up.
    /// </summary>
    public List<ConfigItemconsume> GiftItemList
    {
        get
        {
            if(_giftItemList == null)
            {
                _giftItemList = new List<ConfigItemconsume>();
                List<ConfigBase> allGiftItemConfigs = ConfigManager.GetConfigs<ConfigGiftpresent>();
                for(int i=0; i< allGiftItemConfigs.Count; i++)
                {
                    ConfigGiftpresent configGiftItem = allGiftItemConfigs[i] as ConfigGiftpresent;
                    if(configGiftItem.IsGift == 1)
                    {
                        ConfigItemconsume config = ConfigManager.GetConfig<ConfigItemconsume>(configGiftItem.ID);
                        _giftItemList.Add(config);
                    }
                }
            }
            return _giftItemList;
        }
    }

    /// <summary>
    /// Linear scan over the cached gift list. The first call also triggers the lazy build.
    /// </summary>
    public bool IsGiftItem(int templateId)
    {
        for (int i = 0; i < GiftItemList.Count; i++)
        {
            if (GiftItemList[i].ID == templateId)
            {
                return true;
            }
        }
        return false;
    }
}

/// <summary>
/// Binds one friend row: the constructor finds child widgets by path under bxm, then the Info
/// setter pushes data in and keeps the row in sync.
/// </summary>
public class FriendItemView : BaseItemView
{
    protected Image _bg;
    protected Image _headerIconBg;
    protected Image _headerIcon;
    protected Image _headerFrame;
    protected Image _redPoint;
    protected Text _newMsgCountText;
    protected Image _careerImg;
    protected Text _nameText;
    protected Text _vipText;
    protected Text _lvText;
    protected Text _relationShipText;
    protected Button _moreBtn;
    protected Image _homeImg;
    protected RectTransform _rtName;
    protected RectTransform _rtVipLv;

    protected FriendItemInfo _info;
    /// <summary>
    /// InitView runs before InitEvent, so subclass event handlers can rely on the widgets already
    /// being found.
    /// </summary>
    public FriendItemView(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
    {
        InitView();
        InitEvent();
    }

    protected override void InitView()
    {
        base.InitView();

        _bg = UGUITools.GetComponent<Image>(bxm, "bg");
        _headerIconBg = UGUITools.GetComponent<Image>(bxm, "commonHeader/border");
        _headerIcon = UGUITools.GetComponent<Image>(bxm, "headerIcon");
        _headerFrame = UGUITools.GetComponent<Image>(bxm, "headerFrame");
        // Hidden until UpdateView finds a non-zero head frame for the friend.
        _headerFrame.gameObject.SetActive(false);

        _redPoint = UGUITools.GetComponent<Image>(bxm, "tipIcon");
        _newMsgCountText = UGUITools.GetComponent<Text>(bxm, "tipIcon/Text");

        _careerImg = UGUITools.GetComponent<Image>(bxm, "careerBtn/bg2");

        _nameText = UGUITools.GetComponent<Text>(bxm, "nameText");
        _vipText = UGUITools.GetComponent<Text>(bxm, "txtVipLv");
        _lvText = UGUITools.GetComponent<Text>(bxm, "lvText");
        _relationShipText = UGUITools.GetComponent<Text>(bxm, "relationShipText");
        _moreBtn = UGUITools.GetComponent<Button>(bxm, "moreBtn");
        _moreBtn.onClick.AddListener(MoreBtnClickHandler);

        _homeImg = UGUITools.GetComponent<Image>(bxm, "homeImg");
        // Cached so UpdateView can resize the name and place the VIP label right after it.
        _rtName = _nameText.rectTransform;
        _rtVipLv = _vipText.rectTransform;
        
    }

    /// <summary>
    /// Empty hook for subclasses to register their own events; EnemyItemView uses it.
    /// </summary>
    protected virtual void InitEvent()
    {
    }

    private void UpdateInfo(object data)
    {
        FriendItemInfo newInfo = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById(_info.friendStruct.playerid);
        if (newInfo != null)
        {
            Info = newInfo;
        }
    }

    /// <summary>
    /// Shows the red dot for any state other than HadRead. Does nothing if the dot widget was not
    /// found.
    /// </summary>
    public void SetReadState(MessageState state)
    {
        if (_redPoint == null)
        {
            return;
        }
        if (state == MessageState.HadRead)
        {
            _redPoint.gameObject.SetActive(false);
        }
        else
        {
            _redPoint.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Setting Info redraws at once, then subscribes to that info's FriendItemInfoUpdate event, so
    /// later changes to the same object redraw the row without another assignment.
    /// </summary>
    public FriendItemInfo Info
    {
        get { return _info; }
        set 
        { 
            _info = value;
            UpdateView();
            _info.evt.RegistEvent(InsideEventType.FriendItemInfoUpdate, UpdateFriendItemView);
        }
    }

    private void UpdateFriendItemView(object data)
    {
        UpdateView();
    }

    /// <summary>
    /// Returns early if any core widget is missing or no info has been set. needRefreshRelationShip
    /// lets subclasses write their own relationship text instead of the title-and-intimacy string.
    /// </summary>
    protected virtual void UpdateView(bool needRefreshRelationShip = true)
    {
        if (_nameText == null || _lvText == null || _relationShipText == null || _headerIcon == null || _bg == null)
        {
            return;
        }

        if (_info == null)
        {
            return;
        }
        _nameText.text = _info.friendStruct.name;
        // The name box gets the text's preferred width plus 5 px, and the VIP label is moved to
        // start where the name ends. For example, with a preferred width of 80 and the name at x =
        // 10, the width becomes 85 and the VIP label moves to x = 95.
        var nameWidth = _nameText.preferredWidth + 5;
        UIUtil.SetWidth(_rtName, nameWidth);
        _rtVipLv.anchoredPosition = new Vector2(_rtName.anchoredPosition.x + nameWidth, _rtVipLv.anchoredPosition.y);

        if (_info.friendStruct.vip_lv > 0)
        {
            _vipText.gameObject.SetActive(true);
            _vipText.text = "V" + _info.friendStruct.vip_lv;
        }
        else
        {
            _vipText.gameObject.SetActive(false);
        }

        _lvText.text = Info.friendStruct.lvl.ToString();
        if (needRefreshRelationShip)
            UpdateRelationShipText();
        if (Info.friendStruct.head_frame != 0)
        {
            _headerFrame.gameObject.SetActive(true);
            HeaderUtil.SetRoleHeadBg(_headerFrame, (int)Info.friendStruct.head_frame);
        }
        else
        {
            _headerFrame.gameObject.SetActive(false);
        }
        HeaderUtil.SetHeadIcon(_headerIcon, Info.friendStruct.head_id);
        // The career icon arrives through a callback, so the sprite may be set after this method
        // has returned.
        CareerUtil.GetCareerIconSprite(Info.friendStruct.career, (UnityEngine.Object obj, string p) =>
        {
            UGUITools.SetSprite(_careerImg, obj as Sprite);
        });


        // The row shows in colour only when bxm exists and the friend is online; every other case
        // grays the head icon and background.
        if (bxm != null && Info.friendStruct.isonline == OnLineState.OnLine)
        {
            UGUITools.SetGray(_headerIcon.gameObject, false);
            UGUITools.SetGray(_bg.gameObject, false);
        }
        else
        {
            if (_headerIcon == null || _bg == null)
            {
                return;
            }
            UGUITools.SetGray(_headerIcon.gameObject, true);
            UGUITools.SetGray(_bg.gameObject, true);
        }

        if (_info.friendStruct.house_flag > 0)
        {
            _homeImg.gameObject.SetActive(true);
        }
        else
        {
            _homeImg.gameObject.SetActive(false);
        }
    }

    private void UpdateRelationShipText()
    {
        if (_relationShipText != null)
        {
            // The text is built by FriendModel from the player id, not from fields on _info.
            _relationShipText.text = friendModel.friendItemInfoList.GetFriendTitleAndQinmidu(_info.friendStruct.playerid);
        }
    }

    /// <summary>
    /// Looks the friend up again in FriendModel by id, so the menu gets the current record. If the
    /// player is no longer in the friend list, no menu opens.
    /// </summary>
    protected virtual void MoreBtnClickHandler()
    {
        RoleListMenuInfo roleListMenuInfo = new RoleListMenuInfo();
        FriendItemInfo friendInfo = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById(Info.friendStruct.playerid);
        if (friendInfo == null)
        {
            return;
        }
        roleListMenuInfo.playerId = friendInfo.friendStruct.playerid;
        roleListMenuInfo.career = friendInfo.friendStruct.career;
        roleListMenuInfo.lvl = friendInfo.friendStruct.lvl;
        roleListMenuInfo.name = friendInfo.friendStruct.name;
        roleListMenuInfo.friendType = friendInfo.friendType;
        roleListMenuInfo.modelId = friendInfo.friendStruct.modelid;
        roleListMenuInfo.headId = friendInfo.friendStruct.head_id;

        WndRoleListMenu.ShowMenu(DisplayMenuType.Friend, roleListMenuInfo, RoleListMenuItem.PrivateChat);
    }
    /// <summary>
    /// Fetched from ModelManager on every access rather than stored.
    /// </summary>
    private FriendModel friendModel
    {
        get { return ModelManager.Get<FriendModel>(); }
    }
}

/// <summary>
/// Friend row variant for enemies, driven by a follow end time from friendStruct.
/// </summary>
public class EnemyItemView : FriendItemView
{
    /// <summary>
    /// Id of the running countdown timer, kept so it can be unregistered before a new one starts
    /// and in Dispose.
    /// </summary>
    private int _timerId;
    public EnemyItemView(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
    {

    }
    protected override void InitEvent()
    {
        base.InitEvent();
        // This global subscription stays until Dispose is called.
        EventManager.Regist(EventEnum.OnUpdateFriendInfo, OnUpdateFriendInfo);
    }

    /// <summary>
    /// Unlike the base, uses _info directly with no FriendModel lookup. It also passes an
    /// OtherPlayerInfo filled from friendStruct, including combat as fightPoint.
    /// </summary>
    protected override void MoreBtnClickHandler()
    {
        RoleListMenuInfo roleListMenuInfo = new RoleListMenuInfo();
        roleListMenuInfo.playerId = _info.friendStruct.playerid;
        roleListMenuInfo.career = _info.friendStruct.career;
        roleListMenuInfo.lvl = _info.friendStruct.lvl;
        roleListMenuInfo.name = _info.friendStruct.name;
        roleListMenuInfo.friendType = _info.friendType;
        roleListMenuInfo.modelId = _info.friendStruct.modelid;
        roleListMenuInfo.headId = _info.friendStruct.head_id;

        OtherPlayerInfo otherPlayerInfo = new OtherPlayerInfo();
        otherPlayerInfo.name = _info.friendStruct.name;
        otherPlayerInfo.playerId = _info.friendStruct.playerid;
        otherPlayerInfo.modelId = _info.friendStruct.modelid;
        otherPlayerInfo.headId = _info.friendStruct.head_id;
        otherPlayerInfo.level = _info.friendStruct.lvl;
        otherPlayerInfo.fightPoint = _info.friendStruct.combat;
        otherPlayerInfo.transferLevel = _info.friendStruct.transfer_level;
        otherPlayerInfo.vipLv = _info.friendStruct.vip_lv;
        otherPlayerInfo.career = _info.friendStruct.career;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Enemy, roleListMenuInfo, otherPlayerInfo);

    }

    /// <summary>
    /// Acts only when the broadcast info has the same player id. It swaps in the new object and
    /// restarts the countdown, but does not call UpdateView, so the other fields on the row stay as
    /// drawn.
    /// </summary>
    private void OnUpdateFriendInfo(object obj)
    {
        if (_info != null)
        {
            FriendItemInfo info = obj as FriendItemInfo;
            if(_info.friendStruct.playerid == info.friendStruct.playerid)
            {
                _info = info;
                DoFollowTimeCD();
            }
        }

    }

    /// <summary>
    /// The uint end time minus the int server time is computed as long, so a past end time gives a
    /// negative value and no timer is started. For example, with end 5000 and now 4880, leftTime is
    /// 120: the text shows that value and a 60-second timer then lowers it to 60, and so on.
    /// </summary>
    private void DoFollowTimeCD()
    {
        int nowTime = Util.GetServerTime();
        uint endTime = _info.friendStruct.follow_end_time;
        long leftTime = endTime - nowTime;
        if (leftTime > 0)
        {
            SetRelationShipText((int)leftTime);
            // Drops any earlier countdown so one view never runs two timers.
            TimerManager.UnRegist(_timerId);
            _timerId = TimerManager.Regist(60, (id) =>
            {
                leftTime -= 60;
                if (_relationShipText != null)
                {
                    SetRelationShipText((int)leftTime);
                }
            }, (int)leftTime);
        }
    }

    private void SetRelationShipText(int leftTime)
    {
        // Formats the remaining seconds as hours and minutes inside the "已关注" label.
        string leftTimeDes = Util.FormatTime(leftTime, TimeFormatType.Hour_Min, "{0}小时{1}分");
        string showStr = string.Format("已关注，{0}", leftTimeDes);
        _relationShipText.text = showStr;
    }

    protected override void UpdateView(bool needRefreshRelationShip = true)
    {
        // Passes false so the base does not write the title-and-intimacy text that this view
        // replaces.
        base.UpdateView(false);
        int nowTime = Util.GetServerTime();
        uint endTime = _info.friendStruct.follow_end_time;
        long leftTime = endTime - nowTime;
        if (leftTime > 0)
        {
            DoFollowTimeCD();
        }
        else
        {
            // The relationship text is left empty once the follow time has run out.
            _relationShipText.text = "";
        }
    }

    /// <summary>
    /// Must be called when the row is discarded; otherwise the timer and the OnUpdateFriendInfo
    /// handler keep running against this view.
    /// </summary>
    public void Dispose()
    {
        TimerManager.UnRegist(_timerId);
        EventManager.UnRegist(EventEnum.OnUpdateFriendInfo, OnUpdateFriendInfo);
    }
}
