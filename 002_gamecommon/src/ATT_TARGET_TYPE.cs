/// <summary>
/// Lists eight target kinds, implicitly numbered from NONE at zero to homeprop at seven.
/// </summary>
public enum ATT_TARGET_TYPE
{
	NONE,
	PLAYER,
	MONSTER,
	NPC,
	PET,
	PlayBOdy,
	inter,
	homeprop
}
