// Stand-in for the Unity engine's AndroidJavaClass/AndroidJavaObject: a plain device. Nothing runs Java;
// every look-up answers from EngineSettings.Device. An object has a path: a class's is its class name, an
// object got from a member is "<parent path>.<member>". Keys tried, first hit wins:
//   static/instance field:  "<path>.<field>"
//   method call:            "<path>.<method>(<first argument>)", then "<path>.<method>"
// An object-typed member that has no entry answers a new object with the longer path; any other member with
// no entry answers the type's default (null, 0, false). Every call is recorded in Calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public partial class AndroidJavaObject : IDisposable
    {
        /// <summary>Every method call made on the device: "&lt;path&gt;.&lt;method&gt;" and its arguments.</summary>
        public static readonly List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

        internal readonly string _path;

        public AndroidJavaObject(string className, params object[] args) { _path = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            if (args != null && args.Length > 0 && TryAnswer(_path + "." + methodName + "(" + args[0] + ")", out T r)) return r;
            return Answer<T>(_path + "." + methodName);
        }
        public void Call(string methodName, params object[] args) => Record(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);
        public T Get<T>(string fieldName) => Answer<T>(_path + "." + fieldName);
        public T GetStatic<T>(string fieldName) => Answer<T>(_path + "." + fieldName);
        public void Dispose() { }

        void Record(string methodName, object[] args)
        {
            lock (Calls) Calls.Add(new KeyValuePair<string, object[]>(_path + "." + methodName, args ?? Array.Empty<object>()));
        }

        static T Answer<T>(string key)
        {
            if (TryAnswer(key, out T r)) return r;
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(key);
            return default;
        }

        static bool TryAnswer<T>(string key, out T result)
        {
            result = default;
            if (!EngineSettings.Device.TryGetValue(key, out var v)) return false;
            if (v == null || v is T) { result = (T)v; return true; }
            if (typeof(T) == typeof(string)) { result = (T)(object)Convert.ToString(v, CultureInfo.InvariantCulture); return true; }
            result = (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
            return true;
        }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
