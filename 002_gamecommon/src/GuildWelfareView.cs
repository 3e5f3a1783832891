/*
 * Shows a scrolling list of guild activity or guild welfare entries in a GridScroller, chosen by
 * the type given to SetViewType. OnShow registers listeners and sizes the list by counting
 * matching ConfigGuildactivity rows. The scroller then calls OnScrollChange for each visible row,
 * which fills it from the model. Row wrappers are cached per Transform and reused as the scroller
 * recycles rows. Update events only rebind the visible rows. OnHide and OnDispose unregister the
 * listeners, and OnDispose also disposes the cached rows.
 */
using System.Collections.Generic;
using game_common;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

/// <summary>
/// 福利界面
/// </summary>
public class GuildWelfareView : BaseGuildView
{
    private UnityEngine.GameObject _itemGo; 
    private UnityEngine.GameObject _gridGo;
    /// <summary>
    /// Once set, this holds only GuildActivity or GuildWelfare. It selects both the row count in
    /// OnShow and the data bound to each row.
    /// </summary>
    private GuildViewType _type;

    private GridScroller _gridScroller;
    private Dictionary<UnityEngine.Transform, GuildActivityItem> _showItemDic;

    public GuildWelfareView(UnityEngine.GameObject go = null) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _showItemDic = new Dictionary<UnityEngine.Transform, GuildActivityItem>();
        var scrollContent = _gameObject.Search("scrollContent");
        _gridScroller = scrollContent.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        // The scroller builds its rows from this item template and lays them out under grid.
        _gridScroller._itemPrefab = scrollContent.SearchIncludeChildren("item");
        _gridScroller._grid = scrollContent.Search<UnityEngine.RectTransform>("grid");
        // OnScrollChange becomes the callback the scroller invokes with a row Transform and its
        // data index.
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(UnityEngine.Transform trans, int index)
    {
        // Rows are recycled by the scroller, so a wrapper is created once per Transform. Later
        // calls only rebind data for the new index.
        if (!_showItemDic.ContainsKey(trans))
        {
            var go = trans.gameObject;
            var item = new GuildActivityItem(go);
            _showItemDic.Add(trans, item);
            
        }
        var cfg = _model.GetActivityOrWelfareInfoByIndex(_type, index);
        var activityItem = _showItemDic[trans];
        activityItem.SetData(cfg);
    }

    public void SetViewType(GuildViewType type)
    {
        // Any other type is ignored and leaves the previous _type in place.
        if (type != GuildViewType.GuildActivity && type != GuildViewType.GuildWelfare)
        {
            return;
        }

        _type = type;
    }

    private void ListenGuildBonusUpdate(object obj)
    {
        // Each listener rebinds only the rows now shown, through RefreshCurrent, without changing
        // the item count.
        _gridScroller.RefreshCurrent();
    }
    private void ListenSetTeamLeader(object obj)
    {
        _gridScroller.RefreshCurrent();
    }
    private void ListenGuildActivityRedPointChange(object obj)
    {
        _gridScroller.RefreshCurrent();
    }
    private void ListenGuildWeeklyActivityUpdate(object obj)
    {
        _gridScroller.RefreshCurrent(); 
    }
    private void ListenGuildSalaryTaskUpdate(object obj)
    {
        _gridScroller.RefreshCurrent();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventManager.Regist(EventEnum.OnGuildBonusUpdate,ListenGuildBonusUpdate);
        EventManager.Regist(EventEnum.OnSetTeamLeader,ListenSetTeamLeader);
        EventManager.Regist(EventEnum.OnGuildActivityRedPointChange,ListenGuildActivityRedPointChange);
        EventManager.Regist(EventEnum.OnGuildTaskSalaryTask, ListenGuildSalaryTaskUpdate);
        // The weekly activity update comes through CommonDataManager rather than EventManager, so
        // it is unregistered there as well.
        CommonDataManager.Regist(CommonDataEnum.OnGuildWeeklyActivity,ListenGuildWeeklyActivityUpdate);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnGuildBonusUpdate,ListenGuildBonusUpdate);
        EventManager.UnRegist(EventEnum.OnSetTeamLeader,ListenSetTeamLeader);
        EventManager.UnRegist(EventEnum.OnGuildActivityRedPointChange,ListenGuildActivityRedPointChange);
        EventManager.UnRegist(EventEnum.OnGuildTaskSalaryTask, ListenGuildSalaryTaskUpdate);
        CommonDataManager.UnRegist(CommonDataEnum.OnGuildWeeklyActivity,ListenGuildWeeklyActivityUpdate);
    }

    public override void OnShow()
    {
        base.OnShow();
        InitEvent();
        // Config rows store the activity type offset by 3 from the GuildViewType value, e.g. a
        // view type of value 4 counts rows whose guildActivityType is 1. Because _type is read
        // here, SetViewType has to run before OnShow for the count to match the view.
        int count = ConfigManager.GetConfigs<ConfigGuildactivity>().Cast<ConfigGuildactivity>().Count(vo => vo.guildActivityType == (int)_type - 3);
        _gridScroller.UpdateItemCount(count);
    }

    public override void OnHide()
    {
        base.OnHide();
        // Listeners are added on every show and removed on every hide, so each shown period holds
        // one registration.
        RemoveEvent();
    }

    public override void OnDispose()
    {
        // Unregisters the listeners, then disposes every cached row wrapper and empties the cache.
        RemoveEvent();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }
}
