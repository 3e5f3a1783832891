/*
 * Plain data holders and integer code sets for the friend feature. FriendRecordInfo and
 * FriendTabItemInfo are field bags that callers fill in. FriendUpdateType, OnLineState and
 * FriendConst give named codes to compare against friend data; for example, FriendItemView tests a
 * friend's isonline value against OnLineState.OnLine.
 */
using game_common.net_msg;
using UnityEngine;

public class FriendRecordInfo
{
    public int playerId;
    public string name;
    public int sex;
    public int modelid;
    public int career;
    public int relation;
    public int qimidu;
    public int sendGiftTimes;
    public int lvl;
    public string conent;
}

public class FriendTabItemInfo
{
    public string groupName;
    public int onlineCount;
    public int totalCount;
    public FriendGroupData friendGroupData;
    public FriendItemInfo friendItemInfo;
    public FriendBtnType btnType;
    public GroupBtnState groupBtnState;
    public int place;

    /// <summary>
    /// Only builds an empty instance. Every field keeps its default until the caller sets it, so
    /// groupName is null and the counts are zero.
    /// </summary>
    public static FriendTabItemInfo GetInstance()
    {
        FriendTabItemInfo fti = new FriendTabItemInfo();
        return fti;
    }
}

public class FriendUpdateType
{
    public const int OVER_LIST = 0; //初始化列表/刷新列表
    public const int UPDATE_SINGLE_FRIEND = 1; //刷新好友，请求加好友回包也是这个,回包里面带有大致信息

    public const int ADD_FRIEND = 2; //添加好友
    public const int REMOVE_FRIEND = 3; //删除好友
}

public class OnLineState
{
    public const int OffLine = 0;
    public const int OnLine = 1;
}

public class FriendConst
{
    public const uint SystemMsgId = 10000;
    public const uint AllFriend = 1;
    public const uint BlackList = 2;
    public const uint RecentlyTeamer = 3;
    public const uint RecentlyHelper = 5;
    public const uint OtherSelfDIYGroup = 10;
    public const uint NewCreateGroup = 1000;
}
