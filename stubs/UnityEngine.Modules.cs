// The stand-in for Unity's UI and SceneManagement.

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Set by the host, as the editor's build settings would be.
        public static System.Action<int> build;

        public static void LoadScene(int sceneBuildIndex)
        {
            // Unity would load on the next frame.
            GameObject.scene.Clear();
            Engine.invokes.Clear();
            build(sceneBuildIndex);
        }
    }
}
