/// <summary>
/// Function chat values the quiz reads and sends: the help request and reply message types (values
/// of FuncChatDataConst), and CHAT, the ishelp flag 1 that makes a chat line a help request.
/// </summary>
public enum ChatMessageType
{
    CHAT = 1,
    GETTASKINFO = FuncChatDataConst.AnswerHelp,
    GETTASKINFOREPLY = FuncChatDataConst.AnswerHelpReply,
}
