/// <summary>
/// Monster lock_state from the synced monster data.
/// </summary>
public enum MonsterLockState
{
    UnLock = 0,
}
