/// <summary>
/// Two directions, with Left at zero and right at one.
/// </summary>
public enum DragDirector
{
	Left,
	right
}
