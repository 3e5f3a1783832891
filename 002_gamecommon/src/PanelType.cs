/// <summary>
/// The lists the recent-contacts window shows.
/// </summary>
public enum PanelType
{
    Recently,
    BlackList,
}
