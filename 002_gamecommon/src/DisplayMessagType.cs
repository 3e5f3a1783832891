/// <summary>
/// Explicit values zero to three, for Self, Other, System and Tips.
/// </summary>
public enum DisplayMessagType
{
	Self = 0,
	Other = 1,
	System = 2,
	Tips = 3
}
