/*
 * Stand-in for Unity's scene manager (UnityEngine.SceneManagement; not Unity itself): scenes are
 * built by the host, so LoadScene only names the active scene.
 */
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName) { active.name = sceneName; }
    }
}
