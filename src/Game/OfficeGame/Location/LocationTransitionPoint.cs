/*
 * Map point whose locationID names the neighbouring location; selfLocationID is filled by the
 * preprocessor with the owning segment's id.
 */
using TinyGoose.Tremble;
using Unity.VisualScripting;
using UnityEngine;

namespace Code.Game.OfficeGame.Location
{
    [PointEntity("LocationTransitionPoint", "Utility")]
    public class LocationTransitionPoint : MonoBehaviour
    {
        public LocationIDs locationID;
        [NoTremble]
        [DoNotSerialize]
        public LocationIDs selfLocationID;
    }
}
