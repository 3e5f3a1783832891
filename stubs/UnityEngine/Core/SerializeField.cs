// Stand-in for the Unity engine's SerializeField attribute: marks a non-public field that Instantiate copies
// and that a plain-format prefab may set.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed partial class SerializeField : Attribute { }
}
