// Stand-in for UnityEngine.SceneManagement: scenes are built by the host's builders, registered by name
// as the build settings list them; a load or unload takes effect on the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive,
    }

    public class Scene
    {
        internal Scene(string name) => this.name = name;

        public string name { get; }
        public bool isLoaded { get; internal set; } = true;

        public GameObject[] GetRootGameObjects() =>
            GameObject.all.Where(gameObject => gameObject && gameObject.ownScene == this && !gameObject.transform.parent).ToArray();
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action<Scene>> BuildSettings = new();
        static readonly List<Scene> Loaded = new();
        static Scene _active;
        static Scene _building;

        internal static Scene dontDestroyOnLoadScene = new("DontDestroyOnLoad");
        internal static Scene sceneForNewObjects => _building ?? GetActiveScene();

        public static int sceneCount => Loaded.Count;

        // The host's build settings: the builder makes the scene's objects when the scene loads.
        public static void AddToBuildSettings(string sceneName, Action<Scene> build) => BuildSettings[sceneName] = build;

        public static Scene GetSceneAt(int index) => Loaded[index];
        /// <summary>
        /// An unknown name gives null here; Unity's Scene is a struct, and its GetSceneByName
        /// returns an invalid Scene instead.
        /// </summary>
        public static Scene GetSceneByName(string sceneName) => Loaded.FirstOrDefault(scene => scene.name == sceneName);

        // The player starts in an empty scene, as a new project does.
        public static Scene GetActiveScene()
        {
            if (_active == null)
            {
                _active = new Scene("Untitled");
                Loaded.Add(_active);
            }
            return _active;
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!Loaded.Contains(scene))
                return false;
            _active = scene;
            return true;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (!BuildSettings.TryGetValue(sceneName, out var build))
                throw new ArgumentException($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
            var operation = new AsyncOperation();
            FrameLoop.NextFrame(() =>
            {
                if (mode == LoadSceneMode.Single)
                    foreach (var loaded in Loaded.ToList())
                        Unload(loaded);
                var scene = new Scene(sceneName);
                Loaded.Add(scene);
                if (mode == LoadSceneMode.Single || _active == null)
                    _active = scene;
                _building = scene;
                try
                {
                    build(scene);
                }
                finally
                {
                    _building = null;
                }
                operation.Complete();
            });
            return operation;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            var scene = GetSceneByName(sceneName);
            if (scene == null)
                throw new ArgumentException($"Scene '{sceneName}' is not loaded");
            var operation = new AsyncOperation();
            FrameLoop.NextFrame(() =>
            {
                Unload(scene);
                operation.Complete();
            });
            return operation;
        }

        internal static void Restart()
        {
            Loaded.Clear();
            _active = null;
            dontDestroyOnLoadScene = new Scene("DontDestroyOnLoad");
        }

        static void Unload(Scene scene)
        {
            foreach (var root in scene.GetRootGameObjects())
                Object.Destroy(root);
            scene.isLoaded = false;
            Loaded.Remove(scene);
            if (_active == scene)
                _active = Loaded.FirstOrDefault();
        }
    }
}

namespace UnityEngine
{
    /// <summary>
    /// Only awaiting is offered here; Unity's AsyncOperation also reports isDone and progress and
    /// has allowSceneActivation.
    /// </summary>
    public class AsyncOperation
    {
        readonly UniTaskCompletionSource _source = new();

        public UniTask.Awaiter GetAwaiter() => _source.Task.GetAwaiter();
        internal void Complete() => _source.TrySetResult();
    }
}
