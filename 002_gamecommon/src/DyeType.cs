/// <summary>
/// Numbering starts at one, with Hair at 1 and Wing at 6, and zero is unnamed.
/// </summary>
public enum DyeType
{
	Hair = 1,
	Clothes,
	Green,
	Weapon,
	Weapon1,
	Wing
}
