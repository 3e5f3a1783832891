/// <summary>
/// None is the zero default, and the other three states follow it in order.
/// </summary>
public enum AutoTaskState
{
	None,
	IdleWaitToAutoMainTask3s,
	OpenWndToAutoMainTask20s,
	CloseWndToAutoMainTask
}
