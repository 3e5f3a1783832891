/// <summary>
/// System message kinds (ConfigSystemmessage type list).
/// </summary>
public enum MessageType
{
    BroadCast = 1,
}
