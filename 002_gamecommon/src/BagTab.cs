/// <summary>
/// <see cref="BagCtrl.EventIndex.OnTab"/>
/// <see cref="EquipComposeTab"/>
/// <see cref="EntranceSubPageType"/>
/// </summary>
public enum BagTab
{
	Bag,
	Warehouse,
	Compose,
	EquipCompose,
	Holy,
	GodMark
}
