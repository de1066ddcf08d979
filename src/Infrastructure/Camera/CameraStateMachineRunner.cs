/*
 * Forwards Unity's Update and LateUpdate to a CameraStateMachine; SetStateMachine must run first,
 * or both calls dereference null.
 */
using UnityEngine;

namespace Code.Infrastructure.Camera
{
    public class CameraStateMachineRunner : MonoBehaviour
    {
        CameraStateMachine _cameraStateMachine;

        public void SetStateMachine(CameraStateMachine cameraStateMachine) => _cameraStateMachine = cameraStateMachine;

        void Update() => _cameraStateMachine.Update();

        void LateUpdate() => _cameraStateMachine.LateUpdate();
    }
}
