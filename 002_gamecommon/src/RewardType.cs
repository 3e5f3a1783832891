/// <summary>
/// Keys of RewardModel.awardTypeMap (ConfigReward types).
/// </summary>
public static class RewardType
{
    public const int Login = 1;
}
