/*
 * Spawns the player prefab from its Addressables reference once and returns that same instance on
 * every later call. InjectPlayer fills the instance's components from a given container, and
 * Dispose releases it through Addressables. Both act on the stored instance, so CreatePlayer must
 * have completed before either is called.
 */
using System;
using Code.Infrastructure.Utils;
using Cysharp.Threading.Tasks;
using Reflex.Core;
using Reflex.Injectors;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Code.Game.Gameplay.Player.Factory
{
    public class PlayerFactory : IDisposable, IPlayerFactory
    {
        private readonly SingleConfig<PlayerFactorySettings> _config;
        private GameObject _playerInstance;

        public PlayerFactory(SingleConfig<PlayerFactorySettings> config) =>
            _config = config;

        public async UniTask<GameObject> CreatePlayer()
        {
            // Lazy single instance: repeated calls hand back the first object instead of spawning
            // another.
            if (_playerInstance is null)
            {
                _playerInstance = await Addressables.InstantiateAsync(_config.Config.Player).ToUniTask();
                // Kept out of the scenes, so the level's single-mode scene load does not destroy it.
                UnityEngine.Object.DontDestroyOnLoad(_playerInstance);
            }
            
            return _playerInstance;
        }

        /// <summary>
        /// Injects recursively, so components on child objects of the player are filled too.
        /// </summary>
        public void InjectPlayer(Container container) => 
            GameObjectInjector.InjectRecursive(_playerInstance, container);

        public void Dispose() => 
            Addressables.ReleaseInstance(_playerInstance);
    }
}
