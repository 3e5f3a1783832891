/// <summary>
/// Result of answering a help request in chat.
/// </summary>
public enum ChatHelpAckResult
{
    AnswerHelpSucceed = 0,
    AnswerHelpFailed = 1,
}
