/*
 * The pool-building side of the pool manager, which ParticleLoader calls once for each
 * ParticleInfo; pools are keyed by partition and id.
 */
using UnityEngine;

namespace Code.Infrastructure.Particles
{
    public interface IParticlePoolManagerForFabric
    {
        void CreatePoolOfParticles(ParticleInfo particleInfoConfig, ParticleSystem particleSystemPrefab);
        void DeletePoolOfParticles(ParticlePartition partition, int id);
    }
}
