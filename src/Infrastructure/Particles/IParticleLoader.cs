/*
 * AppBootstrap awaits LoadParticles once, after the input configs and before the camera.
 */
using Cysharp.Threading.Tasks;

namespace Code.Infrastructure.Particles
{
    public interface IParticleLoader
    {
        UniTask LoadParticles();
    }
}
