/// <summary>
/// Two contents, with Friend numbered zero and Mail numbered one.
/// </summary>
public enum DisplayContent
{
	Friend,
	Mail
}
