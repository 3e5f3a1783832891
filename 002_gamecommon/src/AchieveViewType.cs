/// <summary>
/// Two view choices: Info is the zero default and Item is one.
/// </summary>
public enum AchieveViewType
{
	Info,
	Item
}
