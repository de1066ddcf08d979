/*
 * Plays a session through Host and checks the particle service and pools with one key, Dust: a
 * one-shot emission returns its system once the particles die, a cancellable emission returns it
 * on cancel, and the pool and pool manager keep their size limit and destroy instances as they are
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Code.Example;
using Code.Infrastructure.Particles;
using UnityEngine;
using Xunit;

namespace Code.Tests
{
    public class ParticleTests
    {
        static readonly ParticlePartitionIDPair Dust = new(ParticlePartition.Environment, 1);
        readonly Reflex.Core.Container _container = Host.Play().ProjectContainer;
        IParticlePoolManagerForService Pools => _container.Resolve<IParticlePoolManagerForService>();

        // Puts one instance in the pool and returns it, so the test knows which one the service takes next.
        ParticleSystem IdleInstance()
        {
            var instance = Pools.GetParticleSystem(Dust.ParticlePartition, Dust.ID);
            Pools.ReleaseParticleSystem(Dust.ParticlePartition, Dust.ID, instance);
            return instance;
        }

        [Fact]
        public void EmitOneShot_EmitsAtThePoseAndReturnsTheSystemOnceItsParticlesDied()
        {
            var instance = IdleInstance();
            var position = new Vector3(1, 2, 3);
            // Forget lets the emission run on while the test drives frames itself.
            _container.Resolve<IParticleService>().EmitOneShot(Dust, 4, position, Quaternion.identity).Forget();

            // The emission is placed and counted at once, before any frame runs.
            Assert.Equal((4, position), (instance.particleCount, instance.transform.position));
            // The instance is in use, so the pool has to hand out another.
            Assert.NotSame(instance, IdleInstance());
            // Four frames, one past the three-frame lifetime, after which the same instance is
            // idle again.
            Host.RunFrames(ParticleSystem.LifetimeFrames + 1);
            Assert.Same(instance, Pools.GetParticleSystem(Dust.ParticlePartition, Dust.ID));
        }

        [Fact]
        public void EmitTillCancelled_PlaysUntilCancelledThenStopsAndReturnsTheSystem()
        {
            var instance = IdleInstance();
            var cancellation = new CancellationTokenSource();
            _container.Resolve<IParticleService>().EmitTillCancelled(Dust, cancellation.Token, new Vector3(1, 2, 3), Quaternion.identity).Forget();
            Host.RunFrames(3);
            Assert.True(instance.isPlaying);

            cancellation.Cancel();
            // One frame after cancelling is enough for the system to stop and return.
            Host.RunFrames(1);
            Assert.False(instance.isPlaying);
            Assert.Same(instance, Pools.GetParticleSystem(Dust.ParticlePartition, Dust.ID));
        }

        [Fact]
        public void Pool_KeepsAtMostTwentyIdleInstancesAndRefusesADoubleRelease()
        {
            var prefab = new GameObject("Prefab").AddComponent<ParticleSystem>();
            var pool = new ParticlePool(new ParticleInfo { CountInPool = 5 }, prefab);
            var instances = Enumerable.Range(0, 25).Select(_ => pool.Get()).ToList();
            // Of 25 releases, the first 20 stay idle and the 5 past the limit are destroyed, so
            // they read as false.
            instances.ForEach(pool.Release);

            Assert.Equal(20, pool.Pool.CountInactive);
            Assert.Equal(5, instances.Count(instance => !instance));
            // instances[0] is still idle, so releasing it again throws.
            Assert.Throws<InvalidOperationException>(() => pool.Release(instances[0]));
        }

        [Fact]
        public void PoolManager_DeletingAPoolDestroysItsIdleInstancesAndThoseReleasedLater()
        {
            var manager = new ParticlePoolManager();
            manager.CreatePoolOfParticles(new ParticleInfo { particlePartition = Dust.ParticlePartition, particleId = Dust.ID }, new GameObject("Prefab").AddComponent<ParticleSystem>());
            var idle = manager.GetParticleSystem(Dust.ParticlePartition, Dust.ID);
            var inUse = manager.GetParticleSystem(Dust.ParticlePartition, Dust.ID);
            manager.ReleaseParticleSystem(Dust.ParticlePartition, Dust.ID, idle);

            // Deleting destroys the idle instance; the one still in use is destroyed when released
            // afterwards, and the key is gone, so Get throws.
            manager.DeletePoolOfParticles(Dust.ParticlePartition, Dust.ID);
            manager.ReleaseParticleSystem(Dust.ParticlePartition, Dust.ID, inUse);

            Assert.False(idle);
            Assert.False(inUse);
            Assert.Throws<KeyNotFoundException>(() => manager.GetParticleSystem(Dust.ParticlePartition, Dust.ID));
        }
    }
}
