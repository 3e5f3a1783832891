/*
 * Routes task deployment steps to handlers keyed by an integer event type. InitDeploy fills a
 * static dictionary with one handler instance per type, and Handle passes each DeployItemInfo to
 * the handler registered for its type. Handlers are shared instances that keep the last info in
 * fields. Several continue their work in callbacks after walking to an NPC, finishing a dialog or
 * closing a progress window, and read those fields when the callbacks fire. Many task handlers
 * first defer to the task template's default operation when the task is unfinished.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Base for the handlers: Type is the dictionary key used by DeployEventManager and defaults to 0,
/// and Handle does nothing unless overridden.
/// </summary>
public class BaseDeplyHandler
{
    public virtual int Type
    {
        get { return 0; }
    }

    public virtual void Handle(DeployItemInfo info)
    {

    }
}
/// <summary>
/// 事件枚举
/// </summary>
internal class DeployEventType
{
    /// <summary>
    /// Type codes matched against DeployItemInfo.type. The values are not contiguous, and only
    /// codes returned by a registered handler's Type are dispatched.
    /// </summary>
    public const int COPY = 1;
    public const int COLLECT = 2;
    public const int SUBMIT_ITEM = 3;
    public const int DIALOG = 4;
    public const int OPEN_SHIP_WND = 5;
    public const int GO_NEXT_TWO = 6;
    public const int TASK_NPC = 7;
    public const int TASK_TIPS = 8;
    public const int TASK_TRANSFER = 9;
    public const int ACCEPT_TASK = 10;
    public const int AUTO_TASK = 11;

    /*******************任务流程******************/
    public const int QUICK_TIPS = 12;//快速提示
    public const int ITEM_TIPS = 13;//物品提示
    public const int POPUP_USE_ITEM = 14;//弹出使用物品
    public const int COLLECT_PROGRESS = 15;//收集任务带进度条
    public const int SUBMIT_TASK = 16;//交任务
    public const int PUZZLE = 17;//答题
    public const int FIND_FAULT = 18;//找茬
    public const int FINGER_GUESS = 19;//猜拳
    public const int SHOW_UI = 20;//显示某界面
    public const int HIDE_UI = 21;//关闭某界面
    public const int OPEN_NPC_ACTIVITY = 22;//打开Npc活动
    public const int EXPLORE_TASK = 23;//探索任务
    public const int EXPLORE_FIGHT_TASK = 24;//探索战斗任务
    public const int SUBMIT_PET_TASK = 26;//交精灵任务

    public const int CATCH_PET_TASK = 135;//捕捉精灵任务

    public const int FINISH_COPY = 68;//完成副本
    public const int GET_TRIAL_REWARD = 69;       //前往试炼塔宝箱
    public const int SELECT_PET = 75; //选择精灵
    public const int ACHIEVE = 77;                          //成就
    public const int GET_DEMONTOWER_REWARD = 78; //前往恶魔塔宝箱
    public const int TREASURE_TASK = 80; //寻宝任务
    public const int TREASURE_DAY_TEN_TASK = 82;  //完成宝藏10个后

    public const int BREAK_TOWER = 91;   //破塔之战
    public const int SHOW_EQUIP_STRENG = 153;   //变量切换换至装备强化界面 配置在COLLECTPROGRESS上将对应COLLECT任务切换时间修改定制


    public const int PET_NEW_CHANGE = 167; //精灵转职

    public const int CAREER_TRANSFER_LUCK = 171; //三转1 天运转职

    public const int CAREER_TRANSFER_SOUL = 172; //三转2 灵魂转职
    public const int OPEN_FACEBOOKVIEW = 209; //开spop fb分享
    public const int GOTO_ACCEPT_TASK = 1000;     //从头开始接任务，没有处理逻辑，不要修改和删除此部分
}

/// <summary>
/// 部署事件管理器
/// </summary>
public class DeployEventManager
{
    /// <summary>
    /// Static and filled by InitDeploy, keyed by each handler's Type value.
    /// </summary>
    private static Dictionary<int, BaseDeplyHandler> _depolyList = new Dictionary<int, BaseDeplyHandler>();

