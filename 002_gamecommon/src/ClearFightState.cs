/// <summary>
/// Four states in order, start, clearing, stop and finish, numbered from zero.
/// </summary>
public enum ClearFightState
{
	start,
	clearing,
	stop,
	finish
}
