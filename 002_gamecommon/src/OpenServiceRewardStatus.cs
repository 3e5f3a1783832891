/// <summary>
/// Claim state of an open-service ranking reward.
/// </summary>
public enum OpenServiceRewardStatus
{
    None = 0,
    NotEnough = 1,
    Gettable = 2,
    Took = 3,
}
