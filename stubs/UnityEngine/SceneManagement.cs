// Stands in for the Unity engine's scene management: only what the scripts in src/ call.
// Not the engine's code.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene ends at the end of the step, and the host builds the named one.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Host.loading = sceneName;
        }
    }
}
