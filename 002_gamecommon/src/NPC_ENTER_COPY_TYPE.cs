/// <summary>
/// What talking to an NPC does (the EnterIm column of the NPC config).
/// </summary>
public enum NPC_ENTER_COPY_TYPE
{
    OPEN_DIALOG,
    ENTERIM,
    ENTER_AFTER_DIALOG,
    OPEN_FUN_WND,
    CATCH_PET,
    WORLD_BOSS,
    WORLD_BOSS_DEAD,
}
