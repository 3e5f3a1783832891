/// <summary>
/// Plain data holder for one player's display and ranking fields.
/// </summary>
public class PersonalItemInfo
{
    public string name;
    public int fightValue;
    public int playerId;
    public int career;
    public int level;
    public int iconId;
}
