/*
 * Handles the reply to a three-reward task help request. It stops unless the chat entry for the
 * reply's uid is cached, and shows a tip for either of the two known failure reasons. On success
 * it either reports that the entry is already finished or applies to join the team named in the
 * reply.
 */
using game_common.net_msg;

public class ThreeRewardTaskHelp : BaseHelp
{
    public override int Type => (int)game_common.net_msg.MsgEnum.ThreeRewardTask_MsgType;

    public override void Handler(TaskHelpInfo info)
    {
        base.Handler(info);

        ChatModel model = ModelManager.Get<ChatModel>();
        if (!model.allFunctionChatInfoDic.ContainsKey(info.uid))
            return;
        if (info.result == (int)game_common.net_msg.Result.Fail)
        {
            if (info.reason == (int)game_common.net_msg.SubmitFail.NotFinishTask)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002118));
            }
            else if (info.reason == (int)game_common.net_msg.SubmitFail.TaskHasFinish)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002119));
            }
        }
        else if(info.result == (int)game_common.net_msg.Result.Success)
        {
            ChatResponseInfo chatInfo = model.allFunctionChatInfoDic[info.uid];

            if (chatInfo.funcChatData.isfinish == 1)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002120));
                return;
            }

            TeamModel teamModel = ModelManager.Get<TeamModel>();
            // Applies with mode 1 to the team id carried by the reply.
            teamModel.ReqApplyTeam(info.teamId, 1);
        }
    }
}
