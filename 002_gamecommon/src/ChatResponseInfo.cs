/*
 * Holds one received chat message for the chat UI, where several property setters do work on
 * assignment instead of only storing a value. Setting name may tag a cross-server sender, content
 * always passes through emotion replacement, redPacketInfo and funcChatData rewrite content from
 * localized words and config tables, and msgId loads the system message template. These setters
 * read other fields, so assignment order matters: type and serverIdName before name, playerId
 * before redPacketInfo, and msgId before a lottery-kind funcChatData. Voice playback is
 * coordinated through static fields on GlobalDefine so that one message's voice plays at a time.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;


/// <summary>
/// Values of FuncChatData.msgtype that the funcChatData setter switches on. Ship and Transaction
/// reach empty cases and HomePlantHelp has no case, so all three leave content as it was.
/// </summary>
public class FuncChatDataConst
{

    public const int TaskHelp = 1;  //求助
    public const int Ship = 2;  //船
    public const int Transaction = 3;  //护送
    public const int ThreeReward = 4;  //中奖
    public const int AnswerHelp = 5; // 答题求助
    public const int AnswerHelpReply = 6; // 回复答题求助
    public const int HomePlantHelp = 7;
}

public class ChatResponseInfo
{
    /// <summary>
    /// Model references cached once by the constructor and read by vipLv.
    /// </summary>
    private FriendModel _friendModel;
    private VIPModel _vipModel;
    private LoginModel _loginModel;

    public int type;                                                      //消息分类
    public int messageProtocalType;                                 // 频道协议正常向/社交协议，正常向
    public uint playerId;                                            //玩家Id
    private string _realName;
    private string _name;                                           //玩家姓名
    public int level;                                               //玩家等级
    public int career;                                              //玩家职业
    public int fightValue;                                          //玩家战斗力
    public string clubName;                                         //玩家帮派名
    public int iconId;                                              //玩家头像
    public int headBgId;                                             //玩家头像框Id

    public int time;                                                //消息发送时间
    public int linkPlace;                                           //聊天长度有效位置
    private string _content = " ";                                         //聊天内容
    public ChatItemsInfo chatItemInfo = new ChatItemsInfo();        //聊天物品TLV
    public ChatVoice chatVoice = new ChatVoice();                   //聊天语音TLV
    public int privatePersonChatId = 0;                             //与该玩家私聊的ID——用来做索引；
    /// <summary>
    /// Positional parameters read by index: slot 1 is the good-voice title, slot 2 the beauty title
    /// and slot 3 the VIP level shown outside the VIP channel; slot 0 is not read here.
    /// </summary>
    public List<int> chatIparam = new List<int>();                  //聊天TLV
    /// <summary>
    /// The name setter appends this to the sender name, and fullName wraps it in color. Both do so
    /// only when the local player is in cross-server mode and the message is on the cross channel.
    /// </summary>
    public string serverIdName = "";                                //服务器ID字符串——也会用来判断是跨服信息
    public string serverName = "";                                  //服务器名字，仅用于转换serverIdName

    public int chatBgId = 0;                                        //聊天框Id

    public int instructor;                                          //导师权限
    public int houseFlag;                                               //两会标识 0： 无 1：有
    /// <summary>
    /// When 1, vipLv reports 0 for non-VIP channels even if chatIparam carries a level.
    /// </summary>
    public int hideName;                                            //隐身聊天心跳  0：不隐身 1：隐身
    private PositionInfo _posInfo = new PositionInfo();             //位置信息
    private RedPacketInfo _redPacketInfo = new RedPacketInfo();     //红包信息
    public int guild_place;                                         //帮会职位：1 帮主，2 副帮，3 堂主，4 长老，5 帮众
    public bool needShowTime;                                       //私聊时，是否需要显示时间
    public object[] paramList = new object[6];                      //频道聊天协议中的param1到param6
    private FuncChatData _funcChatData;                             //功能性聊天协议请求

    public bool needCreatePlayVoice;                                //是否需要创造播放动画
    public bool isPlayedVoice;                                      //是否已播放过声音
    public bool isAutoPlayVoice = false;                            //是否继续连续播放语音

    public bool isHistroyInfo;                                      // 是不是历史记录上来的信息
    public bool isRead;                                             // 是否是已读
    public List<int> channelList = new List<int>();
    public Action<object> playVoiceCallback;
    public string clientKey;                                        //前端唯一的key，用于区分每条聊天的key最好是由服务器和后端生成
    private int _msgId;
    public ConfigSystemmessage template;                           //系统/本地提示的模板

    public ChatResponseInfo()
    {
        // The lookups happen at construction, so ModelManager must already hold these models
        // whenever a message is built.
        _friendModel = ModelManager.Get<FriendModel>();
        _vipModel = ModelManager.Get<VIPModel>();
        _loginModel = ModelManager.Get<LoginModel>();
    }

    public String name
    {
        get { return _name; }
        set
        {
            // The raw value is kept in _realName for fullName, while _name may carry the server
            // tag. For example, "Hero" with serverIdName "[S3]" on the cross channel in
            // cross-server mode is stored as "Hero[S3]". The condition is checked only here, so
            // type and serverIdName must be assigned first, and changing them later does not
            // update _name.
            _realName = value;
            if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer && type == (int)MessageChannel.cross)
            {
                _name = value + serverIdName;
            }
            else
            {
                _name = value;
            }
        }
    }

    public string fullName
    {
        get
        {
            // Rebuilt on every read from _realName, so here the tag is wrapped in a green color
            // tag rather than appended as the plain suffix kept in name.
            if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer && type == (int)MessageChannel.cross)
            {
                return _realName + "<color=#75BB29>" + serverIdName + "</color>";
            }
            return _realName;
        }
    }
    public String content
    {
        get { return _content; }

        set
        {
            // Every assignment goes through this replacement, including those made by the red
            // packet and function chat handlers below, so the stored content is already converted.
            value = MessageDecodeUtil.ReplaceEmotionStr(value);
            _content = value;
        }
    }
    public PositionInfo posInfo
    {
        get { return _posInfo; }
        set { _posInfo = value; }

    }
    public RedPacketInfo redPacketInfo
    {
        get { return _redPacketInfo; }
        set
        {

            _redPacketInfo = value;
            // A null assignment is replaced by an empty RedPacketInfo so readers never see null;
            // only a non-null value rewrites content.
            if (_redPacketInfo == null)
            {
                _redPacketInfo = new RedPacketInfo();
            }
            else
            {
                content = string.Format(LanguageManager.GetWord(1000366), redPacketInfo.red_packet_uid);
                // The guild red packet notice is sent only for packets from other players,
                // compared by playerId, so playerId must be set before this property.
                if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null
                    && RoleControl.SelfData.SyncData.playerid != playerId)
                {
                    EventManager.Send(EventEnum.OnGuildRedWalletNotice, redPacketInfo.red_packet_uid);
                }
            }
            // An empty leave message is filled with a default localized word on both paths.
            if (_redPacketInfo.leave_message == "") _redPacketInfo.leave_message = LanguageManager.GetWord(1000367);
        }
    }

    public FuncChatData funcChatData
    {
        get
        {
            return _funcChatData;
        }
        set
        {
            _funcChatData = value;
            // The value is stored first, so a null value or an empty msgid keeps the data but
            // skips content building.
            if (_funcChatData == null || _funcChatData.msgid == "")
            {
                return;
            }
            switch (_funcChatData.msgtype)
            {
                case FuncChatDataConst.TaskHelp:
                    // paramint[0] carries the task id, defaulting to 0 when the list is empty. A
                    // missing task config stops processing with content untouched.
                    var taskId = _funcChatData.paramint.Count > 0 ? _funcChatData.paramint[0] : 0;
                    var taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
                    if (taskConfig == null)
                    {
                        return;
                    }
                    // ishelp 1 builds a help request, 0 builds a plain task link, and any other
                    // value leaves content as is.
                    if (_funcChatData.ishelp == 1)
                    {
                        HandlerTaskHelp(taskConfig);

                    }
                    else if (_funcChatData.ishelp == 0)
                    {
                        HandlerTaskDisplay(taskConfig);
                    }
                    break;
                case FuncChatDataConst.Ship:
                    break;
                case FuncChatDataConst.Transaction:
                    break;
                case FuncChatDataConst.ThreeReward:
                    HandlerThreeReward();
                    break;
                case FuncChatDataConst.AnswerHelp:
                    HandleAnswerHelp();
                    break;
                case FuncChatDataConst.AnswerHelpReply:
                    HandleAnswerHelpReply();
                    break;
            }
        }
    }

    private void HandlerThreeReward()
    {
        // Relies on template having been loaded by msgId before funcChatData is assigned.
        // paramstring slots 0 and 2 fill placeholders {0} and {1}; slot 1 is skipped.
        if (template != null)
        {
            string showText = string.Format(template.Context, funcChatData.paramstring[0], funcChatData.paramstring[2]);
            content = showText;
        }
    }

    private void HandlerTaskHelp(ConfigTaskconfig taskConfig)
    {
        string showText = "";

        // operationtype 0 posts a help request and 1 announces completion; other values change
        // nothing.
        if (_funcChatData.operationtype == 0)
        {
            if (taskConfig.TaskCategory == TaskCategory.Story)
            {
                // The task ID follows the percent sign in the href, so the link carries both the
                // action and the task; for example, task 1203 gives taskHelpApplyTeam%1203.
                showText += string.Format("<a href=taskHelpName>[{0}]</a>" +
                                          "<a href=taskHelpApplyTeam%{1}>{2}</a>", taskConfig.Title, taskConfig.ID,
                    LanguageManager.GetWord(1000369));
            }
            else if (taskConfig.TaskCategory == TaskCategory.CollectTask)
            {
                var helpStr = "";
                var reqBasePassDungeonChapter = 0;
                var reqBasePassDungeonStep = 0;
                // Chapter and step come from paramint slots 1 and 2 only when at least three
                // entries exist; otherwise both stay 0 when passed to TaskTitle.
                if (_funcChatData != null && _funcChatData.paramint.Count >= 3)
                {
                    reqBasePassDungeonChapter = _funcChatData.paramint[1];
                    reqBasePassDungeonStep = _funcChatData.paramint[2];
                }
                List<string> itemStr = TaskUtil.GetTaskSubmitItemHelp(taskConfig.ID);
                // The help prefix is added only when the submit-item help yields at least two
                // strings. It fills the localized word with the sender name and those two strings.
                if (itemStr.Count >= 2)
                {
                    helpStr = string.Format(LanguageManager.GetWord(504), name, itemStr[0], itemStr[1]);
                }
                showText += helpStr;
                showText += string.Format("<a href=taskHelpName>[{0}]</a>" +
                                              "<a href=taskHelpImmediately%{1}>{2}</a>",
                    TaskUtil.TaskTitle(taskConfig.ID, reqBasePassDungeonChapter, reqBasePassDungeonStep), taskConfig.ID,
                    LanguageManager.GetWord(1000370));
            }

            // For categories other than Story and CollectTask, showText is still empty here, so
            // content becomes the empty string.
            content = showText;
        }
        else if (_funcChatData.operationtype == 1)
        {
            // Only a finished report (isfinish 1) writes content, using the task title and
            // paramstring[0]; otherwise content is unchanged.
            if (_funcChatData.isfinish == 1)
            {
                //玩家　完成　　任务
                content = showText += string.Format(LanguageManager.GetWord(1000371), taskConfig.Title, funcChatData.paramstring[0]);

            }
        }

    }
    private void HandlerTaskDisplay(ConfigTaskconfig taskConfig)
    {
        string showText = "";
        var reqBasePassDungeonChapter = 0;
        var reqBasePassDungeonStep = 0;
        // Same chapter and step rule as the collect-task help: they are read only when paramint
        // has at least three entries.
        if (_funcChatData != null && _funcChatData.paramint.Count >= 3)
        {
            reqBasePassDungeonChapter = _funcChatData.paramint[1];
            reqBasePassDungeonStep = _funcChatData.paramint[2];
        }

        // For example, task 1203 produces a taskDisplay%1203 link whose visible text is the
        // bracketed task title.
        showText += string.Format("<a href=taskDisplay%{0}>[{1}]</a>", taskConfig.ID,
            TaskUtil.TaskTitle(taskConfig.ID, reqBasePassDungeonChapter, reqBasePassDungeonStep));
        content = showText;
    }

    public int msgId
    {
        get { return _msgId; }
        set
        {
            _msgId = value;
            // _msgId is updated even when the lookup fails. In that case the error is logged and
            // template keeps its previous value.
            ConfigSystemmessage configSystemMessage =
                ConfigManager.GetConfig<ConfigSystemmessage>(_msgId);
            if (configSystemMessage == null)
            {
                Log.LogError("configSystemMessage   Id = " + _msgId + "未找到");
                return;
            }

            template = configSystemMessage;
        }
    }

    private void HandleAnswerHelp()
    {
        // paramint[1] holds the puzzle id, so paramint must have at least two entries. The
        // localized word is followed by an answerhelp link whose text is the puzzle title.
        ConfigPuzzle puzzle = ConfigManager.GetConfig<ConfigPuzzle>(funcChatData.paramint[1]);
        var words = LanguageManager.GetWord(1000374) + "<a href=answerhelp>[{0}]</a>";
        if (words == null)
        {
            Debug.LogWarning(LanguageManager.GetWord(1000375) + puzzle.ID);
            return;
        }

        content = string.Format(words, puzzle.title);
    }

    private void HandleAnswerHelpReply()
    {
        // {0} gets paramstring[0], and {1} gets the option at index paramint[2] of the puzzle
        // whose id is paramint[1], closed by a tag in the green quality color. paramint needs at
        // least three entries, and that index must fall within options.
        var format = LanguageManager.GetWord(1000376) +
            ColorUtil.ToHexString(ColorUtil.Colors32[QualityType.Green]) + ">{1}</color>";

        ConfigPuzzle puzzle = ConfigManager.GetConfig<ConfigPuzzle>(funcChatData.paramint[1]);
        content = string.Format(format, funcChatData.paramstring[0],
            puzzle.options[funcChatData.paramint[2]]);
    }

    /// <summary>
    /// 好声音的称号ID
    /// </summary>
    public int GoodVoiceTitleId
    {
        get
        {
            // For example, chatIparam [5, 12] gives 12 here but 0 from BeautyTileId, which needs a
            // third entry.
            if (chatIparam.Count >= 2)
            {
                return chatIparam[1];
            }
            return 0;
        }
    }

    /// <summary>
    /// 美女的称号ID
    /// </summary>
    public int BeautyTileId
    {
        get
        {
            if (chatIparam.Count >= 3)
            {
                return chatIparam[2];
            }
            return 0;
        }
    }

    public int vipLv
    {
        get
        {
            // On the VIP channel the level comes from live data: the local VIP model for the
            // player's own message, the friend list for others, and 0 for senders who are not
            // friends.
            if (type == (int)MessageChannel.vip)
            {
                if (playerId == RoleModel.PlayerId)//点击自己的vip等级
                {
                    return _vipModel.vipLv;
                }
                else
                {
                    FriendItemInfo item = _friendModel.friendItemInfoList.GetFriendItemInfoById(playerId);
                    if (item != null)
                    {
                        return item.friendStruct.vip_lv;
                    }
                }
            }
            else
            {
                // Other channels read the level carried with the message; for example, chatIparam
                // [0, 0, 0, 6] gives 6 unless hideName is 1.
                if (chatIparam.Count >= 4 && hideName == 0)
                {
                    return chatIparam[3];
                }
            }
            return 0;
        }
    }

    public void PlayChatVoice()
    {
        // Playback starts only when the message has a voice, no other voice is marked as playing
        // and no singing is active. A second call while a voice plays is therefore ignored.
        if (chatVoice.voiceid != "" && GlobalDefine.playingVoiceID == "" && !SingModel.IsSingPlaying)//只有未播放的时候才继续播放
        {
            // The id is claimed before the download starts, which stops other messages from
            // starting playback during the fetch.
            GlobalDefine.playingVoiceID = chatVoice.voiceid;
            GlobalDefine.chatResponseInfo = this;
            // Runs the fetch as a coroutine on Main.Instance, which then calls BeginPlayVoice.
            Main.Instance.StartCoroutine(HttpManager.Instance.IGetVoice(chatVoice.voiceid, BeginPlayVoice));
        }
    }

    private void BeginPlayVoice(object data)
    {
        // The fetched data argument is not read. The start of playback is signalled through the
        // begin event, which carries this message.
        EventManager.Send(EventEnum.onBeginPlayAudio, this);
        // The timer fires after the voice duration. Its callback clears the global playing id
        // before invoking playVoiceCallback, so a callback that starts the next message's voice
        // passes the guard in PlayChatVoice. It then unregisters its own timer and sends the end
        // event.
        TimerManager.Regist(chatVoice.voicetime, (int index) =>
        {
            isPlayedVoice = true;
            isAutoPlayVoice = true;
            GlobalDefine.playingVoice = false;
            GlobalDefine.playingVoiceID = "";
            if (playVoiceCallback != null)
            {
                playVoiceCallback(null);
            }
            TimerManager.UnRegist(index);
            EventManager.Send(EventEnum.onEndPlayAudio, this);
        });
    }

}
public class ChatItemsInfo
{
    public int itemId;   //物品ID
    public int isBind; //绑定状态：0 未绑定 1绑定
    public int expiryDate;  //物品结束时间
    public int type;  //为0时 则是itemid为实际的itemid, 为1的时候，为装备的uid
    public uint uid;  //造成物品独一性的ID，玩家私有
    public string sparam; // 物品额外参数，包括物品的强度等
}
/// <summary>
/// 系统发的消息
/// </summary>
public class ChatSystemResponseInfo
{
    /// <summary>
    /// Same lookup rule as ChatResponseInfo.msgId: _msgId changes even when no config is found, and
    /// template then keeps its previous value.
    /// </summary>
    private int _msgId;
    public ConfigSystemmessage template;                //系统/本地提示的模板
    public int msgId
    {
        get { return _msgId; }
        set
        {
            _msgId = value;
            ConfigSystemmessage configSystemMessage =
                ConfigManager.GetConfig<ConfigSystemmessage>(_msgId);
            if (configSystemMessage == null)
            {
                Log.LogError("configSystemMessage   Id = " + _msgId + "未找到");
                return;
            }

            template = configSystemMessage;
        }
    }
    /// <summary>
    /// Holds five parameter slots, one fewer than ChatResponseInfo.paramList.
    /// </summary>
    public object[] paramList = new object[5];                      //频道聊天协议中的param1到param5
}
/// <summary>
/// 聊天栏Item数据
/// </summary>
public class LinkItemInfo
{
    public string chatInputDisplayContent;//点开链接，选择赠送时，添加这段字符
    public int templateId;//链接对应的物品模板ID
    public int itemType;//链接类型 普通道具：1，装备：2，强化装备：3，套装：4，圣兽：5
    public int param1;//不同链接类型对应消息来源不同的参数
    public int param2;
    public int param3;
    public string sparam4 = string.Empty;
}
/// <summary>
/// 倒映墓碑信息
/// </summary>
public class SystemDataInfo
{
    public string content;
}
