// Stand-in for UnityEngine.SceneManagement: the scene the player lays out is the one scene there is.
namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        internal string m_Name;
        public string name => m_Name;
        public bool IsValid() => m_Name != null;
    }

    public static partial class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { m_Name = "Main" };
    }
}
