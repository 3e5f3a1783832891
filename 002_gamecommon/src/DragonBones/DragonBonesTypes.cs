/*
 * Shared DragonBones enums, a mesh-combining struct, an interface with a WorldClock and
 * AdvanceTime, and a listener delegate; there is no logic, so the values and field layout are what
 * matter.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public enum ActionType
    {
        Play = 0,
        Frame = 10,
        Sound = 11,
    }

    public enum AnimationFadeOutMode
    {
        None,
        SameLayer,
        SameGroup,
        SameLayerAndGroup,
        All,
        Single,
    }

    /// <summary>
    /// None is -1, so an unset field of this type reads as 0, which is Armature; BoundingBoxType
    /// and DisplayType follow the same pattern.
    /// </summary>
    public enum ArmatureType
    {
        None = -1,
        Armature = 0,
        MovieClip = 1,
        Stage = 2,
    }

    public enum BoundingBoxType
    {
        None = -1,
        Rectangle = 0,
        Ellipse = 1,
        Polygon = 2,
    }

    /// <summary>
    /// Assigning this struct copies its three references, so both copies share the same lists; a
    /// default instance has all three null.
    /// </summary>
    public struct CombineMeshInfo
    {
        public UnitySlot proxySlot;
        public List<CombineInstance> combines;
        public List<UnitySlot> slots;
    }

    public enum DisplayType
    {
        None = -1,
        Image = 0,
        Armature = 1,
        Mesh = 2,
        BoundingBox = 3,
    }

    public interface IAnimatable
    {
        void AdvanceTime(float passedTime);

        WorldClock clock { get; set; }
    }

    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public enum OffsetMode
    {
        None,
        Additive,
        Override,
    }

    /// <summary>
    /// Bit values: a point that is both left and above gives 1 | 4 = 5, and 0 means no bit is set.
    /// </summary>
    internal enum OutCode
    {
        InSide = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
    }

    public enum SortingMode
    {
        SortByZ,
        SortByOrder,
    }

    internal enum TweenState
    {
        None,
        Once,
        Always,
    }

    public enum TweenType
    {
        None,
        Line,
        Curve,
        QuadIn,
        QuadOut,
        QuadInOut,
    }
}
