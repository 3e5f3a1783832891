/// <summary>
/// Chess game states of a player (SyncData.player.chess_status).
/// </summary>
public class RoleChess
{
    // Numbered here; nothing in the client confirms the server's numbers.
    public enum ChessStatus
    {
        None,
        Ing,
    }
}
