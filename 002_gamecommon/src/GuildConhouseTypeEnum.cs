/// <summary>
/// Guild building ids, as GuildBuildItemInfo's building ids.
/// </summary>
public static class GuildConhouseTypeEnum
{
    public const int MainHouse = GuildBuildItemInfo.Main;
    public const int PrestigeCenter = GuildBuildItemInfo.House;
}
