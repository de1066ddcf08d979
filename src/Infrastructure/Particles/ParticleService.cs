/*
 * Plays pooled particle systems at a given position and rotation as fire-and-forget tasks. Each
 * call borrows a system from the pool manager and returns it through the manager once finished:
 * after all emitted particles have died, or after the token is cancelled.
 */
using System.Threading;
using Code.Infrastructure.Configs;
using Cysharp.Threading.Tasks;
using Reflex.Attributes;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace Code.Infrastructure.Particles
{
    public class ParticleService : IParticleService
    {
        [Inject] private IParticlePoolManagerForService _poolManagerForService;
        [Inject] private IParticleLoader _particleLoader;

        public async UniTaskVoid EmitOneShot(ParticlePartitionIDPair pair, int particleCount, Vector3 position, Quaternion rotation)
        {
            // The manager's dictionary lookup throws when no pool exists for this partition and
            // id.
            ParticleSystem particleSystem = _poolManagerForService.GetParticleSystem(pair.ParticlePartition,pair.ID);
            particleSystem.transform.position = position;
            particleSystem.transform.rotation = rotation;
            particleSystem.Emit(particleCount);
            // Checked each frame; with particleCount 0 nothing is emitted, so the wait ends as
            // soon as it checks.
            await UniTask.WaitWhile(() => particleSystem.particleCount > 0);
            _poolManagerForService.ReleaseParticleSystem(pair.ParticlePartition, pair.ID, particleSystem);
        }

        public async UniTaskVoid EmitTillCancelled(ParticlePartitionIDPair pair, CancellationToken token, Vector3 position, Quaternion rotation)
        {
            ParticleSystem particleSystem = _poolManagerForService.GetParticleSystem(pair.ParticlePartition,pair.ID);
            particleSystem.transform.position = position;
            particleSystem.transform.rotation = rotation;
            particleSystem.Play();
            try
            {
                await UniTask.WaitUntilCanceled(token);
            }catch{}
            
            // The empty catch makes sure Stop and the release run however the wait ends.
            particleSystem.Stop();
            _poolManagerForService.ReleaseParticleSystem(pair.ParticlePartition, pair.ID, particleSystem);
        }
    }
}
