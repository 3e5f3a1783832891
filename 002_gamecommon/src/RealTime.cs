using UnityEngine;

/// <summary>
/// Real time in seconds since the game started, unaffected by Time.timeScale.
/// </summary>
public static class RealTime
{
    public static float time
    {
        get { return Time.realtimeSinceStartup; }
    }
}
