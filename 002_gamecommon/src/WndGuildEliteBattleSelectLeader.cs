/*
 * Lets a guild member be picked as an elite battle team leader for one slot index.
 * SetIndexTeamLeader stores the slot and shows the window, and OnShow builds a sortable,
 * virtualised list of guild members from GuildModel. Clicking a row makes it the only selection,
 * sends the team leader request for the stored slot, and closes the window 0.2 seconds later.
 * Selection state is kept in a pair of dictionaries that are swapped on each rebuild, so only
 * members still in the guild stay selected.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using game_common.net_msg;
using DG.Tweening;

public class WndGuildEliteBattleSelectLeader : WndBase
{
    /// <summary>
    /// 排序列表
    /// </summary>
    private static List<Func<GuildMemberData, GuildMemberData, int>> CompareList = new List<Func<GuildMemberData, GuildMemberData, int>>()
    {
        GuildUtil.CompareWithGuildFight,
        GuildUtil.CompareWithName,
        GuildUtil.CompareWithLevel,
        GuildUtil.CompareWithCareer,
        GuildUtil.CompareWithGuildFight,
        GuildUtil.CompareWithLastTime,
    };
    /// <summary>
    /// Maps each recycled row transform from the grid scroller to its wrapper, so a wrapper is made
    /// once per row object and reused as rows scroll.
    /// </summary>
    private Dictionary<Transform, BaseGuildItem> _showItemDic = new Dictionary<Transform, BaseGuildItem>();

    private GameObject mask;
    private GridScroller _gridScroll;
    private GameObject _itemGo;
    private GameObject _gridGo;
    private List<SelectableGuildMemberData> _dataList;
    private GuildModel _model;
    private List<GameObject> _sortTitles = new List<GameObject>();
    private int _sortIndex;
    /// <summary>
    /// Player ids that are currently selected; rebuilt on each list refresh by swapping with
    /// _tempDict.
    /// </summary>
    private Dictionary<uint, bool> _selectMemberDic = new Dictionary<uint, bool>();
    /// <summary>
    /// Scratch buffer filled while rebuilding the list, then swapped into _selectMemberDic.
    /// </summary>
    private Dictionary<uint, bool> _tempDict = new Dictionary<uint, bool>();
    /// <summary>
    /// Team leader slot sent with the request; it must be set through SetIndexTeamLeader before a
    /// row is clicked.
    /// </summary>
    private int teamLeaderIndex;
    private BaseGuildItem lastitem;
    private SoftTextState state;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _dataList = new List<SelectableGuildMemberData>();
        _itemGo = GetGameObject("contentScroll/grid/contentItem");
        // The row template is hidden because the grid scroller clones it for the visible rows.
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("contentScroll/grid");
        mask = GetGameObject("mask");
        UIEventListener.Get(mask)._onClick = CloseClickHandler;

        _model = ModelManager.Get<GuildModel>();

        // Title buttons txt0 to txt4 are stored in order, and OnClickSort turns a button's
        // position into a sort index.
        for (int i = 0; i < 5; i++)
        {
            UIButton button = UIButton.Get(GetGameObject("txts/txt" + i));
            button._onClick = OnClickSort;
            _sortTitles.Add(button.gameObject);
        }

        InitGridScroller();
    }

    private void CloseClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    public void SetIndexTeamLeader(int index)
    {
        this.teamLeaderIndex = index;
        // The slot is stored before showing so the click handler sends the right index.
        UIManager.Instance.ShowWnd<WndGuildEliteBattleSelectLeader>();
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Asks for guild data if none is cached; the list below is built from the data present
        // now.
        if (_model.selfGuildData == null)
        {
            ModelManager.Get<GuildModel>().ReqGetGuildData();
        }

        Refresh(true);
    }

    private void Refresh(bool clearSelection)
    {
        if (clearSelection)
        {
            _selectMemberDic.Clear();
        }

        UpdatePlayerList();
    }

    protected override void OnHide()
    {
        _selectMemberDic.Clear();
        _dataList.Clear();
        _sortIndex = 0;
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
        _showItemDic.Clear();
        _dataList.Clear();
    }

    private void UpdatePlayerList()
    {
        if (!_model.IsInGuildByData())
        {
            // Outside a guild the grid shows no rows.
            _gridScroll.UpdateItemCount(0, false, false);
            return;
        }

        _showItemDic.Clear();
        _dataList = GetCanSendGuildMembers(_model.selfGuildData.members);

        // Keeps the index inside CompareList so Compare never reads past its end.
        if (_sortIndex < 0 || _sortIndex >= CompareList.Count)
        {
            _sortIndex = 0;
        }
        _dataList.Sort(Compare);
        // Descending order is the ascending sort reversed, so each comparer only needs one
        // direction.
        if (this.state == SoftTextState.Decrease)
        {
            _dataList.Reverse();
        }
        _gridScroll.UpdateItemCount(_dataList.Count, false, false);
    }

    private List<SelectableGuildMemberData> GetCanSendGuildMembers(List<GuildMemberData> memberList)
    {
        List<SelectableGuildMemberData> returnResult = new List<SelectableGuildMemberData>();
        for (int i = 0; i < memberList.Count; i++)
        {
            GuildMemberData memberData = memberList[i];
            SelectableGuildMemberData _data = new SelectableGuildMemberData();
            _data.memberData = memberData;

            //获得是否选中的状态
            if (!_selectMemberDic.ContainsKey(_data.memberData.player_id))
            {
                _data.isSelect = false;
            }
            else
            {
                bool isSelect = _selectMemberDic[_data.memberData.player_id];
                _data.isSelect = isSelect;
                if (isSelect)
                {
                    _tempDict[_data.memberData.player_id] = true;
                }
            }

            returnResult.Add(_data);
        }
        // The old dictionary is cleared before it becomes the scratch buffer, so the next rebuild
        // starts from an empty _tempDict.
        _selectMemberDic.Clear();
        Dictionary<uint, bool> exChange = _selectMemberDic;
        _selectMemberDic = _tempDict;
        _tempDict = exChange;

        return returnResult;
    }

    private int Compare(SelectableGuildMemberData data1, SelectableGuildMemberData data2)
    {
        Func<GuildMemberData, GuildMemberData, int> CompareWithFunc = CompareList[_sortIndex];
        var value = CompareWithFunc(data1.memberData, data2.memberData);
        return value;
    }

    private void InitGridScroller()
    {
        _gridScroll = GetGameObject("contentScroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform tr, int index)
    {
        if (!_showItemDic.ContainsKey(tr))
        {
            GuildEliteSetLeaderGuildItem item = new GuildEliteSetLeaderGuildItem();
            item.useEffect = false;
            item.gameObject = tr.gameObject;
            _showItemDic.Add(tr, item);
        }

        // The index comes from the grid scroller, which was told the item count from _dataList in
        // UpdatePlayerList.
        SelectableGuildMemberData data = _dataList[index];
        BaseGuildItem itemBase = _showItemDic[tr];
        itemBase.Index = index;
        ConfigGuildpermissionconfig cfgGuildpermissionconfig = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(data.memberData.guild_place);
        itemBase.SetInfo(data, GuildUtil.Datas2StringList(data.memberData.name,
            data.memberData.level.ToString(),
            CareerUtil.GetCareerName(data.memberData.career),
            data.memberData.total_combat.ToString(),
            data.memberData.last_logout_time == 0 ? LanguageManager.GetWord(1000866) : LanguageManager.GetWord(1000867)));
        itemBase.isSelected = data.isSelect;
        itemBase.callBack = OnItemClickHandler;
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    private void OnItemClickHandler(BaseGuildItem item)
    {
        // Keeps a single selection by clearing the row clicked last time.
        if (item != lastitem && lastitem != null)
        {
            lastitem.isSelected = false;
        }

        item.isSelected = !item.isSelected;
        SelectableGuildMemberData data = item.info as SelectableGuildMemberData;
        data.isSelect = item.isSelected;

        if (item.isSelected)
        {
            _selectMemberDic[data.memberData.player_id] = true;
        }
        else if (_selectMemberDic.ContainsKey(data.memberData.player_id))
        {
            _selectMemberDic.Remove(data.memberData.player_id);
        }

        // The request is sent on every click, whether the row has just been selected or
        // deselected.
        ModelManager.Get<GuildEliteBattleModel>().RequestSetEliteRaceTeamLeader(data.memberData.player_id, teamLeaderIndex, data.memberData.name, data.memberData.total_combat);
        lastitem = item;

        // One-shot timer closes the window 0.2 seconds after the click.
        TimerManager.Regist(0.2f, (timerId) => { CloseClickHandler(null); }, 1);
    }

    private void OnClickSort(GameObject go)
    {
        int index = _sortTitles.IndexOf(go);
        if (index < 0)
            return;
        // Shifted by one so title i uses CompareList[i + 1].
        index += 1;
        // Clicking the active title flips the direction; clicking another title keeps the current
        // direction.
        if (_sortIndex == index)
        {
            if (state == SoftTextState.Decrease)
            {
                state = SoftTextState.Increase;
            }
            else
            {
                state = SoftTextState.Decrease;
            }
        }
        _sortIndex = index;
        // Passes false so the current selection is kept across a re-sort.
        Refresh(false);
    }
}
