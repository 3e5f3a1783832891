/// <summary>
/// Reasons carried by MsgConnectStateChange.Reason. A TCP connect that succeeds without the
/// player asking for it reports BaseConnector.RS_NONE, the reason TcpConnector sets on success.
/// </summary>
public enum ConnectStateTypeEnum
{
    PASSIVE_TCP_CONNECTED = BaseConnector.RS_NONE,
}
