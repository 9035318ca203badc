// Stand-in for Unity's scene loading: a scene is built again by the builder the host registered.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { name = Host.activescene };
        }

        /// <summary>
        /// Destroys every scene object that DontDestroyOnLoad did not keep, then builds the scene.
        /// </summary>
        public static void LoadScene(string name)
        {
            Host.Load(name);
        }
    }
}
