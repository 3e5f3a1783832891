/// <summary>
/// Two kinds, with LookForPeople numbered zero and ShowLove numbered one.
/// </summary>
public enum ActiveType
{
	LookForPeople,
	ShowLove
}
