// Stand-in for Unity's UnityEngine.SceneManagement (the engine isn't available here): loads go through Host,
// which destroys what was not kept and builds the scene registered under that name at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        public string name { get; internal set; }
        public bool isLoaded => name == Host.ActiveScene;
    }

    public static partial class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Host.ActiveScene };

        /// <summary>Loads at the end of the current frame.</summary>
        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);

        /// <summary>Loads at the end of the current (or next) frame; the operation is done, progress 1, after the load.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Host.HasScene(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            var op = new AsyncOperation();
            Host.QueueLoad(sceneName, op);
            return op;
        }
    }
}
