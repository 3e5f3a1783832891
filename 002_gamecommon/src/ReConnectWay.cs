/// <summary>
/// Which server address a reconnect tries.
/// </summary>
public enum ReConnectWay
{
    NormalServer = 0,
    BGPServer = 1,
}
