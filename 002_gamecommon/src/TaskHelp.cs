/*
 * Reacts to the server's answer when the local player offers help on another player's task posted
 * in chat. On failure it shows one tip per known reason. On success it looks up the task named by
 * the cached chat entry. For category 1 it applies to the helped team. For category 2 it lets the
 * player pick one bag item to submit, or opens a store or trade window when none is owned. The
 * task's item big-type config is kept in a field so that a later bag update can clear the need
 * counters SetNum raised.
 */
using System.Collections.Generic;
using game_common.net_msg;
using System;
using UnityEngine;

public class TaskHelp : BaseHelp
{
    /// <summary>
    /// Big-type config of the last item task handled. It stays null until then, and it gates both
    /// OnBagUpdate and SetNum.
    /// </summary>
    ConfigBigtypeitem bigItemTypeConfig;

    public TaskHelp()
    {
        // Listens for bag changes so a need counter raised by SetNum can be cleared once a
        // matching item arrives.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

	private void OnBagUpdate(object data)
	{
        if (bigItemTypeConfig != null)
        {
            List<ItemInfo> infolist = ModelManager.Get<BagModel>().Pack.GetItemsByBigType(bigItemTypeConfig.ID);

            // As soon as at least one item of the remembered big type is in the bag, the counter
            // for each of its item ids goes back to 0.
            if (infolist.Count >= 1)
            {
                SetNum((int)VirtualItemEnum.BagItem,0);
            }

        }
	}
    public override int Type => (int)game_common.net_msg.MsgEnum.TaskHelp_MsgType;

    public override void Handler(TaskHelpInfo info)
    {
        base.Handler(info);

        //检查是否存在信息体  不存在则说明已经操作过了

        if (!ModelManager.Get<ChatModel>().allFunctionChatInfoDic.ContainsKey(info.uid))
            return;

        ChatResponseInfo chatInfo = ModelManager.Get<ChatModel>().allFunctionChatInfoDic[info.uid];

        switch (info.result)
        {
            case (int)game_common.net_msg.Result.Fail:
                {
                    if (info.reason == (int)game_common.net_msg.SubmitFail.NotFinishTask)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1002121));
                    }

                    else if (info.reason == (int)game_common.net_msg.SubmitFail.TaskHasFinish)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1002119));
                    }
                }
                break;

            case (int)game_common.net_msg.Result.Success:

                // The chat entry's first int parameter carries the id of the task being helped.
                int taskId = chatInfo.funcChatData.paramint[0];
                ConfigTaskconfig taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);

                if (taskConfig != null)
                {
                    if (taskConfig.TaskCategory == 1)
                    {
                        // Category 1 tasks are helped by applying to join the team id that came
                        // with the reply, and nothing else happens.
                        ModelManager.Get<TeamModel>().ReqQuickApplyTeamRequest(info.teamId);
                        return;
                    }

                    else if (taskConfig.TaskCategory == 2)
                    {
                        Action<List<ItemInfo>> callback = null;

                        List<DeployItemInfo> list = TaskUtil.GetTaskDeployItemInfoListByTaskId(taskId);

                        // With no deploy entries there is nothing to hand in, so the click does
                        // nothing.
                        if (list.Count == 0)
                        {
                            return;
                        }

                        // Only the first deploy entry counts. Its param1 is the item big type,
                        // e.g. param1 7 looks up big-type config 7.
                        int bigType = list[0].param1;
                        bigItemTypeConfig = ConfigManager.GetConfig<ConfigBigtypeitem>(bigType);

                        if (bigItemTypeConfig ==null)
                        {
                            return;
                        }

                        ConfigShopconfig shopConfig = StoreModel.GetShopConfigByItemIdList(bigItemTypeConfig.ItemList);

                        List<ItemInfo> infolist = ModelManager.Get<BagModel>().Pack.GetItemsByBigType(bigType);

                        // This check comes after the field is set. A player cannot help with their
                        // own task and gets a tip instead.
                        if (chatInfo.playerId == RoleModel.PlayerId)
                        {
                            QuickTips.ShowMsg(LanguageManager.GetWord(1002122));
                            return;
                        }

                        if (infolist.Count > 0)
                        {
                            string title = LanguageManager.GetWord(1002123);
                            List<ItemInfo> infolist1 = infolist;
                            int selectCount = 1;

                            if (callback == null)
                            {
                                callback = delegate(List<ItemInfo> infoList)
                                {
                                    if (infoList.Count == 0)
                                    {
                                        QuickTips.ShowMsg(LanguageManager.GetWord(1002124));
                                        return;
                                    }

                                    List<int> indexList = new List<int>();

                                    for (int i = 0; i < infoList.Count; i++)
                                    {
                                        // The server identifies the chosen items by bag slot, not
                                        // by item id.
                                        indexList.Add(infoList[i].slot);
                                    }

                                    // The big type goes in the itemId argument, and the chat
                                    // entry's msg id is sent as the uid.
                                    ModelManager.Get<TaskHelpModel>().OnMsgRequestHelpOtherFinishTask((int)chatInfo.playerId, chatInfo.funcChatData.msgid,bigType,indexList,taskConfig.ID);
                                };
                            }

                            WndSelectItemView.Show(title, infolist1, selectCount, callback, true);
                        }

                        if (infolist.Count == 0)
                        {
                            // With nothing owned, each item id of the big type gets its need
                            // counter set to 1 before a window opens.
                            SetNum((int)VirtualItemEnum.BagItem, 1);
                            ConfigStallnewconfig stallConfig = ModelManager.Get<StallNewModel>().GetStallItemIsCanSell(bigItemTypeConfig.ItemList);

                            // Fallback order: first the shop selling one of the items, then the
                            // trade window at fixed tab 1 if the stall model says the list can be
                            // sold, then the trade tabs named by the stall config. If all three
                            // fail, nothing opens.
                            if (shopConfig != null && bigItemTypeConfig.ItemList.Count > 0)
                            {
                                UIManager.Instance.GetWndIntance<WndStore>().Show(shopConfig.StoreId, shopConfig.TabIndex, shopConfig.SubTabIndex,shopConfig.ItemID);
                                return;
                            }

                            if (StallModel.CheckItemListCanSell(bigItemTypeConfig.ItemList))
                            {
                                UIManager.Instance.GetWndIntance<WndTransaction>().Show(0, 0, 1, 0, 0);
                                return;
                            }

                            else
                            if (stallConfig != null)
                                {
                                    UIManager.Instance.GetWndIntance<WndTransaction>().Show(0, 0, stallConfig.SubType, stallConfig.SubType1, stallConfig.SubType2);
                                }

                        }
                    }
                }
                break;

            default:
                break;
        }
    }


    /// <summary>
    /// Applies UpdateNum(id, count) to the need info of every item id in the remembered big type,
    /// and does nothing before a type is set.
    /// </summary>
    private void SetNum(int id, int count)
    {
        if(bigItemTypeConfig != null)
        {
            for (int i = 0; i < bigItemTypeConfig.ItemList.Count; i++)
            {
                NeedItemInfo info = StoreModel.GetNeedItemInfo(bigItemTypeConfig.ItemList[i]);
                info.UpdateNum(id, count);
            }
        }
    }
}
