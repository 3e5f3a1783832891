/// <summary>
/// Actions of the magic weapon conversion request: 1 starts a conversion, 2 advances it.
/// </summary>
public enum ConversionActType
{
    ConversionACT_START = 1,
    ConversionACT_PROGRESS = 2,
}
