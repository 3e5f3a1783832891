public enum CenterCellMoveType
{
	None,
	Accelerate,
	SlowDown,
	End
}
