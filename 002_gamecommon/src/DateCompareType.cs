/// <summary>
/// Its single member, Day, is also the zero default.
/// </summary>
public enum DateCompareType
{
	Day
}
