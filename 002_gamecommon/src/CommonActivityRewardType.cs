/// <summary>
/// Reward type sent when claiming a common activity reward; 0 makes the server skip the type check.
/// </summary>
public static class CommonActivityRewardType
{
    public const int ERewardType_0 = 0;
}
