/// <summary>
/// Three tabs: Forge is zero, Stone is one and Suit is two.
/// </summary>
public enum EquipTab
{
	Forge,
	Stone,
	Suit
}
