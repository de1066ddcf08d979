/*
 * World root of one location map, holding its id plus the transition points and segment triggers
 * the preprocessor collects at import.
 */
using System.Collections.Generic;
using TinyGoose.Tremble;

namespace Code.Game.OfficeGame.Location
{
    public class LocationSegment : Worldspawn
    {
        public LocationIDs locationID;
        public List<LocationTransitionPoint> transitionPoints = new();
        public List<LocationSegmentTrigger> triggers = new();
    }
}
