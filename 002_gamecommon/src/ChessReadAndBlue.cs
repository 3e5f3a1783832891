/// <summary>
/// Values start at 101, so red is 101 and blue is 102.
/// </summary>
public enum ChessReadAndBlue
{
	red = 101,
	blue
}
