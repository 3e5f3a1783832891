/// <summary>
/// Item qualities as Quality.GetQualityColorStr numbers them.
/// </summary>
public enum QualityState
{
    GREEN = 2,
}
