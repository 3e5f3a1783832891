/// <summary>
/// Eight menus, with None at zero and Enemy last at seven.
/// </summary>
public enum DisplayMenuType
{
	None,
	Chat,
	Team,
	Friend,
	Rank,
	Scene,
	Marry,
	Enemy
}
