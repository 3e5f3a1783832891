/// <summary>
/// Tab indexes of the offline/VIP charge window.
/// </summary>
public enum VipChargeTab
{
    tab_1 = 0,
}
