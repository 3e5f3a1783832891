/// <summary>
/// The connector's State values.
/// </summary>
public static class SocketState
{
    public const int CONNECTED = 2;
}
