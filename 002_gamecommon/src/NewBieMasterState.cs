/// <summary>
/// Whether the role is a newbie or a master (is_newbie from the server), or not set yet.
/// </summary>
public enum NewBieMasterState
{
    NoSetting = -1,
    Master = 0,
    Newbie = 1,
}
