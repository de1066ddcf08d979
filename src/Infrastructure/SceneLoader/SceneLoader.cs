using System;
using System.Linq;
using Cysharp.Threading.Tasks;
using Reflex.Attributes;
using Reflex.Core;
using Reflex.Injectors;
using UnityEngine.SceneManagement;

namespace Code.Infrastructure.SceneLoader
{
    /// <summary>
    /// Loads the scene named after the SceneId and builds its container as a child of the project container,
    /// from the caller's bindings and the scene's installers; the scene's objects are injected from it.
    /// </summary>
    public class SceneLoader : ISceneLoader
    {
        [Inject] private Container _projectContainer;
        [Inject] private ISceneContainerManager _sceneContainerManager;

        public async UniTask LoadSceneAsync(SceneId sceneId, LoadSceneMode loadSceneMode, bool setActive = false,
            Action<Scene, ContainerBuilder> installBindings = null)
        {
            await SceneManager.LoadSceneAsync(sceneId.ToString(), loadSceneMode);
            var scene = SceneManager.GetSceneByName(sceneId.ToString());
            if (setActive)
                SceneManager.SetActiveScene(scene);

            var builder = new ContainerBuilder().SetParent(_projectContainer);
            installBindings?.Invoke(scene, builder);
            var roots = scene.GetRootGameObjects();
            foreach (var installer in roots.SelectMany(root => root.GetComponentsInChildren<IInstaller>()))
                installer.InstallBindings(builder);
            var container = builder.Build();
            foreach (var root in roots)
                GameObjectInjector.InjectRecursive(root, container);
            _sceneContainerManager.ScenesContainers.Add(sceneId, container);
        }

        public async UniTask UnloadSceneAsync(SceneId sceneId)
        {
            await SceneManager.UnloadSceneAsync(sceneId.ToString());
            _sceneContainerManager.ScenesContainers.Remove(sceneId);
        }
    }
}
