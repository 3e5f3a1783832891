/// <summary>
/// Equipment item classes under the names the item tip uses; the values are the Type column of
/// the item configs as ItemEnum holds it (stars equipment is ItemEnum.HolyEquip, holy equipment
/// ItemEnum.StarHolyEquip, as ViewItemTipBase reads them).
/// </summary>
public enum ItemClass
{
    ItemPetEquip = ItemEnum.PetEquip,
    ItemMountEquip = ItemEnum.MountEquip,
    ItemStarsEquip = ItemEnum.HolyEquip,
    ItemHolyEquip = ItemEnum.StarHolyEquip,
    ItemGodMarkEquip = ItemEnum.GodMarkEquip,
    ItemGodequip = ItemEnum.Godmark,
}
