/// <summary>
/// Player lock_state from the synced player data.
/// </summary>
public enum PlayerLockState
{
    Unlock = 0,
    Lock = 1,
}
