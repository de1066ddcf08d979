/*
 * Keeps reusable instances of one particle prefab in a Unity ObjectPool. Get hands out an idle
 * instance, or instantiates a new one that survives scene loads. Release stops the instance and
 * returns it to the pool; once 20 idle instances are held, further releases destroy the instance
 * instead.
 */
using Code.Infrastructure.Configs;
using Cysharp.Threading.Tasks;
using Reflex.Attributes;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Pool;
using Object = UnityEngine.Object;

namespace Code.Infrastructure.Particles
{
    public class ParticlePool
    {
        public IObjectPool<ParticleSystem> Pool;
        ParticleInfo _particleInfoConfig;
        ParticleSystem _particleSystemPrefab;
        public ParticlePool(ParticleInfo particleInfoConfig, ParticleSystem particleSystemPrefab)
        {
            _particleSystemPrefab = particleSystemPrefab;
            _particleInfoConfig = particleInfoConfig;
            Pool = new ObjectPool<ParticleSystem>(
                CreateItem,
                actionOnDestroy: OnDestroyItem,
                actionOnRelease: OnRelease,
                collectionCheck: true, defaultCapacity: particleInfoConfig.CountInPool, maxSize: 20);
        }
        
        public ParticleSystem Get() => Pool.Get();
        public void Release(ParticleSystem particleSystem) => Pool.Release(particleSystem);

        private  ParticleSystem CreateItem()
        {
            ParticleSystem particleSystem = Object.Instantiate(_particleSystemPrefab).GetComponent<ParticleSystem>();
            particleSystem.name = "PooledParticleSystem";
            Object.DontDestroyOnLoad(particleSystem);
            return particleSystem;
        }
        private void OnGet(ParticleSystem source)
        {
        }

        private void OnRelease(ParticleSystem particleSystem)
        {
            // Unity's null check also catches an instance whose object has already been destroyed,
            // and that instance is skipped.
            if(!particleSystem) return;
            particleSystem.Stop();
        }
        
        private  void OnDestroyItem(ParticleSystem source) 
        {
           Object.Destroy(source.gameObject);
        }
    }
}
