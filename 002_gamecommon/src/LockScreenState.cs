/// <summary>
/// A single lock screen state, UnLockBottom, with value 0.
/// </summary>
public enum LockScreenState
{
    UnLockBottom
}
