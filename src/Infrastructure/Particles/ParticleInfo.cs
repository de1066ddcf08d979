using Code.Infrastructure.Generators;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Code.Infrastructure.Particles
{
    /// <summary>
    /// One pool of particles: its keys, its initial capacity and the prefab that carries the ParticleSystem.
    /// </summary>
    [Config("Configs/Particles/ParticleInfo", true)]
    [CreateAssetMenu(fileName = "ParticleInfo", menuName = "Configs/Particles/ParticleInfo")]
    public class ParticleInfo : ScriptableObject
    {
        public ParticlePartition particlePartition;
        public int particleId;
        public int CountInPool;
        public AssetReference particlePrefab;
    }
}
