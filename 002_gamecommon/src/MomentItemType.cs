/// <summary>
/// What a moment item shows: a player's info or a moment.
/// </summary>
public enum MomentItemType
{
    playerInfo,
    momentInfo
}
