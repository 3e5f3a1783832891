/*
 * Wraps one entry of the friend and chat lists: a FriendStruct for the other player plus the last
 * chat text, time, voice and system-message data. The fill methods load the struct from a chat
 * response, a search result or the system sender. Each instance owns an event manager that
 * UpdateFriendInfo fires so views bound to this entry can refresh.
 */
using UnityEngine;
using game_common.net_msg;

public class FriendItemInfo
{
    private FriendStruct _friendStruct = new FriendStruct();
    public FriendType friendType;
    public string chatContent;
    public string displayTime = "";
    public int lastChatTime;
    public bool lastChatIsSelf;
    public bool needShowTime;
    public ChatVoice chatVoice = new ChatVoice();
    public ConfigSystemmessage template;
    public MessageState messageState = MessageState.HadRead;
    public object[] paramList = new object[5];
    public InsideEventManager evt;
	public FuncChatData _funcChatData;
    public FriendGroupItemInfo friendGroupItemInfo;
    public int chatBgId; //聊天背景iD
    public int instructor;
    public FriendStruct friendStruct
    {
        get
        {
            return _friendStruct;
        }
        // Assigning a struct looks up the career config by its modelid and, when one is found,
        // copies that config's Sex into the struct. The fill methods set fields on the existing
        // struct, so they skip this step.
        set
        {
            _friendStruct = value;
            if (_friendStruct != null)
            { 
                ConfigCareerconfig careerconfig = ConfigManager.GetConfig<ConfigCareerconfig>(friendStruct.modelid);
                if (careerconfig != null)
                {
                    friendStruct.sex = careerconfig.Sex;
                }
            }
        }
    }

    public FriendItemInfo()
    {
        evt = new InsideEventManager();
    }

    public void UpdateFriendInfo()
    {
        evt.Send(InsideEventType.FriendItemInfoUpdate, null);
    }

    public void ChatReponseInfoToFriendItemInfo(ChatResponseInfo info)
    {
        // The chat's iconId is written to both modelid and head_id.
        friendStruct.playerid = info.playerId;
        friendStruct.career = info.career;
        friendStruct.lvl = info.level;
        friendStruct.modelid = info.iconId;
        friendStruct.head_id = info.iconId;
        friendStruct.name = info.name;
        chatContent = info.content;
        lastChatTime = info.time;
        _funcChatData = info.funcChatData;
    }

    public void SetSystemInfoToFriendItemInfo()
    {
        // The system entry uses player id 10000 and an empty chat text.
        friendStruct.playerid = 10000;
        friendType = FriendType.System;
        chatContent = "";
    }

    public void SetSearchTempDataToFriendItemInfo(MsgFriendTempData searchPlayer)
    {
        friendStruct.playerid = searchPlayer.data.player_id;
        friendStruct.name = searchPlayer.data.player_name;
        friendStruct.sex = searchPlayer.data.sex;
        friendStruct.modelid = searchPlayer.data.model_id;
        friendStruct.head_id = searchPlayer.data.model_id;
        friendStruct.career = searchPlayer.data.career;
        friendStruct.lvl = searchPlayer.data.level;
        friendStruct.vip_lv = searchPlayer.data.vip_lv;
    }

    /// <summary>
    /// Returns an empty string when no struct is set; isonline 1 gives one localized word and any
    /// other value gives the other.
    /// </summary>
    public string GetOnLineStateStr()
    {
        string onlineState = "";
        if (_friendStruct != null)
        {
            if (_friendStruct.isonline == 1)
            {
                onlineState = LanguageManager.GetWord(1000866);
            }
            else
            {
                onlineState = LanguageManager.GetWord(1000867);
            }
        }
        return onlineState;
    }
    //是否暴走绝杀状态
    public bool IsFollowEnemy()
    { 
        int senTime = Util.GetServerTime();
        uint followTime = friendStruct.follow_end_time;

        // In C#, uint minus int is evaluated as long, so an end time already in the past gives a
        // negative number instead of wrapping. The result is true only while the end time is later
        // than the server time.
        long time = followTime - senTime;

        if (time > 0)
        {
            return true;
        }

        return false;
    }
}
