/// <summary>
/// Two categories, with NormalTreasure at zero and SuperTreasure at one.
/// </summary>
public enum CurUseTreasureCategory
{
	NormalTreasure,
	SuperTreasure
}
