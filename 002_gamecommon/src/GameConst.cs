/// <summary>
/// Item ids under the names some models use. The exp and bound-copper items are
/// taken as the currency codes of BagConstant (exp and silver); no server data confirms it.
/// </summary>
public static class GameConst
{
    public const int ITEM_EXP = BagConstant.Exp;
    public const int ITEM_BIND_COPPER = BagConstant.Silver;
}
