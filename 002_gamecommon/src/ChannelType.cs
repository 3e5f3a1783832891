/// <summary>
/// Chat channels whose messages show a guild or alliance badge.
/// </summary>
public enum ChannelType
{
    Guild = 3,
    Alliance = 4,
}
