/// <summary>
/// The role's fight mode: manual or automatic fighting.
/// </summary>
public enum SKILL_AUTO_FIGHT_STATE
{
    Auto_State_Manual = 0,
    Auto_State_Fight = 1,
}
