/// <summary>
/// Player level bounds.
/// </summary>
public enum PlayerLevelLimit
{
    Max = 100,
}
