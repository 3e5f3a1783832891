/// <summary>
/// Common item sub types of the stall's type buttons.
/// </summary>
public enum SubTypeCommon
{
    TYPE_HOLY_EQUIP = ItemEnum.StarHolyEquip,
}
