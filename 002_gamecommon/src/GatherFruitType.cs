/// <summary>
/// How many fruits one gather of the marriage bless tree takes.
/// </summary>
public enum GatherFruitType
{
    One,
    Three
}
