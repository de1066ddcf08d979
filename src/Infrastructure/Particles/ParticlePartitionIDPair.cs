/*
 * Both keys of a particle pool, partition and id, carried together so that IParticleService can
 * name the pool that emits.
 */
namespace Code.Infrastructure.Particles
{
    public struct ParticlePartitionIDPair
    {
        public ParticlePartition ParticlePartition;
        public int ID;

        public ParticlePartitionIDPair(ParticlePartition particlePartition, int id)
        {
            ParticlePartition = particlePartition;
            ID = id;
        }
    }
}
