/*
 * Bundles one movement vector and one look rotation as AI character input.
 */
using KinematicCharacterController;
using UnityEngine;

namespace Code.Game.Gameplay.Player
{
    public struct AICharacterInputs
    {
        public Vector3 MoveVector;
        public Quaternion Look;
    }
}
