/*
 * Installs the testing level's scene bindings: registers the inspector-set level data and, once
 * the container is built, injects the persistent player with it. The built-event subscription is
 * one-shot and is disposed after the first container arrives.
 */
using System;
using Code.Game.Gameplay.Player.Factory;
using Code.Infrastructure.SceneLoader;
using Cysharp.Threading.Tasks;
using R3;
using Reflex.Core;
using UnityEngine;

namespace Code.Game.TestingLevel
{
    public class TestingLevelSceneInstaller : MonoBehaviour, IInstaller, IDisposable
    {
        private IDisposable _onContainerBuildDisposable;
        [SerializeField] private TestingLevelData testingLevelData;
        
        private ISceneContainerManager _sceneContainerManager;

        public void InstallBindings(ContainerBuilder containerBuilder)
        {
            containerBuilder.RegisterValue(testingLevelData);

            _onContainerBuildDisposable = Observable
                .FromEvent<Container>(h => containerBuilder.OnContainerBuilt += h, h => containerBuilder.OnContainerBuilt -= h)
                .Subscribe(x => OnContainerBuilt(x).Forget());
        }

        private async UniTaskVoid OnContainerBuilt(Container container)
        {
            // Defers resolving and injecting to a later player-loop step instead of running inside
            // the build callback.
            await UniTask.Yield();
            // Resolves the factory TestingState registers into this scene's builder, so the player
            // it created receives this scene's bindings.
            container.Resolve<IPlayerFactory>().InjectPlayer(container);
            _onContainerBuildDisposable.Dispose();
            _sceneContainerManager = container.Resolve<ISceneContainerManager>();
        }

        public void Dispose()
        {
        }
    }
}
