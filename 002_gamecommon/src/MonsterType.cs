/// <summary>
/// ConfigMonster.Type values.
/// </summary>
public static class MonsterType
{
    public const int MonsterTypeNormal = 1;
}
