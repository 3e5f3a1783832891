/// <summary>
/// Ids of the player settings stored on the server.
/// </summary>
public enum PlayerSettingType
{
    DEFENSIVE_RETALIATION = 1,
    AUTO_RELIVE = 2,
}
