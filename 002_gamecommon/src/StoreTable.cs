/// <summary>
/// WndStore's tables (the second argument of Show).
/// </summary>
public enum StoreTable
{
    Mystery = 1,
}
