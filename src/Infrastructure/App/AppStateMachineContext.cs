/*
 * Plain holder of the services that AppBootstrap hands to the app states, filled once in an object
 * initializer.
 */
using Code.Infrastructure.Audio;
using Code.Infrastructure.Camera;
using Code.Infrastructure.Input;
using Code.Infrastructure.SceneLoader;

namespace Code.Infrastructure.App
{
    public class AppStateMachineContext
    {
        public IInputService InputService;
        public IAudioService AudioService;
        public CameraStateMachine Camera;
        public ISceneContainerManager SceneContainerManager;
        public ISceneLoader SceneLoader;
    }
}
