/// <summary>
/// Three pages: Attack is zero, Defend is one and RareAnimals is two.
/// </summary>
public enum DamageInfoPageType
{
	Attack,
	Defend,
	RareAnimals
}
