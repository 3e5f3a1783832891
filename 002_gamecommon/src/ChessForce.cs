/// <summary>
/// A chess player's side, ChessPlayer.comp. Only black is named; its number is the server's, which
/// nothing in the client confirms (1 here; 0 is the server's default, no side).
/// </summary>
public enum ChessForce
{
    black = 1,
}
