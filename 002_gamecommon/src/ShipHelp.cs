/*
 * Handles the server's reply to a ship-help request posted in chat. It stops unless the chat entry
 * for the reply's uid is still cached, and shows a tip for either of the two known failure
 * reasons. On success it either reports that the entry is already finished or asks the ship model
 * for the helped player's boat list.
 */
using game_common.net_msg;
using UnityEngine;

public class ShipHelp : BaseHelp
{
    public override int Type => (int)game_common.net_msg.MsgEnum.ShipHelp_MsgType;

    public override void Handler(TaskHelpInfo info)
    {
        base.Handler(info);
		ShipModel shipModel = ModelManager.Get<ShipModel>();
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

            // The player to help comes from the cached chat entry, not from the reply.
            uint playerId = chatInfo.funcChatData.playerid;
			shipModel.MsgRequestBoatList(playerId,true);
			
        }
    }

}
