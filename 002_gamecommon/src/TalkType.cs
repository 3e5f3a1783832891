/// <summary>
/// Kinds of chat talk; System is a system message.
/// </summary>
public enum TalkType
{
    Normal = 0,
    System = 1,
}
