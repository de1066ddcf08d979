/*
 * Loads or unloads a scene by SceneId; installBindings can add to the scene's container before the
 * scene's installers run.
 */
using System;
using Cysharp.Threading.Tasks;
using Reflex.Core;
using UnityEngine.SceneManagement;

namespace Code.Infrastructure.SceneLoader
{
    public interface ISceneLoader
    {
        UniTask LoadSceneAsync(SceneId sceneId, LoadSceneMode loadSceneMode, bool setActive = false,
            Action<Scene, ContainerBuilder> installBindings = null);

        UniTask UnloadSceneAsync(SceneId sceneId);
    }
}
