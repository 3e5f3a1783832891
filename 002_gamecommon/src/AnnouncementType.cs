/// <summary>
/// Two notice kinds: Announcement is numbered zero and Active is one.
/// </summary>
public enum AnnouncementType
{
	Announcement,
	Active
}
