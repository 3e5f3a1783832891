// Stand-in for the A* Pathfinding Project's Seeker component (outside code): the members the
// game's files name.
using UnityEngine;

public class Seeker : MonoBehaviour
{
    /// <summary>The stage at which a path modifier runs.</summary>
    public enum ModifierPass
    {
        PreProcess,
        PostProcessOriginal,
        PostProcess,
    }
}
