/*
 * Shared data handed to every camera state: the created camera, wrapped in CameraLoadedData, and
 * the input service that Reflex fills in through the Inject attribute.
 */
using Code.Infrastructure.Input;
using Reflex.Attributes;

namespace Code.Infrastructure.Camera
{
    public class CameraStateMachineContext
    {
        public CameraLoadedData cameraLoadedData;
        
        [Inject] public IInputService InputService;

        public class CameraLoadedData
        {
            public UnityEngine.Camera Camera;

            public CameraLoadedData(UnityEngine.Camera camera)
            {
                Camera = camera;
            }
        }
    }
}
