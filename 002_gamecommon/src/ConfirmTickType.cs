/// <summary>
/// Two choices, with Cancel numbered zero and Sure numbered one.
/// </summary>
public enum ConfirmTickType
{
	Cancel,
	Sure
}
