/// <summary>
/// Two refresh states, refresh (0) and search (1).
/// </summary>
public enum RefreshState
{
    refresh,
    search
}
