/// <summary>
/// Tab indices of WndSkillLearn (its view list: camp skills 0, soul rules 1, god book 2).
/// </summary>
public enum SkillPageState
{
    SoulSkillUpgrade = 1,
}
