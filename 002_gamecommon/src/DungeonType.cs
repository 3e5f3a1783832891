/// <summary> 副本类型 </summary>
public enum DungeonType
{
	Error = -1,
	Normal,
	Arena,
	Trial,
	PVE,
	SealDemon, // 除妖(扫荡莲花桥)
	CatchGhost, // 捉鬼 (扫荡双面镜)
	GuildRober,
	ThreeReward,
	GuildBoss,
	GuildBattle,
	GuildWanted,
	SingleChallenge = 17,
	ChaoticArea = 25,
	AngryExp = ChaoticArea, // the chaotic area's exp dungeon (CopyModel.CheckChaoticArea)
	Asgard = 27, // 神界
	/// <summary>
	/// HeroFight, Desert and SoulTower follow Asgard as 28 to 30; LostSkyRuin is 32, so 31 has no
	/// name.
	/// </summary>
	HeroFight,
	Desert,
	SoulTower,
	LostSkyRuin = 32,
	DESERT = Desert,
	DUNGEON_SOULTOWER = SoulTower,
	DUNGEON_LOSTSKYRUIN = LostSkyRuin,
	// Taken as the unnamed 31 between SoulTower and LostSkyRuin; nothing in the client confirms it.
	SNOW = 31,
}
