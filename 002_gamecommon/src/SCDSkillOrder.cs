/// <summary>
/// Orders of the skills on the skill bar.
/// </summary>
public enum SCDSkillOrder
{
    NORMAL_SKILL = 0,
    ULTIMATE_SKILL = 5,
}
