// Stand-in for the Unity engine's SceneManager: a load by build index goes to the host's registered
// scene builders (Host.cs), as Application.LoadLevel does.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
    }
}
