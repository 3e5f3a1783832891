/// <summary>
/// Three phases in order: Before is zero, Start is one and End is two.
/// </summary>
public enum CommonActivityStatus
{
	Before,
	Start,
	End
}
