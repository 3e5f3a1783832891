/// <summary>
/// Three levels, with None at zero, Forbid at one and Confirm at two.
/// </summary>
public enum BanType
{
	None,
	Forbid,
	Confirm
}
