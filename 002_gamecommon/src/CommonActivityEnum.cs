/// <summary>
/// Values are explicit and 16 is skipped; a cast of 16 gives an unnamed value.
/// </summary>
public enum CommonActivityEnum
{
	ExpDouble = 1,
	CopyDouble = 2,
	DailyRecharge = 3,
	LimitRecharge = 4,
	Collect = 5,
	Login = 6,
	WordCollect = 7,
	GlobalRedPack = 8,
	RedPackMaster = 9,
	NewYear = 10,
	Trump = 11,
	GiftDrop = 12,
	LimitedTimeOffer = 13,
	RechargeRank = 14,
	PayRank = 15,
	High = 17,
	Gashapon = 18,
	FriendRecall = 19,
	Type20 = 20,
	// No use gives these two values; they are numbered after the existing ones.
	NewServiceLvUp = 21,
	NewServiceEquipUp = 22
}
