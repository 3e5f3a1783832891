/// <summary>
/// Client privileges of the VIP levels.
/// </summary>
public enum VipDescType
{
    IsTax = 1,
}
