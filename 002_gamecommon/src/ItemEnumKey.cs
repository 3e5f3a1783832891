// The exp item id, as GameConst gives it.
public enum ItemEnumKey
{
    ItemKey_Exp = GameConst.ITEM_EXP,
}
