/*
 * The renting side of the same pool manager: a ParticleSystem is taken by partition and id and
 * later given back with the same keys.
 */
using UnityEngine;

namespace Code.Infrastructure.Particles
{
    public interface IParticlePoolManagerForService
    {
        ParticleSystem GetParticleSystem(ParticlePartition partition, int id);
        void ReleaseParticleSystem(ParticlePartition partition, int id, ParticleSystem particleSystem);
    }
}
