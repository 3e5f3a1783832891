/*
 * Lists candidates for a proposal (_flag 1) or, for any other flag, a blessing, taken first from
 * the friend model and then from guild members, and opens a context menu for the tapped entry. On
 * show it fills _listBless from the friend model's sorted list for the mode, then requests guild
 * data when the player is in a guild. When the guild update event fires, online members of the
 * opposite sex who pass the mode's filter and are not yet in _listPlayer are appended. A
 * GridScroller recycles item transforms, and each transform is bound to a cached item view.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class WndSimpleFriend : WndBase
{
    private GuildModel _guildModel;
    private FriendModel _friendModel;
    private GameObject _scrollView;
    private GridScroller _gridScroller;
    private Text _txtEmpty;
    private Button _btnClose;
    /// <summary>
    /// One SimpleFriendItemView per recycled transform, rebound to new data on every scroll
    /// callback.
    /// </summary>
    private Dictionary<Transform, SimpleFriendItemView> _showItemDic;
    private List<SimpleFriendData> _listBless = new List<SimpleFriendData>();
    private List<uint> _listPlayer = new List<uint>();//set是否重复
    private int _flag;//1:求婚 2:祝福

    public override void Init()
    {
        base.Init();
        _guildModel = ModelManager.Get<GuildModel>();
        _friendModel = ModelManager.Get<FriendModel>();
        // Replaces the list created by the field initializer.
        _listBless = new List<SimpleFriendData>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtEmpty = GetComponent<Text>("emptyText");
        _btnClose = GetComponent<Button>("bg/mask");
        _btnClose.onClick.AddListener(CloseHandler);
        _showItemDic = new Dictionary<Transform, SimpleFriendItemView>();
        _scrollView = UGUITools.Find(_go, "scroll");
        _gridScroller = _scrollView.AddComponent<GridScroller>();
        InitScroll();
        // Registers through EventManager directly, once from InitUI, rather than through
        // RegistEvent.
        RegiestEvent();
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // Without parameters the previous _flag is kept.
        if (paramlist == null || paramlist.Length < 1)
        {
            return;
        }
        _flag = (int) paramlist[0];
    }

    private void RegiestEvent()
    {
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataChange);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Friend entries come first, so their ids are already in _listPlayer when guild members
        // are filtered against it.
        UpdateView();
        ReqBeforeOpenView();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _listBless.Clear();
        _listPlayer.Clear();
    }

    private void InitScroll()
    {
        GameObject grid = UGUITools.Find(_scrollView, "grid");
        _gridScroller._grid = grid.GetComponent<RectTransform>();
        GameObject itemTemplate = UGUITools.Find(grid, "item");
        // The template is hidden; the scroller clones it for each visible row.
        itemTemplate.SetActive(false);
        _gridScroller._itemPrefab = itemTemplate;
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller.Init(OnFriendViewScrollChangeHandler, 0, default(Vector2));
    }

    private void ReqBeforeOpenView()
    {
        if (_guildModel.IsInGuildByGuildId())
        {
            _guildModel.ReqGetGuildData();
        }
    }

    private void OnSelfGuildDataChange(object obj)
    {

        // Nothing is added unless guild data is present.
        if (_guildModel.IsInGuildByData())
        {
            List<GuildMemberData> list = _guildModel.GetAllMembers();
            for (int i = 0; i < list.Count; i++)
            {
                SimpleFriendData data = new SimpleFriendData(list[i]);
                if (_flag == 1)
                {
                    // Proposal filter: online, opposite sex, level at least the value of constant
                    // entry 96011, not already listed and not the player.
                    if (data.isonline == 1 && data.sex != RoleControl.SelfPlayerData.sex && data.lvl >= (int) ConfigManager.GetConfig<ConfigConstconfig>(96011).ConstValue && !_listPlayer.Contains(data.playerId) && data.playerId != RoleModel.PlayerId)
                    {
                        _listBless.Add(data);
                        _listPlayer.Add(data.playerId);
                        
                    }
                }
                else
                {
                    // Blessing filter: the same, except wish_state must be set instead of the
                    // level check. _listPlayer keeps a repeated guild event from adding members
                    // twice.
                    if (data.isonline == 1 && data.sex != RoleControl.SelfPlayerData.sex && data.wish_state  && !_listPlayer.Contains(data.playerId) && data.playerId != RoleModel.PlayerId)
                    {
                        _listBless.Add(data);
                        _listPlayer.Add(data.playerId);
                    }
                }
            }

            _gridScroller.UpdateItemCount(_listBless.Count);
            _txtEmpty.gameObject.SetActive(_listBless.Count == 0);
        }
    }

    private void UpdateView()
    {
        List<FriendItemInfo> list = null;
        if (_flag == 1)
        {
            list = _friendModel.friendItemInfoList.SortedFriendItemMarryList;
            _txtEmpty.text = LanguageManager.GetWord(70208);
        }
        else
        {
            list = _friendModel.friendItemInfoList.SortedFriendItemBlessList;
            _txtEmpty.text = LanguageManager.GetWord(530035);
        }
        List<SimpleFriendData> listData = new List<SimpleFriendData>();
        for (int i = 0; i < list.Count; i++)
        {
            SimpleFriendData data = new SimpleFriendData(list[i]);
            // Friend ids are recorded without a duplicate check; the later guild filter relies on
            // them being present.
            _listPlayer.Add(data.playerId);
            listData.Add(data);
        }
        _listBless.AddRange(listData);
        _gridScroller.UpdateItemCount(_listBless.Count);
        _txtEmpty.gameObject.SetActive(_listBless.Count == 0);
    }

    private void OnFriendViewScrollChangeHandler(Transform trans, int index)
    {
        SimpleFriendItemView itemView;
        if (!_showItemDic.ContainsKey(trans))
        {
            itemView = new SimpleFriendItemView(trans.gameObject);
            _showItemDic.Add(trans, itemView);
        }
        // The index comes from the scroller and addresses _listBless, whose count was last passed
        // to UpdateItemCount.
        SimpleFriendData data = _listBless[index];
        SimpleFriendItemView itemView2 = _showItemDic[trans];
        itemView2.OnClick = OnItemClickHandler;
        itemView2.Info = data;
    }

    private void OnItemClickHandler(BaseItemView itemView)
    {
        SimpleFriendItemView view = itemView as SimpleFriendItemView;
        if (view == null)
        {
            return;
        }
        SimpleFriendData data = view.Info;
        // Friend entries build menu info from the friend model record found by player id. Guild
        // entries open the guild menu for any member except the player, with button sets chosen by
        // mode.
        if (data.type == SimpleFriendType.Friend)
        {
            //好友面板
            RoleListMenuInfo roleInfo = new RoleListMenuInfo();
            FriendItemInfo info = ModelManager.Get<FriendModel>().friendItemInfoList.GetFriendItemInfoById(data.playerId);
            roleInfo.playerId = info.friendStruct.playerid;
            roleInfo.career = info.friendStruct.career;
            roleInfo.lvl = info.friendStruct.lvl;
            roleInfo.name = info.friendStruct.name;
            roleInfo.friendType = info.friendType;
            roleInfo.modelId = info.friendStruct.modelid;
            roleInfo.headId = info.friendStruct.head_id;
            if (_flag == 1)
            {
                WndRoleListMenu.ShowMenu(DisplayMenuType.Marry, roleInfo, RoleListMenuItem.PrivateChat);
            }
            else
            {
                WndRoleListMenu.ShowMenu(DisplayMenuType.Friend, roleInfo, RoleListMenuItem.PrivateChat);   
            }
        }
        else
        {
            if (data.playerId != RoleModel.PlayerId)
            {
                //帮会成员面板
                if (_flag == 1)
                {
                    WndGuildBtnMenu.ShowMenuList(data.guild_data, GuildUtil.GetMenuBtnsFromMarry(data.guild_data), GuildUtil.BtnMenuPosX);
                }
                else
                {
                    WndGuildBtnMenu.ShowMenuList(data.guild_data, GuildUtil.GetMenuBtns(data.guild_data), GuildUtil.BtnMenuPosX);   
                }
                
            }
        }
    }

    private void CloseHandler()
    {
        // The lists are cleared here and again in OnHide, so the next show starts from empty lists.
        _listBless.Clear();
        _listPlayer.Clear();
        // Dropping the transform map means the next binds create fresh item views for the same
        // transforms.
        _showItemDic.Clear();
        IsVisible = false;
    }
}
