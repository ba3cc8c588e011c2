// Stand-in for Unity's scene management (UnityEngine.SceneManagement): the host lists the scenes and builds them on sceneLoaded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }

        /// <summary>The objects without a parent, less those that DontDestroyOnLoad keeps.</summary>
        public GameObject[] GetRootGameObjects() => UnityHost.objects.Where(o => o.transform.parent == null && !o.kept).ToArray();
    }

    /// <summary>
    /// As in Unity, a load completes on the next frame. A single load destroys every object that
    /// DontDestroyOnLoad does not keep and makes the scene active; an additive load only raises
    /// sceneLoaded.
    /// </summary>
    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        static int active;
        static readonly List<(int index, LoadSceneMode mode)> loads = new List<(int, LoadSceneMode)>();

        public static Scene GetActiveScene() => At(active);

        public static void LoadScene(string sceneName)
        {
            int index = UnityHost.Scenes.IndexOf(sceneName);
            if (index < 0)
            {
                Debug.Log("Scene '" + sceneName + "' couldn't be loaded: it is not in the build");
                return;
            }
            Queue(index, LoadSceneMode.Single);
        }

        public static void LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => Queue(sceneBuildIndex, mode);

        internal static void Queue(int index, LoadSceneMode mode) => loads.Add((index, mode));

        static Scene At(int index) => new Scene { name = index < UnityHost.Scenes.Count ? UnityHost.Scenes[index] : null, buildIndex = index };

        internal static void ApplyLoads()
        {
            var pending = loads.ToArray();
            loads.Clear();
            foreach (var (index, mode) in pending)
            {
                if (mode == LoadSceneMode.Single)
                {
                    foreach (GameObject o in GetActiveScene().GetRootGameObjects())
                    {
                        Object.Destroy(o);
                    }
                    active = index;
                }
                Debug.Log("Scene loaded: " + At(index).name);
                sceneLoaded?.Invoke(At(index), mode);
            }
        }

        internal static void Reset()
        {
            sceneLoaded = null;
            active = 0;
            loads.Clear();
        }
    }
}
