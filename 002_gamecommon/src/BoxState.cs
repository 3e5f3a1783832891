/// <summary>
/// Three states in order: Normal is zero, Help is one and Finish is two.
/// </summary>
public enum BoxState
{
	Normal,
	Help,
	Finish
}
