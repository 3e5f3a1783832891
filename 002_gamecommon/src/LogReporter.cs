/*
 * Reports a log count: logReporter returns 0 unless the Define flag read first is true, in which
 * case it returns _totalCount.
 */
using UnityEngine;

/// <summary>
/// 打印log的统计上报系统
/// </summary>

public class LogReporter
{
    private int _totalCount;

    /// <summary>
    /// log统计
    /// </summary>
    /// <returns></returns>
    public int logReporter()
    {
        var isMainLandCh = Define._isReviewVersion;
        if (!isMainLandCh)
        {
            return 0;
        }

        return this._totalCount;
    }
}
