
/// <summary>
/// One companion entry for a list display.
/// </summary>
public class ShowListPartnerData
{
    public int PartnerId;
    public ConfigMonster confmonster;
    public int fight_pos;
    public int fight_state;
    public int level;
}
