/// <summary>
/// Tabs the daily welfare shop can open on.
/// </summary>
public enum DailyWelfareStartUpPanelMenu
{
    Vip1 = 1,
}
