/// <summary>
/// Whether a message is NotRead (0) or HadRead (1).
/// </summary>
public enum MessageState
{
    NotRead,
    HadRead,
}
