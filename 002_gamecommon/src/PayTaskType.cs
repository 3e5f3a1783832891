/// <summary>
/// Kinds of pay task (ConfigPaytask type).
/// </summary>
public enum PayTaskType
{
    LANGUAGE_CONF_PAY_FIRST = 1,
    TotalPayAward = 2,
}
