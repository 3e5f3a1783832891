/// <summary>
/// Two boss kinds, with Guild numbered zero and NewYear numbered one.
/// </summary>
public enum BossType
{
	Guild,
	NewYear
}
