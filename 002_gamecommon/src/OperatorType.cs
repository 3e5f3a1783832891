/// <summary>
/// Kind of an expression operator (named by the script layer's bridges).
/// </summary>
public enum OperatorType
{
}
