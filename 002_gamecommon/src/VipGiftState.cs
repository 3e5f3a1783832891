/// <summary>
/// Whether a VIP gift has been bought.
/// </summary>
public enum VipGiftState
{
    NORMAL = 0,
    BOUGHT = 1,
}
