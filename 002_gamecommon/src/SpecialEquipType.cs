/// <summary>
/// Special rings with their own slots in the equipment view.
/// </summary>
public enum SpecialEquipType
{
    YuLongRing = 1,
    IceRing = 2,
}
