// Stand-in for Tremble's compiled map: its entities, each a set of key/value properties with a classname.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TinyGoose.Tremble
{
    public class MapBsp
    {
        public MapBsp(params BspEntity[] entities) => Entities = entities;

        public BspEntity[] Entities { get; }
    }

    public class BspEntity
    {
        internal readonly Dictionary<string, string> properties;

        public BspEntity(params (string key, string value)[] properties) =>
            this.properties = properties.ToDictionary(property => property.key, property => property.value);
    }

    public static class MapBspGetters
    {
        public static string GetString(BspEntity entity, string key) => entity.properties.GetValueOrDefault(key);
        public static string GetClassname(BspEntity entity) => GetString(entity, "classname");
    }

    // The component of the map's root object, made from the worldspawn entity.
    public class Worldspawn : MonoBehaviour
    {
    }

    public interface IOnImportFromMapEntity
    {
        void OnImportFromMapEntity(MapBsp mapBsp, BspEntity entity);
    }

    public abstract class MapProcessorBase
    {
        public virtual void ProcessWorldSpawnProperties(MapBsp mapBsp, BspEntity entity, GameObject rootGameObject)
        {
        }

        public virtual void ProcessPointEntity(MapBsp mapBsp, BspEntity entity, GameObject point)
        {
        }

        public virtual void ProcessBrushEntity(MapBsp mapBsp, BspEntity entity, GameObject brush)
        {
        }
    }
}
