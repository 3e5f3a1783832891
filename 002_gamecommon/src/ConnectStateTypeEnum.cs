/// <summary>
/// Reasons carried by MsgConnectStateChange.Reason. A connection the player did not close was
/// dropped (BaseConnector.RS_OFFLINE); the connect that follows still carries that reason, since
/// TcpConnector resets it only after the state change.
/// </summary>
public enum ConnectStateTypeEnum
{
    PASSIVE_TCP_CONNECTED = BaseConnector.RS_OFFLINE,
}
