/// <summary>
/// Kinds of HUD entry shown over a character.
/// </summary>
public enum HUDInfoType
{
    NAME = 0,
    BLOOD_ENERGY = 1,
    HEAD_TOP = 2,
    POPOP_TALK = 3,
    HEAD_STATE = 4,
}
