// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load destroys every object
// not kept with DontDestroyOnLoad, makes the named scene active and raises sceneLoaded, where the
// host builds that scene's objects.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        private static Scene _activeScene;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return _activeScene;
        }

        public static void LoadScene(string sceneName)
        {
            Host.Objects.Where(item => !item.Kept).ToList().ForEach(Object.Destroy);
            _activeScene = new Scene { name = sceneName };
            sceneLoaded?.Invoke(_activeScene, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return new AsyncOperation(() => LoadScene(sceneName));
        }

        internal static void Reset()
        {
            _activeScene = default;
            sceneLoaded = null;
        }
    }
}
