/// <summary>
/// Four buff kinds, from exp to saveExp, numbered zero to three.
/// </summary>
public enum CityBuffType
{
	exp,
	drug,
	doubleAct,
	saveExp
}
