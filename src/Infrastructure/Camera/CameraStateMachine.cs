using Code.Game.Gameplay.Player;
using Code.Infrastructure.Camera.CameraStates;
using Code.Infrastructure.Generators;
using Code.Infrastructure.Input;
using Code.Infrastructure.StateMachine;
using Code.OfficeGame.Player;
using Reflex.Attributes;

namespace Code.Infrastructure.Camera
{
    /// <summary>
    /// The constructor below registers the states by hand; each MyState key must be unique or Add
    /// throws.
    /// </summary>
    [Generators.StateMachine(typeof(CameraStateMachineContext), typeof(CameraMode))]
    public class CameraStateMachine : AbstractStateMachine<CameraMode, CameraStateMachineContext>
    {
        public UnityEngine.Camera Camera => StateMachineContext.cameraLoadedData.Camera;
        /// <summary>
        /// The cast assumes every registered state derives from BaseCameraState.
        /// </summary>
        public void Update() => ((BaseCameraState)CurrentBaseState).Update();


        public void LateUpdate() => ((BaseCameraState)CurrentBaseState).LateUpdate();


        public CameraStateMachine(CameraStateMachineContext context) : base(context)
        {

            NoneCameraState cameraNotDefinedState = new NoneCameraState(StateMachineContext);
            States.Add(cameraNotDefinedState.MyState, cameraNotDefinedState);
            LocationTransitionState locationTransition = new LocationTransitionState(StateMachineContext);
            States.Add(locationTransition.MyState, locationTransition);
            OpenMovementCameraState openMovementState = new OpenMovementCameraState(StateMachineContext);
            States.Add(openMovementState.MyState, openMovementState);
        }
    }

}
