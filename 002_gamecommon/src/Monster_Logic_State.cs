/// <summary>
/// Two monster logic states, nomal (0) and fight (1).
/// </summary>
public enum Monster_Logic_State
{
    nomal,
    fight,
}
