/// <summary>
/// NONE is -1, so the zero default is BEFORE, not NONE.
/// </summary>
public enum DailyactivitesState
{
	NONE = -1,
	BEFORE,
	STARTING,
	END,
	ALLTIME,
	BeforeDay,
	WaitTime
}
