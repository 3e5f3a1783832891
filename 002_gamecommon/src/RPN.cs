/*
 * Converts an infix formula to postfix with the shunting-yard method, then evaluates the postfix
 * list on a value stack. Parse fills the private token list that Evaluate reads. Evaluate
 * therefore belongs after a Parse that returned true, since a failed Parse can leave a partial
 * list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// An arithmetic formula turned into reverse Polish notation. Parse takes numbers, + - * / % ^,
/// unary minus and brackets, and fails on anything else (for example a name left unreplaced).
/// Evaluate gives the value as a double.
/// </summary>
public class RPN
{
    /// <summary>
    /// Postfix tokens: numbers as round-trip strings, binary operators as their character, and
    /// unary minus as "~".
    /// </summary>
    private readonly List<string> _output = new List<string>();

    /// <summary>
    /// Unary minus binds tighter than * but looser than ^, so "-2^2" becomes 2 2 ^ ~, which is -4.
    /// </summary>
    private static int Priority(string op)
    {
        switch (op)
        {
            case "+":
            case "-":
                return 1;
            case "*":
            case "/":
            case "%":
                return 2;
            case "~":
                return 3;
            case "^":
                return 4;
        }
        return 0;
    }

    /// <summary>
    /// Right associativity keeps "2^3^2" as 2 3 2 ^ ^, which is 2^9 = 512.
    /// </summary>
    private static bool RightAssoc(string op)
    {
        return op == "^" || op == "~";
    }

    public bool Parse(string formula)
    {
        _output.Clear();
        if (string.IsNullOrEmpty(formula))
            return false;

        Stack<string> ops = new Stack<string>();
        // True where a number, "(" or a unary sign may come next, and false where a binary
        // operator or ")" must come, so "1 2" and "2(3)" both fail.
        bool expectOperand = true;
        int i = 0;
        while (i < formula.Length)
        {
            char c = formula[i];
            if (char.IsWhiteSpace(c))
            {
                i++;
                continue;
            }
            if (char.IsDigit(c) || c == '.')
            {
                if (!expectOperand)
                    return false;
                int start = i;
                // Only digits and dots are scanned, so "1e5" stops at the letter and fails, and
                // "1.2.3" fails in TryParse.
                while (i < formula.Length && (char.IsDigit(formula[i]) || formula[i] == '.'))
                    i++;
                double value;
                if (!double.TryParse(formula.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return false;
                _output.Add(value.ToString("R", CultureInfo.InvariantCulture));
                expectOperand = false;
                continue;
            }
            if (c == '(')
            {
                if (!expectOperand)
                    return false;
                ops.Push("(");
            }
            else if (c == ')')
            {
                if (expectOperand)
                    return false;
                while (ops.Count > 0 && ops.Peek() != "(")
                    _output.Add(ops.Pop());
                if (ops.Count == 0)
                    return false;
                ops.Pop();
            }
            else if ("+-*/%^".IndexOf(c) >= 0)
            {
                string op = c.ToString();
                if (expectOperand)
                {
                    if (c == '-')
                        op = "~";
                    else if (c != '+')
                        return false;
                    else
                    {
                        // A unary plus changes nothing and is dropped. The index is advanced here
                        // because continue skips the shared increment.
                        i++;
                        continue;
                    }
                }
                // Operators of higher priority, or of equal priority when the incoming one is
                // left-associative, are output first, so "3-4*2" becomes 3 4 2 * -.
                while (ops.Count > 0 && ops.Peek() != "(" &&
                       (Priority(ops.Peek()) > Priority(op) || (Priority(ops.Peek()) == Priority(op) && !RightAssoc(op))))
                    _output.Add(ops.Pop());
                ops.Push(op);
                expectOperand = true;
            }
            else
            {
                return false;
            }
            i++;
        }
        // A trailing operator, or an input of only spaces, ends still expecting an operand; a
        // leftover "(" was never closed.
        if (expectOperand)
            return false;
        while (ops.Count > 0)
        {
            string op = ops.Pop();
            if (op == "(")
                return false;
            _output.Add(op);
        }
        return true;
    }

    public object Evaluate()
    {
        Stack<double> values = new Stack<double>();
        foreach (string token in _output)
        {
            if (token == "~")
            {
                values.Push(-values.Pop());
                continue;
            }
            if (token.Length == 1 && "+-*/%^".IndexOf(token[0]) >= 0)
            {
                // The right operand is popped first because it was pushed last, which keeps the
                // order for -, /, % and ^. Dividing by zero gives infinity or NaN, not an
                // exception.
                double b = values.Pop();
                double a = values.Pop();
                switch (token[0])
                {
                    case '+': values.Push(a + b); break;
                    case '-': values.Push(a - b); break;
                    case '*': values.Push(a * b); break;
                    case '/': values.Push(a / b); break;
                    case '%': values.Push(a % b); break;
                    case '^': values.Push(Math.Pow(a, b)); break;
                }
                continue;
            }
            values.Push(double.Parse(token, CultureInfo.InvariantCulture));
        }
        // Returns a boxed double, or 0 when the list is empty, as before any Parse.
        return values.Count > 0 ? values.Pop() : 0d;
    }
}
