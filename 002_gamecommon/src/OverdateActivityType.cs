/// <summary>
/// Values of CommonDataEnum.OpenserviceActivityType.
/// </summary>
public enum OverdateActivityType
{
    OA_Type_Area_Start = 1,
}
