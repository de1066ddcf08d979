/*
 * Base for camera states that adds Update and LateUpdate hooks, which CameraStateMachine calls on
 * its current state after casting it to this type.
 */
using Code.Infrastructure.StateMachine;

namespace Code.Infrastructure.Camera.CameraStates
{
    public abstract class BaseCameraState : BaseState<CameraMode, CameraStateMachineContext>
    {
        protected BaseCameraState(CameraStateMachineContext context) : base(context)
        {
        }

        public abstract void Update();

        public abstract void LateUpdate();
    }
}
