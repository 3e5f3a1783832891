/// <summary>
/// The channels that the small chat's voice buttons speak to: world (the "shi" icon), guild and team.
/// </summary>
public static class ChatName
{
    public const int NineTown = ChatChannel.CHANNEL_WORLD;
    public const int ClubChat = ChatChannel.CHANNEL_GUILD;
    public const int TeamChat = ChatChannel.CHANNEL_TEAM;
}
