// Stand-in for UnityEngine.ParticleSystem: emitted particles die after a fixed lifetime on the frame clock.
using System.Linq;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public const int LifetimeFrames = 3;

        // Replaced, never changed in place, so a clone made by Instantiate keeps its own particles.
        (int frame, int count)[] _emitted = { };

        public bool isPlaying { get; private set; }
        public int particleCount => _emitted.Where(batch => FrameLoop.frameCount - batch.frame < LifetimeFrames).Sum(batch => batch.count);

        public void Emit(int count) => _emitted = _emitted.Append((FrameLoop.frameCount, count)).ToArray();
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
