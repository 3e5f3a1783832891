/// <summary>
/// Moment tabs in their list order: the tab index is cast to this type.
/// </summary>
public enum MomentViewType
{
    Friends = 0,
    Find = 1,
    City = 2
}
