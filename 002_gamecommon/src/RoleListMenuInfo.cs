/*
 * Holds one player's details for a row in a role list menu. Prase copies only the online and
 * observer flags from an OtherPlayerInfo and keeps that object in data, so the caller fills every
 * other field.
 */
using PData = game_common.net_msg.PlayerData;

public class RoleListMenuInfo
{
    public uint playerId;
    public int career;
    public int lvl;
    public int modelId;
    public int headId;
    public string name;
    public bool isOnLine;
    public bool canObserver;
    public FriendType friendType;
    /** 扩展参数 */
    public int param1;
    /** 扩展参数 */
    public int param2;
    /** 扩展参数 */
    public int param3;
    /** 扩展参数 */
    public int param4;
    /** 传入之前的数据 */
    public object data;
    public int chess_uid;
    public int achievementPoint;
    public int transferLevel;
    public int vipLv;
    public int headerFrame;
    public void Prase(OtherPlayerInfo info)
    {
        isOnLine = info.isOnline;
        canObserver = info.canObserver;
        data = info;
    }

    public enum ObjType
    {
        Friend,
        OtherPlayer,
        NearPlayer,
        TeamPlayer
    }

    /// <summary>
    /// Stays OtherPlayer unless the caller sets it.
    /// </summary>
    public ObjType objType = ObjType.OtherPlayer;
}
