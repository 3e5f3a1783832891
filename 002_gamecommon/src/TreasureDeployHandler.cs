/*
 * Handles the item-take action. info.param holds the task id and param1 the treasure template id.
 * For an unfinished task, a treasure in the bag is used through GotoDoSomethingUtil. With none in
 * the bag, a tip is shown and, if shop config 1101006 exists, a confirm dialog offers the store. A
 * finished task is sent for completion, and an unknown task id is logged as an error.
 */
using UnityEngine;
using System;



public class TreasureDeployHandler : BaseDeplyHandler
{
    private DeployItemInfo _info;
    public override int Type
    {
        get { return (int)TaskAction.ItemTake; }
    }
    public override void Handle(DeployItemInfo info)
    {
        _info = info;
        int taskId = (int)info.param;
        int treasureTemplateId = _info.param1;

        if (ModelManager.Get<TaskModel>().taskItemInfoList.tasks.ContainsKey(taskId))
        {
            TaskItemInfo taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[taskId];
            if (taskItemInfo.IsFinish == false)
            {
                ItemInfo itemInfo = ModelManager.Get<BagModel>().Pack.GetItemByItemID((uint)treasureTemplateId);
                // The decision rests on this count, not on whether itemInfo was found.
                int treasureCount = ModelManager.Get<BagModel>().Pack.NumOf(treasureTemplateId, true, 0);
                if (treasureCount >= 1)
                {
                    // Set right before UseTreasure because the field is static and shared by every
                    // caller.
                    GotoDoSomethingUtil.useTreasureType = UseTreasureType.Task;
                    GotoDoSomethingUtil.UseTreasure(itemInfo);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000388));
                    //数量不足 自动购买数量
                   ConfigShopconfig treasureShopCfg = ConfigManager.GetConfig<ConfigShopconfig>(1101006);
                    if (treasureShopCfg != null)
                    {
                        // The store opens only when the player confirms, at the shop entry's
                        // store, tab, sub-tab and item.
                        UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo("", LanguageManager.GetWord(1000389), () =>
                         {
                             UIManager.Instance.GetWndIntance<WndStore>().Show(treasureShopCfg.StoreId, treasureShopCfg.TabIndex, treasureShopCfg.SubTabIndex, treasureShopCfg.ItemID);
                         }, null, 0, 0, ConfirmTickType.Cancel);
                    }
                }
            }
            else
            {
                // A task already finished is sent straight to completion, and no treasure is used.
                ModelManager.Get<TaskModel>().RequestFinishTask(taskId, 0);
            }
        }
        else
        {
            UnityEngine.Debug.LogError(LanguageManager.GetWord(1000390) + taskId);
        }
    }
}
