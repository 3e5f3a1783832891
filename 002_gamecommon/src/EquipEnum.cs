/// <summary>
/// Begin and Head are both 1, and Ring is 7, Paper 8 and Nornal_End 8. The two accessory parts
/// 7 and 8 are also the left and right hand bracelets. Special_Fairly is 15 and End
/// 18, with 9 to 14 and 16 to 17 unnamed.
/// </summary>
public enum EquipEnum
{
	Begin = 1,
	Head = 1,
	Necklace,
	Weapon,
	Cloth,
	Belt,
	Shoe,
	Ring,
	Paper,
	LeftHandBracelet = 7,
	RightHandBracelet = 8,
	Nornal_End = 8,
	Special_Fairly = 15,
	End = 18
}
