/// <summary>
/// Two modes, with Basic at zero and Hight at one.
/// </summary>
public enum DisplayAttriMode
{
	Basic,
	Hight
}
