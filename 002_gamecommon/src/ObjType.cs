/// <summary>
/// What a scene object is. Scene data gives it as a number ((ObjType)objData.type).
/// </summary>
public enum ObjType
{
    Self,
    Player,
    OtherPlayer,
    HumanPlayer,
    MONSTER,
    NPC,
    PET,
    Trump,
    Immortal,
    PLAY,
    PlayBody,
    Inter,
    Drop,
    Trap,
    TreaSure,
    TRANSPORT,
    Furniture,
    BULLET,
}
