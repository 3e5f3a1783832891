/// <summary>
/// Two pet window kinds, NormalWnd (0) and ChangeWnd (1).
/// </summary>
public enum PetNewReqChangePetType
{
    NormalWnd,
    ChangeWnd,
}
