public class FightEntityCamp
{
    /// <summary>
    /// Boxed uint values; compare by unboxing to uint, as reference equality with another boxed
    /// value is false.
    /// </summary>
    public static object Team = ((uint)0);
    public static object Guild = ((uint)1);
    public static object Monster = ((uint)2);
}
