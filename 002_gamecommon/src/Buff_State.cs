/// <summary>
/// Freezed is four, then CtrlImmune jumps to eight, and Stealth ends the list at thirteen.
/// </summary>
public enum Buff_State
{
	Stun,
	Taunt,
	Silent,
	Fixed,
	Freezed,
	CtrlImmune = 8,
	UnSelect,
	ReflectDamage,
	Exiled,
	OnlyNormalAttack,
	Stealth
}
