/// <summary>
/// Sides of the guild manor map: the red camp is drawn on top (the map turns 180 degrees for it).
/// </summary>
public static class CampEnum
{
    public const int Top = (int)GuildManorTeampCamp.Red;
    public const int Bottom = (int)GuildManorTeampCamp.Blue;
}
