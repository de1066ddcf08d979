/*
 * Import-time map processor that links a map's entities to its LocationSegment root. World-spawn
 * processing has to run first, because it caches the segment that the point and brush handlers
 * then stamp onto transition points and segment triggers and append to the segment's lists. It
 * also logs the world-spawn classname and every entity's classname.
 */
using TinyGoose.Tremble;
using UnityEngine;

namespace Code.Game.OfficeGame.Location
{
    public class LocationSegmentPreProcessor : MapProcessorBase
    {
        /// <summary>
        /// Shared across calls; it stays null until ProcessWorldSpawnProperties runs, and both
        /// handlers below dereference it.
        /// </summary>
        private LocationSegment _locationSegment;
        public override void ProcessWorldSpawnProperties(MapBsp mapBsp, BspEntity entity, GameObject rootGameObject)
        {
            _locationSegment = rootGameObject.GetComponentInChildren<LocationSegment>();
            Debug.Log("ProcessWorldSpawnProperties " + MapBspGetters.GetString(entity, "classname"));
            foreach (var mapEntity in mapBsp.Entities)
            {
                Debug.Log("Entity " + MapBspGetters.GetClassname(mapEntity));
            }
        }
        
        public override void ProcessPointEntity(MapBsp mapBsp, BspEntity entity, GameObject point)
        {
            if (MapBspGetters.GetClassname(entity) != "Utility_LocationTransitionPoint")
                return;
            
            var transitionPoint = point.GetComponent<LocationTransitionPoint>();
            // Each point is tagged with the owning segment's id, so it knows which location it
            // sits in.
            transitionPoint.selfLocationID = _locationSegment.locationID;
            _locationSegment.transitionPoints.Add(transitionPoint);
        }
        
        public override void ProcessBrushEntity(MapBsp mapBsp, BspEntity entity, GameObject brush)
        {
            if (MapBspGetters.GetClassname(entity) != "func_LocationSegmentTrigger")
                return;
            
            var locationSegmentTrigger = brush.GetComponent<LocationSegmentTrigger>();
            // Back-reference read by PlayerLocationChecker when the player touches this trigger.
            locationSegmentTrigger.segment = _locationSegment;
            _locationSegment.triggers.Add(locationSegmentTrigger);
            Debug.Log("Segment set for " + locationSegmentTrigger.name + " segment is " + _locationSegment.locationID);
        }
    }
}
