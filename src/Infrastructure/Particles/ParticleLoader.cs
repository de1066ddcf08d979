/*
 * Builds the particle pools at start: it loads every ParticleInfo asset under one key, then for
 * each one loads its prefab and hands the prefab's ParticleSystem to the pool manager. Prefabs are
 * loaded one after another, each awaited before its pool is made, so LoadParticles completes only
 * once every pool has been created.
 */
using Code.Infrastructure.Configs;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Code.Infrastructure.Particles
{
    /// <summary>
    /// Makes a pool for every ParticleInfo under the label that ConfigLocator holds for it.
    /// </summary>
    public class ParticleLoader : IParticleLoader
    {
        private readonly IConfigLocator _configLocator;
        private readonly IParticlePoolManagerForFabric _poolManagerForFabric;

        public ParticleLoader(IConfigLocator configLocator, IParticlePoolManagerForFabric poolManagerForFabric)
        {
            _configLocator = configLocator;
            _poolManagerForFabric = poolManagerForFabric;
        }

        public async UniTask LoadParticles()
        {
            // The null argument means no callback for each asset; the awaited result holds every
            // loaded ParticleInfo.
            var particleInfos = await Addressables.LoadAssetsAsync<ParticleInfo>(_configLocator.TryGetManyConfigAssetReferences<ParticleInfo>(), null);
            foreach (var particleInfo in particleInfos)
            {
                // GetComponent returns null when the prefab's root has no ParticleSystem, and that
                // null is what reaches CreatePoolOfParticles.
                var prefab = await Addressables.LoadAssetAsync<GameObject>(particleInfo.particlePrefab);
                _poolManagerForFabric.CreatePoolOfParticles(particleInfo, prefab.GetComponent<ParticleSystem>());
            }
        }
    }
}
