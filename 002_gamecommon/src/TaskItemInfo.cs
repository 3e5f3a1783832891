/*
 * Client-side state of one task, built from its config row and, once the task is accepted, the
 * server's sync record. The constructor parses target conditions into accept deploy steps and
 * per-target totals, and finish callbacks into finish deploy steps. It also derives remaining-time
 * values and announces the NPC icon. Assigning acceptTaskInfo reruns CheckShouldSubmitTask, which
 * merges server progress, marks targets done and either auto-submits or sets the waiting state.
 * The global GoNextDeploy and GoNextFinishDeply events drive the deploy steps for the matching
 * task id; they are registered when IsNew is set and removed in OnRemoved.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class TaskItemInfo
{
    public int taskId;
	/// <summary>
	/// Steps parsed from TargetCondition, one per target, in config order.
	/// </summary>
	public List<DeployItemInfo> acceptDeployList = new List<DeployItemInfo>();
	public List<DeployItemInfo> submitDeployList = new List<DeployItemInfo>();
    public List<DeployItemInfo> finishDeployList = new List<DeployItemInfo>();
	public List<int> taskCommandIdList = new List<int>();
	public List<string> strParamList = new List<string>();
    bool _isNew = false;
	/// <summary>
	/// This field is private and never reassigned, so Do always runs the first accept step.
	/// </summary>
	int _deployIndex = 0;
    /// <summary>
    /// Position in finishDeployList. It is reset to 0 whenever IsNew or IsFinish is set.
    /// </summary>
    int _finishDeployIndex = 0;
	bool _isExist = true;
    bool _isFinish = false;
	int _state = 0;
    int _taskState = 0;

	//不可接任务原因 1：等级不够
	public int levelCanAccept = 0;
    public ConfigTaskconfig taskTemplate;
    public ConfigTaskstate taskStateCfg;
	public bool dontNeedWalkToNpc = false;				//不需要行走到Npc
    AcceptedTaskSync _acceptTaskInfo;

	public List<List<int>> rewards = new List<List<int>>();

    /// <summary>
    /// Keyed by target position starting at 1 (config row i maps to key i+1) and holding the
    /// required count. progressDic and taskFinishMark use the same keys.
    /// </summary>
    public Dictionary<int, int> totalTaskDic;
    public Dictionary<int,int> progressDic;
	public Dictionary<int,bool> taskFinishMark;

    public int progress = 0;
    public int total = 0;

    public int dungeon2NpcId;
    public int dungeonId;

    public int utc;//剩余有效时间
    public int limTime;//任务限制时间
    public InsideEventManager evt;

    int _totalTime;
    /// <summary>
    /// Only the last pair parsed from OutCondition survives the loop below.
    /// </summary>
    private OutCondition _outCondition;
    TaskModel _taskModel;

	/// <summary>
	/// A null acceptTaskInfo means the task is not accepted yet, so the time values, progress merge
	/// and submit check are skipped.
	/// </summary>
	public TaskItemInfo(ConfigTaskconfig taskConfig,AcceptedTaskSync acceptTaskInfo = null) {
        taskTemplate = taskConfig;
        if (taskTemplate == null)
        {
            Log.LogError("不存在任务数据，任务ID:" + acceptTaskInfo.task_id);
            return;
        }
        _taskModel = ModelManager.Get<TaskModel>();

        int taskStateId = TaskUtil.GetTaskStateCfgId(taskTemplate);
        taskStateCfg = ConfigManager.GetConfig<ConfigTaskstate>(taskStateId);

	    if (taskTemplate != null)
	    {
            // OutCondition is a list of pairs. Each pair's first field is the type and its second
            // field is the data string.
            List<List<string>> _allOutCondition = StringUtil.FormatStr22DList(taskTemplate.OutCondition);
            for(int i=0;i<_allOutCondition.Count;i++)
            {
                _outCondition = new OutCondition();
                _outCondition.type = int.Parse(_allOutCondition[i][0]);
                _outCondition.data = _allOutCondition[i][1];
            }
	        rewards = StringUtil.FormatStr2Int2D(taskTemplate.Reward);
	    }

        if (acceptTaskInfo != null)
	    {
	        strParamList = acceptTaskInfo.strparam;
	        if (_outCondition != null)
	        {
                // utc = accept time + limit - now. For example, accepted at 1000 with a limit of
                // 600 and now at 1300 leaves 300.
                ulong LimitTime = ulong.Parse(_outCondition.data);
                ulong CurTime = ServerTime.seconds / 1000;
                utc = (int)(acceptTaskInfo.accept_time + (long)LimitTime - (long)CurTime);//剩余有效时间
	        }
        }

        //20211008  联合任务20min失效机制
        if (acceptTaskInfo != null && TaskConst.IsWeekTaskLink(acceptTaskInfo.task_id))
        {
            ulong CurTime = ServerTime.seconds / 1000;
            utc = (int)(acceptTaskInfo.accept_time + 1200 - (long)CurTime);
        }

        if (taskTemplate.LimitTime != 0 && acceptTaskInfo != null)
        {
            int curTime = Util.GetServerTime();
            // limTime uses the config LimitTime and Util.GetServerTime, a different clock source
            // from the utc values above.
            limTime = acceptTaskInfo.accept_time + taskTemplate.LimitTime - curTime;
        }

        if (acceptTaskInfo != null && TaskConst.IsValentDayTask(acceptTaskInfo.task_id))
        {
            ModelManager.Get<ValentineDayModel>().acceptTimeTask = acceptTaskInfo.accept_time;
        }

        evt = new InsideEventManager();
        evt.RegistEvent(InsideEventType.TransformToTask, GoToNextDeployHandler);

        if (taskTemplate.TaskType == 1 && taskTemplate.SubTaskType == 1)
        {
            // Task type 1 with sub type 1 makes this object the task model's current main task as
            // soon as it is constructed.
            ModelManager.Get<TaskModel>().taskItemInfoList.CurMainTaskItemInfo = this;
        }

        
		TaskState = 0;
        taskId = taskTemplate.ID;
        _acceptTaskInfo = acceptTaskInfo;

		totalTaskDic = new Dictionary<int, int>();
		progressDic = new Dictionary<int,int>();
		taskFinishMark = new Dictionary<int, bool>();
       
        List<List<string>> taskAccpet = StringUtil.FormatStr22DList(taskTemplate.TargetCondition);
        // Each target row becomes a deploy step whose index is its row position. total ends up as
        // param2 of the last row.
        for (int i = 0; i < taskAccpet.Count; i++)
        {
            DeployItemInfo deployInfo = new DeployItemInfo();
            deployInfo.param = taskId;
            deployInfo.parseData(taskAccpet[i]);
            deployInfo.index = i;
            acceptDeployList.Add(deployInfo);
            taskCommandIdList.Add(deployInfo.type);

            total = deployInfo.param2;
        }

        List<List<string>> finishCondition = StringUtil.FormatStr22DList(taskTemplate.FinishCallback);
        for (int i = 0; i < finishCondition.Count; i++)
        {
            DeployItemInfo itemInfo = new DeployItemInfo();
            itemInfo.param = taskId;
            itemInfo.parseData(finishCondition[i]);
            finishDeployList.Add(itemInfo);
        }

        // Parses TargetCondition a second time. Field [2] of row i becomes the required count
        // under key i+1, e.g. row 0 with 5 there gives totalTaskDic[1] = 5.
        List<List<string>> finishAccpet = StringUtil.FormatStr22DList(taskConfig.TargetCondition);
        for (int i = 0; i < finishAccpet.Count; i++)
        {
            if (finishAccpet[i] != null)
            {
                int tempIndex = i + 1;

                if (!totalTaskDic.ContainsKey(tempIndex))
                {
                    totalTaskDic.Add(tempIndex, int.Parse(finishAccpet[i][2]));
                }

                if (!taskFinishMark.ContainsKey(tempIndex))
                {
                    taskFinishMark.Add(tempIndex, false);
                }
      
            }
        }

		if (acceptTaskInfo != null)
        {
            // This runs only after the target dictionaries exist, because it reads and fills them.
            CheckShouldSubmitTask();			
        }

        NPC_TYPE_ICON _npcType = NPC_TYPE_ICON.NPC_NONE;

        // Icon choice: the main-task icon for type 1 unless the sub type is 61, overridden by the
        // fight icon if any accept step has type 1 or 68. The last such step sets the dungeon
        // fields.
        if (taskTemplate.TaskType == 1 && taskTemplate.SubTaskType != 61)
        {
            _npcType = NPC_TYPE_ICON.NPC_MAIN_TASK;
        }

        for(int i=0;i<acceptDeployList.Count;i++)
        {
            if (acceptDeployList[i].type == 1 || acceptDeployList[i].type == 68)
            {
                _npcType = NPC_TYPE_ICON.NPC_FIGHT;

                // Types 1 and 68 keep the dungeon id and its NPC in different param slots.
                if(acceptDeployList[i].type == 1)
                {
                    dungeonId = acceptDeployList[i].param3;
                    dungeon2NpcId = acceptDeployList[i].param4;
                }
                else
                {
                    dungeonId = acceptDeployList[i].param1;
                    dungeon2NpcId = acceptDeployList[i].param3;
                }
            }  
        }

        int npcId = 0;

        // Treasure-map tasks take the NPC from the first step's param3 instead of the config's
        // finish NPC.
        if(TaskConst.IsTreasureMapTask(taskId))
        {
            if (acceptDeployList.Count > 0)
            {
                npcId = acceptDeployList[0].param3;
            }   
        }
        else
        {
            npcId = taskTemplate.FinishNpcId;
        }

        if (taskTemplate.isHideBattleImg == 1)
        {
            return;
        }

        EventManager.Send(EventEnum.OnNpcStateChange, new object[] { _npcType, npcId });
      
    }

	/// <summary>
	/// Merges server progress into progressDic and taskFinishMark, then decides completion; it
	/// returns true only when every target is marked done. Example: totals {1:10, 2:3} and progress
	/// {1:10, 2:2} mark key 1 done and key 2 not, so it returns false.
	/// </summary>
	bool CheckShouldSubmitTask()
    {
		if (_acceptTaskInfo != null)
        {

			if (acceptTaskInfo.targetprocess == null)
            {
                Debug.LogError("同步任务进度为空：" + taskId);

                return false;
            }


			var enumerator = acceptTaskInfo.targetprocess.GetMapIEnumerator();
			while (enumerator.MoveNext ()) {
				KeyValuePair<object, object> kv = enumerator.Current;

				int progressId = (int)kv.Key;
                ProgressInfo progressInfo = enumerator.Current.Value as ProgressInfo;

                if (!progressDic.ContainsKey(progressId))
                {
                    progressDic.Add(progressId, progressInfo.num);
                    progress = progressInfo.num;
                }
                else
                {
                    progressDic[progressId] = progressInfo.num;
                }

                // A progress id with no matching config row is logged and left out of the marks.
                if (!taskFinishMark.ContainsKey(progressId) || !totalTaskDic.ContainsKey(progressId))
                {
					Log.LogError(string.Format("前后端任务同步进度时，任务[{1}]达成条件的类型对应不上，后端发过来的progressid：{0}和表里的对不上" ,progressId,acceptTaskInfo.task_id));
                }
				else if (totalTaskDic[progressId] <= progressInfo.num) {
					taskFinishMark[progressId] = true;
				}
                else if (totalTaskDic[progressId] < progressInfo.num && TaskConst.IsGodTask(taskId))
                {
                    taskFinishMark[progressId] = true;
                }
                else {
					taskFinishMark[progressId] = false;
				}

                 // progress keeps the num of the last entry enumerated, whatever its key.
                 progress = progressInfo.num;
			}

			var finishMarkEnumerator = taskFinishMark.GetEnumerator();
			while (finishMarkEnumerator.MoveNext ()) {
				var isFinish = finishMarkEnumerator.Current.Value;

				// A single open target ends the check. If the task was marked finished before, it
				// drops back to state 0 and not finished.
				if (!isFinish)
                {
                    if (IsFinish)
                    {
                        TaskState = 0;
                        IsFinish = false;
                    }

                    return false;
				}
			}

            // With all targets done, a task listed in the model with FinishType 0 is submitted at
            // once; otherwise it waits in state 4 (CAN_COMPLETE).
            if (model.taskItemInfoList.tasks.ContainsKey(taskId) && taskTemplate.FinishType==0)
            {
                SubmitTask();
            }
            else
            {
                TaskState = 4;
            }

			// Setting IsFinish to true sends OnClientFinishTask each time, even if the task was
			// already finished.
			IsFinish = true;

			return true;
		}
		return false;
	}
        
    void SubmitTask()
    { 
        // Completion goes through the deploy system as a type-16 step carrying the task id.
        DeployEventManager.Handle(new DeployItemInfo() { type = 16,param1 = taskId});
    }

    public void Update() 
    {
        EventManager.Send(EventEnum.OnTaskItemInfoUpdate, taskId);
        evt.Send(InsideEventType.TaskUpdate, taskId);
    }

	public AcceptedTaskSync acceptTaskInfo {
		get {
			return _acceptTaskInfo;
		}
		// Each new server sync re-evaluates completion before listeners hear of the update.
		set {
			_acceptTaskInfo = value;
			CheckShouldSubmitTask ();
			Update ();
		}
	}

	public bool IsExist {
		get {
			return _isExist;
		}
		set {
			_isExist = value;
			if (!_isExist) {
				EventManager.UnRegist (EventEnum.GoNextDeploy, new System.Action<object>(GoToNextDeployHandler));
			}
		}
	}

    public bool IsNew {
		get {
			return _isNew;
		}
		set {
			// Any assignment, true or false, resets the finish index and registers both deploy
			// handlers.
			_isNew = value;
			_finishDeployIndex = 0;
			EventManager.Regist (EventEnum.GoNextDeploy, new System.Action<object> (GoToNextDeployHandler));
            EventManager.Regist(EventEnum.GoNextFinishDeply, new System.Action<object>(GoToNextFinishDeployHandler));
        }
    }

	public bool IsFinish {
		get {
			return _isFinish;
		}
		set {
			// Any assignment resets the finish index, and only true sends OnClientFinishTask.
			_isFinish = value;
			_finishDeployIndex = 0;
			if (_isFinish) {
				EventManager.Send (EventEnum.OnClientFinishTask, null);
			}
		}
	}

    TaskModel model
    {
        get
        {
            return ModelManager.Get<TaskModel>();
        }
    }

    private void GoToNextDeployHandler(object data)
    {
		int _taskId = (int)data;
        // The global event carries a task id. Only the task with that id that still exists reacts.
        if (IsExist && _taskId == taskId)
        {
            model.taskItemInfoList.curOperationTaskType = TaskConst.GetTaskClientType(taskId);
            model.curSelectedTaskInfo = this;

            // Grow-guide II tasks become the selected task but run no step.
            if (TaskConst.IsGrowGuideIITask(taskId))
            {
                return;
            }

            if (TaskConst.IsTreasureMapTask(taskId))
            {
                int config = ModelManager.Get<RoleModel>().TreasureMapCount;
                ConfigConstconfig configConstconfig = ConfigManager.GetConfig<ConfigConstconfig>(5008);
                // Treasure-map steps are refused with a tip once the player's count reaches the
                // value from constant config row 5008.
                if (config >= (int)configConstconfig.ConstValue)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(2008));
                    return;
                }
                Do();
            }
            else
            {
                Do();
            }
        }

    }

    void Do()
    {
        List<DeployItemInfo> infos = acceptDeployList;
        if (_deployIndex < infos.Count)
        {
            //取消1秒检测同一任务重复发送的机制
            TimerManager.UnRegist(model.taskItemInfoList.id);
            DeployEventManager.Handle(infos[_deployIndex]);
        }
    }

    

    private void GoToNextFinishDeployHandler(object data)
    {
		int _taskId = (int)data;
        if (_taskId != taskId)
            return;
        List<DeployItemInfo> infos = finishDeployList;
        // Steps run in order, one per event, and the index wraps to 0 after the last step. With 3
        // steps the index goes 0, 1, 2, then back to 0.
        if (_finishDeployIndex < infos.Count)
        {
            DeployEventManager.Handle(infos[_finishDeployIndex]);
            _finishDeployIndex++;
            if (_finishDeployIndex == infos.Count)
            {
                _finishDeployIndex = 0;
            }
        }else if (TaskConst.IsCareerTransferTask(_taskId) && infos.Count > 0)
        {
            _finishDeployIndex = 0;
            DeployEventManager.Handle(infos[_finishDeployIndex]);
            _finishDeployIndex++;
        }
    }

    public int FinishDeployIndex {
		get {
			return _finishDeployIndex;
		}
		set {
			_finishDeployIndex = value;
		}
	}
    
    // TaskState once every target is done but the task still waits to be handed in.
    public const int CAN_COMPLETE = 4;

    public int TaskState
    {
        get {
            return _taskState;
        }
        set {

            _taskState = value;
				
        }
    }

    public bool IsCopyTask
    {
        get
        {
            for (int i = 0; i < acceptDeployList.Count; i++)
            {
                if (acceptDeployList[i].type == 1 || acceptDeployList[i].type == 68)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public int TaskFinishNpcId
    {
        get {
            if (taskTemplate != null)
            {
                return taskTemplate.FinishNpcId;
            }
            return 0;
        }
    }
    public DeployItemInfo deployItemInfo
    {
        get
        {
            if (acceptDeployList.Count > 0)
            {
                return acceptDeployList[0];
            }
            return null;
        }
    }
  
    /// <summary>
    /// Category 2 linked week tasks show a submit-item button at the finish NPC instead of running
    /// a step. Other tasks run their step with dontNeedWalkToNpc set to true only for the duration
    /// of the call.
    /// </summary>
    public void NpcBtnClickCallback()
    {
        if (TaskConst.IsWeekTaskLink(taskId))
        {
            if (taskTemplate != null)
            {
                //如果是执行任务 特殊处理一下
                if (taskTemplate.TaskCategory == 2)
                {
                    model.taskNpcTalk.CreateSubmitItemBtn(taskTemplate.FinishNpcId);
                    return;
                }
                model.curSelectedTaskInfo = this;

                GoToNextDeployHandler(taskId);
            }
        }
        else
        {
            dontNeedWalkToNpc = true;
            GoToNextDeployHandler(taskId);
            dontNeedWalkToNpc = false;
        }
    }

    public bool NeedFindNpcToSubmitTask()
    {
        if (taskTemplate == null)
            return false;

        // Both a finish NPC and a finish talk must be set.
        if (taskTemplate.FinishNpcId > 0 && taskTemplate.FinishTalk > 0)
        {
            return true;
        }

        return false;
    }

    public int GetWeekTaskLinkLeftTime()
    {
        int leftTime;
        ulong CurTime = ServerTime.seconds / 1000;
        // Uses the same 1200-unit window as the constructor, and the result turns negative once
        // the window has run out.
        leftTime = (int)(acceptTaskInfo.accept_time + 1200 - (long) CurTime);

        return leftTime;
    }

    /// <summary>
    /// Undoes the handler registrations made by IsNew and by the constructor.
    /// </summary>
    public void OnRemoved()
    {
        EventManager.UnRegist(EventEnum.GoNextDeploy, new System.Action<object>(GoToNextDeployHandler));
        EventManager.UnRegist(EventEnum.GoNextFinishDeply, new System.Action<object>(GoToNextFinishDeployHandler));
        evt.UnRegistEvent((InsideEventType.TransformToTask), (GoToNextDeployHandler));
    }
}
