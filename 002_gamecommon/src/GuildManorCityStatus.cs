/// <summary>
/// State of a guild manor city as the map shows it.
/// </summary>
public enum GuildManorCityStatus
{
    Lock = 0,
    Empty = 1,
    Ours = 2,
    Others = 3,
    OurBattle = 4,
    OtherBattle = 5,
}
