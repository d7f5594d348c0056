// Stand-in for UnityEngine.SceneManagement: the build list lives in Host, which loads the scene
// at the end of the frame in which its load may go ahead.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }

        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return Host.active;
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(Array.IndexOf(Host.scenes, sceneName));
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadSceneAsync(sceneBuildIndex).progress = 0.9f;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation load = new AsyncOperation(sceneBuildIndex);
            Host.loads.Add(load);
            return load;
        }
    }
}
