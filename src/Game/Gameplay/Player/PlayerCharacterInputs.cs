/*
 * Forward and right movement axes plus the camera rotation, packed as one player input value.
 */
using KinematicCharacterController;
using UnityEngine;

namespace Code.Game.Gameplay.Player
{
    public struct PlayerCharacterInputs
    {
        public float MoveAxisForward;
        public float MoveAxisRight;
        public Quaternion CameraRotation;
    }
}
