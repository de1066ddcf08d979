/*
 * Emission keyed by a ParticlePartitionIDPair: either one burst of a given particle count, or
 * emission until the token is cancelled. Neither can be awaited by the caller.
 */
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace Code.Infrastructure.Particles
{
    public interface IParticleService
    {
        UniTaskVoid EmitOneShot(ParticlePartitionIDPair pair, int particleCount, Vector3 position, Quaternion rotation);
        UniTaskVoid EmitTillCancelled(ParticlePartitionIDPair pair, CancellationToken token, Vector3 position, Quaternion rotation);
    }
}
