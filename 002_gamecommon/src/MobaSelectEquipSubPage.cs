/// <summary>
/// The tabs of the MOBA equipment select view.
/// </summary>
public enum MobaSelectEquipSubPage
{
    Attack,
    Defend,
    Suport,
}
