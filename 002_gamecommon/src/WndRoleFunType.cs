/// <summary>
/// Pages of the role window that a chat tip can open.
/// </summary>
public enum WndRoleFunType
{
    PetBag = 1,
}
