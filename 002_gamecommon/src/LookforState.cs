/// <summary>
/// Which players the personals ranking lists: all, male only or female only.
/// </summary>
public enum LookforState
{
    All,
    Male,
    Femal
}
