/// <summary>
/// Ids of the language table's words that the magic weapon panels show.
/// </summary>
public static class ID
{
    public enum Word
    {
        CurMagicWeaponAlreadyUsing = 1900001,
        PleaseSelectMat = 1900002,
        NoMat = 1900003,
        MagicWeaponMaxLevel = 1900004,
        MagicWeaponItemUseMaxWarning = 1900005,
        MagicWeaponSkillOpenNeed = 1900006,
        CurLevel = 1900007,
        Level = 1900008,
        Already = 1900009,
        Selected = 1900010,
        Set = 1900011,
        Already_state = 1900012,
        Set_on = 1900013,
    }
}
