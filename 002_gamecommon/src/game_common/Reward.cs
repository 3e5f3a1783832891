namespace game_common
{
    /// <summary>
    /// Column of one reward entry of a config reward list ("itemId,num,bind;..."): item id, count,
    /// and a bind flag (1 = bound).
    /// </summary>
    public enum Reward
    {
        TypeId = 0,
        Num = 1,
        Type = 2,
    }
}
