/// <summary>
/// Item categories: the Type column of the item configs. All (0) is the filter for every item.
/// </summary>
public enum ItemEnum
{
    All = 0,
    Other = 1,
    Goods = 2,
    Medicine = 3,
    Equip = 4,
    Equipment = Equip,
    _EQUIP_TYPE = Equip,
    Pet = 5,
    PetEquip = 6,
    MountEquip = 7,
    HolyEquip = 8,
    HOLYEQUIP = HolyEquip,
    StarHolyEquip = 9,
    BigDiggerEquip = 10,
    TreasureMap = 11,
    Soul = 12,
    PetGem = 13,
    PetArmour = 14,
    Stars = 15,
    GiftPack = 16,
    ExpBox = 17,
    GodMarkEquip = 30,
    Holywing = 35,
    Godmark = 36,
    GodMark = Godmark,
    Seat = 37,
    Houhuan = 38,
}
