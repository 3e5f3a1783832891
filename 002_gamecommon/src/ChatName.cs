/// <summary>
/// The channels that the small chat's voice buttons speak to: world (the "shi" icon), guild and team.
/// </summary>
public static class ChatName
{
    public const int NineTown = ChatChannel.World;
    public const int ClubChat = ChatChannel.Club;
    public const int TeamChat = ChatChannel.Team;
}
