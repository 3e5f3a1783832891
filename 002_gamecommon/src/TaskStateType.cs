/// <summary>
/// Integer task state codes, from ERROR at -1 up to OUTOFDATE at 6.
/// </summary>
public class TaskStateType
{
	public const int ERROR = -1;

	public const int HAS_ACCEPT = 0;

	public const int CANNOT_ACCEPT = 1;

	public const int CAN_ACCEPT = 2;

	public const int ACCEPT_NOT_FINISH = 3;

	public const int FINISH_NOT_SUBMIT = 4;

	public const int SUBMITED = 5;

	public const int OUTOFDATE = 6;
}