    /// <summary>
    /// 初始化部署
    /// </summary>
    public static void InitDeploy()
    {
        // Dictionary.Add rejects a duplicate key, so every handler registered here must return a
        // distinct Type, and a second InitDeploy call throws.
        AddDeploy(new EnterCopyDeployHandler());
        AddDeploy(new ItemTipsDeployHandler());
        AddDeploy(new QuickTipsDeployHandler());
        AddDeploy(new AutoTaskDeployHandler());
        AddDeploy(new DialogDeployHandler());
        AddDeploy(new GoNextTwoDeployHandler());
        AddDeploy(new TaskAcceptDeployHandler());
        AddDeploy(new CollectDeployHandler());
        AddDeploy(new PopupUseItemDeployHandler());
        AddDeploy(new CollectProgressDeployHandler());
        AddDeploy(new SubmitTaskDeployHandler());
        AddDeploy(new ShowUIDeployHandler());
        AddDeploy(new HideUIDeployHandler());
        AddDeploy(new PuzzleDeployHandler());
        AddDeploy(new FindFaultDeployHandler());
        AddDeploy(new FingerGuessDeployHandler());
        AddDeploy(new ExporeDeployHandler());
        AddDeploy(new ExploreFightDeployHandler());
        AddDeploy(new SubmitItemDeployHandler());
        AddDeploy(new FinishCopyDeployHandler());
        AddDeploy(new OpenShipWndDeployHandler());
        AddDeploy(new GoToTrialBoxHandler());
        AddDeploy(new SubmitPetDeployHandler());
        AddDeploy(new SelectPetDeployHandler());
        AddDeploy(new AchieveTaskDeployHandler());
        AddDeploy(new GoToDemonTowerBoxHandler());
        AddDeploy(new TreasureDeployHandler());
        AddDeploy(new FinishTreasureDeployHandler());
        AddDeploy(new EquipStrengDeployHandler());
        AddDeploy(new TransferLuckDeployHandler());
        AddDeploy(new TransferSoulDeployHandler());
        AddDeploy(new BreakTowerDeployHandler());
        AddDeploy(new FacebookDeployHandler());
    }

    public static void AddDeploy(BaseDeplyHandler deploy)
    {
        // A second handler with the same Type throws ArgumentException rather than replacing the
        // first.
        _depolyList.Add(deploy.Type, deploy);
    }

    public static void Handle(DeployItemInfo deployItemInfo)
    {
        // Types with no registered handler are ignored without notice.
        if (_depolyList.ContainsKey(deployItemInfo.type))
        {
            BaseDeplyHandler handler = _depolyList[deployItemInfo.type];
            handler.Handle(deployItemInfo);
        }
    }
}

/// <summary>
/// 成就接任务
/// </summary>
public class AchieveTaskDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.ACHIEVE; }
    }

    private TaskItemInfo _taskItemInfo;
    private DeployItemInfo _info;

    public override void Handle(DeployItemInfo info)
    {
        _info = info;
        // Indexes tasks directly with the task id from info.param, so the task must already be in
        // the list. A task without a template does nothing.
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[(int)_info.param];
        if (_taskItemInfo != null && _taskItemInfo.taskTemplate != null)
        {
            // Priority order: an unfinished task with a default operation runs that operation, and
            // a finished one goes to the NPC to request completion. An unfinished task without a
            // default operation does nothing.
            if (!_taskItemInfo.IsFinish && _taskItemInfo.taskTemplate.defaultOprate != string.Empty)
            {
                GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
                return;
            }

            if (_taskItemInfo.IsFinish)
            {
                TaskUtil.FindNpcToRequestFinishTask(_taskItemInfo);
            }
        }
    }
    TaskModel taskModel
    {
        get
        {
            return ModelManager.Get<TaskModel>();
        }
    }
}

