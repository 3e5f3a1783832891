/*
 * Timestamped logging through Unity's Debug API, with level gating, optional stack traces and
 * reflection-based dumps of network message objects. The Log methods join their arguments with
 * spaces and pass the text through GetLogFormat. GetLogFormat prefixes the local time and, for
 * LogWithStack and LogError, appends the current call stack. LogNormal is never gated by
 * LOG_LEVEL, while warnings and errors are. LogNetObj checks the IS_LOG_NET_INFO switch and the
 * type filter, then prints the recursive field dump from GetObjStr through LogNormal.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class Log
{
    /// <summary>
    /// Gating uses "&lt;", so a higher level lets more through. At ERROR both warnings and errors
    /// print, at WARNING only warnings print, and at NORMAL or NONE neither does.
    /// </summary>
    public enum LogLevel
    {
        NONE,
        NORMAL,
        WARNING,
        ERROR,
    }

    private static string GetLogFormat(string str, bool appendStack = false)
    {
        // The time fields are not zero-padded, so 09:05:03.007 is written as 9:5:3.7.
        System.DateTime nowTime = System.DateTime.Now ;
      
        StringBuilder sb = StringBuilderCache.Acquire(256);
        sb.Append(nowTime.Hour);
        sb.Append(":");
        sb.Append(nowTime.Minute);
        sb.Append(":");
        sb.Append(nowTime.Second);
        sb.Append(".");
        sb.Append(nowTime.Millisecond);
        sb.Append(": ");
        sb.Append(str);

        if (appendStack)
        {
            sb.Append('\n');
            // The captured frames include this method and the Log method that called it, as well
            // as the caller's frames.
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
            StackFrame[] sfs = st.GetFrames();
            foreach (StackFrame sf in sfs)
            {
                sb.AppendFormat("{0}:{1}\n", sf.GetMethod().DeclaringType.FullName, sf.GetMethod()); 
            }
        }

        return StringBuilderCache.GetStringAndRelease(sb);
    }

	public static void LogWithStack(string str)
    {
        Debug.Log(GetLogFormat(str, true));
    }

    public static void LogNormal(params object[] args)
    {
        StringBuilder sb = StringBuilderCache.Acquire(256);
        for (int i = 0; i < args.Length; ++i)
        {
            object arg = args[i];
            // A null argument concatenates as an empty string, so it shows up only as an extra
            // space.
            sb.Append(arg + " ");
        }
        Debug.Log(GetLogFormat(sb.ToString()));
    }

    public static void LogWarning(params object[] args)
    {
        if (LOG_LEVEL < LogLevel.WARNING) return;

        StringBuilder sb = StringBuilderCache.Acquire(256);
        for (int i = 0; i < args.Length; ++i)
        {
            object arg = args[i];
            sb.Append(arg + " ");
        }
        Debug.LogWarning(GetLogFormat(sb.ToString()));
    }

    public static void LogError(params object[] args)
    {
        if (LOG_LEVEL < LogLevel.ERROR) return;

        StringBuilder sb = StringBuilderCache.Acquire(256);
        for (int i = 0; i < args.Length; ++i)
        {
            object arg = args[i];
            sb.Append(arg + " ");
        }
        // Errors carry a stack trace; LogErrorNoStack below is the same check and output without
        // it.
        Debug.LogError(GetLogFormat(sb.ToString(), true));
    }

    public static void LogErrorNoStack(params object[] args)
    {
        if (LOG_LEVEL < LogLevel.ERROR) return;

        StringBuilder sb = StringBuilderCache.Acquire(256);
        for (int i = 0; i < args.Length; ++i)
        {
            object arg = args[i];
            sb.Append(arg + " ");
        }
        Debug.LogError(GetLogFormat(sb.ToString(), false));
    }

    private static bool _isLogNetInfo = false;
#region 开关
	public static LogLevel LOG_LEVEL = LogLevel.ERROR;
    public static bool IS_LOG_NET_INFO
    {
        get
        {
            return _isLogNetInfo;
        }
        // The setter also writes the value into the global Lua table at Define.logNetObj, while
        // the getter reads only the C# field.
        set
        {
            _isLogNetInfo = value;
            LuaManager.Instance.GlobalLuaTable.SetInPath<bool>("Define.logNetObj", value);
        }
    }
#endregion
    
    private static HashSet<Type> _filterMap = new HashSet<Type>()
    {
         typeof(game_common.net_msg.MsgPongPackage),//ping不显示
         typeof(game_common.net_msg.MsgPingPackage),
        typeof(game_common.net_msg.MsgUpdateNetObj),
        typeof(game_common.net_msg.MsgBroadcastServerTime),
    };
    /// <summary>
    /// Output goes through LogNormal, so whether it prints depends only on IS_LOG_NET_INFO and the
    /// filter, not on LOG_LEVEL. The connector's text is placed in front of strPre.
    /// </summary>
    public static void LogNetObj(object obj, string strPre = "", BaseConnector connector = null)
    {
        if (!Log.IS_LOG_NET_INFO)
            return;

        Type type = obj.GetType();
        if (_filterMap != null && _filterMap.Contains(type))
        {
            return;
        }
        if (connector != null)
        {
            strPre = connector.ToString() + strPre;
        }

        string objStr = GetObjStr(obj);
        LogNormal(string.Format("{0}{1}", strPre, objStr));
    }

    /// <summary>
    /// Walks the public fields returned by Type.GetFields. Primitives and strings print through
    /// ToString, and lists print their items inside brackets. Other objects recurse, labelled with
    /// the field name instead of the type name. For example, for an object of type A whose fields
    /// come back as x=1, s=null and l=List&lt;int&gt;{2,3}, the result is A:{x=1,s=null,l[2,3]}.
    /// </summary>
    public static string GetObjStr(object obj, string name = null)
    {
        Type type = obj.GetType();
        if (type.IsPrimitive || type == typeof(string))
        {
            return obj.ToString();
        }

        System.Reflection.FieldInfo[] fields = type.GetFields();
        string str = null;
        if (name == null)
            str = type.Name + ":{";
        else
            str = name + ":{";

        for (int i = 0; i < fields.Length; i++)
        {
            var field = fields[i];
            Type fType = field.FieldType;
            object value = field.GetValue(obj);

            if (value == null)
            {
                str += string.Format("{0}=null,", field.Name);
                continue;
            }

            if (fType.IsPrimitive || fType == typeof(string))
            {
                str += string.Format("{0}={1},", field.Name, value);
            }
            else if (value is IList)
            {
                IList list = value as IList;
                str += field.Name + "[";
                for (int j = 0; j < list.Count; j++)
                {
                    if (j > 0)
                    {
                        str += ",";
                    }
                    str += GetObjStr(list[j], field.Name);
                }
                str += "]";
            }
            else
            {
                str += GetObjStr(value, field.Name);
            }
        }

        // Removes the comma left after a final primitive or null field.
        str = str.TrimEnd(',');
        str += "}";
        return str;
    }
}
