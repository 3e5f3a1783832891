/*
 * Pairs an item id with a count for one row of the battle-result window.
 */
using game_common.net_msg;

public struct WhoIsKingBattleResultRewardVo
{
    public int ItemId;

    public int Num;

    public WhoIsKingBattleResultRewardVo(int itemId, int num)
    {
        ItemId = itemId;
        Num = num;
    }
}
