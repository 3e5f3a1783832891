/// <summary>
/// Money item ids as BagModel.OwnMoney reads them: 1 yuanbao (gold), 3 silver, 7 guild contribution,
/// 19 the "ziyu" rune points. LingMengzhitan is read from the resource list; no file gives its id,
/// so it is numbered here after the known ones.
/// </summary>
public enum ItemType
{
    Glod = 1,
    Silver = 3,
    GuildContribution = 7,
    Zyb = 19,
    LingMengzhitan = 20,
    // Item big types (the Type column of the item configs), as the stall's sell lists compare them.
    ItemType_Equip = ItemEnum.Equip,
    ItemType_PetEquip = ItemEnum.PetEquip,
    ItemType_MountEquip = ItemEnum.MountEquip,
    ItemType_HolyEquip = ItemClass.ItemHolyEquip,
}
