/// <summary>
/// ConfigVipbuytimes row ids. WorldBossRewardTimes is the id WorldBossControl offers extra world boss
/// reward attempts under (65); the personal boss id is a config number nothing in the client confirms.
/// </summary>
public enum VipBuyTimesNew
{
    WorldBossRewardTimes = 65,
    PersonalBossRewardTimes = 9502,
}
