/// <summary>
/// The page shown in the MOBA equipment change view.
/// </summary>
public enum MobaChangeEquipSubPage
{
    Select,
    OtherPlayer,
}
