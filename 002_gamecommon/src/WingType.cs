/// <summary>
/// Wing kinds passed to the fight value calculation; None counts no wing.
/// </summary>
public enum WingType
{
    WingType_None = 0,
}
