// Stand-in for the Unity engine, not Unity: scene loading.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return new AsyncOperation(sceneName);
        }
    }

    // The scene is ready at once, so progress is 0.9; allowing activation builds it.
    public class AsyncOperation
    {
        private readonly string sceneName;
        private bool activation;
        public float progress => 0.9f;

        internal AsyncOperation(string sceneName)
        {
            this.sceneName = sceneName;
        }

        public bool allowSceneActivation
        {
            get { return activation; }
            set
            {
                activation = value;
                if (value)
                {
                    Host.LoadScene(sceneName);
                }
            }
        }
    }
}