/// <summary>
/// 自动任务部署
/// </summary>
public class AutoTaskDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.AUTO_TASK; }
    }

    public override void Handle(DeployItemInfo info)
    {
        // Listeners receive the whole info unchanged; the explore and explore-fight handlers send
        // this same event, and the info's type tells the sources apart.
        EventEnum eventEnum = EventEnum.AutoTaskStart;
        EventManager.Send(eventEnum, info);
    }
}
/// <summary>
/// 破塔处理
/// </summary>
public class BreakTowerDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.BREAK_TOWER; }
    }
    private DeployItemInfo _info;
    private TaskItemInfo _taskItemInfo;
    public override void Handle(DeployItemInfo info)
    {
        _info = info;
        // Same lookup and default-operation rule as the achievement handler, but a finished task
        // or one without a default operation does nothing.
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[(int)_info.param];
        if (_taskItemInfo != null && _taskItemInfo.taskTemplate != null)
        {
            if (!_taskItemInfo.IsFinish && _taskItemInfo.taskTemplate.defaultOprate != string.Empty)
            {
                GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
                return;
            }
        }
    }

}

/// <summary>
/// 收集任务处理
/// </summary>
public class CollectDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.COLLECT; }
    }

    private DeployItemInfo _info;

    public override void Handle(DeployItemInfo info)
    {
        _info = info;

        // param1 is a virtual prop id whose config names the NPC to walk to; that config must
        // exist.
        ConfigVirtualprop props = ConfigManager.GetConfig<ConfigVirtualprop>(_info.param1);
        int npcId = props.Npc;

        WalkUtil.WalkToNPC(npcId, WalkNpcCallback);
    }

    private void WalkNpcCallback(object data)
    {
        // Reports the currently selected task's id, not a value from the stored info.
        EventManager.Send(EventEnum.GoNextFinishDeply, ModelManager.Get<TaskModel>().curSelectedTaskInfo.taskId);
    }
}

/// <summary>
/// 收集任务进度条
/// </summary>
public class CollectProgressDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.COLLECT_PROGRESS; }
    }

    private DeployItemInfo _info;

    public override void Handle(DeployItemInfo info)
    {
        // OnBeginCollectTask is sent with false here and with true once the progress callback
        // runs, bracketing the collection.
        base.Handle(info);
        _info = info;
        EventManager.Send(EventEnum.OnBeginCollectTask, false);
        // Only item collection loads a virtual prop config. The window shows its item name when a
        // config is held and an empty title otherwise.
        if (_info.param3 == (int)CollectType.COLLECT_ITEM)
        {
            int virtualItemId = info.param1;
            _virtualItemConfig = ConfigManager.GetConfig<ConfigVirtualprop>(virtualItemId);
        }
        UIManager.Instance.GetWndIntance<WndPrograss>().Show(_virtualItemConfig == null ? "" : _virtualItemConfig.ItemName, ProgressCallback);
    }

    private ConfigVirtualprop _virtualItemConfig;

    private void ProgressCallback(object data)
    {
        if (_info != null)
        {
            // info.param is passed as the index for treasure collection.
            int index = (int)_info.param;
            if (_info.param3 == (int)CollectType.COLLECT_ITEM)
            {
                ModelManager.Get<TaskModel>().RequestCollectTask(_virtualItemConfig.ID,1);
            }
            else if (_info.param3 == (int)CollectType.COLLECT_TREASURE || _info.param3 == (int)CollectType.COLLECT_MONEYTREASURE)
            {
                // Treasure and money-treasure collection send param4 with the treasure request.
                // They also reset the selected task's FinishDeployIndex to 0 when a task is
                // selected.
                ModelManager.Get<TaskModel>().OnMsgRequestCollectTreasure(_info.param4, 0, 0, 0, index);
                if (ModelManager.Get<TaskModel>().curSelectedTaskInfo != null)
                {
                    ModelManager.Get<TaskModel>().curSelectedTaskInfo.FinishDeployIndex = 0;
                }
            }
        }
        // Runs for every collect type: it ends the collection event, closes the window and returns
        // the main role to the normal state.
        EventManager.Send(EventEnum.OnBeginCollectTask, true);
        UIManager.Instance.HideWnd<WndPrograss>();
        RoleControl.MainRole.RoleBaseData.playerState = PlayerState.Normal;

    }
}
/// <summary>
/// 任务对话
/// </summary>
public class DialogDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.DIALOG; }
    }

    private DeployItemInfo _deployInfo;
    private int _npcId;
    private int _taskId;
    private TaskItemInfo _taskItemInfo;

    /// <summary>
    /// 任务数据集
    /// </summary>
    private TaskModel model
    {
        get { return ModelManager.Get<TaskModel>(); }
    }

    public override void Handle(DeployItemInfo info)
    {
        _deployInfo = info;
        // param1 is the NPC, param the task id and param3 the NPC talk config id read by
        // ShowDialog.
        _npcId = _deployInfo.param1;
        _taskId = (int)_deployInfo.param;
        _taskItemInfo = null;
        // A task missing from the list stops here. Tasks flagged dontNeedWalkToNpc show the dialog
        // at once, and others show it after the walk.
        if (!model.taskItemInfoList.tasks.TryGetValue(_taskId, out _taskItemInfo))
        {
            return;
        }
        if (_taskItemInfo.dontNeedWalkToNpc)
        {
            ShowDialog();
        }
        else
        {
            WalkUtil.WalkToNPC(_npcId, WalkToNpcCallback);
        }
    }

    private void WalkToNpcCallback(object data)
    {
        ShowDialog();
    }

    private void ShowDialog()
    {
        int dialogId = _deployInfo.param3;
        ConfigNpctalkconfig npcTalk = ConfigManager.GetConfig<ConfigNpctalkconfig>(dialogId);
        // A missing talk config shows nothing.
        if (npcTalk != null)
        {
            UIManager.Instance.GetWndIntance<WndTaskTalk>().ShowDialogById(npcTalk.IsSkip, npcTalk.TalkSections);
        }
    }
}

