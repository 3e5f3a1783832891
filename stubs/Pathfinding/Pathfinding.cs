// Stand-in for the A* Pathfinding Project runtime (outside code): only the types and members the
// game's files name. The game walks its own grid, so no graph search lives here.

namespace Pathfinding
{
    /// <summary>A node of a navigation graph.</summary>
    public abstract class GraphNode
    {
    }

    /// <summary>Integer position (millimetre precision) used by graph data.</summary>
    public struct Int3
    {
    }

    /// <summary>What a line cast through a graph hit.</summary>
    public struct GraphHitInfo
    {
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
    }

    /// <summary>A path request. Paths waiting to be handed back are chained through next.</summary>
    public class Path
    {
        public Path next;
    }

    /// <summary>A path from one point to another.</summary>
    public class ABPath : Path
    {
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
