/// <summary>
/// Equipment parts. Weapon..PartSize spans the slot indexes (PartType - 1); Necklace and Ring are PartType values.
/// </summary>
public enum EquipPart
{
    Weapon = 0,
    Necklace = 2,
    Ring = 7,
    PartSize = 18,
}
