/*
 * Handles the pet-take action. Handle stores the entry, the task found by the id in info.param,
 * the hand-in count from param2 and the pet config id from param1, then subscribes BuyItemCallback
 * to pet sync changes. The local bag count starts at 0, so the walk to the finish NPC starts only
 * when param2 is 0 or less. On arrival, WalkToFinishNpcToTalk shows the param4 talk before handing
 * in, or hands in at once, then unsubscribes. BuyItemCallback follows the same count rule but uses
 * the template's FinishTalk. Because state lives in fields, one instance tracks only the most
 * recent Handle call.
 */
using UnityEngine;
using System;



public class SubmitPetDeployHandler : BaseDeplyHandler
{
    private TaskItemInfo _taskItemInfo;
    private DeployItemInfo _info;
    private ConfigPetconfig _petConfig;
    private ConfigShopconfig _shopConfig;
    private int _petConfigId;
    public SubmitPetDeployHandler()
    {
        //注册靠近任务类型的数量记录
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd, OnAddTask);
        // Each instance subscribes to task add and remove events, and both handlers unbox the
        // event data as an int task id.
        EventManager.Regist(EventEnum.OnTaskItemInfoRemove, OnRemoveTask);
    }
    /// <summary>
    /// Starts at 1 and is replaced by param2 on each Handle call.
    /// </summary>
    private int _handInCount = 1;
    void OnAddTask(object data)
    {
        int taskId = (int)data;
        SetNum(taskId, 1);
    }
    void OnRemoveTask(object data)
    {
        int taskId = (int)data;
        SetNum(taskId, 0);
    } 
    void SetNum(int taskId, int count)
    {

    }

    TaskModel taskModel
    {
        get
        {
            return ModelManager.Get<TaskModel>();
        }
    }
    public override int Type
    {
        get { return (int)TaskAction.PetTake; }
    }
    public override void Handle(DeployItemInfo info)
    {
        base.Handle(info);
        _info = info;
        // info.param must hold a boxed int task id that is already in taskItemInfoList.tasks. No
        // presence check is made here.
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[(int)_info.param];
        _handInCount = _info.param2;

        // The subscription is added on each Handle call. It is removed by WalkToFinishNpcToTalk on
        // arrival or by BuyItemCallback when its count test passes.
        EventManager.Regist(EventEnum.OnPetModelSyncDataChange, BuyItemCallback);

        int count = _info.param2;
        int bagCount = 0;
        _petConfigId = info.param1;
        _petConfig = ConfigManager.GetConfig<ConfigPetconfig>(_petConfigId);
        // With bagCount at 0, a param2 of 0 passes this test and starts the walk, while a param2
        // of 1 skips it and leaves only the event subscription.
        if (bagCount >= count)//大于等于，上交任务
        {
            if (_taskItemInfo != null)
            {
                WalkUtil.WalkToNPC(_taskItemInfo.taskTemplate.FinishNpcId, WalkToFinishNpcToTalk);
            }
        }
    }

    /// <summary>
    /// Finds the NPC whose template id is param3 and sends the enter-catch-pet-copy event with it.
    /// Nothing is sent if no such NPC exists.
    /// </summary>
    private void WalkToNpcCatchPet(object data)
    {
        RoleNpc targetNpc = ControlManager.Get<RoleControl>().GetNpcByTemplateId(_info.param3);
        if (targetNpc != null)
        {
            EventManager.Send(EventEnum.OnEnterCatchPetCopy, targetNpc);
        }
    }

    private void WalkToFinishNpcToTalk(object data)
    {
        //有对白就打开对白窗口，如果没有我们就结束任务。
        int npcTalkId = _info.param4;
        // param4 is the talk config id. With no talk config, the pet is handed in at once.
        ConfigNpctalkconfig talkConfig = ConfigManager.GetConfig<ConfigNpctalkconfig>(npcTalkId);
        if (talkConfig == null)
        {
            ModelManager.Get<TaskModel>().OnMsgRequestHandInPet(_petConfigId, _handInCount);
        }
        else
        {
            WndTaskTalk wndTalk = UIManager.Instance.GetWndIntance<WndTaskTalk>();
            int isSkip = talkConfig.IsSkip;
            string talkContent = talkConfig.TalkSections;
            // The hand-in request is sent only from the talk window's completion callback.
            wndTalk.Show(isSkip, talkContent, () =>
            {
                //直接完成任务
                ModelManager.Get<TaskModel>().OnMsgRequestHandInPet(_petConfigId, _handInCount);
            });
        }

        // Unsubscribes on arrival in either branch, even while a talk callback is still pending.
        EventManager.UnRegist(EventEnum.OnPetModelSyncDataChange, BuyItemCallback);
    }

    void BuyItemCallback(object data)
    {
        // Guards against sync events that arrive before any Handle call has stored state.
        if (_taskItemInfo != null && _info != null)
        {
            int count = _info.param2;
            int bagCount = 0;
            bagCount = 0;
            if (bagCount >= count)//大于等于，上交道具
            {
                SetNum(_taskItemInfo.taskId, 0);
                // Unsubscribes before walking, so a later sync event cannot start a second walk.
                EventManager.UnRegist(EventEnum.OnPetModelSyncDataChange, BuyItemCallback);
                if (_taskItemInfo != null && _taskItemInfo.taskTemplate != null)
                {
                    // Only FinishType 0 walks to the finish NPC. Other finish types do nothing
                    // here.
                    if (_taskItemInfo.taskTemplate.FinishType == 0)
                    {
                        int npcId = _taskItemInfo.taskTemplate.FinishNpcId;
                        WalkUtil.WalkToNPC(npcId, (obj) =>
                        {
                            // This path uses the template's FinishTalk, not param4 as Handle's
                            // path does.
                            ConfigNpctalkconfig talkConfig = ConfigManager.GetConfig<ConfigNpctalkconfig>(_taskItemInfo.taskTemplate.FinishTalk);
                            if (talkConfig != null)
                            {
                                WndTaskTalk wndTalk = UIManager.Instance.GetWndIntance<WndTaskTalk>();
                                int isSkip = talkConfig.IsSkip;
                                string talkContent = talkConfig.TalkSections;
                                wndTalk.Show(isSkip, talkContent, () =>
                                {
                                    ModelManager.Get<TaskModel>().OnMsgRequestHandInPet(_petConfigId, _handInCount);
                                });
                            }
                            else
                            {
                                ModelManager.Get<TaskModel>().OnMsgRequestHandInPet(_petConfigId, _handInCount);
                            }
                        });
                    }
                }
            }
        }
    }
}
