/*
 * Tracks which location segment the player is in. On entering a segment trigger it swaps the
 * current segment, looks in the new segment for the transition point whose locationID names the
 * segment just left, aims the camera's transition state at that point, then returns the camera to
 * open movement. Exits are only logged.
 */
using System;
using System.Linq;
using Code.Infrastructure.Camera;
using Code.OfficeGame.Player;
using Cysharp.Threading.Tasks;
using Reflex.Attributes;
using UnityEngine;

namespace Code.Game.OfficeGame.Location
{
    public class PlayerLocationChecker : MonoBehaviour
    {
        [Inject]
        private CameraStateMachine _cameraStateMachine;
        
        private LocationSegment _currentSegment;

        /// <summary>
        /// Unity calls this as async void, so the catch below is where any exception, including
        /// ones after the await, ends up logged.
        /// </summary>
        private async void OnTriggerEnter(Collider other)
        {
            try
            {
                if (other.TryGetComponent<LocationSegmentTrigger>(out var locationSegmentTrigger))
                {
                    Debug.Log("Entered " + locationSegmentTrigger.segment.locationID);
                    // The first trigger entered has no previous segment, so it only records the
                    // current one and makes no transition.
                    var previousSegment = _currentSegment;
                    _currentSegment = locationSegmentTrigger.segment;
                    if (previousSegment != null && locationSegmentTrigger.segment != null)
                    {
                        // SingleOrDefault throws if two points name the same previous location;
                        // the catch logs that case.
                        var point = locationSegmentTrigger.segment.transitionPoints
                            .SingleOrDefault(x => x.locationID == previousSegment.locationID);
                        if (point != null)
                        {
                            // Started without awaiting; the cast on the next line expects
                            // CurrentBaseState to already be the transition state.
                            _cameraStateMachine.SwitchState(CameraMode.LocationTransition).Forget();

                            ((LocationTransitionState)_cameraStateMachine.CurrentBaseState).SetTarget(point.transform);
                            await _cameraStateMachine.SwitchState(CameraMode.OpenMovement);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (!other.TryGetComponent<LocationSegmentTrigger>(out var locationSegmentTrigger))
                return;
            Debug.Log("Exited " + locationSegmentTrigger.segment.locationID);
        }
    }
}
