/*
 * Declares the shared pathfinding contracts: node callbacks, interfaces a graph implements for
 * funnel corridors, node walking, line casts and area updates, plus plain enums and data structs
 * for RVO lines and voxel meshes. None of them contains logic; implementers supply all behaviour.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public enum ColliderType
    {
        Sphere,
        Capsule,
        Ray,
    }

    public delegate void GraphNodeDelegate(GraphNode node);

    /// <summary>
    /// Returns bool, unlike GraphNodeDelegate; it is the callback type INavmesh.GetNodes takes.
    /// </summary>
    public delegate bool GraphNodeDelegateCancelable(GraphNode node);

    public interface IFunnelGraph
    {
        void BuildFunnelCorridor(List<GraphNode> path, int sIndex, int eIndex, List<Vector3> left, List<Vector3> right);

        void AddPortal(GraphNode n1, GraphNode n2, List<Vector3> left, List<Vector3> right);
    }

    public interface INavmesh
    {
        void GetNodes(GraphNodeDelegateCancelable del);
    }

    /// <summary>
    /// Each Linecast overload adds one argument to the last: a GraphNode hint, then an out
    /// GraphHitInfo, then a List&lt;GraphNode&gt; trace; implementers must provide all four.
    /// </summary>
    public interface IRaycastableGraph
    {
        bool Linecast(Vector3 start, Vector3 end);

        bool Linecast(Vector3 start, Vector3 end, GraphNode hint);

        bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit);

        bool Linecast(Vector3 start, Vector3 end, GraphNode hint, out GraphHitInfo hit, List<GraphNode> trace);
    }

    public interface IUpdatableGraph
    {
        void UpdateArea(GraphUpdateObject o);

        void UpdateAreaInit(GraphUpdateObject o);

        GraphUpdateThreading CanUpdateAsync(GraphUpdateObject o);
    }

    /// <summary>
    /// Four is 0 and Eight is 1, so the int value is not the neighbour count.
    /// </summary>
    public enum NumNeighbours
    {
        Four,
        Eight,
    }

    public enum RayDirection
    {
        Up,
        Down,
        Both,
    }
}

namespace Pathfinding.RVO
{
    public struct Line
    {
        public Vector2 point;
        public Vector2 dir;
    }
}

namespace Pathfinding.Util
{
    public interface IAstarPooledObject
    {
        void OnEnterPool();
    }
}

namespace Pathfinding.Voxels
{
    public struct VoxelContour
    {
        public int nverts;
        public int[] verts;
        public int[] rverts;
        public int reg;
        public int area;
    }

    public struct VoxelMesh
    {
        public Int3[] verts;
        public int[] tris;
    }
}
