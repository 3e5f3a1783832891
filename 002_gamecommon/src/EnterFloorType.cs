/// <summary>
/// Four ways to enter, Next, Last, Jump and EnterFirstFloor, numbered from zero.
/// </summary>
public enum EnterFloorType
{
	Next,
	Last,
	Jump,
	EnterFirstFloor
}
