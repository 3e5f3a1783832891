/// <summary>
/// A message listener registered with MsgRouter: the message and the connector it came in on.
/// </summary>
public delegate void MsgHandler(ProtoBuf.Net.Msg msg, BaseConnector connector);
