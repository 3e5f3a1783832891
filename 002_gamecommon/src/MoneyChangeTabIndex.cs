/// <summary>
/// Tabs of WndMoneyChange, numbered from 1.
/// </summary>
public enum MoneyChangeTabIndex
{
    Recharge = 1
}
