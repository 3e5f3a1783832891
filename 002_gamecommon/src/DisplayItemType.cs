/// <summary>
/// Two item kinds, with Virtural at zero and Treasure at one.
/// </summary>
public enum DisplayItemType
{
	Virtural,
	Treasure
}
