// A stand-in for the Unity engine: scene loading by name, carried out at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadLater(sceneName);
    }
}
