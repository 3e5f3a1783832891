// Stand-in for members of the engine's core types (Object, GameObject, Component, Transform,
// RectTransform, Vector2/3, Quaternion, Application, SystemInfo) that the game's files call beyond
// what the start needs: added as further partial parts, built on the core members.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum UserAuthorization { WebCam = 1, Microphone = 2 }
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public partial class Object
    {
        public HideFlags hideFlags { get; set; }
        [Obsolete] public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => DestroyImmediate(obj);
    }

    public partial class GameObject
    {
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { result.Clear(); result.AddRange(GetComponentsInChildren<T>(includeInactive)); }
    }

    public partial class Component
    {
        public void GetComponentsInChildren<T>(List<T> results) => gameObject.GetComponentsInChildren(false, results);
    }

    public partial class Transform
    {
        /// <summary>Turns by angle degrees about axis (in this object's own axes).</summary>
        public void Rotate(Vector3 axis, float angle) => Rotate(axis, angle, Space.Self);
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
    }

    public partial class RectTransform
    {
        /// <summary>Lower left corner relative to the anchors (anchoredPosition and sizeDelta follow it).</summary>
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set
            {
                var d = value - offsetMin;
                sizeDelta -= d;
                anchoredPosition += Vector2.Scale(d, Vector2.one - pivot);
            }
        }
        /// <summary>Upper right corner relative to the anchors.</summary>
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set
            {
                var d = value - offsetMax;
                sizeDelta += d;
                anchoredPosition += Vector2.Scale(d, pivot);
            }
        }
    }

    public partial struct Vector2
    {
        public static float SqrMagnitude(Vector2 a) => a.sqrMagnitude;
    }

    public partial struct Vector3
    {
        /// <summary>Turns a towards b by t, the length going from a's to b's linearly.</summary>
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            float la = a.magnitude, lb = b.magnitude;
            if (la < 1e-6f || lb < 1e-6f) return Lerp(a, b, t);
            var q = Quaternion.SlerpUnclamped(Quaternion.identity, Quaternion.FromToRotation(a, b), t);
            return q * (a / la) * Mathf.Lerp(la, lb, t);
        }
    }

    public partial struct Quaternion
    {
        public void SetLookRotation(Vector3 view, Vector3 up) => this = LookRotation(view, up);
    }

    public static partial class Application
    {
        /// <summary>The microphone's permission is granted (the stand-in has one); no other is.</summary>
        public static bool HasUserAuthorization(UserAuthorization mode) => mode == UserAuthorization.Microphone;
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) => new AsyncOperation();
        [Obsolete] public static void RegisterLogCallbackThreaded(LogCallback handler) { logMessageReceivedThreaded += handler; }
        /// <summary>The web page's source parameter; not a web player here.</summary>
        public static string srcValue => "";
    }

    public static partial class SystemInfo
    {
        public static bool supportsImageEffects => false;
    }
}

namespace UnityEngine
{
    public static partial class Debug
    {
        public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) Assert(false, string.Format(format, args)); }
    }
}
