/// <summary>
/// Four boss kinds, from Normal at zero to Abyss at three.
/// </summary>
public enum EnumBossType
{
	Normal,
	Home,
	Person,
	Abyss
}
