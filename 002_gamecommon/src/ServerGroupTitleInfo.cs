public enum GroupTitleType
{
    normal,
    special,
    // The recommended and history tabs of the server list.
    Recommend,
    History,
}
/// <summary>
/// Title entry used to label a server group in the list.
/// </summary>
public class ServerGroupTitleInfo
{
    public GroupTitleType type;
    public int index;
    public string name;
}
