/*
 * Collects static helpers for the game client. They cover camera culling-mask bit edits, layer
 * changes, conversion between network Point3 values and Unity vectors, and ordinal string prefix
 * and suffix checks. They also convert and format timestamps against a server clock, draw debug
 * lines, score fight values from attribute configs, and add a few Unity, Lua and list extensions.
 * The time helpers share one pattern: the 1970-01-01 epoch is shifted into local time, then
 * seconds are added, or ServerTime.seconds treated as milliseconds, and CovertDateTimeInt reverses
 * the shift. Several methods reuse private static buffers or lazily cached values, so calls must
 * not overlap.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using game_common.net_msg;
using XLua;
using UnityEngine.SceneManagement;
using System;
using System.Reflection;
using DG.Tweening;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;
public static class Util
{
    /// <summary>
    /// Scale between Point3 and Vector3 units: P3ToV3 divides by it and V3ToP3 multiplies by it, so
    /// at 1 both conversions keep the numbers unchanged.
    /// </summary>
    private const float P3_SIZE = 1f; 
    /// <summary>
    /// One material shared by every capsule from CreateEmptyObj; it is built on the first call and
    /// kept for later calls.
    /// </summary>
    private static Material materialDefaultRole;
    public static void AddCameraCullingMask(Camera camera, int layer)
    {
        // Shifts the unsigned mask right and tests the low bit, so the add only runs when the
        // layer bit is clear and cannot carry into other bits; e.g. mask 5 (0101) with layer 1
        // gives 0, so 2 is added and the mask becomes 7.
        if ((((uint)camera.cullingMask) >> layer) % 2 == 0)
        {
            int change = 1 << layer;
            camera.cullingMask += change;
        }
    }

    public static void RemoveCameraCullingMask(Camera camera, int layer)
    {
        // Subtracts only when the bit is set, so a clear bit is never borrowed through; e.g. mask
        // 7 with layer 2 becomes 3.
        if (1 == (((uint)camera.cullingMask) >> layer) % 2)
        {
            camera.cullingMask -= 1 << layer;
        }
    }

    public static void AddCameraAllCullingMask(Camera camera)
    {
        camera.cullingMask = -1;
    }

    public static void RemoveCameraAllCullingMask(Camera camera)
    {
        camera.cullingMask = 0;
    }

    public static double CurTime
    {
        // DateTime ticks are 100 ns units, so dividing by 10^7 gives local wall-clock seconds
        // since 0001-01-01 as a double.
        get { return System.DateTime.Now.Ticks / (double)10000000; }
    }

    /// <summary>
    /// Returns a capsule primitive whose renderer points at the shared material, so a change to
    /// that material shows on every capsule made here.
    /// </summary>
    public static GameObject CreateEmptyObj() {
        var prim = GameObject.CreatePrimitive(PrimitiveType.Capsule);
        if(null == materialDefaultRole) {
            materialDefaultRole = new Material(ResourceManager.GetShader("X1/TransparentDetailCharacter"));
            Color col = new Color(48 / 255f, 141 / 255f, 197 / 255f, 100 / 255f);
            materialDefaultRole.SetColor("_Color", col);
        }
        var worldPlayerShadowRenderer = prim.GetComponent<MeshRenderer>();
        // sharedMaterial assigns the one cached instance instead of cloning a material per object.
        worldPlayerShadowRenderer.sharedMaterial = materialDefaultRole;
        return prim;
    }

    /// <summary>
    /// Unpacks a boxed object[] into typed outputs by position; a non-array argument or a
    /// mismatched element type throws InvalidCastException, and a too-short array throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static void GetParams<T>(object obj, out T value)
    {
        object[] param = (object[])obj;
        value = (T)param[0];
    }

    public static void GetParams<T, U>(object obj, out T value1, out U value2)
    {
        object[] param = (object[])obj;
        value1 = (T)param[0];
        value2 = (U)param[1];
    }

    public static void GetParams<T, U, V>(object obj, out T value1, out U value2, out V value3)
    {
        object[] param = (object[])obj;
        value1 = (T)param[0];
        value2 = (U)param[1];
        value3 = (V)param[2];
    }

    public static void GetParams<T, U, V, W>(object obj, out T value1, out U value2, out V value3, out W value4)
    {
        object[] param = (object[])obj;
        value1 = (T)param[0];
        value2 = (U)param[1];
        value3 = (V)param[2];
        value4 = (W)param[3];
    }

    /// <summary>
    /// Same positional unpacking for eight values; element k goes to valuek+1 in order.
    /// </summary>
    public static void GetParams<T, U, V, W, X, Y, Z, S>(
        object obj,
        out T value1,
        out U value2,
        out V value3,
        out W value4,
        out X value5,
        out Y value6,
        out Z value7,
        out S value8)
    {
        object[] param = (object[])obj;
        value1 = (T)param[0];
        value2 = (U)param[1];
        value3 = (V)param[2];
        value4 = (W)param[3];
        value5 = (X)param[4];
        value6 = (Y)param[5];
        value7 = (Z)param[6];
        value8 = (S)param[7];
    }

    /// <summary>
    /// Reusable buffer for ChangeLayer; it is cleared after each use so it holds no Transform
    /// references between calls.
    /// </summary>
    private static List<Transform> _tmpTransformList = new List<Transform>();
    public static void ChangeLayer(GameObject go, int layer, bool includeChild = true)
    {
        if (null == go)
        {
            return;
        }
        if (includeChild)
        {
            // The includeInactive flag is true, so inactive descendants are relayered too; the
            // list also contains go's own Transform, which sets the root's layer in this branch as
            // well.
            go.GetComponentsInChildren<Transform>(true, _tmpTransformList);
            int daoluCount = _tmpTransformList.Count;
            for (int index = 0; index < daoluCount; ++index)
            {
                _tmpTransformList[index].gameObject.layer = layer;
            }
            _tmpTransformList.Clear();
        }
        else
        {
            go.layer = layer;
        }
    }
    public static void ResetShaders(GameObject go)
    {
    }
    /// <summary>
    /// Each axis is divided by P3_SIZE; e.g. with P3_SIZE 1 the point (2, 3, 4) maps to Vector3 (2,
    /// 3, 4).
    /// </summary>
    public static Vector3 P3ToV3(Point3 point)
    {
        var pos = new Vector3(point.x / P3_SIZE, point.y / P3_SIZE, point.z / P3_SIZE);
        return pos;
    }

    /// <summary>
    /// Inverse of P3ToV3: each axis is multiplied by P3_SIZE.
    /// </summary>
    public static Point3 V3ToP3(Vector3 v)
    {
        return new Point3 { x = P3_SIZE * v.x, y = P3_SIZE * v.y, z = P3_SIZE * v.z };
    }
    /// <summary>
    /// Builds a new list of the same length; the input list is left unchanged.
    /// </summary>
    public static List<Vector3> P3ListToV3List(List<Point3> p3List)
    {
        var v3List = new List<Vector3>(p3List.Count);
        for (var i = 0; i < p3List.Count; ++i)
        {
            var p3 = p3List[i];
            v3List.Add(P3ToV3(p3));
        }
        return v3List;
    }

    public static List<Point3> V3List2P3List(List<Vector3> v3List)
    {
        var p3List = new List<Point3>(v3List.Count);
        for (var i = 0; i < v3List.Count; ++i)
        {
            var v3 = v3List[i];
            var p3 = V3ToP3(v3);
            p3List.Add(p3);
        }
        return p3List;
    }

    /// <summary>
    /// 获取二进制对应的index位
    /// </summary>
    /// <param name="num"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public static int GetBinaryBitByIndex(int num, int index)
    {
        // The cast to uint makes the shift logical, so negative numbers work too; e.g. num 6 (110)
        // with index 1 gives 1 and with index 0 gives 0.
        return (int)(((uint)num) >> index) & 1;
    }
    
    /// <summary>
    /// FindChild resolves a slash-separated child path; a missing child yields default(T), which is
    /// null for a Component.
    /// </summary>
    public static T GetComponent<T>(this Transform t, string path) where T : Component
    {
        var child = t.FindChild(path);
        if (null == child)
        {
            return default(T);
        }
        return child.GetComponent<T>();
    }

    public static bool StartsWithSimple(this string src, string value, int idx = 0)
    {
        // An empty value returns false here, unlike string.StartsWith, which treats an empty
        // prefix as a match.
        if (System.String.IsNullOrEmpty(src) || System.String.IsNullOrEmpty(value))
        {
            return false;
        }
        // Ensures src has value.Length characters from idx onward before indexing; e.g. "abcdef"
        // with "cd" at idx 2 needs length 4 or more and matches.
        if (src.Length < value.Length + idx)
        {
            return false;
        }
        for (int i = 0; i < value.Length; i++)
        {
            // Compares characters one by one by code unit, so there is no culture or case folding.
            if (src[i + idx] != value[i])
            {
                return false;
            }
        }
        return true;
    }

    public static bool EndsWithSimple(this string src, string value)
    {
        if (System.String.IsNullOrEmpty(src) || System.String.IsNullOrEmpty(value))
        {
            return false;
        }
        if (src.Length < value.Length)
        {
            return false;
        }
        // Start of the suffix window; e.g. "file.lua" with ".lua" starts comparing at index 4.
        int lastSrcIdx = src.Length - value.Length;
        for (int i = 0; i < value.Length; ++i)
        {
            if (src[lastSrcIdx + i] != value[i])
            {
                return false;
            }
        }
        return true;
    }

    public static T GetComponent<T>(this GameObject go, string path) where T : Component
    {
        var transform = go.transform;
        var child = transform.FindChild(path);
        if (null == child)
        {
            return default(T);
        }
        return child.GetComponent<T>();
    }

    public static System.DateTime ConvertDatetime(int utc)
    {
        // The epoch is converted to local time before seconds are added, so the result is local
        // time; CovertDateTimeInt subtracts the same shifted epoch to reverse it.
        System.DateTime minTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        minTime = minTime.AddSeconds(utc);
        return minTime;
    }

    public static System.DateTime ConvertDatetime(uint utc)
    {
        // Same conversion as the int overload; the uint parameter also admits values above
        // int.MaxValue.
        System.DateTime minTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        minTime = minTime.AddSeconds(utc);
        return minTime;
    }

    public static string ConvertUTCTimeToStringTime(int utc, bool withYeah = false)
    {
        System.DateTime minTime = ConvertDatetime(utc);
        string retStr = string.Empty;
        if (!withYeah)
        {
            // Month and day are not padded, but hour and minute are; e.g. March 7 at 09:05 gives
            // "3-7 09:05".
            retStr = string.Format("{0}-{1} {2}:{3}", minTime.Month, minTime.Day, minTime.Hour < 10 ? ("0" + minTime.Hour) : minTime.Hour.ToString(), minTime.Minute < 10 ? ("0" + minTime.Minute) : minTime.Minute.ToString());
        }
        else
        {
            // Same as above with the year in front, e.g. "2020-3-7 09:05" for such a timestamp.
            retStr = string.Format("{0}-{1}-{2} {3}:{4}", minTime.Year, minTime.Month, minTime.Day, minTime.Hour < 10 ? ("0" + minTime.Hour) : minTime.Hour.ToString(), minTime.Minute < 10 ? ("0" + minTime.Minute) : minTime.Minute.ToString());
        }
        return retStr;
    }

    public static string ConvertUTCTimeToStringDay(int utc)
    {
        System.DateTime minTime = ConvertDatetime(utc);
        // No field is zero-padded, e.g. "2020-3-7".
        return minTime.Year.ToString() + "-" + minTime.Month.ToString() + "-" + minTime.Day.ToString();
    }

    /// <summary>
    /// Localized format strings cached on the first FormatTime call and reused afterwards; only the
    /// Hour_Min_Sec_Single case uses them.
    /// </summary>
    private static string forhms = null;
    private static string forms = null;
    public static string FormatTime(float sec, TimeFormatType type = TimeFormatType.Min_Sec, string format = "{0}:{1}")
    {
        if (forhms == null)
        {
            forhms = LanguageManager.GetWord(1000104);
        }
        if (forms == null)
        {
            forms = LanguageManager.GetWord(1002400);
        }

        var ret = "";

        float ss = 0;
        float mm = 0;
        float hh = 0;
        float dd = 0;

        switch (type)
        {
            case TimeFormatType.Min_Sec:
                // Minutes are not wrapped at 60 in this case; e.g. 3725 s gives mm 62 and ss 5,
                // formatted "62:05".
                ss = (int)(sec % 60);
                mm = (int)(sec / 60);
                ret = string.Format(format, mm < 10 ? "0" + mm : mm.ToString(), ss < 10 ? "0" + ss : ss.ToString());
                break;
            case TimeFormatType.Hour_Min_Sec:
                ss = (int)(sec % 60);
                mm = (int)(sec / 60 % 60);
                hh = (int)(sec / 60 / 60);
                // Values are passed without padding, e.g. 3725 s gives 1, 2 and 5.
                ret = string.Format(format, hh, mm, ss);
                break;
            case TimeFormatType.Hour_Min_Sec_EX:
                ss = (int)(sec % 60);
                mm = (int)(sec / 60 % 60);
                hh = (int)(sec / 60 / 60);
                // Pads each part to two digits by prefixing "0" below 10, so 3725 s becomes "01",
                // "02", "05".
                ret = string.Format(format, hh < 10 ? "0" + hh : hh.ToString(), mm < 10 ? "0" + mm : mm.ToString(), ss < 10 ? "0" + ss : ss.ToString());
                break;
            case TimeFormatType.Hour_Min_Sec_Single:
                ss = (int)(sec % 60);
                mm = (int)(sec / 60 % 60);
                hh = (int)(sec / 60 / 60);
                // Below one hour the localized minute-second format is used, otherwise the
                // hour-minute-second one; the format argument is ignored in this case.
                if (hh <= 0)
                {
                    ret = string.Format(forms, mm, ss);
                }
                else
                {
                    ret = string.Format(forhms, hh, mm, ss);
                }
                break;
            case TimeFormatType.Hour_Min:
                mm = (int)(sec / 60 % 60);
                hh = (int)(sec / 60 / 60);
                // Seconds are dropped and minutes wrap at 60; e.g. 3725 s gives 1 and 2.
                ret = string.Format(format, (int)hh, (int)mm);
                break;
            case TimeFormatType.Hour_Min_EX:
                mm = (int)(sec / 60 % 60);
                hh = (int)(sec / 60 / 60);
                ret = string.Format(format, hh < 10 ? "0" + hh : hh.ToString(), mm < 10 ? "0" + mm : mm.ToString());
                break;
            case TimeFormatType.Min:
                mm = (int)(sec / 60);
                ret = string.Format(format, mm);
                break;
            case TimeFormatType.Day_Hour:
                // Hours wrap at 24 while days are not capped; e.g. 90000 s gives dd 1 and hh 1.
                hh = (int)(sec / 60 / 60 % 24);
                dd = (int)(sec / 60 / 60 / 24);
                ret = string.Format(format, dd, hh);
                break;
            case TimeFormatType.Day_Hour_Min_Sec:
                dd = (int)(sec / 60 / 60 / 24);
                hh = (int)(sec / 60 / 60 % 24);
                // Minutes are whatever remains after whole days and hours; e.g. 90061 s gives dd
                // 1, hh 1, then (90061 - 86400 - 3600) / 60 = 1, and ss 1.
                mm = (int)((sec - dd * 3600 * 24 - hh * 3600) / 60);
                ss = (int)(sec % 60);
                ret = string.Format(format, dd, hh, mm, ss);
                break;
            case TimeFormatType.Day_Hour_Min:
                dd = (int)(sec / 60 / 60 / 24);
                hh = (int)(sec / 60 / 60 % 24);
                mm = (int)((sec - dd * 3600 * 24 - hh * 3600) / 60);
                ret = string.Format(format, dd, hh, mm);
                break;
            // An unknown type returns the empty string.
            default:
                break;
        }

        return ret;
    }

    public static string FormatDataTime(int utc)
    {
        System.DateTime datetime = ConvertDatetime(utc);
        // Feeds local hour, minute and second into a localized format string looked up by id.
        return string.Format(LanguageManager.GetWord(1001420), datetime.Hour, datetime.Minute, datetime.Second);
    }

    /// <summary>
    /// 获取当前服务器时间
    /// </summary>
    /// <returns></returns>
    public static System.DateTime GetServerDataTime()
    {
        System.DateTime minTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // ServerTime.seconds is added as milliseconds, so that counter is read here as
        // milliseconds since the epoch.
        minTime = minTime.AddMilliseconds(ServerTime.seconds);
        return minTime;
    }

    public static int CovertDateTimeInt(System.DateTime time)
    {
        System.DateTime minTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Subtracts the same locally shifted epoch that ConvertDatetime adds, so the two
        // round-trip; fractional seconds are truncated by the int cast.
        int utcTime = (int)(time - minTime).TotalSeconds;
        return utcTime;
    }

    public static int GetServerTime()
    {
        // Converts the millisecond counter to whole seconds by integer division.
        int utcTime = (int)(ServerTime.seconds / 1000);
        return utcTime;
    }

    public static ulong GetServerMilliseconds()
    {
        return ServerTime.seconds;
    }

    /// <summary>
    /// 根据小时和分钟获取当天对应的utc时间（00:00 - 24:00）
    /// </summary>
    /// <param name="hour"></param>
    /// <param name="min"></param>
    /// <returns></returns>
    public static int GetUtcTimeByHourAndMin(int hour, int min, int second = 0)
    {
        // Uses the server's current local date, so the result is that time on the server's today.
        return GetUtcTimeByDateAndHourAndMin(GetServerDataTime(), hour, min, second);
    }

    public static int GetUtcTimeByDateAndMonthAndDayAndHourAndMin(DateTime dateTime, int month, int day, int hour, int min, int second = 0)
    {
        // Hour 24 cannot be passed to DateTime, so it is mapped to 23:59:59 of the same day and
        // the given min and second are discarded.
        if (hour == 24)
        {
            hour = 23; min = 59; second = 59;
        }

        // The year comes from dateTime, and month and day replace its own; an impossible date such
        // as month 2 day 30 throws ArgumentOutOfRangeException.
        System.DateTime newDataTime = new System.DateTime(dateTime.Year, month, day, hour, min, second);
        return CovertDateTimeInt(newDataTime);
    }

    public static int GetUtcTimeByDateAndHourAndMin(System.DateTime dateTime, int hour, int min, int second = 0)
    {
        if (hour == 24)
        {
            hour = 23; min = 59; second = 59;
        }

        System.DateTime newDataTime = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, hour, min, second);
        return CovertDateTimeInt(newDataTime);
    }

    public static int GetUtcTimeByDateAndDayOfWeekAndHourAndMin(DateTime dateTime, int dayOfWeek,int hour, int min, int sceond = 0)
    {
        // Clamps hour 24 to 23:59:59 before the callee sees it, so the callee's own 24:00 check
        // only sees hour 24 when called directly.
        if (hour == 24)
        {
            hour = 23; min = 59; sceond = 59;
        }

        return CovertDateTimeInt(GetDateTimeByDateAndDayOfWeekAndHourAndMin(dateTime, dayOfWeek, hour, min, sceond));
    }
    
    public static DateTime GetDateTimeByDateAndDayOfWeekAndHourAndMin(DateTime dateTime, int dayOfWeek, int hour, int min, int second = 0)
    {
        // DayOfWeek numbers Sunday as 0; it is renumbered to 7 below so that dayOfWeek is read on
        // a Monday-first 1..7 scale.
        var todayDayOfWeek = (int)dateTime.DayOfWeek;
        //日期是从周日开始排列(0,1,2,3,4,5,6),要转成周日在最后(1,2,3,4,5,6,7)的形式。
        if (todayDayOfWeek == (int)DayOfWeek.Sunday)
        {
            todayDayOfWeek = (int)DayOfWeek.Sunday + 7;
        }

        // Only exactly 24:00 becomes 23:59:59; hour 24 with any other minute reaches the DateTime
        // constructor and throws.
        if (hour == 24)
        {
            if (min == 0)
            {
                hour = 23; min = 59; second = 59;
            }
        }
        System.DateTime newDateTime = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, hour, min, second);
        // Moves forward to the requested weekday within the coming week; e.g. today Wednesday (3)
        // and target Monday (1): 3 > 1, so 1 + 7 - 3 = 5 days ahead; target Friday (5) gives 2
        // days; the same weekday gives 0 even if the time is already past.
        newDateTime = newDateTime.AddSeconds((dayOfWeek + ((todayDayOfWeek > dayOfWeek) ? 7 : 0) - todayDayOfWeek) * 24 * 60 * 60);
        return newDateTime;
    }

    /// <summary>
    /// 获取剩余时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static float GetLeftTime(int time)
    {
        ulong returnData = 0;
        // The target in seconds is scaled to milliseconds to match ServerTime.seconds.
        ulong targetMicroTime = (ulong)time * 1000;
        // The comparison keeps the unsigned subtraction from wrapping; an already passed target
        // returns 0; e.g. time 100 at a server time of 95000 ms gives 5000 ms, so 5.0 s.
        if (targetMicroTime > ServerTime.seconds)
        {
            returnData = targetMicroTime - ServerTime.seconds;
        }
        float returnS = returnData * 0.001f;
        return returnS;
    }

    /// <summary>
    /// 获取已过时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static float GetPassTime(int time)
    {
        ulong returnData = 0;
        ulong targetMicroTime = (ulong)time * 1000;
        // Mirror of GetLeftTime: a target not yet reached returns 0, otherwise the elapsed
        // milliseconds are converted to seconds.
        if (targetMicroTime < ServerTime.seconds)
        {
            returnData = ServerTime.seconds - targetMicroTime;
        }
        float returnS = returnData * 0.001f;
        return returnS;
    }

    public static DateTime GetDateByUtcAndDay(int utcsec, int day)
    {
        System.DateTime minTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        minTime = minTime.AddSeconds(utcsec);
        // Passing -1 keeps the date unchanged; any other value moves within the same Sunday-first
        // week.
        if (-1 != day)
        {
            // Offsets by the difference of DayOfWeek numbers (Sunday 0); e.g. a Wednesday (3) with
            // day 1 moves back 2 days to that week's Monday, and day 0 moves to the Sunday before.
            int add_date = day - (int)minTime.DayOfWeek;
            TimeSpan span = new TimeSpan(add_date, 0, 0, 0);
            minTime = minTime + span;
        }

        return minTime;
    }

    /// <summary>
    /// 判断时间已经过去
    /// </summary>
    /// <param name="utc"></param>
    /// <returns></returns>
    public static bool HasPass(ulong serverTime ,int utc)
    {
        // Both values are built from the same shifted epoch, so the shift cancels and the
        // comparison amounts to serverTime milliseconds against utc seconds.
        System.DateTime minTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        minTime = minTime.AddSeconds(utc);

        System.DateTime minServerTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        minServerTime = minServerTime.AddMilliseconds(serverTime);

        // A strict comparison, so equal instants return false here but true in HasPassWithEqual.
        if (minServerTime > minTime)
            return true;
        return false;
    }

    public static bool HasPassWithEqual(ulong serverTime, int utc)
    {
        System.DateTime minTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        minTime = minTime.AddSeconds(utc);

        System.DateTime minServerTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        minServerTime = minServerTime.AddMilliseconds(serverTime);

        if (minServerTime >= minTime)
            return true;
        return false;
    }

    public static bool HasPass(int hour, int min)
    {
        System.DateTime serverDateTime = GetServerDataTime();
        // Returns true only when the given hour and minute lie strictly after the server's current
        // local hour and minute; the same minute returns false.
        if (hour > serverDateTime.Hour)
        {
            return true;
        }
        else if (hour == serverDateTime.Hour && min > serverDateTime.Minute)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 获取时间
    /// </summary>
    /// <param name="ticks"></param>
    /// <param name="day"></param>
    /// <returns></returns>
    public static DateTime GetDateByTicksAndDay(long ticks, int day)
    {

        // The ticks are read with no time-zone conversion; the weekday shift then works as in
        // GetDateByUtcAndDay.
        System.DateTime minTime = new DateTime(ticks);
        if (-1 != day)
        {
            int add_date = day - (int)minTime.DayOfWeek;
            TimeSpan span = new TimeSpan(add_date, 0, 0, 0);
            minTime = minTime + span;
        }

        return minTime;
    }

    /// <summary>
    /// 获取时间
    /// </summary>
    /// <param name="day"></param>
    /// <returns></returns>
    public static DateTime GetDateByDay(int day)
    {
        DateTime tempTime = DateTime.Now;
        if (-1 != day)
        {
            // Same weekday shift as GetDateByUtcAndDay, applied to the local current time.
            int add_date = day - (int)tempTime.DayOfWeek;
            TimeSpan span = new TimeSpan(add_date, 0, 0, 0);
            tempTime = tempTime + span;
        }

        return tempTime;
    }

    public static bool CompareDateHasPass(long ticks, DateCompareType type)
    {
        System.DateTime minTime = new DateTime(ticks);
        System.DateTime nowTime = System.DateTime.Now;
        if (type == DateCompareType.Day)
        {
            // For the Day type only the day-of-month numbers are compared; e.g. a stored 28th
            // against a current 3rd gives false.
            return nowTime.Day > minTime.Day;
        }
        else
        {
            // Any other type compares the raw tick counts.
            return nowTime.Ticks > ticks;
        }
    }

    /// <summary>
    /// 判断时间已经过去
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static bool HasPassed(int time)
    {
        ulong utc = (ulong)time;
        // Compares seconds against the millisecond counter scaled in float arithmetic, so large
        // values are compared at float precision.
        return utc < ServerTime.seconds * 0.001f;
    }

    public static int GetLoginSucTime()
    {
        // Seconds elapsed on the RealTime.time clock since GlobalDefine.START_UP_TIME, truncated
        // to int.
        return (int)(RealTime.time - GlobalDefine.START_UP_TIME);
    }

    public static bool IsPointerOverEventSystemObject()
    {
        // Only touches are checked; with no active touch the method returns false even if a mouse
        // is over UI.
        if (Input.touchCount == 0)
            return false;

        // Despite the variable name, this takes the most recent touch (the last index) and asks
        // the EventSystem about that finger.
        Touch firstTouch = Input.GetTouch(Input.touchCount - 1);
        return EventSystem.current.IsPointerOverGameObject(firstTouch.fingerId);

    }

    public static List<T> GetRandomList<T>(List<T> inputList)
    {
        // The input is copied first, so the caller's list is never changed.
        T[] myArray = new T[inputList.Count];
        inputList.CopyTo(myArray);

        List<T> listRan = new List<T>();
        for (int i = 0; i < myArray.Length; i++)
        {
            listRan.Add(myArray[i]);
        }

        List<T> result = new List<T>();
        // Seeded with the current millisecond (0 to 999), so two calls within the same millisecond
        // give the same order.
        System.Random ran = new System.Random(System.DateTime.Now.Millisecond);
        while (listRan.Count > 0)
        {
            int index = ran.Next(0, listRan.Count);
            T t = listRan[index];
            // Remove takes out the first equal element rather than the one at index; equal items
            // are interchangeable, so the result is still a permutation of the input.
            listRan.Remove(t);
            result.Add(t);
        }
        return result;
    }

    /// <summary>
    /// Collects the values in the dictionary's enumeration order; the keys are dropped.
    /// </summary>
    public static List<T2> DicToList<T1,T2>(Dictionary<T1, T2> dic)
    {
        var valueList = new List<T2>();
        var enumerator = dic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            T2 value = enumerator.Current.Value;
            valueList.Add(value);
        }
        return valueList;
    }

    /// <summary>
    /// 获取函数调用堆栈
    /// </summary>
    /// <param name="strLog"></param>
    /// <param name="frameLength"></param>
    /// <returns></returns>
    public static string GetStackInfo( string strLog = null, int frameLength = 6 )
    {
        StringBuilder funcSb = new StringBuilder();
        if (null != strLog)
            funcSb.AppendLine(strLog);

        // 打印调用堆栈信息
        StackTrace callStack = new StackTrace(true);
        StackFrame[] callFramList = callStack.GetFrames();
        // Caps the depth at the number of frames present; e.g. with frameLength 6 and 10 frames,
        // frames 1 to 5 are printed.
        int frameDepth = callFramList.Length >= frameLength ? frameLength : callFramList.Length;
        // Starts at 1 to skip frame 0, which is GetStackInfo itself, so the listing begins with
        // its caller.
        for (int i = 1; i < frameDepth; i++)
            funcSb.AppendLine(string.Format("{0}:{1} ",
                callFramList[i].GetMethod().DeclaringType.Name,
                callFramList[i].GetMethod().Name));

        return funcSb.ToString();
    }

    

    public static int CopyText(string text)
    {
        // Looks up a public static field by name through reflection; GetValue(null) reads the
        // static value, whose string form becomes the SDK call name.
        FieldInfo field = typeof(SDKMethod).GetField("CopyToClipBoard");
        if (field != null)
        {
            // Returns 1 when the field exists and the call was made, otherwise 0.
            SDK.Call(field.GetValue(null).ToString(), text);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Set difference target minus except, taken as a snapshot list in target's enumeration order;
    /// later changes to either set do not affect the returned enumerator.
    /// </summary>
    public static IEnumerator<int> GetMinusSet(HashSet<int> target, HashSet<int> except)
    {
        List<int> result = new List<int>();
        foreach (var key in target)
        {
            if (!except.Contains(key))
            {
                result.Add(key);
            }
        }
        return result.GetEnumerator();
    }

    public static Vector3 RotateAround(Vector3 pos, Vector3 axis, float angle)
    {
        // Rotates pos by angle degrees about an axis through the origin, not around an arbitrary
        // point.
        return Quaternion.AngleAxis(angle, axis) * pos;
    }

    public static void SetPivot(this Image image, Vector2 newPivot)
    {
        Vector2 oldPivot = image.rectTransform.pivot;
        Vector2 sizeDelta = image.rectTransform.sizeDelta;
        Vector3 newPosition = image.rectTransform.localPosition;
        // A pivot change alone moves the drawn rect, so localPosition is shifted by the pivot
        // delta times sizeDelta to keep it in place; e.g. size (100, 50) going from pivot (0.5,
        // 0.5) to (0, 0) moves the position by (-50, -25).
        newPosition.x += (newPivot.x - oldPivot.x) * sizeDelta.x;
        newPosition.y += (newPivot.y - oldPivot.y) * sizeDelta.y;
        image.rectTransform.pivot = newPivot;
        image.rectTransform.localPosition = newPosition;
    }

    /// <summary>
    /// Same pivot compensation as the Image overload, applied to a Text's RectTransform.
    /// </summary>
    public static void SetPivot(this Text image, Vector2 newPivot)
    {
        Vector2 oldPivot = image.rectTransform.pivot;
        Vector2 sizeDelta = image.rectTransform.sizeDelta;
        Vector3 newPosition = image.rectTransform.localPosition;
        newPosition.x += (newPivot.x - oldPivot.x) * sizeDelta.x;
        newPosition.y += (newPivot.y - oldPivot.y) * sizeDelta.y;
        image.rectTransform.pivot = newPivot;
        image.rectTransform.localPosition = newPosition;
    }

    /// <summary>
    /// Same compensation for a RectTransform; sizeDelta equals the drawn size when the anchors meet
    /// at one point.
    /// </summary>
    public static void SetPivot(this RectTransform rectTransform, Vector2 newPivot)
    {
        Vector2 oldPivot = rectTransform.pivot;
        Vector2 sizeDelta = rectTransform.sizeDelta;
        Vector3 newPosition = rectTransform.localPosition;
        newPosition.x += (newPivot.x - oldPivot.x) * sizeDelta.x;
        newPosition.y += (newPivot.y - oldPivot.y) * sizeDelta.y;
        rectTransform.pivot = newPivot;
        rectTransform.localPosition = newPosition;
    }

    public static void ResetLocalScale(this GameObject kGO)
    {
        kGO.transform.localScale = Vector3.one;
    }

    public static void ResetLocalPosition(this  GameObject kGO)
    {
        kGO.transform.localPosition = Vector3.zero;
    }

    public static void ResetLocalRotation(this GameObject kGO)
    {
        kGO.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Restores local position, rotation and scale to identity values.
    /// </summary>
    public static void ResetAll(this GameObject kGO)
    {
        kGO.ResetLocalPosition();
        kGO.ResetLocalRotation();
        kGO.ResetLocalScale();
    }

    /// <summary>
    /// Sets the parent.
    /// 主要优化了父目录为null或者为本身时的设置
    /// </summary>
    /// <param name="kGO">K GO.</param>
    /// <param name="parentGo">Parent GO.</param>
    /// <param name="worldPositionStays">If set to <c>true</c> world position stays.</param>
    public static void SetParentExt(this GameObject kGO, GameObject parentGo, bool worldPositionStays = false)
    {
        // Reads parentGo.transform, so the parent object must exist; to detach, call the Transform
        // overload with null.
        kGO.transform.SetParentExt(parentGo.transform, worldPositionStays);
    }

    /// <summary>
    /// Sets the parent.
    /// </summary>
    /// <param name="kGO">K GO.</param>
    /// <param name="parent">Parent.</param>
    /// <param name="worldPositionStays">If set to <c>true</c> world position stays.</param>
    public static void SetParentExt(this GameObject kGO, Transform parent, bool worldPositionStays = false)
    {
        kGO.transform.SetParentExt(parent, worldPositionStays);
    }

    public static void SetParentExt(this Transform trans, Transform parent, bool worldPositionStays = false)
    {
        // Skips SetParent when the parent already matches, so no hierarchy change happens; a null
        // parent moves trans to the scene root.
        if (trans != null && trans.parent != parent)
        {
            trans.SetParent(parent, worldPositionStays);
        }
    }

    public static void SetActiveExt(this GameObject kGO, bool active = false) {
        // The default argument deactivates; a null object is ignored, and SetActive runs only when
        // activeSelf actually changes.
        if(kGO != null && kGO.activeSelf != active) {
            kGO.SetActive(active);
        }
    }

    public static bool IsActive(this GameObject obj)
    {
        if (obj == null)
            return false;

        // activeInHierarchy is false when any ancestor is inactive; Unity's overloaded null check
        // also treats destroyed objects as null.
        return obj.activeInHierarchy;
    }

    /// <summary>
    /// 将横向的字符串以竖直的形式显示
    /// </summary>
    /// <param name="horiStr"></param>
    /// <returns></returns>
    public static string ConvertToVerticalStr(string horiStr)
    {
        string retStr = "";
        for (int i = 0; i < horiStr.Length; i++)
        {
            // Puts a newline between characters but not after the last; e.g. "abc" becomes
            // "a\nb\nc" and an empty string stays empty.
            retStr += horiStr[i];
            if (i != horiStr.Length - 1)
            {
                retStr += "\n";
            }
        }
        return retStr;
    }

    public static void SetModelRenderTexture(GameObject rendererGo, Texture tex)
    {
        Renderer modelrenderer = rendererGo.GetComponent<Renderer>();
        // Renderer.materials hands back this renderer's own material instances, so changing the
        // first one's texture affects only this renderer.
        Material[] mats = modelrenderer.materials;
        Material mat = mats[0];
        mat.mainTexture = tex;
    }
    /// <summary>
    /// 计算战力值
    /// </summary>
    /// <returns></returns>
    public static int CaculateFightValue(List<List<int>> attrList, int extraFight = 0)
    {
        float originFight = 0;
        float sumFight = 0;
        float sumPercentage = 1f;
        int truthFight = 0;

        for (int i = 0; i < attrList.Count; i++)
        {
            // Each entry is read as [0] attribute id and [1] value.
            List<int> oneItem = attrList[i];
            int attr_id = oneItem[0];
            int attr_value = oneItem[1];
            var attriConfig = ConfigManager.GetConfig<ConfigAttributedefinenew>(attr_id);
            // Type 1 attributes add value times fightForce to a flat sum; type 2 attributes add to
            // a multiplier; other types are ignored.
            if (attriConfig.attriType == 1)
            {
                sumFight += attr_value * attriConfig.fightForce;
            }
            else if (attriConfig.attriType == 2)
            {
                // Type 2 values are in units of 1/10000; e.g. value 500 with fightForce 1 adds
                // 0.05 to the multiplier, which starts at 1.
                sumPercentage += attr_value / 10000f * attriConfig.fightForce;
            }
        }
        // Example: a flat sum of 200 and a multiplier of 1.05 give 210; with extraFight 5 that is
        // 215, and CeilToInt rounds any fraction up.
        originFight = sumFight * sumPercentage;
        originFight += extraFight;
        truthFight = Mathf.CeilToInt(originFight);
        return truthFight;
    }

    /// <summary>
    /// Same scoring as the list overload, with each dictionary key as the attribute id and its
    /// value as the amount.
    /// </summary>
    public static int CaculateFightValue(Dictionary<int,int> attrDic, int extraFight = 0)
    {
        float originFight = 0;
        float sumFight = 0;
        float sumPercentage = 1f;
        int truthFight = 0;
        var enumerator = attrDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            int attr_id = enumerator.Current.Key;
            int attr_value = enumerator.Current.Value;
            var attriConfig = ConfigManager.GetConfig<ConfigAttributedefinenew>(attr_id);
            if (attriConfig.attriType == 1)
            {
                sumFight += attr_value * attriConfig.fightForce;
            }
            else if (attriConfig.attriType == 2)
            {
                sumPercentage += attr_value / 10000f * attriConfig.fightForce;
            }
        }
        originFight = sumFight * sumPercentage;
        originFight += extraFight;
        truthFight = Mathf.CeilToInt(originFight);
        return truthFight;
    }

    /// <summary>
    /// Same scoring again, reading attriId and attriValue from each AttriInfo.
    /// </summary>
    public static int CaculateFightValueByAttriItemInfoList(List<AttriInfo> attrInfoList, int extraFight = 0)
    {
        float originFight = 0;
        float sumFight = 0;
        float sumPercentage = 1f;
        int truthFight = 0;

        for (int i = 0; i < attrInfoList.Count; i++)
        {
            var oneItem = attrInfoList[i];
            int attr_id = oneItem.attriId;
            int attr_value = oneItem.attriValue;
            var attriConfig = ConfigManager.GetConfig<ConfigAttributedefinenew>(attr_id);
            if (attriConfig.attriType == 1)
            {
                sumFight += attr_value * attriConfig.fightForce;
            }
            else if (attriConfig.attriType == 2)
            {
                sumPercentage += attr_value / 10000f * attriConfig.fightForce;
            }
        }
        originFight = sumFight * sumPercentage;
        originFight += extraFight;
        truthFight = Mathf.CeilToInt(originFight);
        return truthFight;
    }

    public static long GetTimeStamp()
    {
        // Ticks divided by 10^4 gives local milliseconds since 0001-01-01.
        return System.DateTime.Now.Ticks / 10000;
    }

    #region 绘制辅助线

    /// <summary>
    /// Shared point buffer for the draw helpers; each fills it, draws it, then clears it.
    /// </summary>
    private static List<Vector3> _tmpPosList = new List<Vector3>();

    /// <summary>
    /// 绘制矩形
    /// </summary>
    /// <param name="x0"></param>
    /// <param name="z0"></param>
    /// <param name="x1"></param>
    /// <param name="z1"></param>
    /// <param name="x2"></param>
    /// <param name="z2"></param>
    /// <param name="y"></param>
    /// <param name="color"></param>
    public static void DrawRect(float x0, float z0, float x1, float z1, float x2, float z2, float y, Color color)
    {
        // (x0, z0) is the centre; (x1 - x0, z1 - z0) and (x2 - x0, z2 - z0) are the two
        // half-extent vectors of the shape.
        float width = x1 - x0;
        float height = z1 - z0;
        float radius = x2 - x0;
        float len = z2 - z0;

        // Corners are the centre plus or minus both half-vectors; e.g. centre (0, 0) with
        // half-vectors (1, 0) and (0, 2) gives (-1, -2), (1, -2), (1, 2), (-1, 2), a 2 by 4
        // rectangle.
        _tmpPosList.Add(new Vector3(x0 - radius - width, y, z0 - len - height));
        _tmpPosList.Add(new Vector3(x0 - radius + width, y, z0 - len + height));
        _tmpPosList.Add(new Vector3(x0 + radius + width, y, z0 + len + height));
        _tmpPosList.Add(new Vector3(x0 + radius - width, y, z0 + len - height));
        DrawPoints(_tmpPosList, color, 0.5f);
        _tmpPosList.Clear();
    }

    /// <summary>
    /// 绘制圆圈
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="z"></param>
    /// <param name="r"></param>
    public static void DrawCircle(float x, float y, float z, float r, Color color)
    {
        Quaternion quaternion;
        quaternion = new Quaternion();

        Vector3 center = new Vector3(x, y, z);
        Vector3 offset = new Vector3(0, 0, r);
        // Steps in 10 degree increments from 0 to 360 inclusive, so 37 points are added and the
        // last one coincides with the first.
        for (float target = 0; target <= 360; target += 10)
        {
            quaternion.eulerAngles = new Vector3(0, target, 0);
            _tmpPosList.Add(quaternion * offset + center);
        }
        DrawPoints(_tmpPosList, color, 0.5f);
        _tmpPosList.Clear();
    }

    /// <summary>
    /// 绘制扇形
    /// </summary>
    /// <param name="x1"></param>
    /// <param name="z1"></param>
    /// <param name="x2"></param>
    /// <param name="z2"></param>
    /// <param name="angle"></param>
    /// <param name="R"></param>
    /// <param name="y"></param>
    public static void DrawSector(float x1, float z1, float x2, float z2, float angle, float R, float y, Color color)
    {
        // The apex is the first point, so the closed loop in DrawPoints runs back to it and draws
        // both radial edges.
        Vector3 position = new Vector3(x1, y, z1);
        _tmpPosList.Add(position);

        // The arc radius is the XZ distance from (x1, z1) to (x2, z2); the direction is then
        // turned by half the angle so the sweep is centred on it.
        Vector3 direction = new Vector3(x2 - x1, 0, z2 - z1);
        direction = QuaternionExtension.EulerY(-(angle * 0.5f)) * direction;

        float targetAngle = 0f;
        while (true)
        {
            // The last step is clamped to the exact angle so the final edge is drawn; e.g. an
            // angle of 25 samples 0, 10, 20 and 25.
            if (targetAngle > angle)
            {
                targetAngle = angle;
            }
            Vector3 tmpDir = Quaternion.Euler(new Vector3(0, targetAngle, 0)) * direction;

            _tmpPosList.Add(position + tmpDir);
            if (targetAngle == angle)
            {
                break;
            }
            targetAngle += 10;
        }
        DrawPoints(_tmpPosList, color, 0.5f);
        _tmpPosList.Clear();
    }

    public static void DrawPoints(List<Vector3> posList, Color color, float duration = 0.5f)
    {
        for (int i = 0; i < posList.Count; ++i)
        {
            var index = i + 1;
            // Wraps the last point back to the first, so the drawn outline is always closed.
            if (index == posList.Count) index = 0;
            Debug.DrawLine(posList[i], posList[index], color, duration);
        }
    }

    public static void DrawLines(List<Vector3> posList, Color color, float duration = 0.5f)
    {
        // Unlike DrawPoints, this draws an open polyline and needs at least two points.
        if (posList.Count < 2)
        {
            return;
        }
        for (int i = 0; i < posList.Count - 1; ++i)
        {
            Vector3 v1 = posList[i];
            Vector3 v2 = posList[i + 1];
            // Each point is mapped through MapUtil.GetMapRealPos before drawing, so the inputs are
            // taken in the space that method converts from.
            v1 = MapUtil.GetMapRealPos(v1);
            v2 = MapUtil.GetMapRealPos(v2);
            Debug.DrawLine(v1, v2, color, duration);
        }
        
    }
    #endregion

    public static LuaTable ObjList2LuaTable(List<object> list)
    {
        // Creates a table in the shared Lua environment and fills it as a 1-based array, with
        // nested lists becoming nested tables.
        var lua_table = LuaManager.Instance.LuaEnv.NewTable();
        ObjList2LuaTableRecursively(lua_table, list);
        return lua_table;
    }

    /// <summary>
    /// Nested lists get a new table that is filled and stored in lt under the same key scheme as
    /// the other items.
    /// </summary>
    private static void ObjList2LuaTableRecursively(LuaTable lt, List<object> list)
    {
        int length = list.Count;
        for (int i = 0; i < length; ++i)
        {
            var obj = list[i];
            // Only items whose runtime type is exactly compatible with List<object> recurse; other
            // collections are stored as plain values.
            if (obj is List<object>)
            {
                var inner_lt = LuaManager.Instance.LuaEnv.NewTable();
                ObjList2LuaTableRecursively(inner_lt, obj as List<object>);
                lt.Set<int, object>(i + 1, inner_lt);
            }
            else
            {
                // A null item is skipped, so its key i + 1 stays unset while later items keep
                // their positions.
                if (list[i] != null)
                {
                    // lua下标从1开始，因为这个函数是给lua调用的，c#集合迭代是从0开始，如果转成lua要+1
                    lt.Set<int, object>(i + 1, list[i]);
                }
            }
        }
    }

    public static bool HasAssets(int configResModelId)
    {
        // A missing config returns false before any resource lookup.
        var resModelConfig = ConfigManager.GetConfig<ConfigResmodel>(configResModelId);
        if(resModelConfig == null)
        {
            return false;
        }
        // Asset paths are the config's ResUrl under the "prefab/char/" prefix.
        return ResourceManager.HasAssets("prefab/char/" + resModelConfig.ResUrl);  
    }

    public static int ChangeEventEnumToInt(EventEnum eventType)
    {
        int eventId = (int)eventType;
        return eventId;
    }

    public static string ConvertCountToStringDesc(long count)
    {
        string countDescStr = string.Empty;

        if (count < 10000)
        {
            // Below 10000, including negative counts, the number is printed as is.
            countDescStr = count.ToString();
        }
        else if (count >= 10000 && count < 100000)
        {
            // Passes a fractional value to a localized format; e.g. 12345 becomes 1.2345 before
            // formatting.
            countDescStr = string.Format(LanguageManager.GetWord(1000154), Mathf.Round(count) / 10000.0f);
        }
        else if (count >= 100000 && count < 100000000)
        {
            // Integer division drops the remainder; e.g. 1234567 becomes "123" followed by the
            // unit word.
            countDescStr = (count / 10000) + LanguageManager.GetWord(1000155);//再加上单位 
        }
        else if (count >= 100000000 && count < 1000000000)
        {
            // Again a fractional value; e.g. 250000000 gives 2.5 before formatting.
            countDescStr = string.Format(LanguageManager.GetWord(1000156), Mathf.Round(count) / 100000000f);
        }
        else if(count >= 1000000000 && count < 100000000000000)
        {
            // Whole units of 10^8 with a unit word; e.g. 1234567890 gives 12.
            countDescStr = (count / 100000000) + LanguageManager.GetWord(1000157);//再加上单位  
        }
        else
        {
            // Counts of 10^14 and above are shown in whole units of 10^14.
            countDescStr = (count / 100000000000000) + LanguageManager.GetWord(1000158);
        }
        return countDescStr;
    }

    /// <summary>
    /// ShowVoiceBtn
    /// </summary>
    /// <returns></returns>
    public static bool ShowVoiceBtn()
    {
        return false;
    }

    public static bool EqualOrGreaterAdroid8()
    {
        string os_version = Define._osVersion;
        if(!string.IsNullOrEmpty(os_version)){
            // Only the part before the first dot is read; e.g. "9.0" gives 9 and true, "7.1.2"
            // gives 7 and false, and an empty version gives false.
            string[] infos = os_version.Split('.');
            if(infos.Length > 0){
                int version = StringUtil.Str2Int(infos[0]);
                return version >= 8;
            }
        }
        return false;
    }

    //0 v1 is equal to v2, 1 if v1 is greater than v2, -1,else
    public static int CompareVer(string v1, string v2)
    {
        if (v1 == v2)
            return 0;


        // Both strings must have at least four dot-separated integer parts: fewer parts throw
        // IndexOutOfRangeException, and non-numeric parts throw from int.Parse.
        var vals1 = v1.Split('.');
        var vals2 = v2.Split('.');
        int result = 0;

        for (int i = 0; i < 4; i++)
        {
            int val1 = int.Parse(vals1[i]);
            int val2 = int.Parse(vals2[i]);

            if (val1 > val2)
            {
                result = 1;
                break;
            }
            else if (val1 < val2)
            {
                result = -1;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Registry of check callbacks keyed by full name; each key keeps the first callback registered
    /// for it.
    /// </summary>
    static Dictionary<string, Func<string, string, object, int>> _checkFuncDic = new Dictionary<string, Func<string, string, object, int>>();
    public static int CheckLuaFunc(string checkFuncFullName, string param = null, object obj = null)
    {
        int ret = 0;
        // An unregistered name gives 0; otherwise the callback's result is returned, and the
        // callback receives the name itself as its first argument.
        if (_checkFuncDic.ContainsKey(checkFuncFullName))
        {
            ret = _checkFuncDic[checkFuncFullName].Invoke(checkFuncFullName, param, obj);
        }
        return ret;
    }

    public static int RegistCheckLuaFunc(string checkFuncFullName, Func<string, string, object, int> checkFunc)
    {
        int ret = 0;
        // A duplicate name leaves the existing callback in place and returns 0; a new registration
        // returns 1.
        if (!_checkFuncDic.ContainsKey(checkFuncFullName))
        {
            _checkFuncDic.Add(checkFuncFullName, checkFunc);
            ret = 1;
        }
        return ret;
    }

    /// <summary>
    /// Inserts item into a list already sorted by compare, keeping the order.
    /// </summary>
    public static void BinaryInsert<T>(this List<T> list, T item, Func<T, T, int> compare)
    {
        int start = 0;
        int end = list.Count - 1; ;
        int mid = 0;
        while (start <= end)
        {
            mid = (start + end) / 2;
            // Only a result of exactly -1 counts as "item goes before", and any other value moves
            // right, so equal items are inserted after existing equal ones.
            if (-1 == compare(item, list[mid]))
            {
                end = mid - 1;
            }
            else
            {
                start = mid + 1;
            }
        }
        // start is the first slot whose element sorts after item; e.g. [1, 3, 5] with item 4: mid
        // 1 gives 1, so start is 2; mid 2 gives -1, so end is 1; 4 is inserted at index 2.
        list.Insert(start, item);
    }
}
