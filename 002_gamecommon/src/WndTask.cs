/*
 * Drives the quest panel. Two tabs switch the left list between the model's current-quest
 * dictionary and its can-accept dictionary, and the right side shows one quest's details. SetIndex
 * picks a dictionary and the tab colours. UpdateView then reuses or creates one row view per
 * dictionary entry, hides spare rows, selects the first row, resizes the grid and fills the detail
 * view. Events registered in Init refresh the list and the details. After a scene load, they
 * either end auto-questing in battle or show a cached finish window one second later.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using game_common.net_msg;

/// <summary>
/// 任务面板
/// </summary>
public class WndTask : WndBase
{
    /// <summary>
    /// Row views are kept in dictionary order. After a rebuild, rows are only deactivated, never
    /// removed, so this list can be longer than the dictionary being shown.
    /// </summary>
    private List<TaskTypeItemView> _headerItemViewList = new List<TaskTypeItemView>();

    private Button _closeBtn;
    public ScrollRect scrollRect
    {
        get { return _srollRect; }
    }
    private ScrollRect _srollRect;
    private Text _currentText;
    private Text _canAcceptText;

    private List<Toggle> _tabBtnList = new List<Toggle>();
    private List<GameObject> _tabBtnGoList = new List<GameObject>();
    private List<Outline> _tabOutlineList = new List<Outline>();
    private List<Text> _tabTexList = new List<Text>();

    private GameObject _taskDetailViewGo;
    private TaskDetailView _taskDetailView;

    private GameObject _gridGo;
    private GameObject _itemTemplateGo;
    private BaseGrid _taskGrid;
    private TaskModel Model { get { return ModelManager.Get<TaskModel>(); } }

    private AutoTaskAction _autoTaskAction;
    public AutoTaskAction autoTaskAction { get { return _autoTaskAction; } }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        EventManager.Regist(EventEnum.OnTaskDetailInfoUpdate, UpdateTaskDetailView);
        EventManager.Regist(EventEnum.OnTaskItemInfoRemove, OnRemoveTask);
        // Added quests use the same rebuild handler as removed ones. These handlers are registered
        // in Init rather than on show, so they can fire while the panel is hidden. OnRemoveTask
        // checks IsVisible for that reason.
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd, OnRemoveTask);
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        // The auto-task action is created and set up once per Init. OnChangeScene reaches it
        // through autoTaskAction.
        _autoTaskAction = new AutoTaskAction();
        _autoTaskAction.Setup();
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);
        _srollRect = GetComponent<ScrollRect>("left/scrollRect");
        _currentText = GetComponent<Text>("CommonTabBtns/btn1/Text");
        _currentText.color = ColorUtil.Colors[8];
        _canAcceptText = GetComponent<Text>("CommonTabBtns/btn2/Text");
        _canAcceptText.color = ColorUtil.Colors[8];

        // Tab indexes follow this array: 0 is the current-quest tab and 1 is the can-accept tab.
        // Every parallel list filled below uses the same index.
        string[] arrPath = new string[] { "CommonTabBtns/btn1", "CommonTabBtns/btn2" };
        _tabBtnList.Clear();
        for (int i = 0; i < arrPath.Length; i++)
        {
            Toggle itemTog = GetComponent<Toggle>(arrPath[i]);
            GameObject itemGo = itemTog.gameObject;
            _tabBtnGoList.Add(itemGo);
            UIUtil.SetClickFunc(itemGo, (go) =>
            {
                // The clicked GameObject is mapped back to its tab index through _tabBtnGoList, so
                // that list must keep the same order as arrPath.
                int tabIndex = _tabBtnGoList.IndexOf(go);
                OnTabBtnClickHandler(tabIndex);
            }, null);
            _uiTab.AddTab(itemGo);
            _tabBtnList.Add(itemTog);
            Text itemText = GetComponent<Text>(arrPath[i] + "/Text");
            _tabTexList.Add(itemText);
            Outline itemOutline = GetComponent<Outline>(arrPath[i] + "/Text");
            _tabOutlineList.Add(itemOutline);
        }
        // The first tab starts selected, and SetIndex(0) builds the current-quest list straight
        // away.
        _curTabBtn = _tabBtnList[0];
        _gridGo = GetGameObject("left/scrollRect/grid");
        _itemTemplateGo = GetGameObject("left/scrollRect/grid/itemTemplate");
        _taskDetailViewGo = GetGameObject("right");
        _taskGrid = UGUITools.AddMissingComponent<BaseGrid>(_gridGo);
        _taskDetailView = new TaskDetailView(_taskDetailViewGo);
        SetIndex(0);
    }

    private void OnTabBtnClickHandler(int index)
    {
        // A Lua hook may take over the click. A result of 1 stops the switch entirely. A result of
        // 2 lets the switch go ahead and calls the hook a second time afterwards.
        int luaResult = _uiTab.CheckLuaFunc("OnTabBtnClickHandler", index.ToString());
        if (luaResult == 1)
        {
            return;
        }
        _curTabBtn.isOn = false;
        _curTabBtn = _tabBtnList[index];
        _curTabBtn.isOn = true;
        _curIndex = index;
        SetIndex(index);
        if (luaResult == 2)
        {
            luaResult = _uiTab.CheckLuaFunc("OnTabBtnClickHandler", index.ToString());
        }
    }

    private Toggle _curTabBtn;
    private int _curIndex;

    private void SetIndex(int index)
    {
        if (index == 0)
        {
            _curTaskInfoDic = Model.taskItemInfoList.taskTemplateDic;
            _tabTexList[0].color = GlobalDefine.Selected_Color;
            _tabTexList[1].color = GlobalDefine.Normal_Color;
            _tabOutlineList[0].effectColor = GlobalDefine.Selected_Border_Color;
            _tabOutlineList[1].effectColor = GlobalDefine.Normal_Border_Color;
        }
        else
        {
            _curTaskInfoDic = Model.taskItemInfoList.CanAcceptTaskList;
            Model.AddCanAcceptTask();
            _tabTexList[1].color = GlobalDefine.Selected_Color;
            _tabTexList[0].color = GlobalDefine.Normal_Color;
            _tabOutlineList[1].effectColor = GlobalDefine.Selected_Border_Color;
            _tabOutlineList[0].effectColor = GlobalDefine.Normal_Border_Color;
        }
        UpdateView(_curTaskInfoDic);
    }
    private Dictionary<int, List<TaskItemInfo>> _curTaskInfoDic;
    private void UpdateView(Dictionary<int, List<TaskItemInfo>> infoList)
    {
        int index = 0;
        Dictionary<int, List<TaskItemInfo>> tempInfoList = infoList;
        var infoListCount = tempInfoList.Count;
        foreach (KeyValuePair<int, List<TaskItemInfo>> list in tempInfoList)
        {
            // 空节点回收复用
            if (_headerItemViewList.Count > index)
            {
                // An existing row is reused for this entry even when the entry's list is empty.
                // New rows are created only for entries that hold at least one quest.
                _headerItemViewList[index].Go.SetActive(true);
                _headerItemViewList[index].Info = list.Value;
            }
            else if (list.Value != null && list.Value.Count > 0)
            {
                GameObject go = UGUITools.AddChild(_gridGo, _itemTemplateGo);
                TaskTypeItemView headerItemView = new TaskTypeItemView(go, list.Value);
                headerItemView.Go.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                // New rows start in the Hide state at the origin. Reposition lays them out later.
                headerItemView.SetState(HeaderBtnState.Hide);
                headerItemView.OnClick = TaskTypeItemViewClickHandler;
                _taskGrid.AddChild(headerItemView.Go);
                _headerItemViewList.Add(headerItemView);
            }
            index++;
        }
        // 做下多余文本框的处理
        if (_headerItemViewList.Count > infoListCount)
        {
            // For example, with five rows and a tab holding three entries, rows 3 and 4 are
            // deactivated, and CalGridHeight then skips them.
            for (int i = infoListCount; i < _headerItemViewList.Count; i++)
            {
                _headerItemViewList[i].Go.SetActive(false);
            }
        }
        // 默认选中第一个节点
        if(_curSelectedHeaderItemView != null)
        {
            // The old selection is cleared before row 0 is selected, so each rebuild ends with a
            // single selected row.
            _curSelectedHeaderItemView.Selected(false);
        }
        
        if (_headerItemViewList.Count > 0)
        {
            _curSelectedHeaderItemView = _headerItemViewList[0];
            _curSelectedHeaderItemView.SetState(HeaderBtnState.Display);
            _curSelectedHeaderItemView.Selected(true);
        }
        // 将节点排序
        Reposition();

        // The detail pane shows the first quest of the selected row. ClearView runs after this
        // step, so an empty dictionary ends with a blank pane even if a deactivated row 0 was used
        // just above.
        if (_curSelectedHeaderItemView != null && _curSelectedHeaderItemView.Info != null && _curSelectedHeaderItemView.Info.Count > 0)
        {
            _taskDetailView.UpdateView(_curSelectedHeaderItemView.Info[0]);
        }
        if (infoList.Count == 0)
        {
            _taskDetailView.ClearView();
        }
    }
    
    private TaskTypeItemView _curSelectedHeaderItemView;

    private void TaskTypeItemViewClickHandler(TaskTypeItemView itemView)
    {
        // Clicking the row that is already selected does nothing. Otherwise the selection moves to
        // the clicked row, but the detail pane is left unchanged.
        if (_curSelectedHeaderItemView == itemView)
        {
            return;
        }
        if(_curSelectedHeaderItemView != null)
        {
            _curSelectedHeaderItemView.Selected(false);
        }
        _curSelectedHeaderItemView = itemView;
        _curSelectedHeaderItemView.Selected(true);
    }

    /// <summary>
    /// 刷新视图
    /// </summary>
    /// <param name="data"></param>
    private void UpdateTaskDetailView(object data)
    {
        var taskInfo = data as TaskItemInfo;
        {
            _taskDetailView.UpdateView(taskInfo);
        }
    }

    /// <summary>
    /// Used for both quest removal and quest addition, and rebuilds from the dictionary of the
    /// tab that is showing; the current-quest dictionary is built anew on each read.
    /// </summary>
    private void OnRemoveTask(object data)
    {
        if (IsVisible)
        {
            UpdateView(_curTabBtn == _tabBtnList[0] ? Model.taskItemInfoList.taskTemplateDic : _curTaskInfoDic);
        }
    }

    public void Reposition()
    {
        // CalGridHeight sets the grid's height before BaseGrid repositions its children.
        CalGridHeight();
        _taskGrid.Reposition(true); //排序
    }

    void CalGridHeight()
    {
        // Only active rows are summed. For example, active rows of 80 and 120 plus one inactive
        // row give a grid height of 200.
        float gridTotalHeight = 0;
        for (int i = 0; i < _headerItemViewList.Count; i++)
        {
            if (_headerItemViewList[i].Active)
            {
                gridTotalHeight += _headerItemViewList[i].Height;
            }
        }
        
        UIUtil.SetHeight(_gridGo.GetComponent<RectTransform>(), gridTotalHeight);        
    }
    public void OpenByTaskInfo(TaskItemInfo info)
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
    }
    private void OnChangeScene(object data)
    {
        Action<int> taskComplete = null;
        // In a battle scene, the auto-task action is only told that the task is over. Outside
        // battle, a timer is set instead.
        if (SceneControl.IsInBattleScene)
        {
            autoTaskAction.SetTaskOver();
        }
        else
        {
            float timeout = 1;
            if (taskComplete == null)
            {
                // The callback receives its own timer id and unregisters it first. It shows the
                // finish window only if a finish-task response was cached, then clears the cache
                // so that response is shown once.
                taskComplete = (index) =>
                {
                    TimerManager.UnRegist(index);
                    if (Model.cacheFinishTaskResposeInfo != null)
                    {
                        ShowFinishTask(Model.cacheFinishTaskResposeInfo);
                        Model.cacheFinishTaskResposeInfo = null;
                    }
                };
            }
            // The timer uses a one-second delay and a repeat count of 1.
            TimerManager.Regist(timeout, taskComplete, 1);
        }
    }
    public void ShowFinishTask(MsgResponseFinishTask msg)
    {
        UIManager.Instance.ShowWnd<WndTaskFinish>();
    }
    /// <summary>
    /// 关闭面板
    /// </summary>
    private void CloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndTask>();
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        // Hiding disposes the panel's cached state. Row views, the selected row and every tab list
        // are emptied.
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        _headerItemViewList.Clear();
        _curSelectedHeaderItemView = null;
        _tabBtnList.Clear();
        _tabBtnGoList.Clear();
        _tabOutlineList.Clear();
        _tabTexList.Clear();
    }

}
