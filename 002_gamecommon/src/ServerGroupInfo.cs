using System.Collections.Generic;
using game_common.net_msg;

public enum GroupType
{
    Normal,
    Special,
    // A page of the server list (as the login model groups it).
    ServerType,
}
/// <summary>
/// One page row of the server list: the servers shown together, plus the roles the player already
/// has on them.
/// </summary>
public class ServerGroupInfo
{
    public GroupType type; //服务器分组
    public int page = 0;          //页数
    public List<LoginServerInfo> loginServerInfoList = new List<LoginServerInfo>();
    public List<RoleInfo> accountInfoList = new List<RoleInfo>();
}
