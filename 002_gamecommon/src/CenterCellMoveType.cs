/// <summary>
/// Five movement phases, None, Steady, Accelerate, SlowDown and End, numbered zero to four.
/// </summary>
public enum CenterCellMoveType
{
	None,
	Steady,
	Accelerate,
	SlowDown,
	End
}
