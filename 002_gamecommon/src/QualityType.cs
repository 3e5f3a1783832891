/// <summary>
/// Green as a quality id (GREEN, for the Quality colour table) and as the index of green in
/// ColorUtil.Colors32 (Green).
/// </summary>
public static class QualityType
{
    public const int GREEN = Quality.Green;
    public const int Green = 0;
}
