/// <summary>
/// Client privilege ids of the VIP config.
/// </summary>
public enum VipPrivilegeId
{
    ChaoticAreaAddtion = 1,
}
