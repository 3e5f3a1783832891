/// <summary>
/// ConfigPaytask type values.
/// </summary>
public enum PayActivityType
{
    FirstRecharge = 1,
}
