/*
 * Holds two shared integer sizes for the lantern festival answer area.
 */
using UnityEngine;

public class LanternFestivalConst  {
    public static int answerAreaRectWidth = 30;
    public static int answerAreaRectHeight = 10;
}
