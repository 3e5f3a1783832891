/*
 * Holds a text colour, a link colour and an untyped parameter.
 */
using System;
using UnityEngine;

public class TextBlockData 
{
    public Color textColor;
    public Color linkColor;
    public System.Object param;
}
