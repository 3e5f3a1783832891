/*
 * Holds plain friend records for the friend UI. FriendInfo is bare player fields, and
 * FriendGroupItemInfo pairs a server group record with its online and total counts and its button
 * state.
 */
using UnityEngine;
using game_common.net_msg;

public class FriendInfo{
    public string name;
    public int lv;
    public int career;
    public string clubName;
    public string ID;
    public string relationShip;
}

public class FriendGroupItemInfo{
    public int onlineCount;
    public int totalCount;
    public game_common.net_msg.FriendGroupData friendGroupData;
    public FriendBtnType btnType;
    public GroupBtnState groupBtnState;

    public static FriendGroupItemInfo GetInstance()
    {
        FriendGroupItemInfo instance = new FriendGroupItemInfo();
        return instance;
    }

    /// <summary>
    /// Stores the counts and the group, then overwrites the group's name with a localized word for
    /// group types 1, 2, 3, 5 and 1000. Any other type keeps the name it arrived with.
    /// </summary>
    public void SetInfo(int _onlineCount, int _totalCount, game_common.net_msg.FriendGroupData _friendGroupData)
    {
        onlineCount = _onlineCount;
        totalCount = _totalCount;
        friendGroupData = _friendGroupData;
        if (friendGroupData.group_type == 1u)
        {
            friendGroupData.name = LanguageManager.GetWord(1000862);
        }
        else if (friendGroupData.group_type == 2u)
        {
            friendGroupData.name = LanguageManager.GetWord(1000407);
        }
        else if (friendGroupData.group_type == 3u)
        {
            friendGroupData.name = LanguageManager.GetWord(1000863);
        }
        else if (friendGroupData.group_type == 5u)
        {
            friendGroupData.name = LanguageManager.GetWord(1000864);
        }
        else if (friendGroupData.group_type == 1000u)
        {
            friendGroupData.name = LanguageManager.GetWord(1000865);
        }
    }
}
