/// <summary>
/// State of a return (back) activity sent by the server: in progress or finished.
/// </summary>
public enum BackActivityState
{
    BAS_DOING = 1,
    BAS_FINISH = 2,
}
