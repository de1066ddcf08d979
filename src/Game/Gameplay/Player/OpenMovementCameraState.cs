/*
 * Camera state for OpenMovement mode that moves the loaded camera of the camera state machine's
 * shared context onto a target transform. Update does nothing; the copy of position and rotation
 * happens only in LateUpdate, so the camera follows the target as it stands after the frame's
 * updates.
 */
using Code.Infrastructure.Camera;
using Code.Infrastructure.Camera.CameraStates;
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.Game.Gameplay.Player
{
    /// <summary>
    /// Keeps the camera on its target's pose every LateUpdate, once a target is set.
    /// </summary>
    [State(typeof(CameraMode), typeof(CameraStateMachineContext), manualInherit:true)]
    public partial class OpenMovementCameraState : BaseCameraState
    {
        private Transform _target;

        public OpenMovementCameraState(CameraStateMachineContext context) : base(context)
        {
        }

        public override CameraMode MyState => CameraMode.OpenMovement;

        public void SetTarget(Transform target) => _target = target;

        public override void Update()
        {
        }

        public override void LateUpdate()
        {
            // Unity's bool conversion is false for both null and a destroyed object, so a target
            // destroyed with its scene stops the copy instead of throwing.
            if (!_target)
                return;
            var cameraTransform = Context.cameraLoadedData.Camera.transform;
            cameraTransform.position = _target.position;
            cameraTransform.rotation = _target.rotation;
        }
    }
}
