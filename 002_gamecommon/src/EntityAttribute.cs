/// <summary>
/// Attribute ids of the partner equipment factors.
/// </summary>
public enum EntityAttribute
{
    Category4 = 4,
    Category5 = 5,
    Category6 = 6,
}
