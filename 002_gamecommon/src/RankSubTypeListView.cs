/*
 * Builds a flat list of leaderboard type buttons and forwards the chosen type to a RankListView.
 * Each OnShow destroys the old buttons and creates one for each ConfigRank whose LimitLevel the
 * player has reached, sorted by Order. It then picks a default button and selects it, which calls
 * listView.UpdateType. listView must be assigned from outside before the view is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankSubTypeListView : BaseRankSubView
{
    private GameObject _gridGo;
    private GameObject _itemGo;
    private List<BaseTypeBtnItem> _itemList = new List<BaseTypeBtnItem>();

    public RankListView listView;
    private BaseTypeBtnItem _currentBtn;

    public object[] _paramlist;

    public RankSubTypeListView(GameObject go) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _gridGo = GetGameObject("typeScroll/grid");
        _itemGo = GetGameObject("typeScroll/grid/subTypeItem");
        _itemGo.gameObject.SetActive(false);
    }

    private void InitTypeList()
    {
        ClearItems();
        List<ConfigBase> srcList = ConfigManager.GetConfigs<ConfigRank>();
        List<ConfigRank> dataList = FilterTypeList(srcList);
        for (int i = 0; i < dataList.Count; i++)
        {
            BaseTypeBtnItem subBtnItem = CreateItem();
            subBtnItem.text = dataList[i].Name;
            subBtnItem.data = dataList[i];
            subBtnItem.clickCallBack = OnItemClickHandler;
        }
    }

    private BaseTypeBtnItem defaultSelect;

    private void ClearItems()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            UnityEngine.Object.Destroy(_itemList[i].gameObject);
        }
        _itemList.Clear();
    }

    /// <summary>
    /// The first button is the default. If _paramlist has an entry, its first value is converted to
    /// a string, parsed as an int, and the button whose config ID matches replaces the default.
    /// </summary>
    private void SetDefaultSelecteItem()
    {
        defaultSelect = _itemList[0];
        if (_paramlist == null) return;
        if (_paramlist.Length > 0)
        {
            var item = _itemList.GetEnumerator();
            int targetId = StringUtil.Str2Int(_paramlist[0].ToString());
            while (item.MoveNext())
            {
                if ((item.Current.data as ConfigRank).ID == targetId)
                {
                    defaultSelect = item.Current;
                    return;
                }
            }
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        InitTypeList();
        SetDefaultSelecteItem();
        OnItemClickHandler(defaultSelect);
    }

    private BaseTypeBtnItem CreateItem()
    {
        GameObject itemGo = UGUITools.AddChild(_gridGo, _itemGo);
        BaseTypeBtnItem item = new BaseTypeBtnItem(itemGo);
        _itemList.Add(item);
        return item;
    }

    private List<ConfigRank> FilterTypeList(List<ConfigBase> dataList)
    {
        List<ConfigRank> list = new List<ConfigRank>();
        // Without a scene player the level counts as 1, so only boards with LimitLevel 1 or below
        // appear. A board with LimitLevel 30 needs level 30.
        int level = ModelManager.Get<RoleModel>().SelfScenePlayer == null ? 1 : ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;
        ConfigRank config;
        for (int i = 0; i < dataList.Count; i++)
        {
            config = dataList[i] as ConfigRank;
            if (level >= config.LimitLevel)
            {
                list.Add(config);
            }
        }
        list.Sort(Compare);
        return list;
    }

    /// <summary>
    /// Sorts ascending by Order. Equal Order values compare as 0.
    /// </summary>
    private int Compare(ConfigRank rank0, ConfigRank rank1)
    {
        if (rank0.Order < rank1.Order)
        {
            return -1;
        }
        else if (rank0.Order > rank1.Order)
        {
            return 1;
        }

        return 0;
    }
    /// <summary>
    /// Reselecting the current button does nothing. Otherwise the highlight moves to the new button
    /// and the list view loads the board by its ConfigRank ID.
    /// </summary>
    private void OnItemClickHandler(BaseTypeBtnItem item)
    {
        if (_currentBtn == item)
        {
            return;
        }
        
        if (_currentBtn != null)
        {
            _currentBtn.isSelected = false;
        }
        _currentBtn = item;
        _currentBtn.isSelected = true;
        listView.UpdateType((item.data as ConfigRank).ID);
    }

    public override void OnDispose()
    {
        // Only references are dropped here. The button GameObjects are not destroyed.
        base.OnDispose();
        _itemList.Clear();
        _currentBtn = null;
    }
}
