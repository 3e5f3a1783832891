// Stand-in for the A* Pathfinding Project runtime (outside code): only the types and members the
// game's files name. The game walks its own grid, so no graph search lives here.
using System;
using UnityEngine;

namespace Pathfinding
{
    /// <summary>A node of a navigation graph.</summary>
    public abstract class GraphNode
    {
        public int NodeIndex;
    }

    /// <summary>Integer position (millimetre precision) used by graph data.</summary>
    public struct Int3
    {
        public const int Precision = 1000;
        public int x;
        public int y;
        public int z;

        public Int3(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static explicit operator Vector3(Int3 p)
        {
            return new Vector3(p.x / (float)Precision, p.y / (float)Precision, p.z / (float)Precision);
        }

        public static explicit operator Int3(Vector3 p)
        {
            return new Int3((int)Math.Round(p.x * Precision), (int)Math.Round(p.y * Precision), (int)Math.Round(p.z * Precision));
        }
    }

    /// <summary>What a line cast through a graph hit.</summary>
    public struct GraphHitInfo
    {
        public Vector3 origin;
        public Vector3 point;
        public GraphNode node;
    }

    /// <summary>How a graph update may run.</summary>
    public enum GraphUpdateThreading
    {
        UnityThread,
        SeparateThread,
        SeparateAndUnityInit,
    }

    /// <summary>A change to apply to the graphs inside an area.</summary>
    public class GraphUpdateObject
    {
        public bool updatePhysics = true;
    }

    /// <summary>A path request. Paths waiting to be handed back are chained through next.</summary>
    public class Path
    {
        public Path next;
    }

    /// <summary>A path from one point to another.</summary>
    public class ABPath : Path
    {
        public Vector3 startPoint;
        public Vector3 endPoint;
    }
}

namespace Pathfinding.Util
{
    /// <summary>A 128-bit unique id written as 32 hex digits.</summary>
    public struct Guid
    {
        private readonly System.Guid _value;

        private Guid(System.Guid value)
        {
            _value = value;
        }

        public static Guid NewGuid()
        {
            return new Guid(System.Guid.NewGuid());
        }

        public override string ToString()
        {
            return _value.ToString("N");
        }
    }
}
