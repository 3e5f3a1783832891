/// <summary>
/// Item rooms as BagModel.GetRoom numbers them.
/// </summary>
public static class EnumPackType
{
    public const int Equipment = 3;
}
