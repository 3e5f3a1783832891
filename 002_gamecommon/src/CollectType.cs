/// <summary>
/// Kinds of collect events (DeployItemInfo.param3): an item, or a treasure.
/// </summary>
public enum CollectType
{
    COLLECT_ITEM = 1,
    COLLECT_TREASURE = 2,
    COLLECT_MONEYTREASURE = 3,
}
