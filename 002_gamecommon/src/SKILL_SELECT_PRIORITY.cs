/// <summary>
/// Five skill-select priorities numbered 0 to 4, from NONE to BOSS in declaration order.
/// </summary>
public enum SKILL_SELECT_PRIORITY
{
    NONE,
    MONSTER,
    PET,
    PLAYER,
    BOSS,
}
