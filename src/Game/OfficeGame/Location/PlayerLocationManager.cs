/*
 * On construction, places the player from a fixed position record: starts loading the record's
 * location as an additive scene and moves the character motor to the record's position and
 * rotation.
 */
using Code.Infrastructure.SceneLoader;
using KinematicCharacterController;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Code.Game.OfficeGame.Location
{
    public class PlayerLocationManager
    {
        private ISceneLoader _sceneLoader;

        public PlayerLocationManager(ISceneLoader sceneLoader, KinematicCharacterMotor kinematicCharacterMotor)
        {
            _sceneLoader = sceneLoader;
            
            var data = new PlayerLastPositionData()
            {
                Position = Vector3.zero,
                Rotation = Quaternion.identity,
                LocationID = LocationIDs.TestOffice,
            };

            // The cast relies on LocationIDs values matching SceneId values; the load is not
            // awaited, so the move below happens before the scene finishes loading.
            _sceneLoader.LoadSceneAsync((SceneId)data.LocationID, LoadSceneMode.Additive);
            kinematicCharacterMotor.SetPositionAndRotation(data.Position, data.Rotation);
        }
    }
}
