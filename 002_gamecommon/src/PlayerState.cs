/// <summary>
/// Two player states, Normal (0) and Collect (1).
/// </summary>
public enum PlayerState
{
    Normal,
    Collect,
}
