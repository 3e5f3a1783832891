/// <summary>
/// The connector's State values.
/// </summary>
public static class SocketState
{
    public const int CLOSED = 0;
    public const int CONNECTING = 1;
    public const int CONNECTED = 2;
}
