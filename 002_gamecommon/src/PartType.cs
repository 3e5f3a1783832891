/// <summary>
/// Equipment parts in their default sort order.
/// </summary>
public enum PartType
{
    P_Main = 1,
    P_Head = 2,
    P_Chest = 3,
    P_Shoes = 4,
    P_Hands = 5,
    P_Pants = 6,
    P_Ring = 7,
    P_Amulet = 8,
}
