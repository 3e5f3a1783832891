/// <summary>
/// Two shop kinds, with Inspire at zero and Efficiency at one.
/// </summary>
public enum ChaoticShopType
{
	Inspire,
	Efficiency
}
