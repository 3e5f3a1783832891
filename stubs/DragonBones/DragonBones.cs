// Stand-in for the DragonBones runtime (outside code): the types the game's DragonBones files
// name (UnitySlot, WorldClock). Nothing in the game drives an armature, so they hold no more.
namespace DragonBones
{
    /// <summary>A slot of an armature shown through Unity objects.</summary>
    public class UnitySlot
    {
    }

    /// <summary>The clock that animatables read their time from.</summary>
    public class WorldClock
    {
    }
}
