/// <summary>
/// Announcement update kinds of ConfigAnnouncement.updateType: TIPS1 and TIPS2 each show their own
/// icon on the announcement button. The numbers are config values that nothing in the client confirms.
/// </summary>
public enum AnnouncementUpdateType
{
    TIPS1 = 1,
    TIPS2 = 2,
}
