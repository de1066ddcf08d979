using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace Code.Infrastructure.Particles
{
    /// <summary>
    /// Pools are keyed first by partition and then by particle id; a pool must be created before
    /// any Get or Release for that pair.
    /// </summary>
    public class ParticlePoolManager : IParticlePoolManagerForService, IParticlePoolManagerForFabric
    {
        Dictionary<ParticlePartition, Dictionary<int, ParticlePool>> _poolDictionary
            = new Dictionary<ParticlePartition, Dictionary<int, ParticlePool>>();

        public void CreatePoolOfParticles(ParticleInfo particleInfoConfig, ParticleSystem particleSystemPrefab)
        {
            if(!_poolDictionary.ContainsKey(particleInfoConfig.particlePartition))
                _poolDictionary[particleInfoConfig.particlePartition] = new Dictionary<int, ParticlePool>();
            // Dictionary.Add throws if a pool for this partition and id already exists.
            _poolDictionary[particleInfoConfig.particlePartition].Add(particleInfoConfig.particleId,new ParticlePool(particleInfoConfig, particleSystemPrefab));
        }

        
        public void DeletePoolOfParticles(ParticlePartition partition, int id)
        {
            // Clear destroys the idle instances only; systems currently handed out are destroyed when
            // they are released.
            _poolDictionary[partition][id].Pool.Clear();
            _poolDictionary[partition].Remove(id);
        }

        public ParticleSystem GetParticleSystem(ParticlePartition partition , int id)
        {
            // Throws KeyNotFoundException when the partition or id has no pool.
            return _poolDictionary[partition][id].Get();
        }

        public void ReleaseParticleSystem(ParticlePartition partition, int id, ParticleSystem particleSystem)
        {
            // Only the id is checked, so a missing partition still throws; an instance of a deleted
            // pool is destroyed.
            if (_poolDictionary[partition].ContainsKey(id))
                _poolDictionary[partition][id].Release(particleSystem);
            else
                Object.Destroy(particleSystem.gameObject);
        }
    }
}
