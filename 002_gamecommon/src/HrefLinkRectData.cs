/*
 * Plain data holder pairing a tag string with a list of rectangles.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HrefLinkRectData
{
    public string tag;
    /// <summary>
    /// Starts null, since nothing here initializes it.
    /// </summary>
    public List<Rect> rectList;
}
