public class FightEntityCamp
{
    /// <summary>
    /// Boxed uint values; compare by unboxing to uint, as reference equality with another boxed
    /// value is false.
    /// </summary>
    public static object Team = ((uint)0);
    public static object Guild = ((uint)1);
    public static object Monster = ((uint)2);
    // A player's own camp; boxed as int, since players read it back with (int).
    public static object Human = 3;
}
