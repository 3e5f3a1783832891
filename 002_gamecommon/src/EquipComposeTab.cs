/// <summary>
/// Six tabs, from NormalEquip at zero to HolyEquip at five.
/// </summary>
public enum EquipComposeTab
{
	NormalEquip,
	Charms,
	MountPet,
	GodMark,
	BigDipper,
	HolyEquip
}
