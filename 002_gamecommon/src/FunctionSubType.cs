/// <summary>
/// ConfigFunctionIcon.subFunciton values.
/// </summary>
public enum FunctionSubType
{
    Trigger = 1,
}
