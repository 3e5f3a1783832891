/// <summary>
/// Tab indexes of WndAnnouncement.Show.
/// </summary>
public static class AnnouceType
{
    public const int card = 0;
}
