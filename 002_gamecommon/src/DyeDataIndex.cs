/// <summary>
/// Six positions, from Cost1 at zero to Param3 at five.
/// </summary>
public enum DyeDataIndex
{
	Cost1,
	Cost2,
	Url,
	Param1,
	Param2,
	Param3
}
