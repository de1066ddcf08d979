/*
 * Camera state registered under CameraMode.None that does nothing each frame, so the camera keeps
 * whatever position and settings it had while the state machine sits in this mode.
 */
using Code.Infrastructure.Generators;
using Code.Infrastructure.StateMachine;

namespace Code.Infrastructure.Camera.CameraStates
{
    [State(typeof(CameraMode), typeof(CameraStateMachineContext), manualInherit:true)]
    public partial class NoneCameraState : BaseCameraState
    {
        public NoneCameraState(CameraStateMachineContext context) : base(context)
        {
        }

        public override CameraMode MyState => CameraMode.None;

        public override void Update()
        {
        }

        public override void LateUpdate()
        {
        }
    }
}
