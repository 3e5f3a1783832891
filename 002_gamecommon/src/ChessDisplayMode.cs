/// <summary>
/// Three display modes: START_MATCH is zero, MATCH_ING is one and CHESS_ING is two.
/// </summary>
public enum ChessDisplayMode
{
	START_MATCH,
	MATCH_ING,
	CHESS_ING
}
