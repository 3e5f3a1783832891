/*
 * Keeps the client's accepted tasks, keyed by task id in tasks and also filed into per-category
 * lists, plus a cache of acceptable tasks grouped by task type, and drives automatic travel to the
 * next task. AddTask and RemoveTask keep the dictionary and the category lists in step and raise
 * task events. AddTask then schedules AutoNextTask, which after a delay picks a task for the
 * current operation type and sends it a TransformToTask event. One timer, whose handle is in id,
 * backs AutoNextTask, so each call cancels the pending one. Handlers registered in the constructor
 * pause the main-line run while a window is open, may resume it on close or after 20 seconds
 * without input, and set the operation type to 0 on manual movement.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class TaskItemInfoList
{
	/// <summary>
	/// Accepted tasks keyed by task id; AddTask replaces an entry with the same id rather than
	/// keeping both.
	/// </summary>
	public Dictionary<int, TaskItemInfo> tasks = new Dictionary<int, TaskItemInfo> ();
	/// <summary>
	/// Acceptable tasks grouped by config TaskType; filled by AddCanAcceptTask and by each read of
	/// CanAcceptTaskList, and cleared when AddTask receives a task of TaskType 2 and SubTaskType
	/// 10.
	/// </summary>
	private Dictionary<int, List<TaskItemInfo>> _canAcceptTaskList = new Dictionary<int, List<TaskItemInfo>>();
	/// <summary>
	/// Category lists filled by AddTaskInfoToList, which adds a task id to a list at most once; one
	/// task can sit in several lists because each category test there is independent.
	/// </summary>
	public List<TaskItemInfo> mainTaskList = new List<TaskItemInfo> ();
	public List<TaskItemInfo> dailyTaskList = new List<TaskItemInfo> ();
	public List<TaskItemInfo> exploreTaskList = new List<TaskItemInfo> ();
	public List<TaskItemInfo> guideTaskList = new List<TaskItemInfo> ();
	public List<TaskItemInfo> treasureMapList = new List<TaskItemInfo> ();
    public List<TaskItemInfo> catchGhostTaskList = new List<TaskItemInfo>();
    public List<TaskItemInfo> threeTaskList = new List<TaskItemInfo>();
    public List<TaskItemInfo> weekTaskLinkList = new List<TaskItemInfo>();
	public List<TaskItemInfo> guildWantedList = new List<TaskItemInfo>();
	public List<TaskItemInfo> killmulTaskList = new List<TaskItemInfo>();
	public List<TaskItemInfo> artifactTaskList = new List<TaskItemInfo>();
	public List<TaskItemInfo> guildDailyTaskList = new List<TaskItemInfo>();

    
    
    /// <summary>
    /// Inclusive level range in which popups pause the run and window closes may restart it;
    /// overwritten from const config 99 when its ConstList holds at least two integers.
    /// OnCheckTenSecondNoAnyOpreation treats both bounds as excluded.
    /// </summary>
    private int _autoMainTaskStartLv = 2;
    private int _autoMainTaskEndLv = 60;
    /// <summary>
    /// Level range, from const config 111, in which AddTask switches the operation type back to
    /// main line while the current main task is unfinished.
    /// </summary>
    private int _forceAutoMainLineTaskStartLv = 1;
    private int _forceAutoMainLineTaskEndLv = 130;
    /// <summary>
    /// Level range, from const config 112, in which OnOpenMainUIWnd and OnMainUIWndClose pause and
    /// resume the main-line run.
    /// </summary>
    private int _openWndWaitToCloseStartLv = 1;
    private int _openWndWaitToCloseEndLv = 70;
    private VIPModel _vipModel;
    /// <summary>
    /// Nothing in this class assigns it except the CurMainTaskItemInfo setter.
    /// </summary>
    private TaskItemInfo _curMainTaskItemInfo;
    
    private AutoTaskState _autoTaskState;
    /// <summary>
    /// The value curOperationTaskType held before its latest assignment.
    /// </summary>
    public int lastOperationTaskType;
    /// <summary>
    /// Category the auto run follows; 0 after manual movement, and AutoNextTask matches it against
    /// TaskConst values.
    /// </summary>
    private int _curOperationTaskType;
    /// <summary>
    /// Set when a task arrives during a battle scene; OnChangeScene consumes it to schedule
    /// AutoNextTask once the player is outside battle.
    /// </summary>
    private bool _cacheAutoTask;

    /// <summary>
    /// Handle of the one-shot 20-second timer started by StartNoUIOperateTimer.
    /// </summary>
    private int _openWnd20sNoOperateTimerId;
    
	/// <summary>
	/// Checked when the AutoNextTask timer fires, so setting it also cancels a run that is already
	/// scheduled.
	/// </summary>
	private bool _stopAutoTask = false;
	/// <summary>
	/// Within this class it is consulted only by OnCheckTenSecondNoAnyOpreation, where it blocks
	/// the idle restart.
	/// </summary>
	private bool _forceStopAutoTask = false;
    /// <summary>
    /// True while a window has paused the main-line run; it gates StartNoUIOperateTimer and blocks
    /// the idle restart.
    /// </summary>
    private bool _openPopWndStopTask = false;
    /// <summary>
    /// Timer handle for the pending AutoNextTask callback; AutoNextTask and StopAutoNextTask
    /// unregister it.
    /// </summary>
    public int id;
	public TaskItemInfoList()
	{
        _vipModel = ModelManager.Get<VIPModel>();
        var autoMainTaskConfig = ConfigManager.GetConfig<ConfigConstconfig> (99);
        if (autoMainTaskConfig != null)
        {
            // ConstList is a comma-separated pair; for example "3,50" gives start 3 and end 50,
            // while fewer than two values leave the defaults in place.
            var autoMainTaskLvs = StringUtil.FormatStr2ListInt(autoMainTaskConfig.ConstList, ',');
            if (autoMainTaskLvs.Count >= 2)
            {
                _autoMainTaskStartLv = autoMainTaskLvs [0];
                _autoMainTaskEndLv = autoMainTaskLvs [1];
            }
        }
        
        var forceAutoConfig = ConfigManager.GetConfig<ConfigConstconfig>(111);
        if (forceAutoConfig != null)
        {
            var forceAutoLvs = StringUtil.FormatStr2ListInt(forceAutoConfig.ConstList, ',');
            if (forceAutoLvs.Count >= 2)
            {
                _forceAutoMainLineTaskStartLv = forceAutoLvs[0];
                _forceAutoMainLineTaskEndLv = forceAutoLvs[1];
            }
        }

        var openWndConfig = ConfigManager.GetConfig<ConfigConstconfig>(112);
        if (openWndConfig != null)
        {
            var openWndLvs = StringUtil.FormatStr2ListInt(openWndConfig.ConstList, ',');
            if (openWndLvs.Count >= 2)
            {
                _openWndWaitToCloseStartLv = openWndLvs[0];
                _openWndWaitToCloseEndLv = openWndLvs[1];
            }
        }

        EventManager.Regist (EventEnum.onSceneLoaded, OnChangeScene);
		EventManager.Regist (EventEnum.onJoystickChange, OnJoyStickChange);
		EventManager.Regist (EventEnum.OnFloorClick, OFloorClick);
		EventManager.Regist (EventEnum.OnGetNewAutoTask, OnGetNewAutoTask);
		EventManager.Regist (EventEnum.OnStoryEnd, OnStroyEnd);
        EventManager.Regist(EventEnum.OnCheckTenSecondNoAnyOpreation, OnCheckTenSecondNoAnyOpreation);
        EventManager.Regist(EventEnum.onPlayMoveMsg, OnPlayMoveMsg);
        
        // Window open and close events drive the pause and resume of the main-line run; any key
        // press restarts the idle timer.
        EventManager.Regist(EventEnum.openMainUIWnd, OnOpenMainUIWnd);
        EventManager.Regist(EventEnum.onWndClose, OnMainUIWndClose);
        EventManager.Regist(EventEnum.OnAnyKeyDown, OnAnyKeyDown);
        
    }

    /// <summary>
    /// Pushes back the 20-second resume deadline on each key press, but only while a window has
    /// paused the run.
    /// </summary>
    private void OnAnyKeyDown(object obj)
    {
        StartNoUIOperateTimer();
    }
    
    /// <summary>
    /// Pauses the main-line run when a main UI window opens outside battle for a player whose level
    /// is within the config 112 range. A moving player on type 11 is stopped; a still player counts
    /// when the type is 11 or 0, and then the 20-second resume timer starts.
    /// </summary>
    private void OnOpenMainUIWnd(object obj)
    {
        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole == null)
        {
            return;
        }
        int lv = mainRole.RoleBaseData.SyncData.player.level;
        if (lv < _openWndWaitToCloseStartLv || lv > _openWndWaitToCloseEndLv)
        {
            return;
        }
        
        bool needStopAutoTask = false;
        if (mainRole.IsMoving())
        {
            if (curOperationTaskType == 11 && !SceneControl.IsInBattleScene)
            {
                mainRole.StopMove();
                needStopAutoTask = true;
            }
        }
        else if (curOperationTaskType == 11 || curOperationTaskType == 0)
        {
            needStopAutoTask = true;
        }

        if (needStopAutoTask)
        {
            openPopWndStopTask = true;
            StartNoUIOperateTimer();
        }
    }

    /// <summary>
    /// Acts only on windows whose runtime type name is in hadOpenedFunction. When the player stands
    /// still on type 11 and the level is also in the config 99 range, StartMainLineTask runs at
    /// once; every call that passes the early checks ends with the pause flag and its timer
    /// cleared.
    /// </summary>
    private void OnMainUIWndClose(object obj)
    {
        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        WndBase cmp = obj as WndBase;
        var type = cmp.GetType().ToString();
        
        if (!OpenFunctionUIManager.Instance.hadOpenedFunction.Contains(type))
        {
            return;
        }
        
        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole == null)
        {
            return;
        }
        int lv = mainRole.RoleBaseData.SyncData.player.level;
        if (lv < _openWndWaitToCloseStartLv || lv > _openWndWaitToCloseEndLv)
        {
            return;
        }
        if (!openPopWndStopTask)
        {
            return;
        }
        // Example: level 30 with default ranges 1..70 and 2..60, standing still on type 11: the
        // timer is cancelled and the main line restarts immediately.
        if (!mainRole.IsMoving() && curOperationTaskType == 11 && !SceneControl.IsInBattleScene)
        {
            TimerManager.UnRegist(_openWnd20sNoOperateTimerId);
            if (openPopWndStopTask)
            {
                if (lv >= _autoMainTaskStartLv && lv <= _autoMainTaskEndLv)
                {
                    StartMainLineTask();
                }
                openPopWndStopTask = false;
            }
        }
        // Reached when no restart happened above, so the pause ends without resuming.
        if (openPopWndStopTask)
        {
            openPopWndStopTask = false;
            TimerManager.UnRegist(_openWnd20sNoOperateTimerId);
        }
    }

    /// <summary>
    /// Same pause as OnOpenMainUIWnd but for popup-layer windows, using the config 99 level range
    /// and skipping the windows listed in FilterOpenWnd.
    /// </summary>
    private void OnWndOpen(object obj)
    {
        WndBase cmp = obj as WndBase;
        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole == null)
        {
            return;
        }
        
        if (cmp.uiLayer != UIConfig.UILayer.popup)
        {
            return;
        }
        bool filter = FilterOpenWnd(cmp);
        if (filter)
        {
            return;
        }
        
        int lv = mainRole.RoleBaseData.SyncData.player.level;
        if (lv < _autoMainTaskStartLv || lv > _autoMainTaskEndLv)
        {
            return;
        }
        
        if (cmp.uiLayer == UIConfig.UILayer.popup)
        {
            if (mainRole.IsMoving() && curOperationTaskType == 11 && !SceneControl.IsInBattleScene)
            {
                mainRole.StopMove();
            }
            openPopWndStopTask = true;
            StartNoUIOperateTimer();
        }
    }
    
    /// <summary>
    /// Replaces any pending timer with a one-shot 20-second one; when it fires, popup-layer windows
    /// are hidden and the main line restarts. The pause flag stays set after it fires; within this
    /// class only the close handlers and Dispose clear it.
    /// </summary>
    private void StartNoUIOperateTimer()
    {
        if (!openPopWndStopTask)
        {
            return;
        }
        TimerManager.UnRegist(_openWnd20sNoOperateTimerId);
        _openWnd20sNoOperateTimerId = TimerManager.Regist(20f, (int id) =>
        {
            WndBase.HideOpenedWndByLayer(UIConfig.UILayer.popup);
            StartMainLineTask();
        }, 1);
    }
    
    /// <summary>
    /// Counterpart of OnWndOpen: when a non-filtered popup closes while the run is paused and the
    /// player stands still on type 11 outside battle, the timer is cancelled and the main line
    /// restarts at once.
    /// </summary>
    private void OnWndClose(object obj)
    {
        WndBase cmp = obj as WndBase;
        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole == null)
        {
            return;
        }
        if (!openPopWndStopTask)
        {
            return;
        }
        if (cmp.uiLayer != UIConfig.UILayer.popup)
        {
            return;
        }
        bool filter = FilterOpenWnd(cmp);
        if (filter)
        {
            return;
        }
        
        if (!mainRole.IsMoving() && curOperationTaskType == 11 && !SceneControl.IsInBattleScene)
        {
            TimerManager.UnRegist(_openWnd20sNoOperateTimerId);
            if (openPopWndStopTask)
            {
                StartMainLineTask();
                openPopWndStopTask = false;
            }
        }
    }

    /// <summary>
    /// The five listed window types neither pause nor resume the run.
    /// </summary>
    private bool FilterOpenWnd(WndBase wnd)
    {
        if (wnd is WndTaskTalk || 
            wnd is WndTaskFinish ||
            wnd is WndPopupWithBg || 
            wnd is WndChangeAttackState || 
            wnd is WndWalkOrHandup)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Idle restart: in a map whose AutoFindWay is non-zero, a standing, idle player on type 0 or
    /// 11 is sent to the next main-line task. The level must lie strictly between the config 99
    /// bounds, so with 2 and 60 both level 2 and level 60 are excluded.
    /// </summary>
    private void OnCheckTenSecondNoAnyOpreation(object data)
    {
        if (SceneControl.IsInBattleScene
            || SceneControl.CurScene == null
            || SceneControl.CurScene._configMapConfig == null
            || SceneControl.CurScene._configMapConfig.AutoFindWay == 0)
        {
            return;
        }
    
        AutoFindWayType autoFindWayType = (AutoFindWayType)SceneControl.CurScene._configMapConfig.AutoFindWay;
    
        var mainRole = RoleControl.MainRole;
        // Missing role data, resting, a special activity, movement, another task type, a dialog,
        // the loading screen, a forced guide or a window pause each abort the restart.
        if (mainRole == null || mainRole.RoleBaseData == null || mainRole.RoleBaseData.SyncData == null 
            || mainRole.RoleBaseData.SyncData.player == null
            || mainRole.RoleBaseData.SyncData.rest_state == 1
            || mainRole.IsInSpecialActivityStatus
            || mainRole.IsMoving()
            || mainRole.RoleBaseData.SyncData.player.level <= _autoMainTaskStartLv
            || mainRole.RoleBaseData.SyncData.player.level >= _autoMainTaskEndLv
            || ((curOperationTaskType != 0 && curOperationTaskType != 11)
                || GlobalDefine.isTalking
                || GlobalDefine.isWndLoadingVisible || GlobalDefine.isForceNewbieGuiding
                || openPopWndStopTask))
        {
            return;
        }
		
		int lv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
		//开始自动寻路
		if (lv < _autoMainTaskEndLv && !_forceStopAutoTask)
		{
			curOperationTaskType = TaskConst.MAIN_LINE;
			stopAutoTask = false;
			AutoNextTask();
		}
    }
	
	/// <summary>
	/// Forces the main-line type, clears the stop flag and schedules AutoNextTask with no delay;
	/// the pause timer and the close handlers resume through this.
	/// </summary>
	public void StartMainLineTask()
	{
		curOperationTaskType = TaskConst.MAIN_LINE;
		stopAutoTask = false;
		AutoNextTask(0);
	}

    /// <summary>
    /// Resumes the current operation type after the default one-second delay.
    /// </summary>
    private void OnStroyEnd(object data)
    {
        AutoNextTask();
    }

    /// <summary>
    /// data must be a boxed int; it becomes the operation type, and the old type moves to
    /// lastOperationTaskType.
    /// </summary>
    private void OnGetNewAutoTask(object data)
    {
        curOperationTaskType = (int)data;
    }

    
    /// <summary>
    /// A non-zero stick vector outside battle sets the type to 0, so a later AutoNextTask selects
    /// nothing.
    /// </summary>
    private void OnJoyStickChange(object data)
    {
        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        Vector2 v = (data as Vector2Packer)._v2;
        if (v != Vector2.zero)
        {
            curOperationTaskType = 0;
        }
    }

    /// <summary>
    /// A floor click outside battle also switches to manual type 0.
    /// </summary>
    private void OFloorClick(object data)
    {
        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        curOperationTaskType = 0;
    }
    
    /// <summary>
    /// A move message of type 1 while fly shoes are in use runs the fly-shoe branch of
    /// OnChangeScene.
    /// </summary>
    private void OnPlayMoveMsg(object data)
    {
        MsgPlayerMove msg = data as MsgPlayerMove;
        if (msg.type == 1)
        {
            if (GlobalDefine.isUsingFlyShoes)
            {
                OnChangeScene(null);
            }
        }
    }
    
    /// <summary>
    /// A fly-shoe jump takes priority: it clears the flag and, through a zero-delay timer, sends
    /// TransformToTask to the selected task, skipping everything else in this method.
    /// </summary>
    private void OnChangeScene (object data)
	{	
		//飞鞋
		if(GlobalDefine.isUsingFlyShoes)
		{
            TimerManager.Regist(0, (int id) =>
            {
                TimerManager.UnRegist(id);
                TaskItemInfo itemInfo = model.curSelectedTaskInfo;
                if (itemInfo != null)
                {
                    itemInfo.evt.Send(InsideEventType.TransformToTask, itemInfo.taskId);
                }
            }, 1);
			GlobalDefine.isUsingFlyShoes = false;
			return;
		}

        // A run cached during battle is scheduled now. In team movement or while following a team
        // the method returns with the flag still set, so a later scene load retries, and the
        // hand-in check below is skipped.
        if (_cacheAutoTask && !SceneControl.IsInBattleScene)
        {
            if (RoleControl.MainRole.IsInTeamMove())
            {
                return;
            }

            if (TeamModel.IsFloowInTeam)
            {
                return;
            }
            // The initial 1 is always overwritten: 3 seconds when WndGetNewItem has items,
            // otherwise 0.5 seconds.
            float autoTaskDelay = 1f;
            //判断是否弹出获得物品界面
            if (UIManager.Instance.GetWndIntance<WndGetNewItem>().ItemList.Count > 0)
            {
                autoTaskDelay = 3f;
            }
            else
            {
                autoTaskDelay = 0.5f;
            }
            AutoNextTask(autoTaskDelay);
            _cacheAutoTask = false;
        }
        
        #region 完成主线任务
        // A finished selected task that must be handed in at an NPC triggers
        // FindNpcToRequestFinishTask after 0.8 seconds; the selected task is read again when the
        // timer fires.
        if (model.curSelectedTaskInfo != null && model.curSelectedTaskInfo.IsFinish)
        {
            if (model.curSelectedTaskInfo.NeedFindNpcToSubmitTask())
            {
                float autoTaskDelay = 0.8f;
                TimerManager.Regist(autoTaskDelay, (int id) =>
                {
                    TimerManager.UnRegist(id);
                    TaskUtil.FindNpcToRequestFinishTask(model.curSelectedTaskInfo);
                }, 1);
            }
        }
        #endregion
	}
	
	/// <summary>
	/// Files a task into every category whose TaskConst test matches its id, skipping a list that
	/// already holds that id; grow-guide tasks go through AddToGuideTaskList so they also raise
	/// OnAddNewGuideTaskInfo.
	/// </summary>
	private void AddTaskInfoToList(TaskItemInfo itemInfo)
	{
		if(TaskConst.IsMainLineTask(itemInfo.taskId))
        {
            var existing = mainTaskList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                mainTaskList.Add(itemInfo);
            }
        }
        
        if (TaskConst.IsDailTask(itemInfo.taskId))
        {
            var existing = dailyTaskList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                dailyTaskList.Add(itemInfo);
            }
        }
        
        // 调查
        if (TaskConst.IsCatchGhostTask(itemInfo.taskId))
        {
            var existing = catchGhostTaskList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                catchGhostTaskList.Add(itemInfo);
            }
        }
         
        // 悬赏任务
        if (TaskConst.IsThreeRewardTask(itemInfo.taskId))
        {
            var existing = threeTaskList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                threeTaskList.Add(itemInfo);
            }
        }
        
        // 日常调查
        if (TaskConst.IsKillMulCountTask(itemInfo.taskId))
        {
            var existing = killmulTaskList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                killmulTaskList.Add(itemInfo);
            }
        }
        
        if(TaskConst.IsExporeTask(itemInfo.taskId))
        {
        	var existing = exploreTaskList.Find(info=>info.taskId == itemInfo.taskId);
        	
        	if(existing == null)
        	{
        		exploreTaskList.Add(itemInfo);
        	}
        }
        
        if (TaskConst.IsGrowGuideTask(itemInfo.taskId))
		{
			var existing = guideTaskList.Find(info => info.taskId == itemInfo.taskId);
        	if( existing == null)
        	{
				AddToGuideTaskList(itemInfo);
			}
        }
        
        if (TaskConst.IsTreasureMapTask(itemInfo.taskId)) 
        {
			var existing = treasureMapList.Find(info=>info.taskId == itemInfo.taskId);
			if (existing == null)
			{
				treasureMapList.Add(itemInfo);
			}
		}
		
        if (TaskConst.IsWeekTaskLink(itemInfo.taskId))
        {
            var existing = weekTaskLinkList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                weekTaskLinkList.Add(itemInfo);
            }
        }

        if (TaskConst.IsGuildWanted(itemInfo.taskId))
        {
            var existing = guildWantedList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                guildWantedList.Add(itemInfo);
            }
        }

        if (TaskConst.IsArtifactTask(itemInfo.taskId))
        {
            var existing = artifactTaskList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                artifactTaskList.Add(itemInfo);
            }
        }

        if (TaskConst.IsGuildDailyTask(itemInfo.taskId))
        {
            var existing = guildDailyTaskList.Find(info => info.taskId == itemInfo.taskId);
            if (existing == null)
            {
                guildDailyTaskList.Add(itemInfo);
            }
        }
	}
	
	/// <summary>
	/// Requires a task config for the id, else nothing is removed. The id leaves only the first
	/// matching category in this fixed order, and later categories are not checked. When the id is
	/// absent, Find yields null and Remove leaves the list unchanged.
	/// </summary>
	private void RemoveTaskInfoList(int taskId)
	{
		var template = ConfigManager.GetConfig<ConfigTaskconfig>(taskId );
		if(template == null)
			return;
		
		if (TaskConst.IsMainLineTask(taskId))
        {
            var  task = mainTaskList.Find(info => info.taskId == taskId);
            mainTaskList.Remove(task);
            return;
        }

        if (TaskConst.IsDailTask(taskId))
        {
            var task = dailyTaskList.Find(info => info.taskId == taskId);
            dailyTaskList.Remove(task);
            return;
        }

        if (TaskConst.IsTreasureMapTask(taskId))
        {
            var task = treasureMapList.Find(info => info.taskId == taskId);
            treasureMapList.Remove(task);
            return;
        }
        
        if(TaskConst.IsExporeTask(taskId))
        {
        	 var task = exploreTaskList.Find(info=>info.taskId == taskId);
			     exploreTaskList.Remove(task);
			     return;
		}
		
        if (TaskConst.IsGrowGuideTask(taskId))
        {
			var task = guideTaskList.Find(info=>info.taskId == taskId);
			guideTaskList.Remove(task);
			return;
        }
        
        if (TaskConst.IsCatchGhostTask(taskId))
		{
	        var task = catchGhostTaskList.Find(info => info.taskId == taskId);
	        catchGhostTaskList.Remove(task);
	        return;
		}
		
		if (TaskConst.IsThreeRewardTask(taskId))
		{
			var task = threeTaskList.Find (info => info.taskId == taskId);
			threeTaskList.Remove (task);
			return;
		}
        
        if (TaskConst.IsWeekTaskLink(taskId))
        {
			var task = weekTaskLinkList.Find(info=>info.taskId == taskId);
			weekTaskLinkList.Remove(task);
			return;
        }

        if (TaskConst.IsGuildWanted(taskId))
        {
            var task = guildWantedList.Find(info => info.taskId == taskId);
            guildWantedList.Remove(task);
			return;
        }
        
        if (TaskConst.IsKillMulCountTask(taskId))
        {
            var task = killmulTaskList.Find(info => info.taskId == taskId);
            killmulTaskList.Remove(task);
            return;
        }
        if (TaskConst.IsGuildDailyTask(taskId))
        {
            var task = guildDailyTaskList.Find(info => info.taskId == taskId);
            guildDailyTaskList.Remove(task);
            return;
        }
	}

    public TaskItemInfo CurMainTaskItemInfo
    {
        get { return _curMainTaskItemInfo; }
        set { _curMainTaskItemInfo = value; }
    }

    /// <summary>
    /// 0 when no current main task is set.
    /// </summary>
    public int CurMainTaskItemInfoDungeonId
    {
        get
        {
            if (_curMainTaskItemInfo != null)
            {
                return _curMainTaskItemInfo.dungeonId;
            }
            return 0;
        }
    }
	/// <summary>
	/// First daily task, or null when there is none; three-reward, kill-count, treasure map, week
	/// link and guild daily getters follow the same first-element rule.
	/// </summary>
	public TaskItemInfo CurDailyTask
	{
		get
		{
			if(dailyTaskList.Count > 0)
			{
                return dailyTaskList[0];
			}
			return null;
		}
	}

    public TaskItemInfo CurThreeRewardTask
    {
        get
        {
            if (threeTaskList.Count > 0)
            {
                return threeTaskList[0];
            }
            return null;
        }
    }
	public TaskItemInfo CurKillMulTask
	{
		get
		{
			if(killmulTaskList.Count > 0)
			{
				return killmulTaskList[0];
			}
			return null;
		}
	}

    /// <summary>
    /// Unlike most getters here, catch-ghost and guild-wanted return the most recently added entry.
    /// </summary>
    public TaskItemInfo CurCatchGhostTask
    {
        get
        {
            if (catchGhostTaskList.Count > 0)
            {
                return catchGhostTaskList[catchGhostTaskList.Count - 1];
            }
            return null;
        }
    }
	
	public TaskItemInfo CurGuildWantedTask
	{
		get
		{
			if(guildWantedList.Count > 0)
			{
				return guildWantedList[guildWantedList.Count - 1];
			}
			return null;
		}
	}
	
	public TaskItemInfo CurTreasureMapTask
	{
		get
		{
			if(treasureMapList.Count>0)
			{
				return treasureMapList[0];
			}
			return null;
		}
	}
	
	public TaskItemInfo CurWeekTasLinkTask
	{
		get
		{
			if(weekTaskLinkList.Count > 0)
			{
				return weekTaskLinkList[0];
			}
			return null;
		}
	}

    public TaskItemInfo CurGuildDailyTask
    {
        get
        {
            if (guildDailyTaskList.Count > 0)
            {
                return guildDailyTaskList[0];
            }
            return null;
        }
    }
	
	/// <summary>
	/// Reads the same list and element as CurTreasureMapTask.
	/// </summary>
	public TaskItemInfo CurTreasureTask
	{
		get
		{
			if(treasureMapList.Count>0)
			{
				return treasureMapList[0];
			}
			return null;
		}
	}
	
	/// <summary>
	/// Builds an acceptable-task entry from config with TaskState 2 and IsFinish false. Ids with no
	/// config or a non-zero LimitTime are ignored, and an id already in its type's list has its
	/// entry replaced by isInCanAcceptTaskItemInfoList instead of appended.
	/// </summary>
	public void AddCanAcceptTask(int taskID)
	{
        ConfigTaskconfig taskTemplate = ConfigManager.GetConfig<ConfigTaskconfig>(taskID);
		if(taskTemplate != null)
		{
			//限时任务不取
			if(taskTemplate.LimitTime != 0)
				return;
			
			TaskItemInfo itemInfo = new TaskItemInfo(taskTemplate, null);
			itemInfo.TaskState = 2;
			itemInfo.IsFinish = false;
			
			if(!_canAcceptTaskList.ContainsKey(taskTemplate.TaskType))
			{
				_canAcceptTaskList.Add(taskTemplate.TaskType, new List<TaskItemInfo>());
			}

            if (!isInCanAcceptTaskItemInfoList(taskTemplate.TaskType, itemInfo))
            {
                _canAcceptTaskList[taskTemplate.TaskType].Add(itemInfo);
            }
		}
	}

    /// <summary>
    /// Each read appends an item for every config with AcceptType 1 whose task id is not yet in its
    /// type's list. When a type's list does not exist yet, that pass only creates it and
    /// does not add the config that created it.
    /// </summary>
    public Dictionary<int, List<TaskItemInfo>> CanAcceptTaskList
    {
        get
        {
            // Each read scans every task config and builds a TaskItemInfo for each AcceptType 1
            // config, even for ids already listed.
            List<ConfigBase> allTaskInfoClientList = ConfigManager.GetConfigs<ConfigTaskconfig>();
            for (int i = 0; i < allTaskInfoClientList.Count; i++)
            {
                ConfigTaskconfig taskInfoClient = allTaskInfoClientList[i] as ConfigTaskconfig;
                if (taskInfoClient.AcceptType == 1)
                {
                    TaskItemInfo taskItemInfo = new TaskItemInfo(taskInfoClient, null);
            
                    if(!_canAcceptTaskList.ContainsKey(taskInfoClient.TaskType))
                    {
                        _canAcceptTaskList.Add(taskInfoClient.TaskType, new List<TaskItemInfo>());
                    }
                    else if (!_canAcceptTaskList[taskInfoClient.TaskType].Exists(info => info.taskId == taskItemInfo.taskId))
                    {
                        _canAcceptTaskList[taskInfoClient.TaskType].Add(taskItemInfo);
                    }
                }
            }            

            return _canAcceptTaskList;
        }
    }

    /// <summary>
    /// Adds or replaces an accepted task from a server sync. isInitDate suppresses auto-run
    /// scheduling and the guide event; isDynamic suppresses only the guide event. A task id of 0 is
    /// ignored, and an id with no config is given up through TaskModel.
    /// </summary>
    public void AddTask(AcceptedTaskSync taskInfo, bool isInitDate = false, bool isDynamic = false)
    {
        if (taskInfo.task_id == 0)
            return;

        var tTask = ConfigManager.GetConfig<ConfigTaskconfig>(taskInfo.task_id);    
        
        if (tTask == null)
        {
            //因为每天DM清除任务数据，导致打开背包才报错而已，量少过滤掉报error信息，
            Log.LogError("不存在任务数据，自动放弃该任务，任务ID:" + taskInfo.task_id);
            model.RequestGiveupTask(taskInfo.task_id);
            return;
        }

        if (tTask != null)
        {
            // A task with NeedCreateNpc spawns its NPC; treasure map tasks do so only while
            // RoleModel.TreasureMapCount is at most the value of const config 5008.
            if (tTask.NeedCreateNpc != 0)
            {
                if (TaskConst.IsTreasureMapTask(taskInfo.task_id))
                {
                    var configConst = ConfigManager.GetConfig<ConfigConstconfig>(5008);
                    if (ModelManager.Get<RoleModel>().TreasureMapCount <= (int)configConst.ConstValue)
                    {
                        EventManager.Send(EventEnum.OnTaskCreateNpc, tTask.NeedCreateNpc);
                    }
                }
                else
                {
                    EventManager.Send(EventEnum.OnTaskCreateNpc, tTask.NeedCreateNpc);
                }
            }
        }

        TaskItemInfo itemInfo = new TaskItemInfo(tTask, taskInfo);
        itemInfo.IsNew = true;
        // The old entry is dropped first so the new TaskItemInfo replaces it; a grow-guide task in
        // a cross server then returns, staying out of tasks and skipping the lists and events
        // below.
        if (tasks.ContainsKey(itemInfo.taskId))
        {
            tasks.Remove(itemInfo.taskId);
        }
        if (!tasks.ContainsKey(itemInfo.taskId))
        {
            if (TaskConst.IsGrowGuideTask(itemInfo.taskId) && RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer)
            {
                return;
            }
            tasks.Add(itemInfo.taskId, itemInfo);
        }
        //清空可接任务列表
        if (tTask.TaskType == 2 && tTask.SubTaskType == 10)
        {
            _canAcceptTaskList.Clear();
        }
        AddTaskInfoToList(itemInfo);

        // AutoNextTask's LOOK_TREASURE branch looks up this same task id in tasks.
        if (taskInfo.task_id == 2625)
        {
            curOperationTaskType = 382;
        }

        //初始化数据不发消息，每次timer轮询一遍过滤数据
        if (!isInitDate)
        {
            // Inside the config 111 range, an unfinished current main task whose TaskState is not
            // 1 pulls the run back to main line; with defaults 1 and 130 and level 45, the type
            // becomes MAIN_LINE and stopAutoTask is cleared.
            int mainLevel = RoleControl.MainRole.RoleBaseData._level;
            if (mainLevel >= _forceAutoMainLineTaskStartLv &&
                mainLevel <= _forceAutoMainLineTaskEndLv &&
                CurMainTaskItemInfo != null &&
                !CurMainTaskItemInfo.IsFinish &&
                CurMainTaskItemInfo.TaskState != 1)
            {
                stopAutoTask = false;
                curOperationTaskType = TaskConst.MAIN_LINE;
            }
            // Inside battle the run is deferred to the next scene load through _cacheAutoTask.
            if(!SceneControl.IsInBattleScene) AutoNextTask(1f);
            else
            {
                _cacheAutoTask = true;
            }

            if (TaskConst.IsGrowGuideTask(taskInfo.task_id) && !isDynamic)
            {
                EventManager.Send(EventEnum.OnAddNewGuideTask, taskInfo.task_id);
            }
        }

        //特殊需求
        EventManager.Send(EventEnum.OnTaskItemInfoAdd, taskInfo.task_id);
    }

	/// <summary>
	/// The category lists are cleaned and OnTaskItemInfoRemove is sent even when the id was not in
	/// tasks; NPC events and OnRemoved run only for a stored task.
	/// </summary>
	public void RemoveTask(int taskId)
	{
        if (tasks.ContainsKey(taskId))
        {
            TaskItemInfo itemInfo = tasks[taskId];
            tasks.Remove(taskId);
            if (itemInfo.taskTemplate != null && itemInfo.taskTemplate.NeedCreateNpc != 0)
            {
                EventManager.Send(EventEnum.OnTaskRemoveNpc, itemInfo.taskTemplate.NeedCreateNpc);
            }
            // Resets the finish NPC's icon to none.
            EventManager.Send(EventEnum.OnNpcStateChange,new object[] { NPC_TYPE_ICON.NPC_NONE, itemInfo.taskTemplate.FinishNpcId});
            itemInfo.OnRemoved();
        }

		RemoveTaskInfoList(taskId);
		EventManager.Send(EventEnum.OnTaskItemInfoRemove, taskId);
	}

	/// <summary>
	/// Cancels any pending run and schedules one after delayTime seconds; every condition is read
	/// when the timer fires, not when it is set. Team movement, following a team, stopAutoTask or a
	/// forced newbie guide skip the run.
	/// </summary>
	public void AutoNextTask(float delayTime = 1)
	{
        TimerManager.UnRegist(id);
        id = TimerManager.Regist(delayTime, (int index) =>
        {
            if (RoleControl.MainRole.IsInTeamMove())
            {
                return;
            }
            if (TeamModel.IsFloowInTeam)
            {
                return;
            }
            if (stopAutoTask)
            {
                return;
            }
            
            // 剧情锁走的主界面引导
            if(GlobalDefine.isForceNewbieGuiding)
            {
                return;
            }
            TaskItemInfo curMiddleTaskItemInfo = null;
            

            // If a branch's extra condition fails, for example MAIN_LINE with an empty list, the
            // chain moves on to later branches, and without a match nothing is selected.
            if (curOperationTaskType == TaskConst.MAIN_LINE && mainTaskList.Count > 0)
            {
                curMiddleTaskItemInfo = mainTaskList[0];
            }
            else if (curOperationTaskType == TaskConst.DAILY && dailyTaskList.Count > 0)
            {
                curMiddleTaskItemInfo = dailyTaskList[0];
            }
            else if (curOperationTaskType == TaskConst.CATCH_GHOST && 
                     !ViewManager.Get<WndClear>().IsVisible)
            {
                curMiddleTaskItemInfo = CurCatchGhostTask;
            }
            else if (curOperationTaskType == TaskConst.GUILD_WANTED)
            {
                // Guild-wanted runs only while today's daily_guild_reward_ring is below const
                // config 1220.
                int giftNum = (int)ConfigManager.GetConfig<ConfigConstconfig>(1220).ConstValue;
                if (RoleControl.SelfData.SyncData.player.daily_guild_reward_ring < giftNum)
                {
                    curMiddleTaskItemInfo = CurGuildWantedTask;
                }
            }
            else if (curOperationTaskType == TaskConst.TREASURE_MAP && treasureMapList.Count > 0)
            {
                curMiddleTaskItemInfo = treasureMapList[0];

                // Example: with a const 5008 value of 10, a TreasureMapCount of 10 or more cancels
                // the selection.
                var configConst = ConfigManager.GetConfig<ConfigConstconfig>(5008);
                if (ModelManager.Get<RoleModel>().TreasureMapCount >= (int) configConst.ConstValue)
                {
                    curMiddleTaskItemInfo = null;
                }
            }
            else if (curOperationTaskType == TaskConst.WEEK_TASK_LINK && weekTaskLinkList.Count > 0 && _vipModel.CurVipLvCanAutoGuildWeekTask())
            {
                curMiddleTaskItemInfo = weekTaskLinkList[0];

                // Week-link tasks also need the VIP check and are dropped when their TaskCategory
                // is 2.
                if (curMiddleTaskItemInfo.taskTemplate.TaskCategory == 2)
                {
                    curMiddleTaskItemInfo = null;
                }
            }
            else if (curOperationTaskType == TaskConst.Three_Task)
            {
                curMiddleTaskItemInfo = CurThreeRewardTask;
            }
            else if (curOperationTaskType == TaskConst.LOOK_TREASURE)
            {
                tasks.TryGetValue(2625, out curMiddleTaskItemInfo);
            }
            else if (curOperationTaskType == TaskConst.GUILD_DAILY_TASK)
            {
                curMiddleTaskItemInfo = CurGuildDailyTask;
            }
            else
            {
                curMiddleTaskItemInfo = null;
            }

            // The chosen task becomes TaskModel's selected task, which OnChangeScene later reads,
            // and receives the TransformToTask event.
            if (curMiddleTaskItemInfo != null)
            {
                model.curSelectedTaskInfo = curMiddleTaskItemInfo;
                curMiddleTaskItemInfo.evt.Send(InsideEventType.TransformToTask, curMiddleTaskItemInfo.taskId);
            }
        }, 1);
	}

	/// <summary>
	/// A later run needs stopAutoTask cleared again, as StartMainLineTask and AddTask do.
	/// </summary>
	public void StopAutoNextTask()
	{
		stopAutoTask = true;
        TimerManager.UnRegist(id);
    }
	
	public bool stopAutoTask
	{
		get
		{
			return _stopAutoTask;
		}
		set
		{
			_stopAutoTask = value;
		}
	}
	
	public bool forceStopAutoTask
	{
		get
		{
			return _forceStopAutoTask;
		}
		set
		{
			_forceStopAutoTask = value;
		}
	}

    public bool openPopWndStopTask
    {
        get
        {
            return _openPopWndStopTask;
        }
        set
        {
            _openPopWndStopTask = value;
        }
    }
    
    public int curOperationTaskType
    {
        get
        {
            return _curOperationTaskType;
        }
        // Every assignment, even of the same value, copies the old value to lastOperationTaskType.
        set
        {
            lastOperationTaskType = _curOperationTaskType;
            _curOperationTaskType = value;
        }
    }

    public int openWndWaitToCloseStartLv
    {
        get { return _openWndWaitToCloseStartLv; }
    }

    public int openWndWaitToCloseEndLv
    {
        get { return _openWndWaitToCloseEndLv; }
    }

    public bool cacheAutoTask
    {
        get
        {
            return _cacheAutoTask;
        }
        set
        {
            _cacheAutoTask = value;
        }
    }
	
	/// <summary>
	/// Re-adds a task from TaskModel's accepted dictionary as a dynamic add, which skips
	/// OnAddNewGuideTask; ids not in that dictionary do nothing.
	/// </summary>
	public void AddTaskById(int taskId)
	{
		if(model.acceptsTaskInfoDic.ContainsKey(taskId))
		{
			AddTask(model.acceptsTaskInfoDic[taskId], false, true);
		}
	}

	private void AddToGuideTaskList(TaskItemInfo info)
	{
		guideTaskList.Add(info);
		EventManager.Send(EventEnum.OnAddNewGuideTaskInfo, info.taskId);
	}
	
	/// <summary>
	/// Returns true and replaces the stored entry with info when the type's list holds the same
	/// task id; false when the type or the id is absent.
	/// </summary>
	private bool isInCanAcceptTaskItemInfoList(int type,TaskItemInfo info)
	{
        if (_canAcceptTaskList.ContainsKey(type) && _canAcceptTaskList[type] != null)
        {
            for (int i = 0; i < _canAcceptTaskList[type].Count; i++)
            {
                if (_canAcceptTaskList[type][i].taskId == info.taskId)
                {
                    _canAcceptTaskList[type][i] = info;
                    return true;
                }
            }
            return false;
        }
        return false;
	}

    /// <summary>
    /// Scans every task config and returns a new list of those matching both values; empty when
    /// none match.
    /// </summary>
    public List<ConfigTaskconfig> GetTaskTemplateByTypeAndSubTaskType(int taskType,int subTaskType)
    {
        List<ConfigTaskconfig> configList = new List<ConfigTaskconfig>();
        List<ConfigBase> allTaskInfoClientList = ConfigManager.GetConfigs<ConfigTaskconfig>();
        for (int i = 0; i < allTaskInfoClientList.Count; i++)
        {
            ConfigTaskconfig taskInfoClient = allTaskInfoClientList[i] as ConfigTaskconfig;
            if (taskInfoClient.TaskType == taskType && taskInfoClient.SubTaskType == subTaskType)
            {
                configList.Add(taskInfoClient);
            }
        }
        return configList;
    }
    /// <summary>
    /// Builds a new dictionary on each read, grouping tasks by their template's ShowTabType; ids of
    /// 0, templates with DisplayPara 2 and ship tasks are left out.
    /// </summary>
    public Dictionary<int, List<TaskItemInfo>> taskTemplateDic
    {
        get
        {
            Dictionary<int, List<TaskItemInfo>> dictionays = new Dictionary<int, List<TaskItemInfo>>();

            var enumerator = tasks.GetEnumerator();
            while (enumerator.MoveNext())
            {
                TaskItemInfo item = enumerator.Current.Value;
                if (item.taskId == 0)
                    continue;
                if (item.taskTemplate != null && item.taskTemplate .DisplayPara == 2 )
                    continue;

                int showTabType = item.taskTemplate.ShowTabType;
                if (TaskConst.IsShipTask(item.taskId))
                {
                    continue;
                }

                if(!dictionays.ContainsKey(showTabType))
                    dictionays.Add (showTabType, new List<TaskItemInfo>());
				dictionays[showTabType].Add(item);
            }

            return dictionays;
        }
    }

    /// <summary>
    /// Clears the window pause and cancels its 20-second timer.
    /// </summary>
    public void Dispose()
    {
        _openPopWndStopTask = false;
        TimerManager.UnRegist(_openWnd20sNoOperateTimerId);
    }
    
    /// <summary>
    /// Looked up from ModelManager on each access.
    /// </summary>
    private TaskModel model
    {
        get { return ModelManager.Get<TaskModel>(); }
    }
}
