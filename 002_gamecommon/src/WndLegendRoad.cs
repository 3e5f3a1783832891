/*
 * Builds a window that lists stage tabs in a vertical grid scroller and shows either a task panel
 * or a reward panel for the selected stage. Init creates the model reference and collections that
 * InitUI and the scroll callback use later. The scroller reuses item transforms and calls
 * OnScrollChange to bind each one to the stage at index plus one. Tab clicks arrive as events from
 * the button items and update _stage, the highlights and which panel is visible. OnShow refreshes
 * the panels, tip and items, then selects the stored stage or stage 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public partial class WndLegendRoad : WndBase
{
    private List<PanelBase> _panelList;
    private LegendRoadTaskPanel _taskPanel; // 任务面板
    private LegendRoadRewardPanel _rewardPanel; // 奖励面板

    /// <summary>
    /// Stage that OnShow selects. Show and each tab click set it, so reopening the window returns
    /// to the last tab, and 0 falls back to stage 1.
    /// </summary>
    private int _stage = 0;

    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each pooled scroller transform to one wrapper, so a recycled transform is rebound on
    /// scroll instead of getting a new ButtonItem.
    /// </summary>
    private Dictionary<Transform, ButtonItem> _showItemDic;
    private Text _txtTip;
    private ButtonHelper _btnClose;

    private LegendRoadModel _legendRoadModel;
    /// <summary>
    /// 初始化窗体
    /// </summary>
    public override void Init()
    {
        base.Init();

        wndType = WndType.NeedBg;

        _legendRoadModel = ModelManager.Get<LegendRoadModel>();
        _panelList = new List<PanelBase>();
        _showItemDic = new Dictionary<Transform, ButtonItem>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _btnClose = new ButtonHelper(_go.SearchIncludeChildren("CommonCloseBtn"));
        _btnClose.SetClickEvent(() =>
        {
            IsVisible = false;
        });

        _txtTip = _go.Search<Text>("btnPanel/txtTip");
        
        InitBtnList();
        InitLegendRoadTaskPanel();
        InitLegendRoadRewardPanel();
    }

    private void InitBtnList()
    {
        var scroller = _go.Search("btnPanel/leftScrollView");
        _gridScroller = scroller.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scroller.SearchIncludeChildren("item");
        _gridScroller._grid = scroller.Search<RectTransform>("grid");
        // Item count is the number of ConfigGrowthreward entries, so there is one tab per entry.
        _gridScroller.Init(OnScrollChange, ConfigManager.GetConfigs<ConfigGrowthreward>().Count);
    }

    private void InitLegendRoadTaskPanel()
    {
        var obj = _go.Search("taskPanel");
        _taskPanel = new LegendRoadTaskPanel(obj);
        _panelList.Add(_taskPanel);
    }

    private void InitLegendRoadRewardPanel()
    {
        var obj = _go.Search("rewardPanel");
        _rewardPanel = new LegendRoadRewardPanel(obj);
        _panelList.Add(_rewardPanel);
    }
    
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new ButtonItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        // Scroller indices start at 0 and stage ids start at 1, so index 0 binds stage 1 and index
        // 5 binds stage 6.
        var vo = _legendRoadModel.StageHelper.GetLegendRoadStageVo(index + 1);
        var button = _showItemDic[trans];
        button.SetData(vo);
    }
    
    private void UpdateTip()
    {
        // The number shown is the config constant minus OpenDays; for a constant of 7 and OpenDays
        // of 3 the text receives 4.
        _txtTip.text = string.Format(LanguageManager.GetWord(1001276), (int)ConfigManager.GetConfig<ConfigConstconfig>(160002).ConstValue - _legendRoadModel.StageHelper.OpenDays);
    }
    
    private void UpdateButtonItem()
    {
        // Rebinds the visible items through OnScrollChange, which fetches each stage vo again so
        // locks and red points follow the model.
        _gridScroller.RefreshCurrent();
    }
    
    private void ListenLegendRoadTabClick(object obj)
    {
        var id = (int)obj;
        _stage = id;
        // Only items that already have a wrapper are updated, and each one highlights itself only
        // if its stage id matches.
        _showItemDic.Values.Foreach(item => item.SetSelect(id));
        
        // The reward panel is shown only for the reward stage 6, and only the task panel is told
        // which stage was selected.
        _taskPanel.IsVisible = id != 6;
        _rewardPanel.IsVisible = id == 6;
        
        _taskPanel.UpdateLegendRoadStage(id);
    }

    private void ListenLegendRoadTaskUpdate(object obj)
    {
        UpdateButtonItem();
    }

    private void ListenTomorrowIsComing(object obj)
    {
        // Uses the same difference as UpdateTip. Once it drops below zero, the window closes
        // instead of refreshing.
        if ((int)ConfigManager.GetConfig<ConfigConstconfig>(160002).ConstValue - _legendRoadModel.StageHelper.OpenDays < 0)
        {
            IsVisible = false;
            return;
        }
        
        UpdateTip();
        UpdateButtonItem();
    }

    private void ListenLegendRoadRewardUpdate(object obj)
    {
        _gridScroller.RefreshCurrent();
    }

    // 注册事件
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnLegendRoadTabClick, ListenLegendRoadTabClick);
        RegistEvent(EventEnum.OnLegendRoadStageTaskUpdate, ListenLegendRoadTaskUpdate);
        RegistEvent(EventEnum.TomorrowIsComing, ListenTomorrowIsComing);
        RegistEvent(EventEnum.OnLegendRoadStageRewardUpdate, ListenLegendRoadRewardUpdate);
    }
    
    public void Show(int stage)
    {
        // OnShow reads this value, and a value of 0 or less selects stage 1.
        _stage = stage;
        IsVisible = true;
    }
    
    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        
        UpdateTip();
        UpdateButtonItem();

        // Calls the handler directly with a boxed int, the same argument shape the click event
        // sends, so the first tab is applied without a click.
        ListenLegendRoadTabClick(_stage > 0 ? _stage : 1);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnClose.Dispose();
    }
}
