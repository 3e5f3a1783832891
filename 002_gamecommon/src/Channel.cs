/// <summary>
/// Chat channels a link request can go to, numbered as ChannelEnum numbers them.
/// </summary>
public enum Channel
{
    WorldChat = ChannelEnum.World,
    PrivateChat = 9,
}