/// <summary>
/// 任务进入副本
/// </summary>
public class EnterCopyDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.COPY; }
    }

    private int _npcId;
    private ConfigNpc _npcConfig;
    private RoleNpc _roleNpc;
    private int _copyId;
    private NPC_ENTER_COPY_TYPE _enterCopyType;
    private int _taskId;
    private DeployItemInfo _deployInfo;
    private TaskItemInfo _taskItemInfo;

    public override void Handle(DeployItemInfo info)
    {
        if (info == null)
        {
            return;
        }
        _deployInfo = info;
        // param is the task id, param3 the copy id and param4 the NPC that offers the copy. A task
        // missing from the list is only logged.
        _taskId = (int)_deployInfo.param;
        if (taskModel.taskItemInfoList.tasks.ContainsKey(_taskId))
        {
            _taskItemInfo = taskModel.taskItemInfoList.tasks[_taskId];
            int acceptNpc = _taskItemInfo.taskTemplate.AcceptNpcId;
            _npcId = info.param4;
            _copyId = info.param3;
            _npcConfig = ConfigManager.GetConfig<ConfigNpc>(_npcId);
            if (_npcConfig != null)
            {
                // The NPC config decides how EnterCopy behaves; when the config is missing, the
                // previously held mode stays.
                _enterCopyType = (NPC_ENTER_COPY_TYPE)_npcConfig.EnterIm;
            }
            _roleNpc = ControlManager.Get<RoleControl>().GetNpcByTemplateId(_npcId);
            if (_roleNpc == null)
            {
                // The error is only logged; the null NPC is still stored and later sent with the
                // OPEN_DIALOG click event.
                Log.LogError("current scene can not find npc ,npc:" + _npcId);
            }
           
            // When the task's accepting NPC differs from the copy NPC, the player first walks to
            // the accepting NPC and sees its accept talk, and entry continues only when that
            // dialog finishes. If the talk config is missing, nothing follows the walk.
            if (acceptNpc != 0 && acceptNpc != _npcId)
            {
                // The accepting NPC is requested to be created unless the template already names
                // it as the NPC to create.
                if (_taskItemInfo.taskTemplate.NeedCreateNpc != acceptNpc)
                {
                    EventManager.Send(EventEnum.OnTaskCreateNpc, acceptNpc);
                }
                WalkUtil.WalkToNPC(acceptNpc, obj =>
                {
                    int dialogAcceptId = _taskItemInfo.taskTemplate.AcceptTalk;
                    ConfigNpctalkconfig npcTalk = ConfigManager.GetConfig<ConfigNpctalkconfig>(dialogAcceptId);
                    if (npcTalk != null)
                    {
                        UIManager.Instance.GetWndIntance<WndTaskTalk>().Show(npcTalk.IsSkip, npcTalk.TalkSections, delegate
                        {
                            HandleEnterCopy();
                        }, false);
                    }
                });
            }
            else
            {
                HandleEnterCopy();
            }
        }
        else
        {
            Log.LogError("任务列表里面不存在任务：" + _taskId);
        }
    }

    private void HandleEnterCopy()
    {
        // Same priority as the other task handlers: a default operation wins for unfinished tasks.
        // Otherwise unfinished tasks enter their dungeon directly or after walking to the copy
        // NPC, and finished tasks go to the NPC to request completion.
        if (!_taskItemInfo.IsFinish && _taskItemInfo.taskTemplate.defaultOprate != string.Empty)
        {
            GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
            return;
        }
        if (!_taskItemInfo.IsFinish)
        {
            if (_taskItemInfo.dontNeedWalkToNpc)
            {
                int copyId = _taskItemInfo.dungeonId;
                DungeonType dungeonType = DungeonModel.GetDungeonType(copyId);
                EnterCopy(dungeonType, copyId);
            }
            else
            {
                WalkUtil.WalkToNPC(_npcId, WalkToNpcCallback);
            }
        }
        else
        {
            TaskUtil.FindNpcToRequestFinishTask(_taskItemInfo);
        }
    }

    /// <summary>
    /// 走到身边回调
    /// </summary>
    /// <param name="data"></param>
    private void WalkToNpcCallback(object data)
    {
        // The callback builds a choice list only when the NPC offers more than one task; with one
        // task or none, arriving does nothing further.
        List<TaskItemInfo> taskItemInfoList = TaskUtil.GetCurNpcTakeTasks(_npcId);
        if (taskItemInfoList.Count > 1)
        {
            List<TalkData> talkDataList = new List<TalkData>();
            for (int i = 0; i < taskItemInfoList.Count; i++)
            {
                TalkData talkData = new TalkData();
                talkData.name = taskItemInfoList[i].taskTemplate.Title;
                // copyId and dungeonType are declared inside the loop, so each option's closure
                // enters its own task's dungeon.
                int copyId = taskItemInfoList[i].dungeonId;
                DungeonType dungeonType = DungeonModel.GetDungeonType(copyId);
                talkData.clickCallBack = () =>
                {
                    EnterCopy(dungeonType, copyId);
                };
                talkDataList.Add(talkData);
            }
            UIManager.Instance.GetWndIntance<WndNpcTalk>().ShowNpcTalkByNpcID(_npcId, talkDataList, false, LanguageManager.GetWord(105001), false);
        }
    }

    /// <summary>
    /// 进入副本
    /// </summary>
    /// <param name="type"></param>
    /// <param name="copyId"></param>
    private void EnterCopy(DungeonType type,int copyId)
    {
        // ENTERIM enters at once. Catch-ghost and guild-wanted copies are entered only when the
        // matching current task targets this NPC, and any other dungeon only when TeamModel lets
        // the player change scene alone; otherwise nothing happens.
        if (_enterCopyType == NPC_ENTER_COPY_TYPE.ENTERIM)
        {
            if (type == DungeonType.CatchGhost)
            {
                TaskItemInfo taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.CurCatchGhostTask;
                if (taskItemInfo != null && taskItemInfo.taskTemplate.NeedCreateNpc == _npcConfig.ID)
                {
                    RequestEnterCatchGhost();
                    return;
                }
            }
            else if (type == DungeonType.GuildWanted)
            {
                TaskItemInfo taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.CurGuildWantedTask;
                if (taskItemInfo != null && taskItemInfo.taskTemplate.NeedCreateNpc == _npcConfig.ID)
                {
                    RequestEnterGuildReward();
                    return;
                }
            }
            else if (ModelManager.Get<TeamModel>().CanChangeSecneBySelf())
            {
                ModelManager.Get<DungeonModel>().RequestEnterCopy(copyId);
            }
        }
        else if (_enterCopyType == NPC_ENTER_COPY_TYPE.ENTER_AFTER_DIALOG)
        {
            ConfigNpctalkconfig npcTalk = ConfigManager.GetConfig<ConfigNpctalkconfig>(_npcConfig.readyDialog);
            if (npcTalk != null)
            {
                // The callback is stored on the shared talk window before the dialog opens, so the
                // copy is requested when the ready dialog finishes.
                ViewManager.Get<WndTaskTalk>().dialogFinishCallback = () =>
                {
                    RequestChangeSceneMust(copyId);
                };
                UIManager.Instance.GetWndIntance<WndTaskTalk>().ShowDialogById(npcTalk.IsSkip, npcTalk.TalkSections);
            }
        }
        else if (_enterCopyType == NPC_ENTER_COPY_TYPE.OPEN_DIALOG)
        {
            float delay = 0.3f;
            // Waits 0.3 seconds, then raises the click event for this NPC; the callback
            // unregisters its own timer index first.
            TimerManager.Regist(delay, (index) =>
            {
                TimerManager.UnRegist(index);
                EventManager.Send(EventEnum.OnNpcClick, _roleNpc);
            });
        }
    }

    /// <summary>
    /// 接清除僵尸任务，通知服务器创建怪物
    /// </summary>
    private void RequestEnterCatchGhost()
    {
        ModelManager.Get<CatchGhostModel>().MsgRequestCGhostEnter();
    }


    /// <summary>
    /// 请求进行帮派偷抢任务
    /// </summary>
    private void RequestEnterGuildReward()
    {
        ModelManager.Get<GuildWantedModel>().MsgRequestGuildRewardEnter();
    }


    /// <summary>
    /// 强制切换场景
    /// </summary>
    private void RequestChangeSceneMust(int _copyId)
    {
        // Clears the callback set in EnterCopy before requesting, so a later dialog on the same
        // window does not enter the copy again.
        ViewManager.Get<WndTaskTalk>().dialogFinishCallback = null;
        if (ModelManager.Get<TeamModel>().CanChangeSecneBySelf())
        {
            ModelManager.Get<DungeonModel>().RequestEnterCopy(_copyId);
        }
    }

    /// <summary>
    /// 任务数据集
    /// </summary>
    private TaskModel taskModel
    {
        get
        {
            return ModelManager.Get<TaskModel>();
        }
    }

}
/// <summary>
/// 装备强化切换，定制
/// </summary>
public class EquipStrengDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.SHOW_EQUIP_STRENG; }
    }
    private DeployItemInfo _info;
    private TaskItemInfo _taskItemInfo;
    public override void Handle(DeployItemInfo info)
    {
        _info = info;
        // Same lookup and default-operation rule as the achievement handler; finished tasks and
        // tasks without a default operation get nothing else.
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[(int)_info.param];
        if (_taskItemInfo != null && _taskItemInfo.taskTemplate != null)
        {
            if (!_taskItemInfo.IsFinish && _taskItemInfo.taskTemplate.defaultOprate != string.Empty)
            {
                GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
                return;
            }


        }
    }
}




/// <summary>
/// 探索战斗处理
/// </summary>
public class ExploreFightDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.EXPLORE_FIGHT_TASK; }
    }

    public override void Handle(DeployItemInfo info)
    {
        // Forwards the info unchanged as AutoTaskStart, the same event sent for auto-task and
        // explore steps.
        EventManager.Send(EventEnum.AutoTaskStart, info);
    }
}

/// <summary>
/// 探索任务部署处理
/// </summary>
public class ExporeDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return DeployEventType.EXPLORE_TASK; }
    }

    public override void Handle(DeployItemInfo info)
    {
        // Forwards the info unchanged as AutoTaskStart, like the explore-fight and auto-task
        // handlers.
        EventManager.Send(EventEnum.AutoTaskStart, info);
    }
}
