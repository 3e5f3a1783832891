/*
 * Holds one typed value for formula handling. The string constructor picks the type by inspecting
 * the token text.
 */
using System;

public class Operand
{
    public Operand(OperandType type, object value)
    {
        this.Type = type;
        this.Value = value;
    }

    public Operand(string opd, object value)
    {
        this.Type = ConvertOperand(opd);
        this.Value = value;
    }

    #region public
    public OperandType Type
    {
        get;
        set;
    }

    /// <summary>
    /// Neither constructor sets Key, so it stays null until assigned.
    /// </summary>
    public string Key
    {
        get;
        set;
    }

    public object Value
    {
        get;
        set;
    }
    #endregion

    #region public static methods

    /// <summary>
    /// The order of checks decides the type. Any text with "(" becomes FUNC, e.g. "max(1,2)". Text
    /// that parses as a number is NUMBER even if it would also parse as a date. Anything else is
    /// DATE or STRING.
    /// </summary>
    public static OperandType ConvertOperand(string opd)
    {
        if (opd.IndexOf("(") > -1)
        {
            return OperandType.FUNC;
        }

        if (IsNumber(opd))
        {
            return OperandType.NUMBER;
        }

        if (IsDate(opd))
        {
            return OperandType.DATE;
        }

        return OperandType.STRING;
    }

    public static bool IsNumber(object value)
    {
        double i;
        // The text is parsed with the current culture's number format.
        return double.TryParse(value.ToString(), out i);
    }

    public static bool IsDate(object value)
    {
        DateTime d;
        return DateTime.TryParse(value.ToString(), out d);
    }

    #endregion
}
