/// <summary>
/// Kinds of mount a player rides.
/// </summary>
public enum MountType
{
    Horse = 1,
    Kun = 2,
}
