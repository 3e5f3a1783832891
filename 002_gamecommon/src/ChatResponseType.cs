/// <summary>
/// Kind of protocol a chat line came by (ChatResponseInfo.messageProtocalType).
/// </summary>
public enum ChatResponseType
{
    SYSTEM_MESSAGE_BOX = 1, //系统消息框
}
