/*
 * Keeps a scrolling list of follow-task rows in step with the task model, and moves a guide effect
 * and arrow image onto one row. Task add and remove events, scene loads and relogin update the
 * cached _taskList and set a dirty flag. A repeating 0.2-second timer registered in the
 * constructor checks that flag and runs UpdateView, so a burst of events leads to a single
 * rebuild. UpdateView filters and orders the tasks, rebinds pooled FollowTaskItemView rows by
 * position, creates rows from a template when the pool is short, and hides the rows left over.
 * _curAddTaskGuideItemView is read and cleared by the refresh, idle, team, click and removal
 * handlers to track which row carries the guide.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Security.Cryptography;
using BRIBETEC;
using BRIBETEC.Linq;

    //--追踪任务面板
public class FollowTaskPanel
{
    private GameObject _go;
    private GameObject _gridGo;
    private RectTransform _gridRT;
    private GridLayoutGroup _gridLayerout;
    private GameObject _itemTemplate;
    private ScrollRect _scrollRect;
    /// <summary>
    /// Hidden in InitView and handed to every row view when it is created.
    /// </summary>
    private GameObject _limItemCellGo; //受限任务cell

    private Image _imgTaskYingDao; //任务指引特效
    /// <summary>
    /// Grid helper added to the grid object; new rows are registered with it, and it is told to
    /// Reposition(false) after rows change.
    /// </summary>
    private BaseGrid _tile;
    /// <summary>
    /// Row last pressed or clicked; its Selected highlight is cleared on pointer up and on the next
    /// pointer down.
    /// </summary>
    private FollowTaskItemView _curFollowTaskItemView; //当前道具面板
    /// <summary>
    /// Row that now carries the guide effect, or null. Rows are rebound to other tasks on refresh,
    /// so UpdateView matches it again by task id.
    /// </summary>
    private FollowTaskItemView _curAddTaskGuideItemView; //当前添加指引任务cell
    /// <summary>
    /// Row pool in display order: index i shows the i-th filtered task, and rows past the filtered
    /// count are kept but deactivated.
    /// </summary>
    private List<FollowTaskItemView> _followTaskItemViewList = new List<FollowTaskItemView>();
    /// <summary>
    /// Tasks with a non-zero id, rebuilt from TaskModel on init, add and relogin, and trimmed in
    /// place on removal.
    /// </summary>
    private List<TaskItemInfo> _taskList = new List<TaskItemInfo>();
    /// <summary>
    /// A newly created row whose task id is in this list becomes the guide target.
    /// </summary>
    private List<int> _needGuideTaskIds; //需要指引的任务id
    /// <summary>
    /// AddTaskGuide reads index 0 as the lowest and index 1 as the highest hero level, both
    /// inclusive.
    /// </summary>
    private List<int> _needGuideTaskLvs; //能指引的任务需要的等级范围：【20，括弧级】
    /// <summary>
    /// Anchored y of the guide image at start; TaskGuideImage measures its offsets down from this
    /// value.
    /// </summary>
    private float _oriTaskGuideHeight;

    private SceneModel _sceneModel;

    /// <summary>
    /// Hero battlefield flag recorded at init and set back to false when cross-server data is
    /// cleared.
    /// </summary>
    private bool lastIsHeorScene = false;

    public FollowTaskPanel(GameObject go)
    {
        _go = go;

        //--添加指引任务id
        _needGuideTaskIds = new List<int>();
        // If the config entry is missing, the empty list created above stays in use.
        ConfigConstconfig taskGuideConfig = ConfigManager.GetConfig<ConfigConstconfig>(11004);
        if(taskGuideConfig != null)
        {
            _needGuideTaskIds = StringUtil.FormatStr2IntList(taskGuideConfig.ConstList, ',');
        }
        //--添加指引任务等级限制
        _needGuideTaskLvs = new List<int>();
        ConfigConstconfig taskLvsGuideConfig = ConfigManager.GetConfig<ConfigConstconfig>(11002);
        if (taskLvsGuideConfig != null)
        {
            _needGuideTaskLvs = StringUtil.FormatStr2IntList(taskLvsGuideConfig.ConstList, ',');
        }

        _sceneModel = ModelManager.Get<SceneModel>();

        // InitView runs first, so the timer and the event handlers find the views and the task
        // list already in place.
        InitView();
        InitEvent();

        //--模拟update
        TimerManager.Regist(0.2f, (i) => {
            if(_isTaskDirty)
            {
                _isTaskDirty = false;
                UpdateView();
            }
        }, int.MaxValue);
    }

    private void InitView()
    {
        _limItemCellGo = UGUITools.Find(_go, "item");
        _limItemCellGo.SetActive(false);
        _scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "scrollRect");
        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        // Uses a BaseGrid already on the grid object, or adds one.
        _tile = UGUITools.AddMissingComponent<BaseGrid>(_gridGo);
        _gridLayerout = UGUITools.GetComponent<GridLayoutGroup>(_go, "scrollRect/grid");
        // Row template that sits inside the grid; every row is instantiated from it.
        _itemTemplate = UGUITools.Find(_go, "scrollRect/grid/taskView");
        _imgTaskYingDao = UGUITools.GetComponent<Image>(_go, "imgYindao");
        _imgTaskYingDao.gameObject.SetActive(false);
        _oriTaskGuideHeight = _imgTaskYingDao.rectTransform.localPosition.y;
        // The anchored y is the value kept, the same space TaskGuideImage writes to.
        _oriTaskGuideHeight = _imgTaskYingDao.rectTransform.anchoredPosition.y;

        InitTaskList();
        // The first build waits for the next timer tick instead of running here.
        SetViewDirty();
        lastIsHeorScene = SceneControl.IsHeroBattleFieldScene;
    }

    private void InitTaskList()
    {
        // Entries are read as key/value pairs; entries whose task id is 0 are skipped.
        var list = ModelManager.Get<TaskModel>().taskItemInfoList.tasks;
        _taskList.Clear();
        
        foreach (var pair in list)
        {
            if (pair.Value.taskId != 0)
            {
                _taskList.Add(pair.Value);
            }
        }
    }

    //---->>>>事件激活

    private void InitEvent()
    {   
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd, OnAddTask);
        EventManager.Regist(EventEnum.OnTaskItemInfoRemove, OnTaskRemove);
        EventManager.Regist(EventEnum.FollowTaskItemViewReposition, OnRepositionFollowTaskItemView);
        EventManager.Regist(EventEnum.onSceneLoaded, onSceneLoadedHander); //登陆后初次收到任务信息调用扽此方法
        EventManager.Regist(EventEnum.OnCrossServerClearData, OnCrossServerClearDataHander); //跨服清除数据
        EventManager.Regist(EventEnum.OnCheckGiveTaskGuideNoAnyOpreation, OnCheckGiveTaskGuideNoAnyOpreation);
        EventManager.Regist(EventEnum.OnTaskTeamDisplayStateUpdate, OnTaskTeamDisplayStateUpdate);
    }

    /// <summary>
    /// Moves the guide image down by half the height of each row before index, then starts a 0.6 s
    /// linear ping-pong tween on x toward 225. Example: row heights 100 and 80 with index 2 give y
    /// = original − (50 + 40) = original − 90. index may not exceed the number of rows.
    /// </summary>
    public void TaskGuideImage(int index)
    {
        var y = 0f;
        for (int i=0; i < index; i++)
        {
            y += _followTaskItemViewList[i].itemHeight / 2f;
        }
        y = _oriTaskGuideHeight - y;
        _imgTaskYingDao.gameObject.SetActive(true);
        _imgTaskYingDao.rectTransform.anchoredPosition = new Vector2(
            _imgTaskYingDao.rectTransform.anchoredPosition.x, y);

        var positionX = 225f;
        var tween = TweenPositionX.Begin(_imgTaskYingDao.gameObject, 0.6f, positionX);
        tween.method = Tweener.Method.Linear;
        tween.style = Tweener.Style.PingPong;
        // Restarts the tween from its start point, so a repeated call starts a fresh pass.
        tween.ResetToBeginning();
    }

    private FollowTaskItemView CreateTaskItemView(TaskItemInfo info)
    {
        // Instantiates the row template as a new child of the grid.
        var itemGo = UGUITools.AddChild(_gridGo, _itemTemplate);
        var itemView = new FollowTaskItemView(itemGo, _scrollRect, _limItemCellGo);

        // Rows are named after their task id; UpdateView renames rebound rows the same way.
        itemView.gameObject.name = "taskView" + info.taskId;
        itemView.OnClick = TaskItemViewClicHandler;
        itemView.OnPointUp = TaskItemViewOnUp;
        itemView.OnPointDown = TaskItemViewOnDown;
        itemView.Info = info;
        _followTaskItemViewList.Add(itemView);
        _tile.AddChild(itemView.gameObject);

        return itemView;
    }

    private void onSceneLoadedHander(object obj)
    {
        // The hero battlefield state may have changed, and the filter depends on it, so the list
        // is rebuilt on the next tick.
        SetViewDirty();

        // Only the effect and the image are hidden here. The row reference is kept, so a refresh
        // outside battle adds them back through UpdateView's last check.
        if (SceneControl.IsInBattleScene && _curAddTaskGuideItemView != null)
        {
            _curAddTaskGuideItemView.HideEffect();
            HideTaskGuide();
        }
    }

    private void OnCrossServerClearDataHander(object obj)
    {
        lastIsHeorScene = false;
    }

    /// <summary>
    /// 半分钟无操作回调
    /// </summary>
    /// <param name="obj"></param>
    private void OnCheckGiveTaskGuideNoAnyOpreation(object obj)
    {
        // Guide conditions are checked again when the idle callback fires; AddTaskGuide then
        // applies its level and row rules.
        if (!CheckAddTaskGuide()) return;
        AddTaskGuide();
    }

    /// <summary>
    /// 组队面板显隐态发生变化的回调
    /// </summary>
    /// <param name="obj"></param>
    private void OnTaskTeamDisplayStateUpdate(object obj)
    {
        // obj has to be a boxed TaskTeamDisplayState. Only Hide is handled, and it also drops the
        // row reference, unlike a scene load.
        TaskTeamDisplayState displayState = (TaskTeamDisplayState)obj;
        switch (displayState)
        {
            case TaskTeamDisplayState.Hide:
                if (_curAddTaskGuideItemView!=null)
                {
                    _curAddTaskGuideItemView.HideEffect();
                    _curAddTaskGuideItemView = null;
                }
                HideTaskGuide();
                break;
        }

    }

    /// <summary>
    /// 检查是否可以显示任务指引
    /// </summary>
    /// <returns></returns>
    private bool CheckAddTaskGuide()
    {
        // No guide in battle, while the main role moves, during talk, while the loading window is
        // visible, or during forced newbie guidance.
        if (SceneControl.IsInBattleScene || RoleControl.MainRole.IsMoving() || GlobalDefine.isTalking
            || GlobalDefine.isWndLoadingVisible || GlobalDefine.isForceNewbieGuiding)
        {
            return false;
        }
        return true;
    }

    //----->>>>任务item view基本操作

    /// <summary>
    /// 过滤界面显示的任务
    /// </summary>
    /// <param name="tasktemp"></param>
    /// <returns></returns>
    private bool FilterTask(TaskItemInfo tasktemp)
    {
        // Applies the same rules as UpdateView's inline filter, with two differences: tasks with
        // no template pass, and in the hero battlefield only subtype 16 passes, even when no such
        // task exists.
        if (tasktemp.taskTemplate != null)
        {
            //--DisplayPara显示参数 1：进阶 2：建议
            if (tasktemp.taskTemplate.DisplayPara == (int)TaskDisplayPara.jinjie)
            {
                return false;
            }
            if (tasktemp.taskTemplate.DisplayPara == (int)TaskDisplayPara.jianyi)
            {
                return false;
            }
            //--这种任务是不能放在任务面板里显示，只能在征召任务里显示
            if (SceneControl.IsHeroBattleFieldScene)
            {
                if (tasktemp.taskTemplate.SubTaskType == 16)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (tasktemp.taskTemplate.SubTaskType == 16)
                {
                    return false;
                }
            }
            //--寻器任务除了显示寻器任务入口 其余的任务不显示
            if (TaskConst.IsArtifactTaskExceptEntrance(tasktemp.taskId))
            {
                return false;
            }
            if (TaskConst.IsSubmitTreasureTask(tasktemp.taskId) && !tasktemp.IsFinish)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// A smaller value sorts first. Main-line and finished tasks each subtract 99,000,000, and a
    /// higher order weighs 100,000 per step. Example: a main-line task with id 1001 and order 2
    /// gives 1001 − 200000 − 99000000 = −99198999. A side task with id 500 and order 3 gives
    /// −299500, so the main-line task comes first.
    /// </summary>
    private int SortValue(TaskItemInfo a)
    {
        var ret = 0;
        var isFinish = a.IsFinish;
        var isMainLine = TaskConst.IsMainLineTask(a.taskId);

        var mainAddition = TaskConst.IsMainLineTask(a.taskId) ? -1000000 : 0;
        var finishAddition = a.IsFinish ? -1000000 : 0;

        // taskTemplate has to be non-null here.
        ret = a.taskId - a.taskTemplate.order * 100000; //--排序需要
        ret += (mainAddition * 99);
        ret += (finishAddition * 99);

        return ret;
    }

    /// <summary>
    /// Set by SetViewDirty and read by the constructor's repeating timer.
    /// </summary>
    private bool _isTaskDirty;

    private void UpdateView()
    {
        var panelHeight = 0f;

        //--征召任务任务数量
        int heroBattleTaskCount = 0;
        // Counted only in the hero battlefield; a non-zero count switches the filter to show only
        // subtype 16 tasks.
        if (SceneControl.IsHeroBattleFieldScene)
        {
            heroBattleTaskCount = _taskList.Count(tasktemp => tasktemp.taskTemplate.SubTaskType == 16);
        }

        //--过滤器，过滤无用tasks
        var filterTasks = _taskList.Where(tasktemp =>
        {
            //--DisplayPara显示参数 1：进阶 2：建议
            if (tasktemp.taskTemplate.DisplayPara == (int)TaskDisplayPara.jinjie)
            {
                return false;
            }
            if (tasktemp.taskTemplate.DisplayPara == (int)TaskDisplayPara.jianyi)
            {
                return false;
            }

            //--征召战场任务显示征召任务
            if (SceneControl.IsHeroBattleFieldScene && heroBattleTaskCount > 0)
            {
                // Here only subtype 16 tasks pass. Outside this case they are dropped and the
                // remaining rules apply.
                return tasktemp.taskTemplate.SubTaskType == 16;
            }
            else
            {
                if (tasktemp.taskTemplate.SubTaskType == 16)
                {
                    return false;
                }
            }

            //--寻器任务除了显示寻器任务入口 其余的任务不显示
            if (TaskConst.IsArtifactTaskExceptEntrance(tasktemp.taskId))
            {
                return false;
            }

            //--藏宝任务在没有领取任务取到选择目标时要隐藏，隐藏是这个任务没有item显示； 
            //--领取任务前选择目标是到协议33021返回再播的。所以那个时候这个任务还是没追踪任务item在任务面板上的。选择目标后返回协议再显示这个任务。
            //--选择目标，传协议再返回请求任务播的状态是接了的。这时英雄榜会自动刷新出来这个任务。
            if (TaskConst.IsSubmitTreasureTask(tasktemp.taskId) && !tasktemp.IsFinish)
            {
                return false;
            }

            return true;
        }).ToList();
        //排序
        filterTasks.Sort((a, b) =>
        {
            int ra = SortValue(a);
            int rb = SortValue(b);
            return ra.CompareTo(rb);
        });

        //---->>>>强制组任务: 不能动排序，情人节任务移动到第二位，未接的主线任务排到最后面
        var index = filterTasks.FindIndex(a => TaskConst.IsValentDayTask(a.taskId));
        if (index != -1)
        {
            var valentDayTask = filterTasks[index];
            filterTasks.RemoveAt(index);
            filterTasks.Insert(Math.Min(1, filterTasks.Count), valentDayTask);
        }

        //--摇一摇任务，排在第二 摇一摇任务和情人节任务不会同时出现 所以可以直接判断完情人节任务之后再判断摇一摇
        index = filterTasks.FindIndex(a => TaskConst.IsShengXiaoTask(a.taskId));
        if (index != -1)
        {
            var shengxiaoTask = filterTasks[index];
            filterTasks.RemoveAt(index);
            filterTasks.Insert(Math.Min(1, filterTasks.Count), shengxiaoTask);
        }

        // Only the first main-line task is checked, and it goes to the end only when its TaskState
        // is 1.
        index = filterTasks.FindIndex(a => TaskConst.IsMainLineTask(a.taskId));
        if (index != -1)
        {
            var mainLineTask = filterTasks[index];
            if (mainLineTask.TaskState == 1)
            {
                filterTasks.RemoveAt(index);
                filterTasks.Insert(filterTasks.Count, mainLineTask);
            }
        }

        //--击杀可叠加任务优先看到
        index = filterTasks.FindIndex(a => TaskConst.IsKillMulCountTask(a.taskId));
        if(index != -1)
        {
            var killMulCountTask = filterTasks[index];
            filterTasks.RemoveAt(index);
            filterTasks.Insert(0, killMulCountTask);
        }
        //<<<<

        //---->>>构造taskview
        var guideTaskId = _curAddTaskGuideItemView != null ? _curAddTaskGuideItemView.Info.taskId : 0;
        for (int i = 0; i < filterTasks.Count; i++)
        {
            FollowTaskItemView curItemView;
            // Existing rows are reused in order and get new Info; the guide target follows its task
            // to whichever row now shows it.
            if (i < _followTaskItemViewList.Count)
            {
                curItemView = _followTaskItemViewList[i];
                // The guided row now shows another task, so it loses the effect; a later row
                // showing guideTaskId takes the reference in the check below.
                if (curItemView == _curAddTaskGuideItemView && filterTasks[i].taskId != guideTaskId)
                {
                    curItemView.HideEffect();
                    _curAddTaskGuideItemView = null;
                }
                curItemView.Info = filterTasks[i];
                curItemView.gameObject.SetActive(true);
                curItemView.gameObject.name = "taskView" + filterTasks[i].taskId;
            }
            else
            {
                // Rows are created only when the pool is short. A new row whose task is in the
                // config list replaces the current guide target.
                curItemView = CreateTaskItemView(filterTasks[i]);

                if (_needGuideTaskIds.Contains(curItemView.Info.taskId))
                {
                    if (_curAddTaskGuideItemView != null)
                    {
                        _curAddTaskGuideItemView.HideEffect();
                    }
                    _curAddTaskGuideItemView = curItemView;
                    guideTaskId = curItemView.Info.taskId;
                }
            }

            // The guided task now sits on a different row: the old row's effect and the image are
            // hidden, and the reference moves to this row.
            if (guideTaskId != 0 && curItemView.Info.taskId == guideTaskId && curItemView != _curAddTaskGuideItemView)
            {
                if (_curAddTaskGuideItemView != null)
                {
                    _curAddTaskGuideItemView.HideEffect();
                }
                HideTaskGuide();
                _curAddTaskGuideItemView = curItemView;
            }

            // Only rows bound in this pass add to the grid height.
            panelHeight += curItemView.Height;
        }
        // The guided task is no longer shown on any row, so the image is hidden.
        if (guideTaskId != 0 && _curAddTaskGuideItemView == null)
        {
            HideTaskGuide();
        }
        // Rows left over are deactivated rather than destroyed, so later refreshes can reuse them.
        if(_followTaskItemViewList.Count > filterTasks.Count)
        {
            for (int i = filterTasks.Count; i < _followTaskItemViewList.Count; i++)
            {
                _followTaskItemViewList[i].gameObject.SetActive(false);
            }
        }

        // The grid is resized before the helper repositions the rows.
        UIUtil.SetHeight(_gridRT, panelHeight);
        _tile.Reposition(false);

        // The effect and the image are attached again after every refresh while the guide
        // conditions hold.
        if(_curAddTaskGuideItemView != null && CheckAddTaskGuide())
        {
            _curAddTaskGuideItemView.AddEffect();
            _curAddTaskGuideItemView.AddTaskGuide(_imgTaskYingDao);
        }
    }

    private void SetViewDirty()
    {
        _isTaskDirty = true;
    }


    /// <summary>
    /// 添加任务指引
    /// </summary>
    private void AddTaskGuide()
    {
        //--添加任务指引
        int heroLv = RoleControl.MainRole.RoleBaseData._level;
        // Example: with levels [20, 40], heroes of level 20 to 40 get the guide, and level 41 does
        // not.
        int lvMin = _needGuideTaskLvs[0];
        int lvMax = _needGuideTaskLvs[1];
        if(heroLv >= lvMin && heroLv <= lvMax && _taskList.Count > 0 && _followTaskItemViewList.Count > 0)
        {
            if(_curAddTaskGuideItemView != null)
            {
                _curAddTaskGuideItemView.HideEffect();
            }
            // Index 0 is the top row after sorting and the fixed placements.
            var itemView = _followTaskItemViewList[0];
            itemView.AddEffect();
            itemView.AddTaskGuide(_imgTaskYingDao);
            _curAddTaskGuideItemView = itemView;
            
        }
        //<<<<
    }

    /// <summary>
    /// 隐藏任务指引
    /// </summary>
    private void HideTaskGuide()
    {
        if(_imgTaskYingDao != null)
            _imgTaskYingDao.gameObject.SetActive(false);
    }

    /// <summary>
    /// Removes each row from the grid helper, disposes it and destroys its object, then rebuilds
    /// the task list. Because the pool is empty, the next tick creates all rows again, and a row
    /// for a configured guide task can become the target.
    /// </summary>
    public void ReLoginUpdateView()
    {
        //--清理显示
        if (_tile != null && _followTaskItemViewList != null)
        {
            for (int i = 0; i < _followTaskItemViewList.Count; i++)
            {
                var itemView = _followTaskItemViewList[i];
                _tile.RemoveChild(itemView.gameObject);
                itemView.Dispose();
                // Unity destroys the object at the end of the frame, not during this call.
                UnityEngine.Object.Destroy(itemView.gameObject);
            }
            _followTaskItemViewList.Clear();
            _curAddTaskGuideItemView = null;
            HideTaskGuide();
            _tile.Reposition(false);
        }
        //--重新初始化数据
        InitTaskList();
        SetViewDirty();
    }

    public bool Active
    {
        get { return _go.activeSelf; }
        set
        {
            _go.SetActive(value);
        }
    }

    //<<<<


    //----->>>>TaskItemView回调

    private void TaskItemViewClicHandler(BaseItemView itemView)
    {
        ClickTaskItemView(itemView);
    }

    /// <summary>
    /// TaskState 0 records the selection; special tasks show a tip, and other tasks send
    /// TransformToTask on the task's own event channel. TaskState 1 opens a menu for main-line
    /// tasks and shows a level tip if a limited-task template matches levelCanAccept. TaskState 4
    /// sends TransformToTask, except for career transfer tasks, and then GoNextFinishDeply.
    /// </summary>
    private void ClickTaskItemView(BaseItemView itemView)
    {
        var taskItemView = itemView as FollowTaskItemView;

        if (taskItemView.Info.TaskState == 0)
        {
            _curFollowTaskItemView = taskItemView;
            ModelManager.Get<TaskModel>().curSelectedTaskInfo = taskItemView.Info;
            if (TaskConst.IsValentDayTask(taskItemView.Info.taskId))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(26214));
                UIManager.Instance.ShowWnd<WndAddFriend>();
            }
            else if (TaskConst.IsShengXiaoTask(taskItemView.Info.taskId))//--摇一摇的任务
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001421));//--增加快捷提示
            }
            else if(TaskConst.IsKillMulCountTask(taskItemView.Info.taskId))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(2055));//--提示击杀可叠加
            }
            else
            {
                taskItemView.Info.evt.Send(InsideEventType.TransformToTask, taskItemView.Info.taskId);
            }
        }
        else if (taskItemView.Info.TaskState == 1)
        {
            if (TaskConst.IsMainLineTask(taskItemView.Info.taskId))
            {
                var mainlineTasks = TaskUtil.GetMainLineTaskLimOtherTasks();
                var count = mainlineTasks.Count;

                var posX = Input.mousePosition.y;
                var posXOffset = -250f;
                // posX holds the pointer's screen y; subtracting half of UI_HEIGHT measures it
                // from the centre. Example: with UI_HEIGHT 720 and the pointer at 500, posY = 140.
                var posY = posX - GlobalDefine.UI_HEIGHT / 2f;
                UIManager.Instance.GetWndIntance<WndButtonsMenu>().ShowII(null, TaskUtil.GetMainLineTaskLimOtherTasks(), posXOffset, posY);
            }

            var template = TaskUtil.GetLimTaskByLevel(taskItemView.Info.levelCanAccept);
            if(template != null)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001422), template.level));
            }
        }
        else if (taskItemView.Info.TaskState == 4)
        {
            if (!TaskConst.IsCareerTransferTask(taskItemView.Info.taskId))
            {
                taskItemView.Info.evt.Send(InsideEventType.TransformToTask, taskItemView.Info.taskId);
            }
            //--这个事件让展销会道具寻路
            EventManager.Send(EventEnum.GoNextFinishDeply, taskItemView.Info.taskId);
        }

        //--提示
        if (taskItemView.Info.TaskState != 4)
        {
            EventManager.Send(EventEnum.DoTask, taskItemView.Info.taskId);
        }
        // Every click hides the guide; the reference stays, so the next refresh can add it back if
        // the conditions hold.
        if(_curAddTaskGuideItemView != null)
        {
            _curAddTaskGuideItemView.HideEffect();
        }
        HideTaskGuide();
    }

    private void TaskItemViewOnUp(BaseItemView itemView)
    {
        // Clears the highlight of the row last pressed, which is not checked against the row
        // released.
        if (_curFollowTaskItemView != null)
        {
            _curFollowTaskItemView.Selected(false);
        }
    }

    private void TaskItemViewOnDown(BaseItemView itemView)
    {
        // Moves the highlight from the row pressed before to this row.
        var taskItemView = itemView as FollowTaskItemView;

        if (_curFollowTaskItemView != null)
        {
            _curFollowTaskItemView.Selected(false);
        }
        _curFollowTaskItemView = taskItemView;
        _curFollowTaskItemView.Selected(true);
    }
    //<<<<

    //---->>>>底层事件
    private void OnAddTask(object data)
    {   
        // The whole cache is rebuilt from the model instead of adding the one task.
        InitTaskList();
        SetViewDirty();
        //--注册新手指引的等待0.2秒
        TimerManager.Regist(0.2f, (int id) =>
        {
            TimerManager.UnRegist(id);
            EventManager.Send(EventEnum.OnAddedTaskToPanelDone);
        }, 1);
        //<<<<
    }

    private void OnTaskRemove(object data)
    {
        // data has to be a boxed int. Only the first task with a matching id is removed; its row
        // is hidden on the next refresh.
        var taskId = (int)data;
        var index = -1;
        for (int i = 0; i < _taskList.Count; i++)
        {
            if(taskId == _taskList[i].taskId)
            {
                index = i;
                break;
            }
        }
        if(index != -1)
        {
            _taskList.RemoveAt(index);

            if(_curAddTaskGuideItemView != null && _curAddTaskGuideItemView.Info.taskId == taskId)
            {
                _curAddTaskGuideItemView.HideEffect();
                _curAddTaskGuideItemView = null;
                HideTaskGuide();
            }
        }
        // The view is marked dirty even when no task matched.
        SetViewDirty();
    }

    private void OnRepositionFollowTaskItemView(object data)
    {
        if (_tile != null)
        {
            _tile.Reposition(false);
        }
    }
    //<<<<

}
