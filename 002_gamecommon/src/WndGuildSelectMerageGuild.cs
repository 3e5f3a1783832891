/*
 * Lets the player pick another guild from a scrolled list, then contact its master or start a
 * merge. Opening registers for OnUpdateGuildList, requests the guild list and draws whatever the
 * model already holds. Each update sorts the model's list, drops the row cache and resets the
 * scroller count. Clicking a row selects one guild, and the contact and merge buttons both require
 * that selection. Hiding unregisters the event, empties the list, clears the selection and
 * disposes the window.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityEngine.UI;

//选择合并公会
public class WndGuildSelectMerageGuild : WndBase
{
    GameObject _contactBtn;
    GameObject _merageBtn;
    GameObject _searchBtn;
    GameObject _resetBtn;
    GameObject _itemGo;
    GameObject _gridGo;
    Button _closeBtn;
    GuildInfoItem _currentItem;
    GuildBriefDesc _currentInfo;
    GridScroller _gridScroll;
    List<GuildBriefDesc> _dataList;
    /// <summary>
    /// Row wrappers keyed by recycled Transform; the cache is cleared on each list update, so rows
    /// get new wrappers when next bound.
    /// </summary>
    Dictionary<Transform, GuildInfoItem> _showItemDic = new Dictionary<Transform, GuildInfoItem>();
    GuildModel _model;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<GuildModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _contactBtn = GetGameObject("contantBtn");
        _merageBtn = GetGameObject("merageBtn");
        _searchBtn = GetGameObject("searchBtn");
        _resetBtn = GetGameObject("resetBtn");
        _itemGo = GetGameObject("contentItem");
        // Hidden here; InitGridScroller hands it to the scroller as the row prefab.
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("contentScroll/grid");
        _closeBtn = GetComponent<Button>("closeBtn");
        InitGridScroller();
        UIButton.Get(_contactBtn)._onClick = OnContactClick;
        UIButton.Get(_merageBtn)._onClick = OnMerageClick;
        UIButton.Get(_searchBtn)._onClick = OnSearchClick;
        UIButton.Get(_resetBtn)._onClick = OnResetClick;
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
    }

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnUpdateGuildList, UpdateListView);
        _model.ReqGetGuildList(0, "");
        UpdateListView(null);
        UpdateResetBtn();
    }

    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnUpdateGuildList, UpdateListView);
        // _dataList refers to the model's own list, so this empties that list as well.
        _dataList.Clear();
        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
            _currentItem = null;
        }
        _currentInfo = null;
        Dispose();
    }

    public void UpdateListView(object obj)
    {
        _dataList = _model.guildListInfos;
        // The sort happens in place, on the model's list itself.
        _dataList.Sort(GuildUtil.CompareWithGuildId);
        _showItemDic.Clear();
        _gridScroll.UpdateItemCount(_dataList.Count);
    }

    void OnSearchClick(GameObject go)
    {
        int cd = OptionCDManager.CheckOptionIsInCd(OptionCDType.GuildSearch);
        // A positive result means the search is still cooling down, and that value is inserted
        // into the message.
        if (cd > 0)
        {
            //处于冷却中
            QuickTips.ShowMsg(LanguageManager.GetWord(9032, cd));
            return;
        }
    }

    void OnResetClick(GameObject go)
    {
        _model.ReqGetGuildList(0, "");

        UpdateResetBtn();
    }

    void OnContactClick(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9010));
            return;
        }
        GuildBriefDesc info = _currentInfo;
        // Contacting is refused when the master of the chosen guild is the player.
        if (info.guildBrief.master_id == RoleModel.PlayerId)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9025));
            return;
        }
        // The chat target is built from the guild's master: the guild level fills lvl, online is
        // forced to 1, and the model id also serves as the head id.
        FriendItemInfo fii = new FriendItemInfo();
        fii.friendStruct.career = info.guildBrief.master_career;
        fii.friendStruct.lvl = info.guildBrief.level;
        fii.friendStruct.name = info.guildBrief.master_name;
        fii.friendStruct.playerid = (uint)info.guildBrief.master_id;
        fii.friendStruct.isonline = 1;
        fii.friendStruct.modelid = info.guildBrief.master_model_id;
        fii.friendStruct.head_id = info.guildBrief.master_model_id;
        UIManager.Instance.GetWndIntance<WndFriendNew>().TalkWithOther(fii);
    }

    void OnMerageClick(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9010));
            return;
        }

        // Only the master of the player's own guild may start a merge, which walks to an NPC and
        // then closes this window and the guild window.
        if (!_model.IsMaster())
        {
            QuickTips.ShowMsg(LanguageManager.GetError(460251));
            return;
        }

        WalkUtil.WalkToNpcByWnd(1010);
        IsVisible = false;
        ViewManager.Get<WndGuild>().IsVisible = false;
    }

    void UpdateResetBtn()
    {
    }

    void OnScrollChange(Transform trans, int index)
    {
        GuildInfoItem item = null;
        if (_showItemDic.ContainsKey(trans) == false)
        {
            item = new GuildInfoItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        GuildBriefDesc info = _dataList[index];
        GuildInfoItem gii = _showItemDic[trans];
        gii.Index = index;
        gii.SetInfo(info, GuildUtil.Datas2StringList(info.guildBrief.guild_id, info.guildBrief.guild_name, info.guildBrief.level, info.GetNumString(), info.guildBrief.master_name));
        gii.clickCallback = OnItemClickHandler;
        // A recycled row may show a different guild than before. So when a guild is selected,
        // every bound row is first unselected, then reselected and stored as _currentItem if it
        // holds the selected info. With no selection, the row's highlight is left as it was.
        if (_currentInfo != null)
        {
            gii.isSelected = false;
            if (_currentInfo == gii.info)
            {
                gii.isSelected = true;
                _currentItem = gii;
            }
        }
    }

    void OnItemClickHandler(GuildInfoItem item)
    {
        // Info is compared by reference, so clicking the already selected guild does nothing.
        if (item.info == _currentInfo)
        {
            return;
        }
        if (_currentItem != null)
        {
            _currentItem.isSelected = false;
        }
        _currentItem = item;
        _currentItem.isSelected = true;
        _currentInfo = _currentItem.info as GuildBriefDesc;
    }

    private void InitGridScroller()
    {
        _gridScroll = GetGameObject("contentScroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        // Starts with no rows; UpdateListView sets the count.
        _gridScroll.Init(OnScrollChange, 0);
    }
}
