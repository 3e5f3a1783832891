/// <summary>
/// How a revive in the hunting activity is paid for; sent as MsgRequestBuyHuntWarHp.type.
/// </summary>
public enum HunteCostType
{
    self_free = 1,
    self_free_get = 2,
    self_clear_cd = 3,
    self_yinbi = 4,
    leader_item = 5,
}
