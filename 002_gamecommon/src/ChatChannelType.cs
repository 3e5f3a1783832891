/// <summary>
/// Chat channel numbers as the server sends them with a chat line. The ones ChannelEnum and Channel
/// name take their numbers; the rest are only server numbers that nothing in the client confirms,
/// numbered here from 10.
/// </summary>
public enum ChatChannelType
{
    prChatWorld = ChannelEnum.World,
    prChatCurrent = ChannelEnum.Near,
    prChatTeam = ChannelEnum.Team,
    prChatGuild = ChannelEnum.Club,
    CampChat = ChannelEnum.Camp,
    prSingle = Channel.PrivateChat,
    prLarge = 10,
    prAllGuildBattle = 11,
    prChatCustomizedWorld = 12,
    Famliy = 13,
    ANSWER_CHAT = 14,
}
