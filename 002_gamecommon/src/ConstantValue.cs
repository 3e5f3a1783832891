/// <summary>
/// Fixed numbers of the stall.
/// </summary>
public enum ConstantValue
{
    // The VIP level from which a stall listing may be given a password.
    SET_PASSWORK_VIP_LIMIT = 4,
}
