/*
 * Puts the player level and skill level into a formula text, then parses and evaluates it with
 * RPN.
 */
using System;
using UnityEngine;

public class RPNUtil
{
    public static bool GetFormulaResult(string target, out object output, object param = null)
    {
        string realFormula = FromatNormalRPNParams(target, param);
        return Evaluate(realFormula, out output);
    }

    public static bool Evaluate(string formula, out object output)
    {
        RPN r = new RPN();
        if (!r.Parse(formula))
        {
            // On a parse failure the caller gets false with output 0.
            output = 0;
            return false;
        }

        output = r.Evaluate();
        return true;
    }


    public static string FromatNormalRPNParams(string target, object param = null)
    {
        if (target.Contains("playerlv"))
        {
            // Plain text replacement hits every occurrence, including ones inside longer words.
            target = target.Replace("playerlv", RoleControl.SelfData.SyncData.player.level.ToString());
        }

        // Without param, "skilllv" stays in the text and reaches the parser unchanged.
        if (param != null && target.Contains("skilllv"))
        {
            target = target.Replace("skilllv", param.ToString());
        }
        return target;
    }
}
