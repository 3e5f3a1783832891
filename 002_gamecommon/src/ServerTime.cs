/*
 * Static record of the server clock and when it was last sampled.
 */
using UnityEngine;

public class ServerTime
{
    public static ulong seconds { get; set; }   // 服务器时间()

    public static float lastRealTime { get; set; }      // 上次采样时间
}
