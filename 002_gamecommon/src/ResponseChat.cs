/*
 * Chat constants and plain data holders. ChatChannel maps channel names to the integer ids used by
 * chat code, plus string keys for some channels. SystemMsgType tags which screen a system message
 * belongs to. ChatExtentionTaskInfo carries task text, and ChatLinkRequestInfo describes one
 * outgoing message with its link span, item link, background, channel and voice data.
 */
using game_common.net_msg;
using UnityEngine;
using BRIBETEC;

public class ChatChannel
{
    public const int All = 0;           //全服
    public const int Null = 0;          // no channel chosen yet (shares 0 with All)
    public const int System = 1;        //系统
    public const int World = 2;         //世界
    public const int Current = 3;       //当前
    public const int Club = 4;          //同帮派
    public const int Team = 5;          //同队伍
    public const int InTeam = 6;        //组队
    /// <summary>
    /// Shares 6 with InTeam, so the two ids cannot be told apart and cannot both be case labels in
    /// one switch.
    /// </summary>
    public const int SpringFestival = 6;  // 春节活动频道
    public const int PrivateChat = 10;  //私聊频道
    public const int MainUISystemMsg = 11; //主界面直播区
    public const int MainUISmallChatMsg = 12;//主界面小聊天区
    public const int PrivateChatSystemMsg = 13;//私聊系统消息
    public const int MomentVoiceChannel = 14; //朋友圈录音频道
    public const int ChatSmallLoudSpeaker = 15; //聊天小喇叭频道
    public const int ChatBigLoudSpeaker = 16; //聊天大喇叭频道
    public const int ChatCrossServerBigLoudSpeaker = 17; //跨服大喇叭
    public const int CampChannel= 18; //国家频道
    public const int FriendChannel = 19;//好友频道
    public const int Moment = 20;       //朋友圈频道
    public const int MailChannel = 21;  //邮件频道
    public const int RecentlyChannel = 22;//最近聊天
    public const int History = 1000;

    // Server channels (MsgPushChatResponse.type) that the ids above do not name.
    public const int JUNJI = 7;
    public const int GUILDBENT = 8;
    public const int GM = 9;

    public const string WorldChannelName = "wordChannel";
    public const string ClubChannelName = "clubChannel";
    public const string TeamChannelName = "teamChannel";
    public const string CurrentChannelName = "currentChannel";
    public const string SystemChannelName = "systemChannel";
    public const string PrivateChannelName = "privateChannel";
    public const string CampChannlName = "campChannel";
    
 }

public class SystemMsgType
{
    public const int ChatSystemMsg = 0; //聊天的系统消息
    public const int FriendSystemMsg = 1; //好友界面的系统消息
    public const int TeamSystemMsg = 2; //组队的系统消息
}

public class ChatExtentionTaskInfo
{
    /// <summary>
    /// Both fields start as empty strings rather than null.
    /// </summary>
    public string taskName = "";
    public string taskProgress = "";
}

public class ChatLinkRequestInfo
{
    private string _content = "";
    public string content 
    {
        get { return _content; }
        set 
        {
            // Every assignment passes through ReplaceEmotionStr, so content holds the converted
            // text, not the raw input; place and end must index into that converted text.
            value = MessageDecodeUtil.ReplaceEmotionStr(value);
            _content = value; 
        }
    }//消息内容，当带链接的时候，消息内容信息下面对应的起始结束结束索引的子串
    public int place;//对应开始位置
    public int end;//对应结束位置
    public bool hasLinkItem; // 聊天信息里面是否有装备信息，如果有post聊天消息的时候需要填装备信息
    public LinkItemInfo linkItemInfo;
    public int chatBgId;
    /// <summary>
    /// Defaults to 1, the same value as ChatChannel.System.
    /// </summary>
    public int channel = 1;
    /// <summary>
    /// Created with each instance, so chatVoice is non-null unless it is replaced.
    /// </summary>
    public ChatVoice chatVoice = new ChatVoice();
}
