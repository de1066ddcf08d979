/*
 * Trigger brush marking a segment's area: import puts it on the LocationTrigger layer, and the
 * preprocessor fills segment for PlayerLocationChecker.
 */
using TinyGoose.Tremble;
using UnityEngine;

namespace Code.Game.OfficeGame.Location
{
    [BrushEntity("LocationSegmentTrigger", null, BrushType.TRIGGER)]
    public class LocationSegmentTrigger : MonoBehaviour,  IOnImportFromMapEntity
    {
        public LocationSegment segment;
        
        public void OnImportFromMapEntity(MapBsp mapBsp, BspEntity entity)
        {
            gameObject.layer = LayerMask.NameToLayer("LocationTrigger");
        }
    }
}
