/// <summary>
/// Function chat message types sent by the quiz: the help request and the reply to it, with the
/// values of FuncChatDataConst.
/// </summary>
public enum ChatSendType
{
    ANSWER = FuncChatDataConst.AnswerHelp,
    GETTASKSUCCESS = FuncChatDataConst.AnswerHelpReply,
}
