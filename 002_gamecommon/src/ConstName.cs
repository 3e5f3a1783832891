/// <summary>
/// Row ids of ConfigConstconfig read by name.
/// </summary>
public enum ConstName
{
    // A config number nothing in the client confirms; numbered apart from ConstEnum's 9001 range.
    SKILL_UPGRADE_LIMIT_KEY = 9101,
}
