/// <summary>
/// State of the free revive in the hunting activity.
/// </summary>
public enum HunteFreeSpiritState
{
    None = 0,
    Waitting = 1,
    CanOpen = 2,
    NotOpen = 3,
}
