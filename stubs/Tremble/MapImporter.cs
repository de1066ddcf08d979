// Stand-in for Tremble's map import, as the editor runs it: it builds the root object from the worldspawn entity
// and a child object per entity whose classname an entity class carries, sets their public fields from the
// entity's properties (not the [NoTremble] ones) and the position from "origin", gives brushes a Collider,
// calls OnImportFromMapEntity, then runs every MapProcessorBase: worldspawn first, then points, then brushes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;

namespace TinyGoose.Tremble
{
    public static class MapImporter
    {
        public static GameObject Import(MapBsp mapBsp)
        {
            var worldspawn = mapBsp.Entities.First(entity => MapBspGetters.GetClassname(entity) == "worldspawn");
            var root = Create(mapBsp, worldspawn, TypeCache.GetTypesDerivedFrom(typeof(Worldspawn)).First());
            var entityTypes = TypeCache.GetTypesWithAttribute(typeof(EntityAttribute))
                .ToDictionary(type => type.GetCustomAttribute<EntityAttribute>().ClassnameOf(type));
            var points = new List<(BspEntity entity, GameObject gameObject)>();
            var brushes = new List<(BspEntity entity, GameObject gameObject)>();
            foreach (var entity in mapBsp.Entities.Where(entity => entity != worldspawn))
            {
                if (!entityTypes.TryGetValue(MapBspGetters.GetClassname(entity), out var type))
                    continue;
                var isBrush = type.IsDefined(typeof(BrushEntity));
                var gameObject = Create(mapBsp, entity, type, isBrush);
                gameObject.transform.parent = root.transform;
                (isBrush ? brushes : points).Add((entity, gameObject));
            }

            foreach (var processor in TypeCache.GetTypesDerivedFrom(typeof(MapProcessorBase)).Where(type => !type.IsAbstract)
                         .Select(type => (MapProcessorBase)Activator.CreateInstance(type)))
            {
                processor.ProcessWorldSpawnProperties(mapBsp, worldspawn, root);
                points.ForEach(point => processor.ProcessPointEntity(mapBsp, point.entity, point.gameObject));
                brushes.ForEach(brush => processor.ProcessBrushEntity(mapBsp, brush.entity, brush.gameObject));
            }
            return root;
        }

        static GameObject Create(MapBsp mapBsp, BspEntity entity, Type type, bool isBrush = false)
        {
            var gameObject = new GameObject(MapBspGetters.GetClassname(entity));
            if (MapBspGetters.GetString(entity, "origin") is { } origin)
            {
                var xyz = origin.Split(' ').Select(value => float.Parse(value, CultureInfo.InvariantCulture)).ToArray();
                // The origin is copied here as written; Tremble converts a map's Quake
                // coordinates, which are Z-up, into Unity's Y-up space at its import scale.
                gameObject.transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
            }
            if (isBrush)
                gameObject.AddComponent<Collider>();
            var component = gameObject.AddComponent(type);
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(field => !field.IsDefined(typeof(NoTremble))))
                if (MapBspGetters.GetString(entity, field.Name) is { } value)
                    field.SetValue(component, field.FieldType.IsEnum
                        ? Enum.Parse(field.FieldType, value)
                        : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            (component as IOnImportFromMapEntity)?.OnImportFromMapEntity(mapBsp, entity);
            return gameObject;
        }
    }
}
