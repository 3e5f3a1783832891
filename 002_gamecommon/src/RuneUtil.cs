/*
 * Maps a rune quality value to the shared quality text colour.
 */
using UnityEngine;

public static class RuneUtil
{
    public static Color GetTextColorByRuneQuality(int quality)
    {
        return Quality.GetQualityColor(quality);
    }
}
