/// <summary>
/// Platform ids that SDK.platformID is compared with.
/// </summary>
public static class PlatformID
{
    public const int Platform_600 = 600;
}
