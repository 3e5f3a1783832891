/// <summary>
/// Four ways, with None at zero followed by Shop, Trade and EquipInlay.
/// </summary>
public enum BuyWay
{
	None,
	Shop,
	Trade,
	EquipInlay
}
