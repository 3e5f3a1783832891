/// <summary>
/// An expression operator (named by the script layer's bridges).
/// </summary>
public class Operator
{
}
