/// <summary>
/// Whether a companion slot is unlocked or can still be added.
/// </summary>
public enum LockState
{
    unlock = 0,
    canAdd = 1,
}
