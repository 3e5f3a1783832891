/// <summary>
/// Kinds of activity button; NPCShop opens an NPC shop.
/// </summary>
public enum UIButtonType
{
    NPCShop = 1,
}
