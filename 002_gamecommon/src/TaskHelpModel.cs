/*
 * Network side of chat-based task help. Init subscribes to two server replies.
 * SendMsgFuncChatGetTaskInfoRequest checks the level-based help limit, then asks the server about
 * a task posted in chat. That reply becomes a TaskHelpInfo and is routed through TaskHelpManager
 * to a per-type handler. A handler that settles on items calls OnMsgRequestHelpOtherFinishTask,
 * and the outcome of that request comes back here as a tip.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;

public class TaskHelpModel : ModelBase
{
    /// <summary>
    /// 任务显示
    /// </summary>
    public const int TASK_DISPLAY = 0;

    /// <summary>
    /// 任务帮助
    /// </summary>
	public const int TASK_HELP = 1;

    public override void Init()
    {
        base.Init();

        

        //获取聊天响应信息
        MsgRouter.instance.AddMsgListener<MsgFuncChatGetTaskInfoResponse>(OnMsgFuncChatGetTaskInfoResponse);

        //接收协助玩家任务完成的结果
        MsgRouter.instance.AddMsgListener<MsgResponseHelpOtherFinishTask>(OnMsgResponseHelpOtherFinishTask);

    }
    public void SendMsgFuncChatGetTaskInfoRequest(int playerId, string msgUID, int channelType)
    {
        // The help limit is looked up by player level. With no config row for that level, no limit
        // is applied.
        int playerLevel = ModelManager.Get<RoleModel>().level;

        ConfigTaskhelpawarddaylimit limitConfig = ConfigManager.GetConfig<ConfigTaskhelpawarddaylimit>(playerLevel);

        if (limitConfig != null)
        {
            int LimitCount = limitConfig.TaskHelpTimes;
            int CurCount = CommonDataManager.Get(CommonDataEnum.OnTaskHelpCountUpdate).int_value;

            // Example: with a limit of 5 and 5 helps already counted, the request is blocked with
            // a tip; at 4 it goes through.
            if (CurCount >= LimitCount)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002097));
                return;
            }
        }

        // From this entry point the request is sent as TASK_HELP.
        OnMsgFuncChatGetTaskInfoRequest(TASK_HELP, playerId, msgUID, channelType);

    }

    /// <summary>
    /// 聊天内容处理
    /// </summary>
	public void OnMsgFuncChatRequest(int msgType, List<int> intParams, List<string> strParams, int channelType, int receiveId,int isHelp)
	{
		// Plain wrapper that fills a chat request from the arguments and sends it with no local
		// checks.
		MsgFuncChatRequest request = new MsgFuncChatRequest();
        request.msgtype = msgType;
        request.paramint = intParams;
        request.paramstring = strParams;
        request.chatchannel = channelType;
        request.receiveid = receiveId;
        request.ishelp = isHelp;

        NetManager.SendMsg(request);
    }


    /// <summary>
    /// 请求玩家聊天消息中任务的信息
    /// </summary>
    public void OnMsgFuncChatGetTaskInfoRequest(int helpType, int beHelperPlayerId, string uid, int channelType)
    {
        // The reply's msgtype becomes TaskHelpInfo.helpType, which picks the handler.
        MsgFuncChatGetTaskInfoRequest request = new MsgFuncChatGetTaskInfoRequest();
        request.msgtype = helpType;
        request.playerid = beHelperPlayerId;
        request.uid = uid;
        request.chatchannel = channelType;

        NetManager.SendMsg(request);
    }


    /// <summary>
    ///消息回调  返回查找的任务信息结果
    /// </summary>
	private void OnMsgFuncChatGetTaskInfoResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
	{
		var msg = kmsg as MsgFuncChatGetTaskInfoResponse;

        // Copies the reply fields into a TaskHelpInfo so handlers need not know the message type.
        TaskHelpInfo info = new TaskHelpInfo()
        {
            helpType = msg.msgtype,
            uid = msg.uid,
            result = msg.result,
            reason = msg.reason,
            chatChannel = msg.chatchannel,
            teamId = msg.teamid
        };

        TaskHelpManager.Instance.HelpHandler(info);
    }

    /// <summary>
    /// 请求向玩家提交任务
    /// </summary>
    public void OnMsgRequestHelpOtherFinishTask(int helpId, string uid, int itemId, List<int> indexList, int taskId)
    {
        MsgRequestHelpOtherFinishTask request = new MsgRequestHelpOtherFinishTask();
        request.helpid = helpId;
        request.uid = uid;
        request.itemid = itemId;
        request.indexlist = indexList;
        request.taskid = taskId;


        NetManager.SendMsg(request);
    }

    
    /// <summary>
    /// 接收协助玩家任务完成的结果
    /// </summary>
	private void OnMsgResponseHelpOtherFinishTask(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
	{
		var msg = kmsg as MsgResponseHelpOtherFinishTask;

        // Success shows one tip and stops. Failure reasons other than the three listed show
        // nothing.
        if (msg.result == (int)Result.Success)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002098));
            return;
        }

        if (msg.result == (int)Result.Fail)
        {
           
            if (msg.reason==(int)HelpOtherFinishTaskFail.ItemId_NOT_EXIST)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002099));
            }

            else if (msg.reason == (int)HelpOtherFinishTaskFail.ItemCount_NOT_ENOUGH)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002100));
            }

            else if (msg.reason == (int)HelpOtherFinishTaskFail.BAG_FULL)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                return;
            }
             return;
        }
       
    }

}
