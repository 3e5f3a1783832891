// Stand-in for UnityEngine.SceneManagement: the game's files name the namespace and call nothing in it.
namespace UnityEngine.SceneManagement
{
    public static partial class SceneManager
    {
    }
}
