/*
 * Lists guild events in a recycled vertical grid, each row showing a date and a text built from a
 * config template. OnShow asks the model for event data and at once draws what it already holds.
 * The OnGuildEventUpdate event redraws later, sorting the model's list with
 * GuildUtil.CompareWithTime before passing it to SetInfo. OnScrollChange fills each visible row
 * from _dataList by index.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class GuildEventView : BaseGuildView
{
    private GameObject _gridGo;
    private GameObject _itemGo;
    private GridScroller _gridScroll;
    private List<GuildEventData> _dataList;

    /// <summary>
    /// Holds one wrapper per recycled row transform, created on first use.
    /// </summary>
    private Dictionary<Transform, BaseGuildItem> _showItemDic = new Dictionary<Transform, BaseGuildItem>();

    public GuildEventView(GameObject go = null)
            : base(go)
    { }

    protected override void InitView()
    {
        base.InitView();
        _gridGo = GetGameObject("contentScroll/grid");
        _itemGo = GetGameObject("contentItem");
        _itemGo.SetActive(false);
        InitGridScroller();
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
        EventManager.Regist(EventEnum.OnGuildEventUpdate, OnGuildEventUpdate);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnGuildEventUpdate, OnGuildEventUpdate);
    }

    protected override void ResetView()
    {
        base.ResetView();
        if (null != _gridScroll)
        {
            _gridScroll.StopScrollMove();
            _gridScroll.Reset();
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        _model.ReqGuildEventData();
        OnGuildEventUpdate(null);
    }

    private void OnGuildEventUpdate(object obj)
    {
        // Returns without touching the grid, so rows already shown stay as they are.
        if (_model.selfGuildData == null || null == _model.guildEventdataList)
        {
            return;
        }
        List<GuildEventData> dataList = _model.guildEventdataList;
        // Sorts the model's own list in place, so other readers of guildEventdataList see the same
        // order.
        dataList.Sort(GuildUtil.CompareWithTime);
        SetInfo(dataList);
    }

    /// <summary>
    /// Any list passed here replaces the rows and is drawn in the given order, without sorting.
    /// </summary>
    public void SetInfo(List<GuildEventData> dataList)
    {
        _dataList = dataList;
        _gridScroll.UpdateItemCount(_dataList.Count, false, false);
    }

    private void SetItemInfo(BaseGuildItem item, GuildEventData data)
    {
        // occur_time is cast to int before conversion and shown as a date only, such as 2000-01-31
        // style year-month-day.
        DateTime dt = Util.ConvertDatetime((int)data.occur_time);
        string str = dt.ToString("yyyy-MM-dd");
        ConfigGuildeventconfig config = ConfigManager.GetConfig<ConfigGuildeventconfig>(data.id);
        // With no config for the event id, an error is logged and the item's SetInfo is not
        // called.
        if (null == config)
        {
            Log.LogError("未找到ConfigGuildeventconfig，id = " + data.id);
            return;
        }
        // EventContent is a format string filled from event_params in order: with two params, {0}
        // takes the first and {1} the second.
        item.SetInfo(data, GuildUtil.Datas2StringList(new object[] {
                            str ,
                            string.Format(config.EventContent,data.event_params.ToArray())
                    }));
    }

    #region grid 
    private void OnScrollChange(Transform trans, int index)
    {
        BaseGuildItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new BaseGuildItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        BaseGuildItem currItem = _showItemDic[trans];
        currItem.Index = index;
        SetItemInfo(currItem, _dataList[index]);
    }

    private void InitGridScroller()
    {
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("contentScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange, 0, Vector2.zero);
    }
    #endregion
}
