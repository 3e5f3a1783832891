/// <summary>
/// The SubType column of eatable items (ItemBigType.Eatable).
/// </summary>
public enum EatableSubType
{
    FoodMaterial = 1,
    EasyFood = 2,
    BeautifulFood = 3,
}
