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
    /// The generated constructor registers the states; each MyState key must be unique or Add
    /// throws.
    /// </summary>
    [Generators.StateMachine(typeof(CameraStateMachineContext), typeof(CameraMode))]
    public partial class CameraStateMachine : AbstractStateMachine<CameraMode, CameraStateMachineContext>
    {
        public UnityEngine.Camera Camera => StateMachineContext.cameraLoadedData.Camera;
        /// <summary>
        /// The cast assumes every registered state derives from BaseCameraState.
        /// </summary>
        public void Update() => ((BaseCameraState)CurrentBaseState).Update();


        public void LateUpdate() => ((BaseCameraState)CurrentBaseState).LateUpdate();
    }

}
