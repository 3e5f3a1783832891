/*
 * Validates and sends outgoing chat, and supplies lookup helpers for chat display. ChannelSendMsg
 * checks the pending link, strips symbols, and runs CheckCanSendMsg (content checks, then
 * per-channel checks). It then expands item links and calls the channel's request on ChatModel,
 * all through the shared chatModel.chatLinkRequestInfo. Other helpers map between tab indexes,
 * channel values and setting key names, build quad rich-text tags, and pick bubbles and title
 * text. Static state is set in the static constructor and shared by every caller: the per-channel
 * small-window toggles from PlayerPrefs, the login chat delay and the three-message repeat buffer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class ChatUtil
{
    public const string talkMonitorRegURL = "http://cdn.example/rules/auto_reg_c.json";

    //世界聊天等级限制
    public const int EMOTION_EX_WIDTH = 0;				//换行占位符宽度
    /// <summary>
    /// Cached once a lookup succeeds; a null result is looked up again on each access, since the
    /// cache test is against null.
    /// </summary>
    static ConfigConstconfig _wordLvConstConfig = null;
    /// <summary>
    /// CheckChannelCanSendMsg compares the player level against its ConstValue for the World and
    /// Current channels.
    /// </summary>
    static public ConfigConstconfig WordLvConstConfig
    {
        get
        {
            if (_wordLvConstConfig == null)
            {
                _wordLvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(2001); ;
            }
            return _wordLvConstConfig;
        }
    }
    //私聊等级限制
    static ConfigConstconfig _privateChatLvConstConfig = null;
    /// <summary>
    /// Cached the same way as WordLvConstConfig; the channel-20 branch of CheckChannelCanSendMsg
    /// uses it as a minimum level.
    /// </summary>
    public static ConfigConstconfig privateChatLvConstConfig
    {
        get
        {
            if (_privateChatLvConstConfig == null)
            {
                _privateChatLvConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(2025);
            }
            return _privateChatLvConstConfig;
        }
    }
    //数据
    static public ChatModel chatModel
    {
        get
        {
            return ModelManager.Get<ChatModel>();
        }
    }

    #region 发送接口

    /// <summary>
    /// Returns false only when validation fails, and then the pending link data is kept for the
    /// next try. On success the request goes through the shared chatLinkRequestInfo, and link data
    /// is cleared for every channel.
    /// </summary>
    static public bool ChannelSendMsg(int channel, string content)
    {

        //说话取消
        if (chatModel.chatLinkRequestInfo.linkItemInfo != null)
        {
            string tipStr = chatModel.chatLinkRequestInfo.linkItemInfo.chatInputDisplayContent;
            // If the player has deleted the link's placeholder text from the input, the pending
            // link is dropped before validation so it isn't attached to an unrelated message.
            if (content.IndexOf(tipStr) == -1)
            {
                chatModel.ClearChatLinkData();
            }
        }

        //去除屏蔽字
        string notFilter = UITextHelper.StripSymbols(content);
        // Validation sees the stripped text, so if stripping leaves nothing, the empty-content
        // check rejects the message.
        content = notFilter;

        if (!CheckCanSendMsg(content, channel))
        {
            return false;
        }
        // Item placeholders are expanded only after validation, so the length limit counts the
        // text as typed rather than the expanded link markup.
        content = MessageDecodeUtil.ReplaceItemStr(content, chatModel.chatLinkRequestInfo);
        // The channel request methods read the text from this shared object, so it must be set
        // before the switch.
        chatModel.chatLinkRequestInfo.content = content;

        switch (channel)
        {
            case ChatChannel.World:
                    chatModel.OnMsgWorldChatRequest(chatModel.chatLinkRequestInfo);
                break;

            case ChatChannel.Current:
                    chatModel.OnMsgCurSceneChatRequest(chatModel.chatLinkRequestInfo);
                break;
           
            case ChatChannel.Club:
                    chatModel.OnMsgGuildChatRequest(chatModel.chatLinkRequestInfo);
                break;

            case ChatChannel.Team:
                    chatModel.OnMsgTeamChatRequest(chatModel.chatLinkRequestInfo);
                break;
            
            case ChatChannel.CampChannel:
                    chatModel.OnMsgCampChatRequest(chatModel.chatLinkRequestInfo);
                break;

            // InTeam and unlisted channels pass validation but send nothing; link data is still
            // cleared and true is returned.
            case ChatChannel.InTeam:
                break;
            default:
                break;
        }

        chatModel.ClearChatLinkData();
        return true;
    }
    #endregion

    #region 检测1是否可以发消息
    /// <summary>
    /// &amp;&amp; short-circuits, so the channel checks run only after the content passes. Those
    /// checks record World messages in the repeat buffer and show cooldown tips.
    /// </summary>
    static public bool CheckCanSendMsg(string content, int channel)
    {
        return CheckContentCanSendMsg(channel, content) && CheckChannelCanSendMsg(channel, content);
    }


    static public bool CheckContentCanSendMsg(int channel, string content = "")
    {
        if (content == "")
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000392));
            return false;
        }
        // Only the space character is removed, so text made of other whitespace passes this check.
        string strTemp = content.Replace(" ", "");
        if (strTemp == "")
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000392));
            return false;
        }

        //登陆后两分钟内不能发送消息是空格
        int curTime = Util.GetLoginSucTime();
        // World messages are blocked while curTime is below loginSucLimTimeToChat, unless a
        // loudspeaker mode is active. The tip shows the remainder: a limit of 120 with curTime 45
        // shows 75.
        if (channel == ChatChannel.World && curTime < loginSucLimTimeToChat
            && UIManager.Instance.GetWndIntance<WndChat>().loudSpeakerState == LoudSpeakerState.None)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(41004, loginSucLimTimeToChat - curTime));

            return false;
        }
        //派发任务只能发送到公会、场景和世界
        if (chatModel.chatLinkRequestInfo.linkItemInfo != null &&
            (ushort)chatModel.chatLinkRequestInfo.linkItemInfo.itemType == (ushort)ChatLinkItemInfo.ItemType.FlashTask &&
            channel != ChatChannel.Club &&
            channel != ChatChannel.Current &&
            channel != ChatChannel.World)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000393));
            return false;
        }

        int length = StringUtil.GetStringCount(content);
        // Length is counted with StringUtil.GetStringCount, not string.Length. The limit is config
        // 2022's ConstValue, or 30 when that config is missing.
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(2022);
        int maxCount = 30;
        if (constConfig != null)
        {
            maxCount = (int)constConfig.ConstValue;
        }
        // Channel 16 is exempt from the length limit.
        if (channel != 16 && length > maxCount)
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format(LanguageManager.GetWord(1000394), maxCount));
            return false;
        }
        return true;
    }
    #endregion

    #region 检测队伍、俱乐部、派任务和世界 cd时间
    static public bool CheckChannelCanSendMsg(int channel, string content = "")
    {
        // Read once up front; at or above notNeedCheckCDTimeLV (300), the World and Current
        // cooldown checks are skipped.
        int mainRoleLv = RoleControl.MainRole.RoleBaseData._level;
        switch (channel)
        {
            // World runs a level gate, then the cooldown, then the repeat filter, and each failure
            // shows a tip and returns false. The level gate is skipped when any link in the role
            // chain or the config is null.
            case ChatChannel.World:
                //等级
                if (RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null && RoleControl.MainRole.RoleBaseData.SyncData.player != null
                   && WordLvConstConfig != null && RoleControl.MainRole.RoleBaseData.SyncData.player.level < (int)WordLvConstConfig.ConstValue)
                {
                    QuickTips.ShowMsg(LanguageManager.GetError(3001));
                    return false;
                }
                //cd
                if (mainRoleLv < notNeedCheckCDTimeLV)
                {
                    int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.WorldChat);
                    // An active loudspeaker mode bypasses the World cooldown, as it does the login
                    // delay.
                    if (time > 0 && UIManager.Instance.GetWndIntance<WndChat>().loudSpeakerState == LoudSpeakerState.None)
                    {
                        chatModel.ClearRecordStr();
                        string timeStr = string.Format(LanguageManager.GetWord(1000360), time);
                        QuickTips.ShowMsg(timeStr);
                        return false;
                    }

                }
                //记条数
                if (content != "")
                {
                    // Ring buffer of the last three World messages. The list grows to three
                    // entries and is then overwritten slot by slot, with wordFilterIndex wrapping
                    // at 3.
                    if (wordFilterIndex >= 3)
                    {
                        wordFilterIndex = 0;
                    }
                    if (wordChannelIntelligentFilterList.Count >= 3)
                    {
                        wordChannelIntelligentFilterList[wordFilterIndex] = content;
                    }
                    else
                    {
                        wordChannelIntelligentFilterList.Add(content);
                    }


                    // Sending "hi" three times fills [hi,hi,hi] and rejects the third. The index
                    // isn't advanced on rejection, so a fourth "hi" overwrites slot 2 with the
                    // same text and is rejected again, until different text breaks the match.
                    if (wordChannelIntelligentFilterList.Count >= 3 &&
                    wordChannelIntelligentFilterList[0] == wordChannelIntelligentFilterList[1] &&
                    wordChannelIntelligentFilterList[0] == wordChannelIntelligentFilterList[2]
                    )
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000395));
                        OptionCDManager.RemoveCD(OptionCDType.WorldChat);
                        return false;
                    }
                    wordFilterIndex++;
                }
                break;

            case ChatChannel.Current:
                //等级
                if (RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null && RoleControl.MainRole.RoleBaseData.SyncData.player != null
                && WordLvConstConfig != null && RoleControl.MainRole.RoleBaseData.SyncData.player.level < (int)WordLvConstConfig.ConstValue)
                {
                    QuickTips.ShowMsg(LanguageManager.GetError(3001));
                    return false;
                }
                // Current has the same level gate as World, but no loudspeaker bypass and no
                // repeat filter.
                if (mainRoleLv < notNeedCheckCDTimeLV)
                {
                    //cd
                    int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.CurrentChat);
                    if (time > 0)
                    {
                        chatModel.ClearRecordStr();
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000360), time));
                        return false;
                    }
                }

                break;

            case ChatChannel.Club:
                //cd
                {
                    // Club checks the cooldown before membership. Membership here means a
                    // non-empty guild_name in the sync data, whereas CheckSendTaskCanSend asks
                    // GuildModel instead.
                    int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.ClubChat);

                    if (time > 0)
                    {
                        chatModel.ClearRecordStr();
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000360), time));
                        return false;
                    }
                }

                //入团
                RoleSelf role = RoleControl.MainRole;
                if (string.IsNullOrEmpty(role.RoleBaseData.SyncData.guild_name))
                {
                    chatModel.ClearRecordStr();
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000358));
                    return false;
                }

                break;
            case ChatChannel.Team:
                //cd
                {
                    // Team checks the cooldown first, then requires TeamModel to report the player
                    // in a team.
                    int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.TeamChat);

                    if (time > 0)
                    {
                        chatModel.ClearRecordStr();
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000360), time));
                        return false;
                    }
                }
                //入队

                if (!ModelManager.Get<TeamModel>().IsInTeam())
                {
                    chatModel.ClearRecordStr();
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000357));
                    return false;
                }

                break;
            case ChatChannel.CampChannel:
                //cd
                {
                    // Camp checks only its cooldown.
                    int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.Camp);
                    if (time > 0)
                    {
                        chatModel.ClearRecordStr();
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000360), time));

                        return false;
                    }
                }

                break;

            case 20:
                // When the config is missing, the level check is skipped entirely; otherwise the
                // tip shows the required level.
                int level = privateChatLvConstConfig != null ? (int)privateChatLvConstConfig.ConstValue : 0;
                if (privateChatLvConstConfig != null && RoleControl.MainRole.RoleBaseData.SyncData.player.level < level)//战队等级
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(41010, level));
                    return false;
                }
                break;
        }
        // Channels without a case here, such as InTeam, pass unchecked.
        return true;
    }
    
    #endregion

    #region 检测派任务cd
    /// <summary>
    /// The SendTaskDisplay cooldown applies on every channel. After it, Club needs
    /// IsInGuildByGuildId and Team needs IsInTeam; other channels pass.
    /// </summary>
    static public bool CheckSendTaskCanSend(int channel)
    {
        int cd = OptionCDManager.CheckOptionIsInCd(OptionCDType.SendTaskDisplay);
        if (cd > 0)
        {
            string str = string.Format(LanguageManager.GetWord(1000360), cd);
            QuickTips.ShowMsg(str);
            return false;
        }

        switch (channel)
        {
            case ChatChannel.Club:
                if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000358));
                    return false;
                }
                break;
            case ChatChannel.Team:
                if (!ModelManager.Get<TeamModel>().IsInTeam())
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000357));
                    return false;
                }
                break;
            default:
                break;
        }
        return true;
    }

    #endregion

    #region 服务器接受到的信息判断是否添加到聊天小窗口
    /// <summary>
    /// Decides whether a received message is also shown in the small chat window; it is shown only
    /// if no rule below rejects it.
    /// </summary>
    static public bool IsAddSmallChatList(ChatResponseInfo info)
    {
        //中毒留言不添加到小聊天小窗口
        if (info.type == ChatChannel.PrivateChat)
        {
            return false;
        }

        // System tips for gaining items (msgId 2006) never reach the small window.
        if(info.msgId == addItemSystemInfoTipId)
        {
            return false;
        }
        // The per-channel toggle is looked up by setting name. InTeam messages follow the
        // "teamChannel" toggle. Team maps to "" and skips this check, as does any channel whose
        // name isn't among the keys the static constructor adds.
        if (AddToSmallChatDic.ContainsKey(GetChannelNameByChatChanel(info.type)) && !AddToSmallChatDic[GetChannelNameByChatChanel(info.type)])
        {
            return false;
        }
        // A message tagged for System reaches the small window only if it is also tagged
        // MainUISystemMsg.
        if (info.channelList.IndexOf(ChatChannel.System) > -1 && info.channelList.IndexOf(ChatChannel.MainUISystemMsg) == -1)
        {
            return false;
        }
        return true;
    }
    #endregion

    #region 聊天频道和枚举转化
    /// <summary>
    /// Maps chat-window tab indexes 0–8 to channels; an unknown index gives World.
    /// </summary>
    static public int GetChatChatChannelByIndex(int index)
    {
        int channel = ChatChannel.World;
        switch (index)
        {
            case 0:
                channel = ChatChannel.System;
                break;
            case 1:
                channel = ChatChannel.InTeam;
                break;
            case 2:
                channel = ChatChannel.Team;
                break;
            case 3:
                channel = ChatChannel.Club;
                break;
            case 4:
                channel = ChatChannel.World;
                break;
            case 5:
                channel = ChatChannel.Current;
                break;
            case 6:
                channel = 21;
                break;
            case 7:
                channel = 19;
                break;
            case 8:
                channel = 20;
                break;
        }

        return channel;
    }

    /// <summary>
    /// Inverse of GetChatChatChannelByIndex; an unknown channel gives 0, the System tab.
    /// </summary>
    static public int GetIndexByChannel(int channel)
    {
        int index = 0;
        switch (channel)
        {
            case ChatChannel.System:
                index = 0;
                break;
            case ChatChannel.Club:
                index = 3;
                break;
            case ChatChannel.Team:
                index = 2;
                break;
            case ChatChannel.InTeam:
                index = 1;
                break;
            case ChatChannel.World:
                index = 4;
                break;
            case ChatChannel.Current:
                index = 5;
                break;
            case 21:
                index = 6;
                break;
            case 19:
                index = 7;
                break;
            case 20:
                index = 8;
                break;
        }

        return index;
    }


    //根据小聊天监听界面的index得到服务器枚举
    static public int GetChannelBySmallChatIndex(int index)
    {
        // Small-window tab indexes use their own order. Index 0 gives the literal channel 0, and
        // an unknown index gives World.
        int channel = ChatChannel.World;
        switch (index)
        {
            case 0:
                channel = 0;
                break;
            case 1:
                channel = ChatChannel.World;
                break;
            case 2:
                channel = ChatChannel.Club;
                break;
            case 3:
                channel = ChatChannel.InTeam;
                break;
            case 4:
                channel = ChatChannel.Current;
                break;
            case 6:
                channel = ChatChannel.System;
                break;
            case 5:
                channel = ChatChannel.CampChannel;
                break;
        }

        return channel;
    }

    //设置界面index和channel映射
    static public string GetSetChannelChatChannelNameByIndex(int index)
    {
        // Settings tab indexes 0–5 map to the key names that AddToSmallChatDic and PlayerPrefs
        // use. "campChannel" isn't among the keys the static constructor adds, and any other index
        // gives "".
        string channelName = "";
        switch (index)
        {
            case 0:
                channelName = "wordChannel";
                break;
            case 1:
                channelName = "clubChannel";
                break;
            case 2:
                channelName = "currentChannel";
                break;
            case 3:
                channelName = "teamChannel";
                break;
            case 5:
                channelName = "systemChannel";
                break;
            case 4:
                channelName = "campChannel";
                break;
            default:
                break;
        }
        return channelName;
    }


    static public string GetChannelNameByChatChanel(int channel)
    {
        // Team maps to "" while InTeam uses "teamChannel". PrivateChat has a name but no toggle
        // key.
        string channelName = "";
        switch (channel)
        {
            case ChatChannel.World:
                channelName = "wordChannel";
                break;
            case ChatChannel.Club:
                channelName = "clubChannel";
                break;
            case ChatChannel.InTeam:
                channelName = "teamChannel";
                break;
            case ChatChannel.Current:
                channelName = "currentChannel";
                break;
            case ChatChannel.System:
                channelName = "systemChannel";
                break;

            case ChatChannel.PrivateChat:
                channelName = "privateChannel";
                break;
            default:
                break;
        }
        return channelName;
    }


    /// <summary>
    /// Per-channel on/off switches for the small chat window, filled from PlayerPrefs in the static
    /// constructor and read by IsAddSmallChatList.
    /// </summary>
    static public Dictionary<string, bool> AddToSmallChatDic = new Dictionary<string, bool>();

    #endregion

    #region  //获取rich tag
    /// <summary>
    /// 获取Emotion文字和Quad的图文混排的rich tag
    /// </summary>
    static public string GetEmotionRichTextTag(string name)
    {
        string tag = "";
        ConfigEmotion config = GetEmotionConfigByName(name);
        int w = 40;
        int h = 40;
        if (config != null)
        {
            // Frame "1,2" with name "smile" gives "smile_1,smile_2". A config 24 wide and 32 high
            // then yields <quad name=emoji|smile_1,smile_2| |32 size=24 width=1 />, with height in
            // the name and width as size. With no config the result is "".
            List<string> resList = StringUtil.FormatStr2List(config.frame, ',');
            string resourceName = "";
            for (int i = 0; i < resList.Count; i++)
            {
                if (i == resList.Count - 1)
                {
                    resourceName = resourceName + name + "_" + resList[i];
                }
                else
                {
                    resourceName = resourceName + name + "_" + resList[i] + ",";
                }

            }

            w = config.width;
            h = config.height;
            tag = string.Format("<quad name=emoji|{0}| |{1} size={2} width=1 />", resourceName, h, w);
        }

        return tag;
    }

    /// <summary>
    /// （带参数）获取Emotion文字和Quad的图文混排的rich tag
    /// </summary>
    static public string GetRichTextTag(string altas, string resourceName, string tagWithParam, float width, float height)
    {
        string tag = "";

        // Width goes into the fourth name field and height into size, the reverse of
        // GetEmotionRichTextTag's order.
        tag = string.Format("<quad name={0}|{1}|{2}|{3} size={4} width=1 />", altas, resourceName, tagWithParam, width, height);

        return tag;
    }

    static private ConfigEmotion GetEmotionConfigByName(string name)
    {
        // Linear scan of all emotion configs. Stored names carry a trailing underscore, so "smile"
        // matches a config named "smile_"; the first match wins, and null means no match.
        List<ConfigBase> res = ConfigManager.GetConfigs<ConfigEmotion>();
        for (int i = 0; i < res.Count; i++)
        {
            ConfigEmotion configEmotion = res[i] as ConfigEmotion;
            if (configEmotion.name == name + "_")
            {
                return configEmotion;
            }
        }
        return null;
    }

    #endregion

    #region 获取聊天名字
    static public bool IsInCampScene()
    {
        // True only in the three Hunte scene ids; false when no scene is loaded.
        SceneBase curScene = SceneControl.CurScene;
        if (curScene != null)
        {
            if (curScene.SceneId == SceneConst.Scene_Hunte_Fight
                || curScene.SceneId == SceneConst.Scene_Hunte
                || curScene.SceneId == SceneConst.Scene_Hunte_Fight_Mon)
            {
                return true;
            }
        }
        return false;
    }

    static public string GetChannelName(int channel)
    {
        // Returns a localized label; JUNJI, GUILDBENT, GM and unknown channels give "".
        string str = "";
        switch (channel)
        {
            case ChatChannel.System:
                str = LanguageManager.GetWord(1000396);
                break;
            case ChatChannel.World:
                str = LanguageManager.GetWord(1000397);
                break;
            case ChatChannel.Current:
                str = LanguageManager.GetWord(1000398);
                break;
            case ChatChannel.Club:
                str = LanguageManager.GetWord(1000399);
                break;
            case ChatChannel.InTeam:
                str = LanguageManager.GetWord(1001399);
                break;
            case ChatChannel.Team:
                str = LanguageManager.GetWord(1000400);
                break;
            case ChatChannel.CampChannel:
                str = LanguageManager.GetWord(1000401);
                break;
            case ChatChannel.PrivateChat:
                str = LanguageManager.GetWord(1000402);
                break;
            case ChatChannel.JUNJI:
                break;
            case ChatChannel.GUILDBENT:
                break;
            case ChatChannel.GM:
                break;
            default:
                break;
        }
        return str;
    }

    #endregion

    #region  俱乐部title表处理

    static public string GetClubTitle(int id)
    {
        string str = "";
        // Wraps the post name in a color tag; an unknown id gives "".
        ConfigGuildpermissionconfig config = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(id);
        if (config != null)
        {
            str = "<color=#72c914>" + config.PostName + "</color>";
        }
        return str;
    }

    #endregion

    #region 气泡表

    /// <summary>
    /// Sorts in descending order, so the highest sort value comes first.
    /// </summary>
    static System.Comparison<ConfigChatbubbleconfig> clp = (ConfigChatbubbleconfig a, ConfigChatbubbleconfig b) =>
    {
        return b.sort.CompareTo(a.sort);
    };

    /// <summary>
    /// Takes the bubble config of each owned title, skipping titles without one, and returns the
    /// bubble with the highest sort. No owned bubbles gives 0.
    /// </summary>
    static public int GetBubbleId(int chatChannel)
    {
        int bubbleId = 0;

        //既得称谓列表
        List<TitleInfo> originList = ModelManager.Get<TitleModel>().hasGetTitleList;

        //临时列表
        List<ConfigChatbubbleconfig> tempGroupBubble = new List<ConfigChatbubbleconfig>();

        for (int j = 0; j < originList.Count; ++j)
        {
            TitleInfo data = originList[j];
            int id = data.cfg.ChatBubbleId;
            ConfigChatbubbleconfig bubbleCfg = ConfigManager.GetConfig<ConfigChatbubbleconfig>(id);
            if (bubbleCfg != null)
            {
                tempGroupBubble.Add(bubbleCfg);
            }
        }

        tempGroupBubble.Sort(clp);

        //取第一个
        if (tempGroupBubble.Count > 0)
        {
            bubbleId = tempGroupBubble[0].ID;
        }

        // Bubble 1 is allowed only on channel 4; elsewhere the result becomes 0, not the next
        // bubble. Bubbles id 1 (sort 9) and id 3 (sort 5) give 1 on channel 4 and 0 on any other.
        if(bubbleId == 1 && chatChannel != 4)
        {
            bubbleId = 0;
        }

        return bubbleId;
    }

    #endregion

    #region 获取称号名称和图片
    static public string GetGoodVoiceDes(ChatResponseInfo info)
    {
        string str = "";
        // Title ids 42, 43 and 44 map to their localized rank text; any other id gives "".
        if (info.GoodVoiceTitleId == goodVoiceFristRank)
        {
            str = LanguageManager.GetWord(110026);
        }
        else if (info.GoodVoiceTitleId == goodVoiceSecondRank)
        {
            str = LanguageManager.GetWord(110027);
        }
        else if (info.GoodVoiceTitleId == goodVoiceThirdRank)
        {
            str = LanguageManager.GetWord(110028);
        }
        return str;
    }

    static public string GetBeautyDes(ChatResponseInfo info)
    {
        string str = "";
        // Title ids 55, 56 and 57 map to their localized rank text; any other id gives "".
        if (info.BeautyTileId == beautyFirstRank)
        {
            str = LanguageManager.GetWord(140017);
        }
        else if (info.BeautyTileId == beautySecondRank)
        {
            str = LanguageManager.GetWord(140018);
        }
        else if (info.BeautyTileId == beautyThirdRank)
        {
            str = LanguageManager.GetWord(140019);
        }
        return str;
    }

    static public string GetGoodVoiceIconName(ChatResponseInfo info)
    {
        string str = "";
        // Returns a sprite name for the same three voice ranks, or "".
        if (info.GoodVoiceTitleId == goodVoiceFristRank)
        {
            str = "jinMai";
        }
        else if (info.GoodVoiceTitleId == goodVoiceSecondRank)
        {
            str = "yinMai";
        }
        else if (info.GoodVoiceTitleId == goodVoiceThirdRank)
        {
            str = "tongMai";
        }
        return str;
    }

    static public string GetBeautyIconName(ChatResponseInfo info)
    {
        string str = "";
        // Returns a sprite name for the same three beauty ranks, or "".
        if (info.BeautyTileId == beautyFirstRank)
        {
            str = "xuanmeiguanjun";
        }
        else if (info.BeautyTileId == beautySecondRank)
        {
            str = "xuanmeiyajun";
        }
        else if (info.BeautyTileId == beautyThirdRank)
        {
            str = "xuanmeijijun";
        }
        return str;
    }
    #endregion

    static public List<int> systemChannelFilter = new List<int>() { 9102 };

    /// <summary>
    /// Static, so the last three World messages and the next slot to overwrite are shared by every
    /// send.
    /// </summary>
    static private List<string> wordChannelIntelligentFilterList = new List<string>();
    static private int wordFilterIndex = 0;

    /// <summary>
    /// Set once in the static constructor to config 2021's ConstValue, or to 120 without it.
    /// </summary>
    static public int loginSucLimTimeToChat;


    //4部件是否开启动画移动窗口
    static public float WND_OFFSET = 64f;
    static public float INPUT_OFFSET = 60f;

    /// <summary>
    /// The chat window's position in its two states; the Up and Down groups below give input width
    /// and button positions for each layout.
    /// </summary>
    static public Vector2 wndChatActivePos = new Vector2(0f, 298f);
    static public Vector2 wndChatInActivePos = new Vector2(0f, 0f);

    static public float wndChatUpChatInputBgWidth = 880f;
    static public Vector2 wndChatUpEmotionBtnPos = new Vector2(749f, -2f);
    static public Vector2 wndChatUpHistoryBtnPos = new Vector2(687f, -3f);
    static public Vector2 wndChatUpSendBtnPos = new Vector2(910f, -1f);
    static public Vector2 wndChatUpBigLouderSpeakerBtnPos = new Vector2(810f, 0f);

    static public float wndChatDownChatInputBgWidth = 177f;
    static public Vector2 wndChatDownEmotionBtnPos = new Vector2(45f, -8f);
    static public Vector2 wndChatDownHistoryBtnPos = new Vector2(-10f, -8f);
    static public Vector2 wndChatDownSendBtnPos = new Vector2(171f, -8f);
    static public Vector2 wndChatDownBigLouderSpeakerBtnPos = new Vector2(93f, -8f);

    //100世界小喇叭
    public static int smallLoudspeakerId = 502001;
    public static int bigLoudspeakerId = 502002;
    public static int crossServerBigLoudspeaker = 502003;
    public static int chatBigLouderSpeakerId = 2;//聊天框喇叭, 目前世界聊天一直是2

    //称号
    public static int goodVoiceFristRank = 42;
    public static int goodVoiceSecondRank = 43;
    public static int goodVoiceThirdRank = 44;
    public static int beautyFirstRank = 55;
    public static int beautySecondRank = 56;
    public static int beautyThirdRank = 57;

    public static int addItemSystemInfoTipId = 2006; //获取物品时，服务器发下来的tipid

    //转生等级判断时间
    public static int notNeedCheckCDTimeLV = 300;

    /// <summary>
    /// Runs before the first use of any ChatUtil static member. Each toggle defaults to true; a
    /// stored 0 turns it off and any other stored int keeps it on.
    /// </summary>
    static ChatUtil()
    {
        AddToSmallChatDic.Add("wordChannel", LocalSaveUtil.GetLocalDateToBool("wordChannel", true));
        AddToSmallChatDic.Add("clubChannel", LocalSaveUtil.GetLocalDateToBool("clubChannel", true));
        AddToSmallChatDic.Add("currentChannel", LocalSaveUtil.GetLocalDateToBool("currentChannel", true));
        AddToSmallChatDic.Add("teamChannel", LocalSaveUtil.GetLocalDateToBool("teamChannel", true));
        AddToSmallChatDic.Add("systemChannel", LocalSaveUtil.GetLocalDateToBool("systemChannel", true));

        //登陆cd读条件
        loginSucLimTimeToChat = 120;
        // Read only here, so a config loaded or changed after first use of ChatUtil isn't seen and
        // the limit stays at 120.
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(2021);
        if (constConfig != null)
        {
            loginSucLimTimeToChat = (int)constConfig.ConstValue;
        }
    }

    /// <summary>
    /// Kinds of chat link, as ChatLinkItemInfo.ItemType values.
    /// </summary>
    public enum LinkItemDataType
    {
        称号 = ChatLinkItemInfo.ItemType.Title,
    }

}//end class
