/// <summary>
/// Grade of the medicine in the moba and hunt medicine shops.
/// </summary>
public enum MobaMedicineType
{
    HIGH,
    NORMAL,
    LOW
}
