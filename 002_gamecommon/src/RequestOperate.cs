/// <summary>
/// The ship request kind that a ship data change answers (MsgResponse optype).
/// </summary>
public enum RequestOperate
{
    Open = 2,
}
