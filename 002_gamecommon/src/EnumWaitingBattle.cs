/// <summary>
/// Two states, with Start numbered zero and End numbered one.
/// </summary>
public enum EnumWaitingBattle
{
	Start,
	End
}
