/// <summary>
/// Its only member, ChaoticArea, is fixed at 37001, so zero names no member.
/// </summary>
public enum DungeonID
{
	ChaoticArea = 37001
}
