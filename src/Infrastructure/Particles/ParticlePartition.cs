namespace Code.Infrastructure.Particles
{
    /// <summary>
    /// The first key of a particle pool; ParticleInfo.particleId is the second.
    /// </summary>
    public enum ParticlePartition
    {
        Environment,
    }
}
