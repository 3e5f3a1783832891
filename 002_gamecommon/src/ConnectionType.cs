/// <summary>
/// Two kinds, with Connection numbered zero and ModifyNode numbered one.
/// </summary>
public enum ConnectionType
{
	Connection,
	ModifyNode
}
