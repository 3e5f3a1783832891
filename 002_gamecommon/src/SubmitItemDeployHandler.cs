/*
 * Drives item hand-in tasks. The constructor subscribes to task add and remove, bag updates and
 * transaction-window hiding. These handlers keep per-item need counts in StoreModel current and
 * auto-submit career-transfer tasks once enough items are held. Handle decides what to do for one
 * task. With enough items it runs a default operation, submits in place or walks to the finish
 * NPC. Without enough it runs a default operation, walks to a shop NPC or opens the transaction
 * window. BuyItemCallback later watches bag and pet changes, and the fields set in Handle or
 * AutoSubmitCareerTask are the shared state those callbacks read.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

/// <summary>
/// 用道具任务交道具
/// </summary>
public class SubmitItemDeployHandler : BaseDeplyHandler
{
    private StallNewModel _stallNewModel;
    private TaskItemInfo _taskItemInfo;
    /// <summary>
    /// Deploy info of the task being worked on. param1 is the big item type, param2 the count
    /// needed, param3 the shop NPC, param4 an optional talk id, param5 gates the bag count, and
    /// param (as int) is the task id.
    /// </summary>
    private DeployItemInfo _info;
    private ConfigShopconfig _shopConfig;
    private ConfigBigtypeitem _bigItemTypeConfig;
    private bool _opendWndTransactionIsByTask;
    /// <summary>
    /// Count handed to rare-item submission; Handle and AutoSubmitCareerTask overwrite it from
    /// param2.
    /// </summary>
    private int _handInCount = 1;

    /// <summary>
    /// These subscriptions are not removed anywhere in this class, so they last as long as the
    /// handler instance.
    /// </summary>
    public SubmitItemDeployHandler()
    {
        _stallNewModel = ModelManager.Get<StallNewModel>();
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd, OnAddTask);
        EventManager.Regist(EventEnum.OnTaskItemInfoRemove, OnRemoveTask);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnTransactionHide, OnTransactionWndHide);
    }

    private void OnAddTask(object data)
    {
        // Event data is the added task id. Example: param2 is 5 and the bag holds 2 of the big
        // type, so SetNum(taskId, 1) marks the items as needed; holding 5 or more tries the career
        // auto-submit instead.
        int taskId = (int)data;
        int countItemHaveNum = 0;
        if (taskModel.taskItemInfoList.tasks.ContainsKey(taskId))
        {
            TaskItemInfo taskInfo = taskModel.taskItemInfoList.tasks[taskId];
            if (taskInfo != null && taskInfo.deployItemInfo != null)
            {
                int total = taskInfo.deployItemInfo.param2;
                countItemHaveNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(taskInfo.deployItemInfo.param1);
                if (countItemHaveNum < total)
                {
                    SetNum(taskId, 1);
                }
                else
                {
                    AutoSubmitCareerTask(taskId, taskInfo.deployItemInfo.param1);
                }
            }
        }
    }

    /// <summary>
    /// A removed task sets its need count to 0, so its items are no longer counted as needed.
    /// </summary>
    private void OnRemoveTask(object data)
    {
        int taskId = (int)data;
        SetNum(taskId, 0);
    }

    /// <summary>
    /// Recomputes one task's need from the bag. Example: need 5 and hold 3 sets the need to 2.
    /// Holding 5 sets it to 0, hides the transaction window if the task opened it, and tries the
    /// career auto-submit. A null info or an unknown big type does nothing.
    /// </summary>
    private void SetAllTaskNum(DeployItemInfo info)
    {
        if (info != null)
        {
            int total = info.param2;
            int itemTemplateId = info.param1;
            ConfigBigtypeitem itemBig = ConfigManager.GetConfig<ConfigBigtypeitem>(itemTemplateId);
            if (itemBig == null)
                return;
            int countItemHaveNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(itemBig.ID);
            if (countItemHaveNum >= total)
            {
                int taskId = (int)info.param;
                SetNum(taskId, 0);
                if (_opendWndTransactionIsByTask)
                {
                    UIManager.Instance.HideWnd<WndTransaction>();
                }
                AutoSubmitCareerTask(taskId, itemTemplateId);
            }
            else
            {
                int taskId = (int)info.param;
                SetNum(taskId, total - countItemHaveNum);
            }
        }
    }

    private void AutoSubmitCareerTask(int taskId, int itemTemplateId)
    {
        // Only career-transfer tasks submit automatically. It reloads the shared fields from this
        // task so SubmitItemHandler acts on it, and skips tasks already in the completion state.
        if (TaskConst.IsCareerTransferTask(taskId))
        {
            _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[taskId];
            _info = _taskItemInfo.deployItemInfo;
            _handInCount = _info.param2;
            _bigItemTypeConfig = ConfigManager.GetConfig<ConfigBigtypeitem>(itemTemplateId);
            if (_taskItemInfo.TaskState != (int)game_common.TaskState.TASK_STATE_COMPLETION)
            {
                SubmitItemHandler();
            }
        }
    }

    private void OnBagUpdate(object data)
    {
        // Each bag update recomputes every current submit-item task, not only the one last
        // handled.
        List<TaskItemInfo> tasks = TaskUtil.GetCurSunbmitItemTaskInfoList();
        for (int i = 0; i < tasks.Count; i++)
        {
            SetAllTaskNum(tasks[i].deployItemInfo);
        }
    }


    private void OnTransactionWndHide(object data)
    {
        _opendWndTransactionIsByTask = false;
    }

    /// <summary>
    /// Records the count against the task id for every item of the task's big type. This applies
    /// only to templates with TaskCategory 2; unknown tasks, missing templates and unknown big
    /// types are ignored.
    /// </summary>
    private void SetNum(int taskId, int count)
    {
        if (taskModel.taskItemInfoList.tasks.ContainsKey(taskId))
        {
            TaskItemInfo taskInfo = taskModel.taskItemInfoList.tasks[taskId];
            ConfigTaskconfig taskConfig = taskInfo.taskTemplate;
            if (taskConfig != null)
            {
                if (taskConfig.TaskCategory == 2)
                {
                    int bigItemType = taskInfo.deployItemInfo.param1;
                    ConfigBigtypeitem TypeItemConfig = ConfigManager.GetConfig<ConfigBigtypeitem>(bigItemType);
                    if (TypeItemConfig != null)
                    {
                        for (int i = 0; i < TypeItemConfig.ItemList.Count; ++i)
                        {
                            NeedItemInfo info = StoreModel.GetNeedItemInfo(TypeItemConfig.ItemList[i]);
                            info.UpdateNum(taskConfig.ID, count, true);
                        }
                    }
                }
            }
        }
    }

    private TaskModel taskModel
    {
        get { return ModelManager.Get<TaskModel>(); }
    }

    public override int Type
    {
        get { return 3; }
    }

    public override void Handle(DeployItemInfo info)
    {
        base.Handle(info);
        _info = info;
        int _npcId = info.param3;
        // The task id comes from info.param, and the fields stored here are read later by the walk
        // and bag callbacks.
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[(int)_info.param];
        _handInCount = _info.param2;

        // Bag and pet-data changes signal that purchases may now cover the need; SubmitItemHandler
        // and BuyItemCallback remove these listeners.
        EventManager.Regist(EventEnum.bagUpdate, BuyItemCallback);
        EventManager.Regist(EventEnum.OnPetModelSyncDataChange, BuyItemCallback);

        int itemTemplateId = _info.param1;
        _bigItemTypeConfig = ConfigManager.GetConfig<ConfigBigtypeitem>(itemTemplateId);

        // The shop is looked up only when the big type lists items; otherwise _shopConfig is left
        // unchanged.
        if (_bigItemTypeConfig != null && _bigItemTypeConfig.ItemList.Count > 0)
        {
            _shopConfig = StoreModel.GetShopConfigByItemIdList(_bigItemTypeConfig.ItemList);
        }
        
        if (_bigItemTypeConfig != null)
        {
            int countItemHaveNum = 0;

            countItemHaveNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(_bigItemTypeConfig.ID);
            int total = _info.param2;
            // Enough items are held. Example: need 3 and hold 4 takes this branch.
            if (countItemHaveNum >= total)
            {
                if (_taskItemInfo != null)
                {
                    // A god task that is not yet complete runs its default operation instead of
                    // submitting.
                    if (TaskConst.IsGodTask(_taskItemInfo.taskId) && !TaskUtil.IsComplateTask(_taskItemInfo.taskId, _taskItemInfo))
                    {
                        GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
                        return;
                    }
                    // Submits in place when no walk is needed, or else walks to the finish NPC if
                    // one is set; with neither, nothing happens.
                    if (_taskItemInfo.dontNeedWalkToNpc)
                    {
                        SubmitItemHandler();
                        return;
                    }
                    else if (_taskItemInfo.taskTemplate.FinishNpcId != 0)
                    {
                        WalkUtil.WalkToNPC(_taskItemInfo.taskTemplate.FinishNpcId, WalkToFinishNpcToTalk);
                        return;
                    }
                }
            }
            else
            {
                // Not enough items and not on a cross server: run the default operation if there
                // is one, else walk to the param3 shop NPC when a shop sells one of the items,
                // else open the transaction window filtered by the stall config's sub types.
                if (RoleControl.SelfData != null && !RoleControl.SelfData.isInCrossServer)
                {
                    if (_taskItemInfo.taskTemplate.defaultOprate != string.Empty)
                    {
                        GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
                        return;
                    }
                    else if (_shopConfig != null)
                    {
                        WalkUtil.WalkToNPC(_npcId, WalkToNpcBuyItem);
                        return;
                    }
                    else
                    {
                        ConfigStallnewconfig stallConfig = _stallNewModel.GetConfigByItemIdList(_bigItemTypeConfig.ItemList);
                        if (stallConfig == null)
                        {
                            // With no shop and no stall entry for these items, it logs the big
                            // type id and stops.
                            Debug.LogError("叼毛策划请把这个id的道具补上，没有这个道具 查这个表里面的id是不是商店/交易表没有->ConfigBigtypeitem Id:" + _bigItemTypeConfig.ID);
                            return;
                        }
                        UIManager.Instance.GetWndIntance<WndTransaction>()
                        .Show(0, 0, stallConfig.SubType, stallConfig.SubType1, stallConfig.SubType2);
                        
                    }
                }
                else
                {
                    // On a cross server, or with no self data, walks to NPC 3001 and tries to open
                    // the store on arrival.
                    WalkUtil.WalkToNPC(3001, WalkToNpcBuyItem);
                }
            }
        }
        else
        {
            Log.LogError("not find the bigItemConfig :" + itemTemplateId);
        }
    }

    private void WalkToNpcBuyItem(object data)
    {
        // Opens the store at the shop config's store, tabs and item. It does nothing without a
        // shop config or with an empty item list.
        if (_shopConfig != null)
        {
            if (_bigItemTypeConfig != null && _bigItemTypeConfig.ItemList.Count > 0)
            {
                UIManager.Instance.GetWndIntance<WndStore>()
                            .Show(_shopConfig.StoreId, _shopConfig.TabIndex, _shopConfig.SubTabIndex, _shopConfig.ItemID);
            }
            
        }
    }

    /// <summary>
    /// At the finish NPC: if the NPC offers several tasks and this one is not an immediate item
    /// submit, a task choice is built; otherwise the items are submitted at once.
    /// </summary>
    private void WalkToFinishNpcToTalk(object data)
    {
        if (_taskItemInfo != null)
        {
            int npcId = _taskItemInfo.taskTemplate.FinishNpcId;
            List<TaskItemInfo> taskInfoList = TaskUtil.GetCurNpcTakeTasks(npcId);
            if (taskInfoList.Count > 1 && !TaskUtil.IsImmediatelySubmitItem(_taskItemInfo.taskId))
            {
                CreateNpcTalkWnd(taskInfoList);
            }
            else
            {
                SubmitItemHandler();
            }
        }
    }

    private void CreateNpcTalkWnd(List<TaskItemInfo> taskBtnTitleList)
    {
        List<TalkData> talkDatas = new List<TalkData>();
        for (int i = 0; i < taskBtnTitleList.Count; i++)
        {
            TalkData btnTitle = new TalkData();
            btnTitle.name = taskBtnTitleList[i].taskTemplate.Title;
            int taskId = (int)_info.param;
            btnTitle.clickCallBack = () =>
            {
                if (TaskConst.IsWeekTaskLink(taskId))
                {
                    taskModel.taskNpcTalk.CreateSubmitItemBtn(_taskItemInfo.taskTemplate.FinishNpcId);
                }
                else
                {
                    SubmitItemHandler();
                }
            };
        }
    }

    private void SubmitItemHandler()
    {
        // Needs both the task and its big type config; otherwise it returns without touching the
        // listeners.
        if (_taskItemInfo == null || _bigItemTypeConfig == null)
            return;
        // Removes the purchase listeners before submitting, so a later bag change does not start
        // the walk again.
        EventManager.UnRegist(EventEnum.bagUpdate, BuyItemCallback);
        EventManager.UnRegist(EventEnum.OnPetModelSyncDataChange, BuyItemCallback);
        // Weekly link tasks get a submit button at the finish NPC instead of an immediate hand-in.
        if (TaskConst.IsWeekTaskLink(_taskItemInfo.taskId))
        {
            taskModel.taskNpcTalk.CreateSubmitItemBtn(_taskItemInfo.taskTemplate.FinishNpcId);
        }
        else
        {
            NormalSubmitItem();
        }
    }

    private void NormalSubmitItem()
    {
        // param4 names an optional talk. With no talk the items are handed in straight away;
        // otherwise they are handed in after the talk finishes.
        ConfigNpctalkconfig talkConfig = null;
        if (_info != null)
        {
            talkConfig = ConfigManager.GetConfig<ConfigNpctalkconfig>(_info.param4);
        }
        int bigItemType = _taskItemInfo.deployItemInfo.param1;

        if (talkConfig == null)
        {
            // Rare or self-selected items go through the rare-item path with _handInCount; all
            // others send a hand-in request built from the task's big type list.
            if (TaskUtil.IsSubmitItemIsRareItemOrNeedSelfSelectItem(bigItemType))
            {
                //是稀有道具提交
                TaskUtil.SubmitRareItem(bigItemType, _handInCount);
            }
            else
            {
                taskModel.OnMsgRequestHandInItemByBigType(TaskUtil.GetSubmitBigItemTypeReqInfoList(_taskItemInfo));
            }
            return;
        }

        UIManager.Instance.GetWndIntance<WndTaskTalk>().Show(talkConfig.IsSkip, talkConfig.TalkSections, () =>
        {
            if (TaskUtil.IsSubmitItemIsRareItemOrNeedSelfSelectItem(bigItemType))
            {
                //是稀有道具提交
                TaskUtil.SubmitRareItem(bigItemType, _handInCount);
            }
            else
            {
                taskModel.OnMsgRequestHandInItemByBigType(TaskUtil.GetSubmitBigItemTypeReqInfoList(_taskItemInfo));
            }
        });
    }

    private void WeekTaskLinkSubmitRareItem()
    {
        // Lists the bag's items of the task's big type in a selection window. Nothing is shown
        // when none are held, and confirming with an empty selection shows a localized tip.
        int bigItemType = _taskItemInfo.deployItemInfo.param1;
        List<ItemInfo> itemInfos = ModelManager.Get<BagModel>().Pack.GetItemsByBigType(bigItemType);
        if (itemInfos.Count > 0)
        {
            WndSelectItemView.Show(LanguageManager.GetWord(1000387), itemInfos, 1,
            delegate(List<ItemInfo> infoList)
            {
                if (infoList.Count == 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000266));
                    return;
                }
                List<SDropItemInfo> sDrops = new List<SDropItemInfo>();
                for (int i = 0; i < infoList.Count; i++)
                {
                    SDropItemInfo sDrop = new SDropItemInfo();
                    sDrop.item_id = infoList[i].templateId;
                    sDrop.item_num = 1;
                    sDrop.is_bind = infoList[i].isBind? 1: 0;
                    sDrops.Add(sDrop);
                }
            }, true);
        }
    }

    private void BuyItemCallback(object data)
    {
        // Ignored during battle scenes, and acts only for the task currently selected in the task
        // model.
        if(SceneControl.IsInBattleScene)
            return;
        if (_taskItemInfo != null && _info != null && taskModel.curSelectedTaskInfo != null 
            && taskModel.curSelectedTaskInfo.taskId == _taskItemInfo.taskId)
        {
            int neecNum = _info.param2;
            int haveNum = 0;
            // The held count is read only when param5 is 0. Any other value keeps haveNum at 0, so
            // the need counts as met only when param2 is 0 or less.
            if (_info.param5 == 0)
            {
                haveNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(_bigItemTypeConfig.ID);
            }
            if (haveNum >= neecNum)
            {
                EventManager.UnRegist(EventEnum.bagUpdate, BuyItemCallback);
                EventManager.UnRegist(EventEnum.OnPetModelSyncDataChange, BuyItemCallback);
                IsHideWndStore();
                // Once the need is met, the listeners stop and the store may close. Tasks with
                // FinishType 0 then walk to the finish NPC to hand in.
                if (_taskItemInfo != null && _taskItemInfo.taskTemplate != null && _taskItemInfo.taskTemplate.FinishType == 0)
                {
                    int npcId = _taskItemInfo.taskTemplate.FinishNpcId;
                    WalkUtil.WalkToNPC(npcId, (obj) => { WalkToFinishNpcToTalk(null); });
                }
            }
        }
    }

    private void IsHideWndStore()
    {
        int itemTemplateId = _taskItemInfo.deployItemInfo.param1;
        ConfigBigtypeitem itemBig = ConfigManager.GetConfig<ConfigBigtypeitem>(itemTemplateId);
        if (itemBig != null)
        {
            int total = _info.param2;
            int countItemHaveNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(itemBig.ID);
            int equalCount = 0;
            // Closes the store only when every item of the big type has a recorded need no greater
            // than the task's total. Example: total 5 with needs 0 and 2 closes it, while a need
            // of 6 keeps it open.
            for (int i = 0; i < itemBig.ItemList.Count; ++i)
            {
                NeedItemInfo info = StoreModel.GetNeedItemInfo(itemBig.ItemList[i]);
                if (info.needNum <= total)
                    equalCount++;
            }
            if (equalCount == itemBig.ItemList.Count)
            {
                UIManager.Instance.HideWnd<WndStore>();
            }
        }
    }
}
