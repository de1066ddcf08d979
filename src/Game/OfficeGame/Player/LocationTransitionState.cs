/*
 * Camera state for LocationTransition mode that moves the camera once, inside SetTarget, rather
 * than every frame. Update and LateUpdate do nothing, so the camera keeps that pose until another
 * state moves it.
 */
using Code.Infrastructure.Camera;
using Code.Infrastructure.Camera.CameraStates;
using Code.Infrastructure.Generators;
using UnityEngine;

namespace Code.OfficeGame.Player
{
    /// <summary>
    /// Puts the camera on the transition point's pose as soon as the point is given.
    /// </summary>
    [State(typeof(CameraMode), typeof(CameraStateMachineContext), manualInherit:true)]
    public partial class LocationTransitionState : BaseCameraState
    {
        public LocationTransitionState(CameraStateMachineContext context) : base(context)
        {
        }

        public override CameraMode MyState => CameraMode.LocationTransition;

        public void SetTarget(Transform target)
        {
            // SetTarget needs a live target, since it reads the target's pose at once and keeps no
            // reference to it.
            var cameraTransform = Context.cameraLoadedData.Camera.transform;
            cameraTransform.position = target.position;
            cameraTransform.rotation = target.rotation;
        }

        public override void Update()
        {
        }

        public override void LateUpdate()
        {
        }
    }
}
