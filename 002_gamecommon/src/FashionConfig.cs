/// <summary>
/// Fashion settings shared by the fashion views.
/// </summary>
public static class FashionConfig
{
    /// <summary>
    /// Unlock state of a fashion item: locked, unlocked, or unlocked and dyed.
    /// </summary>
    public enum UnlockState
    {
        Lock = 0,
        Unlock = 1,
        Coloringed = 2,
    }
}
