/// <summary>
/// The two pages of the siege window; the switch button flips between 0 and 1.
/// </summary>
public enum GuildSiegePage
{
    Self = 0,
    Enemy = 1
}
