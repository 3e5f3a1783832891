/// <summary>
/// What the hunt war progress window shows: nothing, the tower attack or the defence.
/// </summary>
public enum HunteProcessType
{
    None,
    Attack_Tower,
    Defend
}
