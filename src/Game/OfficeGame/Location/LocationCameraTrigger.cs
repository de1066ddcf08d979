/*
 * Trigger-type map brush whose GameObject is put on the CameraZone layer when Tremble imports it
 * from the map.
 */
using TinyGoose.Tremble;
using UnityEngine;

namespace Code.Game.OfficeGame.Location
{
    [BrushEntity(null, null, BrushType.TRIGGER)]
    public class LocationCameraTrigger : MonoBehaviour,  IOnImportFromMapEntity
    {
        private int _id;
        
        public void OnImportFromMapEntity(MapBsp mapBsp, BspEntity entity)
        {
            gameObject.layer = LayerMask.NameToLayer("CameraZone");
        }
    }
}
