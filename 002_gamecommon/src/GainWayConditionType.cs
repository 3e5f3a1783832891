/// <summary>
/// Conditions that open a way of gaining an item.
/// </summary>
public enum GainWayConditionType
{
    Level = 1,
}
