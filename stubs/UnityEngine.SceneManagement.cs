// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load takes effect at the end
// of the frame, or at once outside one; the host builds each scene as it loads.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        // Stand-in only: the build's scene names, in build order, and the host's hook.
        public static string[] scenes = new string[0];
        public static event Action<Scene> sceneLoaded;
        static Scene active;
        static Scene? pending;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(scenes, sceneName));

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = new Scene { name = scenes[sceneBuildIndex], buildIndex = sceneBuildIndex };
            if (!Engine.inFrame)
                LoadPending();
        }

        internal static void LoadPending()
        {
            if (pending == null)
                return;
            active = pending.Value;
            pending = null;
            Engine.Clear();
            sceneLoaded?.Invoke(active);
        }
    }
}
