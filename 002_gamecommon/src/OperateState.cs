/// <summary>
/// The corner mark of a bag cell (CellBase.SetOperateState, GetOperateState): 0 none, 1 cannot be
/// used, 2 stronger than what is worn, 3 weaker than what is worn.
/// </summary>
public static class OperateState
{
    /// <summary>A plain bag item: no mark.</summary>
    public const int Bag = 0;
    public const int CanReplace = 2;
}
