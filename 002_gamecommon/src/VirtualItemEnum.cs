/// <summary>
/// Ids of the virtual items a task counts.
/// </summary>
public enum VirtualItemEnum
{
    BagItem = 1,
}
