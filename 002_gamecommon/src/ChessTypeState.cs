/// <summary>
/// Three states, with empty at zero, mine at one and ememy at two.
/// </summary>
public enum ChessTypeState
{
	empty,
	mine,
	ememy
}
