/// <summary>
/// Ids of the functional chat requests.
/// </summary>
public enum FuncConst
{
    Msg_Request_Task = 1,
}
