/// <summary>
/// Outcome of a move: isArrived (0) or isBreak (1).
/// </summary>
public enum MoveResult
{
    isArrived,
    isBreak,
}
