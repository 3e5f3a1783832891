/*
 * Handles the answer-help result notice. It finds the chat entry stored for the notice's uid,
 * shows a tip and stops when the result is a failure, and otherwise opens the answer-help window
 * with that entry.
 */
using System;

// 邀请回答结果通知
public class AnswerHelp : BaseHelp
{
    public override int Type
    {
        get { return (int)HelpType.ANSWER_HELP_TYPE; }
    }

    public override void Handler(TaskHelpInfo info)
    {
        AnswerControl control = ControlManager.Get<AnswerControl>();
        ChatResponseInfo chatInfo = null;
         // A uid with no stored chat entry ends handling silently, with no tip and no window.
         if(!ModelManager.Get<ChatModel>().allFunctionChatInfoDic. TryGetValue(info.uid,out chatInfo))
        {
            return;
        }
         if (info.result == (uint)ChatHelpAckResult.AnswerHelpFailed)
         {
             // Only the Other and TimeOver reasons show a tip; any other failure reason returns
             // without one.
             if(ChatEnumAnswerOrder.AnswerOrder_Other.GetHashCode()== info.reason)
             {
                 QuickTips.ShowMsg(LanguageManager.GetWord(1002116));
             }
             else if (ChatEnumAnswerOrder.AnswerOrder_TimeOver.GetHashCode() == info.reason)
             {
                 QuickTips.ShowMsg(LanguageManager.GetWord(1002117));
             }
             return;
         }
        ViewManager.Get<WndAnswerHelp>().Show( chatInfo);
    }
}
