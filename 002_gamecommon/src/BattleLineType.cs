/// <summary>
/// Battle lines of the MOBA scene.
/// </summary>
public enum BattleLineType
{
    Gold = 1,
}
