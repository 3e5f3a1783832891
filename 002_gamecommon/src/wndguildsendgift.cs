/*
 * Lets a guild member pick guild members to receive a gift, up to the number of gifts left, and
 * send their ids. Refresh takes the cap from NumGiftLeft, rebuilds the eligible member list, sorts
 * it with the comparer chosen by _sortIndex, and sets the scroller's item count. The scroller then
 * calls OnScrollChange to bind each visible row. Picks live in _selectMemberDic, keyed by
 * player_id, and survive rebuilds, but only for members who are still eligible. Guild-data and
 * member-list events are registered in OnShow and removed in OnHide, and they rebuild the list
 * while keeping the current picks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;

public class WndGuildSendGift : WndBase 
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    private ButtonHelper _closeBtn;

    /// <summary>
    /// 发送按钮
    /// </summary>
    private ButtonHelper _sendBtn;

    /// <summary>
    /// 提示描述控件
    /// </summary>
    private Text _desTxt;

    /// <summary>
    /// 赠送数量提示
    /// </summary>
    private Text _canSendTxt;

    /// <summary>
    /// 滚动列表
    /// </summary>
    private GridScroller _gridScroll;
    
    /// <summary>
    /// 列表应使用的预制件
    /// </summary>
    private GameObject _itemGo;
    
    /// <summary>
    /// 列表物体
    /// </summary>
    private GameObject _gridGo;

    /// <summary>
    /// 信息列表
    /// </summary>
    private List<SelectableGuildMemberData> _dataList;

    /// <summary>
    /// 显示的列表
    /// </summary>
    private Dictionary<Transform, BaseGuildItem> _showItemDic = new Dictionary<Transform, BaseGuildItem>();

    /// <summary>
    /// 工会数据
    /// </summary>
    private GuildModel _model;

    /// <summary>
    /// 已选择的行会成员列表
    /// </summary>
    private Dictionary<uint, bool> _selectMemberDic = new Dictionary<uint, bool>();

    /// <summary>
    /// Scratch dictionary swapped with _selectMemberDic in GetCanSendGuildMembers; it is empty
    /// outside that call and briefly collects the picks that are still valid.
    /// </summary>
    private Dictionary<uint, bool> _tempDict = new Dictionary<uint, bool>();

    /// <summary>
    /// 已选的数量
    /// </summary>
    private int _selectCount;

    /// <summary>
    /// Clamps assignments into 0..maxCount; with maxCount 3, setting 4 stores 3 and setting -1
    /// stores 0.
    /// </summary>
    private int selectCount
    {
        get { return _selectCount; }
        set 
        {
            // An unchanged value returns before the range checks run.
            if (_selectCount == value) return;

            if (value < 0)
            {
                _selectCount = 0;
                return;
            }
            if (value > maxCount)
            {
                _selectCount = maxCount;
                return;
            }
            _selectCount = value;
        }
    }

    /// <summary>
    /// The starting value is overwritten by Refresh with NumGiftLeft before any row can be clicked.
    /// </summary>
    private int maxCount = 3;

    /// <summary>
    /// Indexed by _sortIndex; entry 0 is the default order used on open, and sort title i selects
    /// entry i + 1, so the five titles reach entries 1 to 5.
    /// </summary>
    private static List<Func<GuildMemberData, GuildMemberData, int>> CompareList =
        new List<Func<GuildMemberData, GuildMemberData, int>>()
    {
        GuildUtil.DefaultCompare,
        GuildUtil.CompareWithName,
        GuildUtil.CompareWithLevel,
        GuildUtil.CompareWithGuildPlace,
        GuildUtil.CompareWithGuildActivity,
        GuildUtil.CompareWithWeekContribution,
    };

    private int _sortIndex = 0;
    private List<GameObject> _sortTitles = new List<GameObject>();


    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        GameObject rootGo = base._go;
        rootGo.RaycastEnabled(new string[]
        {
            "bgs/mask"
        });

        _closeBtn = new ButtonHelper(GetGameObject("bgs/closeBtn"));
        _closeBtn.SetClickEvent(CloseBtnClickHandler);

        _desTxt = GetComponent<Text>("des");
        _desTxt.text = LanguageManager.GetWord(60022);

        _sendBtn = new ButtonHelper(GetGameObject("sendBtn"));
        _sendBtn.GetEffect()._onClick = OnSendBtnClick;

        _canSendTxt = GetComponent<Text>("canSendTxt");

        _itemGo = GetGameObject("contentItem");
        // The template stays hidden; the scroller clones it as the row prefab.
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("contentScroll/grid");

        _model = ModelManager.Get<GuildModel>();


        // Titles are added in order txt0 to txt4, so IndexOf in OnClickSort returns the title's
        // number.
        for (int i = 0; i < 5; i++)
        {
            var button = UIButton.Get(GetGameObject("txts/txt" + i));
            button._onClick = OnClickSort;
            _sortTitles.Add(button.gameObject);
        }

        // Must run after _itemGo and _gridGo are fetched, because InitGridScroller reads both.
        InitGridScroller();
    }

    /// <summary>
    /// 界面开启
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        // Opening starts with no picks; updates that arrive while open rebuild without clearing
        // them.
        Refresh(true);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataUpdate);
        EventManager.Regist(EventEnum.OnGuildMemberListUpdate, OnGuildMemberListUpdate);
    }

    private void Refresh(bool clearSelection)
    {
        // UpdatePlayerList must run before UpdateCount, because the rebuild recomputes
        // _selectCount, which the count text subtracts.
        maxCount = _model.BuildingInfo.NumGiftLeft;
        if (clearSelection)
            _selectMemberDic.Clear();
        
        UpdatePlayerList();
        UpdateCount();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    protected override void OnHide()
    {
        _selectMemberDic.Clear();
        selectCount = 0;
        // _dataList is null before the first rebuild.
        if (_dataList != null)
            _dataList.Clear();
        _sortIndex = 0;
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataUpdate);
        EventManager.UnRegist(EventEnum.OnGuildMemberListUpdate, OnGuildMemberListUpdate);
        base.OnHide();
    }

    private void OnSelfGuildDataUpdate(object o)
    {
        Refresh(false);
    }

    private void OnGuildMemberListUpdate(object o)
    {
        Refresh(false);
    }

    public override void Dispose()
    {
        base.Dispose();
        _showItemDic.Clear();
        if (_dataList != null)
            _dataList.Clear();
        _closeBtn.Dispose();
        _sendBtn.Dispose();
    }

    /// <summary>
    /// 更新玩家列表
    /// </summary>
    private void UpdatePlayerList()
    {
        // Outside a guild the list is emptied, and _dataList and the picks are left untouched.
        if (_model.IsInGuildByData() == false)
        {
            _gridScroll.UpdateItemCount(0);
            return;
        }

        // Dropping the row wrappers makes OnScrollChange create fresh ones on the next bind.
        _showItemDic.Clear();
        _dataList = GetCanSendGuildMembers(_model.selfGuildData.members);

        if (_sortIndex < 0 || _sortIndex >= CompareList.Count)
            _sortIndex = 0;

        // List.Sort calls Compare, which delegates to CompareList[_sortIndex] on the underlying
        // member data.
        _dataList.Sort(Compare);

        _gridScroll.UpdateItemCount(_dataList.Count);
    }

    /// <summary>
    /// 获得可赠送的公会成员列表
    /// </summary>
    private List<SelectableGuildMemberData> GetCanSendGuildMembers(List<GuildMemberData> memberList)
    {
        // The count is rebuilt from scratch below, counting only picks that survive the filter; it
        // writes the backing field, so the setter's clamp does not apply.
        _selectCount = 0;
        List<SelectableGuildMemberData> resultList = new List<SelectableGuildMemberData>();

        for (int i = 0; i < memberList.Count; i++)
        {
            GuildMemberData memberData = memberList[i];
            // Members are skipped at level below 30, at guild_place 5, once they already have a
            // gift, or if they joined under 86400 seconds ago.
            if (memberData.level < 30 || memberData.guild_place == 5)
                continue;

            //如果已经领取过则跳过
            if (memberData.get_gift_num > 0)
                continue;

            //入会成员至少在公会一个真实日，才能被赠送体力
            if (Util.GetPassTime(memberData.join_guild_time) < 86400f)
                continue;

            var selectableMemberData = new SelectableGuildMemberData();
            selectableMemberData.memberData = memberData;

            //之前是否选择过该玩家
            if (_selectMemberDic.ContainsKey(selectableMemberData.memberData.player_id) == false)
            {
                selectableMemberData.isSelect = false;

            }
            else
            {
                var beSelected = _selectMemberDic[selectableMemberData.memberData.player_id];
                selectableMemberData.isSelect = beSelected;

                if (beSelected)
                {
                    // A surviving pick is copied into the scratch dictionary and counted.
                    _tempDict[selectableMemberData.memberData.player_id] = true;
                    _selectCount++;
                }
            }
            resultList.Add(selectableMemberData);
        }

        // The old selection is emptied and becomes the next scratch dictionary, while the scratch
        // dictionary becomes the live selection. Example: picks {A, B} where B has since received
        // a gift leaves {A} with _selectCount 1.
        _selectMemberDic.Clear();

        var temp = _selectMemberDic;
        _selectMemberDic = _tempDict;
        _tempDict = temp;

        return resultList;
    }

    /// <summary>
    /// 行会成员对比排序方法
    /// </summary>
    private int Compare(SelectableGuildMemberData data1, SelectableGuildMemberData data2)
    {
        var func = CompareList[_sortIndex];
        var result = func(data1.memberData, data2.memberData);

        return result;
    }

    /// <summary>
    /// 初始化滚动列表
    /// </summary>
    private void InitGridScroller()
    {
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("contentScroll"));

        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;

        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }

    /// <summary>
    /// 滚动列表位置变化回调
    /// </summary>
    private void OnScrollChange(Transform tr, int index)
    {
        // Rows are recycled by Transform, so each Transform gets one wrapper, which is then
        // rebound with new data.
        if (!_showItemDic.ContainsKey(tr))
        {
            BaseGuildItem baseGuildItem = new BaseGuildItem(null);
            baseGuildItem.useEffect = false;
            baseGuildItem.gameObject = tr.gameObject;
            _showItemDic.Add(tr, baseGuildItem);
        }
        // index stays below _dataList.Count because the item count was set from that list.
        var info = _dataList[index];
        var itemView = _showItemDic[tr];
        itemView.Index = index;

        // The member's guild_place is used as the config id to look up the post name shown in the
        // row.
        var guildPermissionconfig = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(info.memberData.guild_place);

        itemView.SetInfo(info, 
            GuildUtil.Datas2StringList(info.memberData.name, 
            info.memberData.level.ToString(), 
            guildPermissionconfig.PostName,
            info.memberData.weekly_guild_act.ToString(),
            GuildUtil.GetContributionStr(info.memberData.week_contribution).ToString()));

        // Restoring isSelected from the data keeps a recycled row from showing the previous
        // member's state.
        itemView.isSelected = info.isSelect;
        itemView.callBack = OnItemClickHandler;
    }

    //按指定方式对行会成员排序
    private void OnClickSort(GameObject go)
    {
        // Maps the title's position to a CompareList entry by adding 1; for example, txt2 gives 3,
        // CompareWithGuildPlace. Clicking the active sort does nothing, and a new sort rebuilds
        // without losing picks.
        int index = _sortTitles.IndexOf(go);

        if (index < 0)
            return;

        index = index + 1;

        if (_sortIndex == index)
            return;

        _sortIndex = index;

        Refresh(false);
    }

    /// <summary>
    /// 关闭按钮按下回调
    /// </summary>
    private void CloseBtnClickHandler()
    {
        this.IsVisible = false;
    }

    /// <summary>
    /// 发送按钮按下回调
    /// </summary>
    private void OnSendBtnClick(GameObject go)
    {
        // Checks run in order: in a guild, GetPlace() equal to 1, gifts left, and at least one
        // pick. The first check that fails shows its tip and sends nothing.
        if (_model.IsInGuildByData() == false)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000997));
            return;
        }
        if (_model.GetPlace() != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000998));
            return;
        }

        if (_model.BuildingInfo.NumGiftLeft == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000999));
            return;
        }

        if (_selectMemberDic.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001000));
            return;
        }

        List<uint> idList = new List<uint>();
        // Only keys are sent; every stored value is true, because deselecting removes the key.
        var enumerator = _selectMemberDic.GetEnumerator();

        while (enumerator.MoveNext())
        {
            idList.Add(enumerator.Current.Key);
        }

        // The window changes no selection state here.
        GuildBuildingInfo.ReqGiveGift(idList);
    }

    /// <summary>
    /// 滚动列表的行点击回调
    /// </summary>
    private void OnItemClickHandler(BaseGuildItem item)
    {
        // Selecting is blocked once the count reaches the cap, but deselecting is always allowed.
        // The row, its data, the dictionary and the count are then updated together.
        if (!item.isSelected && selectCount == maxCount)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001001));
            return;
        }

        item.isSelected = !item.isSelected;

        SelectableGuildMemberData data = item.info as SelectableGuildMemberData;
        data.isSelect = item.isSelected;

        if (item.isSelected)
        {
            _selectMemberDic[data.memberData.player_id] = true;
            selectCount += 1;
        }
        else
        {
            _selectMemberDic.Remove(data.memberData.player_id);
            selectCount -= 1;
        }

        UpdateCount();
    }

    /// <summary>
    /// Read once from constant config 1081, with 50 used when that config is missing; -1 marks it
    /// as not yet loaded.
    /// </summary>
    private int numMax = -1;

    /// <summary>
    /// 更新赠送数量显示
    /// </summary>
    private void UpdateCount()
    {
        if (numMax <= 0)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(1081);
            numMax = config == null ? 50 : (int) config.ConstValue;
        }

        // Shows the gifts still available after the current picks and the configured maximum; with
        // NumGiftLeft 3 and one pick, the first value is 2.
        _canSendTxt.text = string.Format(LanguageManager.GetWord(1001002), _model.BuildingInfo.NumGiftLeft - selectCount, numMax);
    }
}
