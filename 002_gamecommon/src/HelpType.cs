/// <summary>
/// Kinds of help notification (BaseHelp.Type), the keys TaskHelpManager registers the answer helps under.
/// </summary>
public enum HelpType
{
    ANSWER_HELP_TYPE = FuncChatDataConst.AnswerHelp,
    ANSWER_CALLBACK_HELP_TYPE = FuncChatDataConst.AnswerHelpReply,
}
