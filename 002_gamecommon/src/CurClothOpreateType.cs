/// <summary>
/// Two operations, with Coloring at zero and Unlock at one.
/// </summary>
public enum CurClothOpreateType
{
	Coloring,
	Unlock
}
