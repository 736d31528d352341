// Stand-in for Unity's SceneManager: LoadScene at the end of the frame through the scene builders the host registers (engine not available here).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        readonly string sceneName;
        internal Scene(string name) { sceneName = name; }
        public string name { get { return sceneName ?? string.Empty; } }
        public override string ToString() { return name; }
    }

    public static class SceneManager
    {
        // Carried out at the end of the frame; an unknown name (or a bundle scene whose bundle is not loaded) is logged as an error.
        public static void LoadScene(string sceneName) { PlayerLoop.RequestScene(sceneName); }
        public static Scene GetActiveScene() { return new Scene(PlayerLoop.activeScene); }
    }
}
