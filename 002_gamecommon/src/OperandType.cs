/// <summary>
/// Kind of an expression operand, as Operand.ConvertOperand classifies its text.
/// </summary>
public enum OperandType
{
    FUNC,
    NUMBER,
    DATE,
    STRING
}
