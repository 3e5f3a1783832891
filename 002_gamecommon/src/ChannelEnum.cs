/// <summary>
/// Chat channel numbers as chat lines carry them in their type.
/// </summary>
public enum ChannelEnum
{
    World = 1,
    Near = 2,
    Team = 3,
    Club = 4,
    Camp = 5,
    System = 6,
    Admin = 7,
    Lahm = 8,
}
