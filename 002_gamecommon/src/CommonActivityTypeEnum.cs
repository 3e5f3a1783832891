/// <summary>
/// All is zero, followed by CommonActivity at one and CombineActivity at two.
/// </summary>
public enum CommonActivityTypeEnum
{
	All,
	CommonActivity,
	CombineActivity
}
