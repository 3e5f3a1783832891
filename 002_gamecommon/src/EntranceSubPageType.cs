/// <summary>
/// Three sub-pages: Hunte is zero, Moba is one and Equip is two.
/// </summary>
public enum EntranceSubPageType
{
	Hunte,
	Moba,
	Equip
}
