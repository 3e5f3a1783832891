/// <summary>
/// 由活动配置表提供的信息为依据
/// </summary>
public enum ActivityCntId
{
	GuildChuangong = 40,
	/// <summary>
	/// Gets 41 by following the explicit 40.
	/// </summary>
	GuildDailyTask
}
