/// <summary>
/// Preset item ids: currencies below KJ_MIN are money ids (as ItemCellUtil's money ids below 1000).
/// </summary>
public enum EPresetItem
{
    Renown = 8,
    KJ_MIN = 1000,
}
