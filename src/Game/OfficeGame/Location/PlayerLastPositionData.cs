/*
 * Position, rotation and location id used to place the player.
 */
using UnityEngine;

namespace Code.Game.OfficeGame.Location
{
    public struct PlayerLastPositionData
    {
        public Vector3 Position;
        public Quaternion Rotation;
        public LocationIDs LocationID;
    }
}
