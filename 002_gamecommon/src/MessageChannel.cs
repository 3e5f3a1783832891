/// <summary>
/// Chat message channels the chat response treats specially.
/// </summary>
public enum MessageChannel
{
    vip = 8,
    cross = 9,
}
