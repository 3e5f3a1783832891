/*
 * Reports the answer-callback help type id through the BaseHelp Type override.
 */
using System;

// 邀请回答结果
public class AnswerHelpReply : BaseHelp
{
    public override int Type
    {
        get { return (int)HelpType.ANSWER_CALLBACK_HELP_TYPE; }
    }

    public override void Handler(TaskHelpInfo info)
    {
    }
}
