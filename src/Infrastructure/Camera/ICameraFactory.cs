/*
 * AppBootstrap awaits CreateCamera for the context's camera data, then builds the runner for the
 * machine.
 */
using Cysharp.Threading.Tasks;

namespace Code.Infrastructure.Camera
{
    public interface ICameraFactory
    {
        UniTask<CameraStateMachineContext.CameraLoadedData> CreateCamera();
        void CreateCameraStateMachineRunner(CameraStateMachine cameraStateMachine);
    }
}
